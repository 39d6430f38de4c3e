/*
 * Static helpers that turn decimal, hex or binary text into fixed-width hex byte strings in big-
 * or little-endian order, and that check user input against numeric ranges or a hex pattern. Each
 * converter parses into a 64-bit unsigned value, formats it as 16 hex digits, keeps the lowest len
 * bytes, then copies byte pairs in the wanted order. The checkers report "OK", "Out Of Range" or
 * "Fail" as strings instead of throwing.
 */
using System;
using System.Text.RegularExpressions;

namespace Priletra.Func
{
    class FuncString
    {
        //10進字串轉16進小端序字串
        public static string DecConvertToHex_LittleEndian(string srcString, int len)
        {
            //最多len個byte資料
            srcString = srcString.Trim();
            // Negative, non-numeric or too-large text throws here, and nothing in this method
            // catches it.
            ulong dec = ulong.Parse(srcString, System.Globalization.NumberStyles.Integer);
            string result = dec.ToString("X16");
            // Keeps the low len bytes and silently drops higher ones, e.g. "300" with len 2 gives
            // "000000000000012C" then "012C"; a len above 8 throws.
            result = result.Substring(result.Length - len * 2, len * 2);
            string finally_result = "";

            //小端序轉換
            for (int i = 1; i <= len; i++)
            {
                // Takes pairs from the right end first, so "012C" becomes "2C01".
                finally_result += result.Substring((result.Length - i*2), 2);
            }

            return finally_result;
        }
        public static string DecConvertToHex_BigEndian(string srcString, int len)
        {
            //最多len個byte資料
            srcString = srcString.Trim();
            ulong dec = ulong.Parse(srcString, System.Globalization.NumberStyles.Integer);
            string result = dec.ToString("X16");
            result = result.Substring(result.Length - len * 2, len * 2);
            string finally_result = "";

            //大端序轉換
            for (int i = 0; i < len; i++)
            {
                // Copies pairs left to right, so the result equals the trimmed digits, e.g.
                // "012C".
                finally_result += result.Substring((i*2), 2);
            }

            return finally_result;
        }
        
        public static string BinConvertToHex(string srcString)
        {
            string finally_result;
            // Only the last two digits are returned, i.e. the lowest byte, e.g. "100000001" gives
            // "101" then "01".
            finally_result = Convert.ToInt64(srcString, 2).ToString("X2");
            return finally_result.Substring(finally_result.Length - 2, 2);
            
        }

        public static string InputRangeCheak(string input,long maxNum,long minNum,long[] extra)
        {
            try
            {
                input = input.Trim();
                long check = long.Parse(input, System.Globalization.NumberStyles.Integer);
                // Values listed in extra are accepted before the range test, even outside
                // minNum..maxNum.
                if (extra != null)
                {
                    for (int i = extra.Length, j = 0; j < i; j++)
                    {
                        if (check == extra[j]) return "OK";
                    }
                }
                if (check < minNum || check > maxNum)
                {
                    return "Out Of Range";
                }
            }
            catch (Exception)
            {

                // Any parse failure or null input ends up here as "Fail".
                return "Fail";
            }
            return "OK";
        }

        public static string InputMultiRangeCheak(string input, long[] maxNum, long[] minNum, long[] extra)
        {
            // Bound arrays are paired by index, so unequal lengths are rejected before parsing.
            if (maxNum.Length != minNum.Length)
            {
                return "InputMultiRangeCheak：Error";
            }
            try
            {
                input = input.Trim();
                long check = long.Parse(input, System.Globalization.NumberStyles.Integer);
                if (extra != null)
                {
                    for (int i = extra.Length, j = 0; j < i; j++)
                    {
                        if (check == extra[j]) return "OK";
                    }
                }
                // Accepts the value if it lies in any inclusive pair, e.g. ranges 1..5 and 10..20
                // accept 12 on the second pair.
                for (int i = 0; i < maxNum.Length; i++)
                {
                    if (check >= minNum[i] && check <= maxNum[i])
                    {
                        return "OK";
                    }
                }
            }
            catch (Exception)
            {

                return "Fail";
            }
            return "Out Of Range";
        }

        //判斷是否為Hex字串
        public static string HexInputCheak(string input,int len)
        {
            try
            {
                // Needs exactly two characters per byte with no trimming, so surrounding spaces
                // fail; null input throws and is caught as "Fail".
                if (input.Length != len * 2)
                {
                    return "Fail";
                }
                string regex = "^[0-9A-Fa-f]+$";//判斷Hex字串

                if (Regex.IsMatch(input, regex))
                {
                    return "OK";
                }
                else
                {
                    return "Fail";
                }
            }
            catch (Exception)
            {

                return "Fail";
            }        
        }
        //16進字串轉16進小端序字串
        public static string HexConvertToHex_LittleEndian(string srcString, int len)
        {
            //最多len個byte資料
            srcString = srcString.Trim();
            // HexNumber accepts bare hex digits without a "0x" prefix; more than 16 significant
            // digits overflow and throw.
            ulong hex = ulong.Parse(srcString, System.Globalization.NumberStyles.HexNumber);
            string result = hex.ToString("X16");
            result = result.Substring(result.Length - (len * 2), len * 2);
            string finally_result = "";

            //小端序轉換
            for (int i = 1; i <= len; i++)
            {
                // Same right-to-left pair walk as the decimal little-endian converter.
                finally_result += result.Substring((result.Length - i * 2), 2);
            }

            return finally_result;
        }
        //16進字串轉16進大端序字串
        public static string HexConvertToHex_BigEndian(string srcString, int len)
        {
            //最多len個byte資料
            srcString = srcString.Trim();
            ulong hex = ulong.Parse(srcString, System.Globalization.NumberStyles.HexNumber);
            string result = hex.ToString("X16");
            result = result.Substring(result.Length - len * 2, len * 2);
            string finally_result = "";

            //大端序轉換
            for (int i = 0; i < len; i++)
            {
                finally_result += result.Substring((i * 2), 2);
            }

            return finally_result;
        }

    }
}
