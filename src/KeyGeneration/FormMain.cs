/*
 * Builds SQLite key databases in which each MAC number in a chosen hex range gets a random
 * authentication key and data key, looks up one MAC's keys, and converts between such a database
 * and an .xlsx sheet through EPPlus. Generation, export and import each run on a background
 * thread; that thread touches controls and shows message boxes only through Invoke, so those calls
 * wait on the UI thread. _langSeting, set by the language menu or by the constructor, picks every
 * message, title and file filter. _isRunThread is shared between generation and import so that no
 * new generation starts while either is writing. Every database is written with ChangePassword and
 * read with SetPassword using the same password string, so the two must stay equal.
 */
using System;
using System.Data.SQLite;
using System.Windows.Forms;
using System.IO;
using System.Globalization;
using System.Threading;
using System.Collections.Generic;
using OfficeOpenXml;
using System.Linq;
using System.Data;
using System.Security.Cryptography;

namespace KeyGeneration
{
    public partial class FormMain : Form
    {
        /// <summary>
        /// Set by the generate button before its worker starts and by the import worker, and read by
        /// the generate button, so a second generation is refused while either one is running.
        /// </summary>
        bool _isRunThread = false;
        /// <summary>
        /// Holds "CN", "EN" or "JP"; each switch and if-chain below handles just these three, so
        /// any other value would show no message at all.
        /// </summary>
        string _langSeting = "CN";//默认语言
        public FormMain()
        {
            // Runs before the title check below, because the resources applied here are what set
            // this.Text.
            InitializeComponent();
            // The form starts in Japanese only when the resource title equals the title set in
            // Lang_JP_Click. Otherwise it keeps the Chinese default, so the two strings must stay
            // in step.
            if (this.Text == "鍵生成ツール V2.0.1")
            {
                _langSeting = "JP";
            }
        }

        #region Main Function

        /// <summary>
        /// 生成0到Int32.MaxValue之间的随机数
        /// </summary>
        static uint NextRandom(RandomNumberGenerator rng)
        {
            byte[] buffer = new byte[4];
            rng.GetBytes(buffer);
            // Clearing bit 31 keeps the value within int range, so it also fits the int-sized hex
            // parse used on import; for example 0xDEADBEEF & 0x7FFFFFFF = 0x5EADBEEF.
            return BitConverter.ToUInt32(buffer, 0) & 0x7FFFFFFF;
        }

        /// <summary>
        /// 创建KEY及数据库线程
        /// </summary>
        /// <param name="nStartMac"></param>
        /// <param name="nCount"></param>
        void GenerationKey_Task(uint nStartMac, UInt64 nCount)
        {
            //创建数据库连接对象
            SQLiteConnection dbconn = new SQLiteConnection("data source=" + tbx_Path_SaveFile.Text);
            // The caller has already refused an existing path, so this always opens a newly
            // created, empty file.
            dbconn.Open();//打开数据库，若文件不存在会自动创建
            // Sets the password on the new file; btn_Query_Click and DbReaderToExcel call
            // SetPassword with this same string before opening, and they cannot read the file if
            // the two differ.
            dbconn.ChangePassword("DB_PASSWORD_PLACEHOLDER");

            uint tempKeyAuth = 0;
            UInt64 tempKeyData = 0;
            // One generator serves the whole loop, giving three draws per row.
            RNGCryptoServiceProvider random = new RNGCryptoServiceProvider();

            //创建表格
            SQLiteCommand cmd = new SQLiteCommand();
            cmd.Connection = dbconn;
            // MAC is the integer primary key, so each MAC can be stored only once; the range
            // handed in holds no repeats.
            cmd.CommandText = "create table if not exists data(MAC Integer PRIMARY KEY, AuthKey Integer, DataKey Integer);";
            cmd.ExecuteNonQuery();//执行cmd命令

            // The insert text is set once; only the parameter values change on each pass.
            cmd.CommandText = "insert into data(MAC,AuthKey,DataKey) values(@MAC,@AuthKey,@DataKey)";

            //生成数据
            for (UInt64 i = 0; i < nCount; i++)
            {
                tempKeyAuth = NextRandom(random);
                // DataKey is built from two 31-bit draws, the first shifted into the high half and
                // the second ORed into the low half: 0x12345678 and 0x0ABCDEF0 give
                // 0x123456780ABCDEF0, so bits 31 and 63 are always zero.
                tempKeyData = (UInt64)NextRandom(random) << 32;
                tempKeyData |= NextRandom(random);
                // The MAC is the start plus the loop offset, e.g. start 0x1000 at i = 5 stores
                // 0x1005.
                cmd.Parameters.Add("MAC", DbType.UInt32).Value = nStartMac + i;
                cmd.Parameters.Add("AuthKey", DbType.UInt32).Value = tempKeyAuth;
                cmd.Parameters.Add("DataKey", DbType.UInt64).Value = tempKeyData;
                cmd.ExecuteNonQuery();

                // Reporting only every 100th row keeps the cross-thread calls few; Invoke waits
                // for the UI thread, so the captured i is read before the loop moves on.
                if (i % 100 == 0)
                {
                    this.Invoke((EventHandler)delegate (Object e, EventArgs w)
                    {
                        // Maps progress onto the bar's 0 to 1000 range: with nCount = 2000 and i =
                        // 500, 500 / 2000 * 1000 = 250.
                        pgb_GenerationKey.Value = (int)((float)i / nCount * pgb_GenerationKey.Maximum);
                    });
                }
            }

            // The last in-loop report comes at a multiple of 100 below nCount, so the bar is
            // filled here explicitly.
            this.Invoke((EventHandler)delegate (Object e, EventArgs i)
            {
                pgb_GenerationKey.Value = pgb_GenerationKey.Maximum;
                switch (_langSeting)
                {
                    case "CN":
                        MessageBox.Show("创建成功");
                        break;
                    case "EN":
                        MessageBox.Show("Success");
                        break;
                    case "JP":
                        MessageBox.Show("ファイルを作成だ");
                        break;
                }
            });

            //关闭数据库
            dbconn.Close();

            // Cleared only after the success message has been dismissed, because the Invoke above
            // waits for the modal box; until then another generation click is refused.
            _isRunThread = false;
        }
         
        /// <summary>
        /// 创建KEY按钮事件
        /// </summary>
        private void btn_GenerationKey_Click(object sender, EventArgs e)
        {
            // Checks run in order: not already running, save path set, file not yet present, both
            // MACs accepted by HexInputCheak, end not below start; only then does the worker
            // start.
            ulong nEndMac;
            if (_isRunThread)
            {
                switch (_langSeting)
                {
                    case "CN":
                        MessageBox.Show("程序已经在运行");
                        break;
                    case "EN":
                        MessageBox.Show("The programe is already running");
                        break;
                    case "JP":
                        MessageBox.Show("プログラムが実行中です");
                        break;
                }
                return;
            }

            // The bar is reset before validation, so even a refused click leaves it at zero.
            pgb_GenerationKey.Value = 0;

            if (tbx_Path_SaveFile.Text == "")
            {
                switch (_langSeting)
                {
                    case "CN":
                        MessageBox.Show("请设置文件保存路径");
                        break;
                    case "EN":
                        MessageBox.Show("Please set the file save path");
                        break;
                    case "JP":
                        MessageBox.Show("ファイルの保存先を設定してください");
                        break;
                }


                return;
            }

            // Generation never adds rows to an existing database; the user has to pick a new file
            // name.
            if (File.Exists(tbx_Path_SaveFile.Text))
            {
                switch (_langSeting)
                {
                    case "CN":
                        MessageBox.Show("文件已存在");
                        break;
                    case "EN":
                        MessageBox.Show("The file already exists");
                        break;
                    case "JP":
                        MessageBox.Show("ファイルはすでに存在します");
                        break;
                }

                return;
            }
            // Only the return value "Fail" rejects the text; anything else goes on to the hex
            // parse below.
            if (Priletra.Func.FuncString.HexInputCheak(tbx_StartMac.Text.Trim(), 4) == "Fail")
            {
                switch (_langSeting)
                {
                    case "CN":
                        MessageBox.Show("起始MAC地址：输入格式有误");
                        break;
                    case "EN":
                        MessageBox.Show("Start MAC address: Incorrect input format");
                        break;
                    case "JP":
                        MessageBox.Show("開始MACアドレス：入力形式が正しくありません");
                        break;
                }

                return;
            }
            if (Priletra.Func.FuncString.HexInputCheak(tbx_EndMac.Text.Trim(), 4) == "Fail")
            {
                switch (_langSeting)
                {
                    case "CN":
                        MessageBox.Show("结束MAC地址：输入格式有误");
                        break;
                    case "EN":
                        MessageBox.Show("End MAC address: Incorrect input format");
                        break;
                    case "JP":
                        MessageBox.Show("終了MACアドレス：入力形式が正しくありません");
                        break;
                }

                return;
            }
            ulong nCount = 0;
            // The start is parsed as uint and the end as ulong, so the count is computed in ulong.
            uint nStartMac = uint.Parse(tbx_StartMac.Text, System.Globalization.NumberStyles.HexNumber);
            nEndMac = ulong.Parse(tbx_EndMac.Text, System.Globalization.NumberStyles.HexNumber);
            if (nEndMac >= nStartMac)
            {
                // Both ends are included: start 0x10 and end 0x1F give 16 rows, and equal values
                // give 1.
                nCount = nEndMac - nStartMac + 1;
            }
            else
            {
                // An end below the start is refused, so nCount is never zero when the worker
                // starts.
                switch (_langSeting)
                {
                    case "CN":
                        MessageBox.Show("输入的起始MAC地址应大于结束MAC地址");
                        break;
                    case "EN":
                        MessageBox.Show("The start MAC address entered should be greater than the end MAC address");
                        break;
                    case "JP":
                        MessageBox.Show("開始macアドレスは終了macアドレスよりも大きくなければならない");
                        break;
                }
                return;
            }

            // The parsed numbers are passed to the worker as values, so later edits to the text
            // boxes do not change a running job.
            Thread t = new Thread(new ThreadStart(delegate
            {
                GenerationKey_Task(nStartMac, nCount);
            }));
            t.IsBackground = true;
            // The flag is set before Start, so a click that arrives before the thread runs is
            // already refused.
            _isRunThread = true;
            t.Start();
        }

        /// <summary>
        /// 查询按钮事件
        /// </summary>
        private void btn_Query_Click(object sender, EventArgs e)
        {
            if (tbx_Path_OpenFile.Text == "")
            {
                if (_langSeting == "CN")
                {
                    MessageBox.Show("请选择数据库文件");
                }
                else if (_langSeting == "EN")
                {
                    MessageBox.Show("Please select the Database File");
                }
                else if (_langSeting == "JP")
                {
                    MessageBox.Show("データベースファイルを選択してください");
                }
                return;
            }

            if (Priletra.Func.FuncString.HexInputCheak(tbx_QueryMac.Text.Trim(), 4) == "Fail")
            {
                if (_langSeting == "CN")
                {
                    MessageBox.Show("查询MAC：输入格式有误");
                }
                else if (_langSeting == "EN")
                {
                    MessageBox.Show("Query MAC: Incorrect input format");
                }
                else if (_langSeting == "JP")
                {
                    MessageBox.Show("MACのクエリ：入力形式が正しくありません");
                }
                return;
            }

            // Opens the file picked in the query group, not the one in the generation group.
            SQLiteConnection conn = new SQLiteConnection("data source=" + tbx_Path_OpenFile.Text);
            // Must be set before Open, because the file was encrypted by ChangePassword with the
            // same string.
            conn.SetPassword("DB_PASSWORD_PLACEHOLDER");//数据库密码
            conn.Open();//打开数据库

            SQLiteCommand cmd = new SQLiteCommand();
            cmd.CommandText = "SELECT * FROM data WHERE MAC=@MAC";
            // The query text is parsed as hex and matched against the integer MAC key, so "1005"
            // and "00001005" find the same row.
            cmd.Parameters.Add("MAC", DbType.UInt32).Value = uint.Parse(tbx_QueryMac.Text, System.Globalization.NumberStyles.HexNumber);
            cmd.Connection = conn;

            SQLiteDataReader Read = cmd.ExecuteReader();
            if (Read.Read() == true)
            {
                // Columns are read by position following the create table order, 0 MAC, 1 AuthKey,
                // 2 DataKey; X8 and X16 zero-pad, e.g. AuthKey 0x1A2B shows as "00001A2B".
                tbx_QueryAuthKey.Text = Read.GetInt64(1).ToString("X8");
                tbx_QueryDataKey.Text = Read.GetInt64(2).ToString("X16");
            }
            else
            {
                // A MAC with no row clears both boxes, so the keys of an earlier query are not
                // left on screen.
                tbx_QueryAuthKey.Text = "";
                tbx_QueryDataKey.Text = "";
            }
            Read.Close();

            conn.Close();
        }

        /// <summary>
        /// 浏览按钮事件（另存文件）
        /// 配置保存文件扩展名、及保存文件类型
        /// </summary>
        private void btn_Browse_SaveFile_Click(object sender, EventArgs e)
        {
            // EN and JP share the English filter text; only CN has its own.
            if (_langSeting == "CN")
            {
                sfd_db.Filter = "数据库(*.db)|*.db|所有文件|*.*";
            }
            else if ((_langSeting == "EN") || (_langSeting == "JP"))
            {
                sfd_db.Filter = "Database(*.db)|*.db|All Files|*.*";
            }
            sfd_db.AddExtension = true;
            if (sfd_db.ShowDialog() == DialogResult.OK)
            {
                // Only the path is recorded here; the file itself is created when generation runs.
                tbx_Path_SaveFile.Text = sfd_db.FileName;
            }

        }

        /// <summary>
        /// 浏览按钮事件（打开文件）
        /// 配置打开文件类型
        /// </summary>
        private void btn_Browse_OpenFile_Click(object sender, EventArgs e)
        {
            // EN and JP fall through to the same English filter.
            switch (_langSeting)
            {
                case "CN":
                    ofd_db.Filter = "数据库(*.db)|*.db|所有文件|*.*";
                    break;
                case "EN":
                case "JP":
                    ofd_db.Filter = "Database(*.db)|*.db|All Files|*.*";
                    break;
            }
            // A cancelled dialog leaves the previous path in place.
            if (ofd_db.ShowDialog() == DialogResult.OK)
            {
                tbx_Path_OpenFile.Text = ofd_db.FileName;
            }
        }

        /// <summary>
        /// 更改界面语言：CN
        /// </summary>
        private void Lang_CN_Click(object sender, EventArgs e)     
        {
            // Each language handler sets _langSeting first and then retitles the same controls, so
            // a new control needs its text added in all three.
            _langSeting = "CN";
            this.Text = "密钥生成工具 V2.0.1";
            FileMenu.Text = "文件";
            LangMenu.Text = "语言";
            Lang_CN.Text = "简体中文";
            Lang_EN.Text = "英语(English)";
            Lang_JP.Text = "日语(日本語)";
            OutputExcel.Text = "导出Excle文件";
            InputExcel.Text = "导入Excle文件";
            groupBox1.Text = "创建KEY";
            groupBox2.Text = "查询KEY";
            lbl_StartMac.Text = "起始MAC";
            lbl_EndMac.Text = "结束MAC";
            btn_GenerationKey.Text = "创建KEY";
            btn_Query.Text = "查询KEY";
            btn_Browse_SaveFile.Text = "浏览";
            btn_Browse_OpenFile.Text = "浏览";
            lbl_QueryMac.Text = "查询MAC";
            lbl_QueryAuthKey.Text = "鉴权加密密钥";
            lbl_QueryDataKey.Text = "数据加密密钥";
            btn_InputExcel.Text = "导入Excle文件";
        }
        /// <summary>
        /// 更改界面语言EN
        /// </summary>
        private void Lang_EN_Click(object sender, EventArgs e)       
        {
            _langSeting = "EN";
            this.Text = "Key Generation V2.0.1";
            FileMenu.Text = "File";
            LangMenu.Text = "Language";

            OutputExcel.Text = "Output Excel";
            InputExcel.Text = "Input Excel";
            Lang_CN.Text = "Simplified Chinese(简体中文)";
            Lang_EN.Text = "English";
            Lang_JP.Text = "Japanese(日本語)";
            groupBox1.Text = "Generate KEY";
            groupBox2.Text = "Query KEY";
            lbl_StartMac.Text = "Start MAC";
            lbl_EndMac.Text = "End MAC";
            btn_GenerationKey.Text = "Generate";
            btn_Query.Text = "Query";
            btn_Browse_SaveFile.Text = "Load";
            btn_Browse_OpenFile.Text = "Load";
            lbl_QueryMac.Text = "Query MAC";
            lbl_QueryAuthKey.Text = "Auth Key";
            lbl_QueryDataKey.Text = "Data Key";
            btn_InputExcel.Text = "Input Excel";
        }
        private void Lang_JP_Click(object sender, EventArgs e)
        {
            _langSeting = "JP";
            // The constructor compares the resource title with this exact string to start in
            // Japanese.
            this.Text = "鍵生成ツール V2.0.1";
            FileMenu.Text = "ファイル";
            LangMenu.Text = "言語";
            Lang_CN.Text = "簡体字(简体中文)";
            Lang_EN.Text = "英語(English)";
            Lang_JP.Text = "日本語";
            OutputExcel.Text = "Excelファイルをエクスポートする";
            InputExcel.Text = "Excelファイルをインポートする";
            groupBox1.Text = "キーの作成";
            groupBox2.Text = "キーのクエリ";
            lbl_StartMac.Text = "開始MAC";
            lbl_EndMac.Text = "終了MAC";
            btn_GenerationKey.Text = "キーの作成";
            btn_Query.Text = "キーのクエリ";
            btn_Browse_SaveFile.Text = "チェック";
            btn_Browse_OpenFile.Text = "チェック";
            lbl_QueryMac.Text = "MACのクエリ";
            lbl_QueryAuthKey.Text = "認証暗号化キー";
            lbl_QueryDataKey.Text = "データ暗号化キー";
            btn_InputExcel.Text = "Excelファイルをインポート";
        }

        // 导出按钮事件
        private void OutputExcel_Click(object sender, EventArgs e)
        {
            // Export reads the database at the generation group's save path, not the query file.
            if (tbx_Path_SaveFile.Text == "")
            {
                switch (_langSeting)
                {
                    case "CN":
                        MessageBox.Show("请先生成key！");
                        break;
                    case "EN":
                        MessageBox.Show("Please generate the key first！");
                        break;
                    case "JP":
                        MessageBox.Show("先に鍵を生成してください!");
                        break;
                }
                return;
            }
            // The bar only jumps to full when export ends; no partial progress is shown.
            pgb_GenerationKey.Value = 0;
            sfd_Excel.Filter = "Excel2007(*.xlsx)|*.xlsx";//指定文件扩展名及保存类型
            sfd_Excel.RestoreDirectory = true;//如果指向与上个文件不同的文件夹保存的话，会自动还原文件夹
            // CreatePrompt asks before a new file name is created; an existing file is deleted in
            // Mainprocess.
            sfd_Excel.CreatePrompt = true;     //询问是否创建文件
            switch (_langSeting)
            {
                case "CN":
                    sfd_Excel.Title = "导出文件保存路径";
                    break;
                case "EN":
                    sfd_Excel.Title = "SaveFile Path";
                    break;
                case "JP":
                    sfd_Excel.Title = "ファイル保存パス";
                    break;
            }
            // Cancelling the dialog ends the export before any thread starts.
            if (sfd_Excel.ShowDialog() != DialogResult.OK)
            {
                return;
            }
            sfd_Excel.AddExtension = true;

            // Runs on a background thread with saveFileFlag true; a background thread does not
            // keep the process alive after the form closes.
            Thread t = new Thread(new ThreadStart(delegate
            {
                Mainprocess(sfd_Excel.FileName, tbx_Path_SaveFile.Text, saveFileFlag: true);//数据库转为Excel          
            }));
            t.IsBackground = true;
            t.Start();
        }

        /// <summary>
        /// Handles both the File menu item and btn_InputExcel, which the designer wires to this
        /// same method.
        /// </summary>
        private void InputExcel_Click(object sender, EventArgs e)
        {
            pgb_GenerationKey.Value = 0;
            ofd_Excel.Filter = "Excel2007(*.xlsx)|*.xlsx";
            ofd_Excel.RestoreDirectory = true;
            switch (_langSeting)
            {
                case "CN":
                    ofd_Excel.Title = "导入文件路径";
                    break;
                case "EN":
                    ofd_Excel.Title = "OpenFile Path";
                    break;
                case "JP":
                    ofd_Excel.Title = "ファイル開くパス";
                    break;
            }
            // The dialog result is not checked; the FileName test below decides whether to go on.
            ofd_Excel.ShowDialog();
            // The database goes next to the spreadsheet, with the "xlsx" at the end of the path
            // replaced: C:\xlsx\batch.xlsx becomes C:\xlsx\batch.db.
            string dbFileName = System.Text.RegularExpressions.Regex.Replace(ofd_Excel.FileName, "xlsx$", "db");

            // "openFileDialog1" is the designer's default FileName for ofd_Excel. It is left
            // unchanged when no file was ever picked, because it does not end in "xlsx".
            if ((dbFileName == "openFileDialog1") || (dbFileName == ""))
            {
                switch (_langSeting)
                {
                    case "CN":
                        MessageBox.Show("请选择导入文件");
                        break;
                    case "EN":
                        MessageBox.Show("Please selec the input file");
                        break;
                    case "JP":
                        MessageBox.Show("インポートファイルを選択してください");
                        break;
                }

                return;
            }
            // Runs on a background thread with saveFileFlag false; ExcelReaderToDb itself refuses
            // an existing database path.
            Thread t = new Thread(new ThreadStart(delegate
            {
                Mainprocess(ofd_Excel.FileName, dbFileName, saveFileFlag: false);//Excel转化为数据库
            }));
            t.IsBackground = true;
            t.Start();
        }
        #endregion

        #region Excel转换为数据库,数据库转换为Excel方法

        /// <summary>
        /// ExcelEpp初始化
        /// </summary>
        /// <param name="saveFileFlag">true：数据库转为Excel；false：Excel转化为数据库</param>
        private void Mainprocess(string Excelpath, string DBpath, bool saveFileFlag)
        {          
            // The same FileInfo serves both directions: export writes to it and import reads from
            // it.
            FileInfo file = new FileInfo(Excelpath);
            // 导出前删除旧文件，否则ExcelPackage会读入旧的Sheet1
            if (saveFileFlag && File.Exists(Excelpath))
            {
                File.Delete(Excelpath);
            }
            // For import the package loads the chosen workbook; for export the old file was just
            // deleted, so the package starts empty.
            ExcelPackage package = new ExcelPackage(file);
            // Dispatches on the flag; the package is disposed after either branch returns.
            if (saveFileFlag)
            {
                DbReaderToExcel(package,Excelpath,DBpath);//数据库转为Excel
            }
            else
            {
                ExcelReaderToDb(package,Excelpath,DBpath);//Excel转化为数据库
            }
            package.Dispose();
          
        }

        /// <summary>
        ///  数据库生成excel文件到目标路径
        /// </summary>
        private void DbReaderToExcel(ExcelPackage package, string excelpath, string dbpath)
        {
            // Three parallel lists filled in reader order, so one index holds one row's MAC,
            // AuthKey and DataKey.
            List<string> MAC = new List<string>();
            List<string> AUTHKEY = new List<string>();
            List<string> DATAKEY = new List<string>();
        
            SQLiteConnection conn = new SQLiteConnection("data source=" + dbpath);
            // Must match the password set by ChangePassword when the file was created.
            conn.SetPassword("DB_PASSWORD_PLACEHOLDER");//数据密码
            conn.Open();//打开数据
            SQLiteCommand cmd = new SQLiteCommand();
            cmd.CommandText = "SELECT * FROM data";
            cmd.Connection = conn;
            SQLiteDataReader Read = cmd.ExecuteReader();
            while (Read.Read() == true)           
            {
                // The values are stored as hex text, MAC and AuthKey padded to 8 digits and
                // DataKey to 16; for example MAC 0x1005 becomes "00001005".
                MAC.Add(Read.GetInt32(0).ToString("X8"));
                AUTHKEY.Add(Read.GetInt64(1).ToString("X8"));
                DATAKEY.Add(Read.GetInt64(2).ToString("X16"));
            }
            //关闭数据库
            Read.Close();
            conn.Close();

            // Only this one sheet is added, which is why Mainprocess deletes an old file first.
            ExcelWorksheet worksheet = package.Workbook.Worksheets.Add("Sheet1");

            // Row 1 holds the headers in the current language; import skips it whatever its text.
            switch (_langSeting)
            {
                case "CN":
                    worksheet.Cells[1, 1].Value = "Mac地址";
                    worksheet.Cells[1, 2].Value = "鉴权加密密钥";
                    worksheet.Cells[1, 3].Value = "数据加密密钥";
                    break;
                case "EN":
                    worksheet.Cells[1, 1].Value = "MacAddr";
                    worksheet.Cells[1, 2].Value = "AuthKey";
                    worksheet.Cells[1, 3].Value = "DataKey";
                    break;
                case "JP":
                    worksheet.Cells[1, 1].Value = "MACのクエリ";
                    worksheet.Cells[1, 2].Value = "認証暗号化キー";
                    worksheet.Cells[1, 3].Value = "データ暗号化キー";
                    break;
            }

            // Data starts in row 2 and list index i - 2 maps back to it; 3 records fill rows 2 to
            // 4.
            for (int i = 2; i < MAC.Count() + 2; i++)    
            {
                worksheet.Cells[i, 1].Value = MAC[i -2];    
                worksheet.Cells[i, 2].Value = AUTHKEY[i -2];
                worksheet.Cells[i, 3].Value = DATAKEY[i -2];
            }
            package.Save();
            
            // Runs on the UI thread, and the worker waits here until the message is closed.
            this.Invoke((EventHandler)delegate (Object e, EventArgs i)
            {
                pgb_GenerationKey.Value = pgb_GenerationKey.Maximum;
                switch (_langSeting)
                {
                    case "CN":
                        MessageBox.Show("导出成功");
                        break;
                    case "EN":
                        MessageBox.Show("FileOutput Success");
                        break;
                    case "JP":
                        MessageBox.Show("ファイルのエクスポートに成功しました");
                        break;
                }
            });
        }

        /// <summary>
        /// excel导入到数据库到目标路径
        /// </summary>
        void ExcelReaderToDb(ExcelPackage package, string excelpath, string dbpath)
        {
            // Like generation, the import writes only a new file; an existing one, such as the
            // database the sheet was exported from, is kept.
            if (File.Exists(dbpath))
            {
                // This runs on a worker thread, so the message is shown through Invoke.
                this.Invoke((EventHandler)delegate (Object e, EventArgs i)
                {
                    switch (_langSeting)
                    {
                        case "CN":
                            MessageBox.Show("文件已存在");
                            break;
                        case "EN":
                            MessageBox.Show("The file already exists");
                            break;
                        case "JP":
                            MessageBox.Show("ファイルはすでに存在します");
                            break;
                    }
                });
                return;
            }

            // Set only after the existing-file check, so a refused import leaves the flag alone;
            // from here on, generation is refused until import ends.
            _isRunThread = true;

          
            // Rows are read in the layout DbReaderToExcel writes: headers in row 1, then MAC,
            // AuthKey and DataKey in columns 1 to 3.
            ExcelWorksheet worksheet = package.Workbook.Worksheets[1];

            //创建数据库连接对象
            SQLiteConnection dbconn = new SQLiteConnection("data source=" + dbpath);
            // Opening creates the file, which the check above ensured did not exist.
            dbconn.Open();//打开数据库，若文件不存在会自动创建
            // Must be the same password the query and export readers use.
            dbconn.ChangePassword("DB_PASSWORD_PLACEHOLDER");//设置数据库密码

            //创建表格
            SQLiteCommand cmd = new SQLiteCommand();
            cmd.Connection = dbconn;
            cmd.CommandText = "create table if not exists data(MAC Integer PRIMARY KEY, AuthKey Integer, DataKey Integer);";
            cmd.ExecuteNonQuery();//执行cmd命令

            cmd.CommandText = "insert into data(MAC,AuthKey,DataKey) values(@MAC,@AuthKey,@DataKey)";

            // The loop treats nCount/3 as the last row number, which holds when each row, header
            // included, fills three cells: a header plus 1000 data rows give 3003 cells, so i runs
            // from 2 to 1001.
            int nCount = worksheet.Cells.Count();
            for (int i = 2; i <= nCount/3; i++)//从第二行开始
            {
                //数据处理
                string tempMac = worksheet.Cells[i, 1].Value.ToString();
                string tempAuthKey = worksheet.Cells[i, 2].Value.ToString();
                string tempDataKey = worksheet.Cells[i, 3].Value.ToString();
                // Parses the hex text written by the export, so "00001005" is stored as 0x1005;
                // AuthKey and DataKey go through int and long hex parses.
                cmd.Parameters.Add("MAC", DbType.UInt32).Value = Convert.ToUInt64(tempMac,16);
                cmd.Parameters.Add("AuthKey", DbType.UInt32).Value = int.Parse(tempAuthKey, System.Globalization.NumberStyles.HexNumber);
                cmd.Parameters.Add("DataKey", DbType.UInt64).Value = long.Parse(tempDataKey, System.Globalization.NumberStyles.HexNumber);
                cmd.ExecuteNonQuery();

                // Progress is reported every 100 rows; Invoke waits, so the captured i is current
                // when read.
                if (i % 100 == 0)
                {
                    this.Invoke((EventHandler)delegate (Object e, EventArgs w)
                    {
                        // Scales against the last row number: with nCount / 3 = 1001 and i = 500,
                        // 500 / 1001 * 1000 gives 499.
                        pgb_GenerationKey.Value = (int)((float)i / (nCount / 3) * pgb_GenerationKey.Maximum);
                    });
                }
            }
            //关闭数据库
            dbconn.Close();

            // The final report fills the bar, since the loop's last report falls at a multiple of
            // 100.
            this.Invoke((EventHandler)delegate (Object e, EventArgs i)
            {
                pgb_GenerationKey.Value = pgb_GenerationKey.Maximum;

                switch (_langSeting)
                {
                    case "CN":
                        MessageBox.Show("导入成功");
                        break;
                    case "EN":
                        MessageBox.Show("FileInput Success");
                        break;
                    case "JP":
                        MessageBox.Show("ファイルのインポートに成功しました");
                        break;
                }
            });

            // Cleared only after the success message is closed, since the Invoke above waits for
            // it; from here generation is accepted again.
            _isRunThread = false;
          
        }       
        #endregion

    }
}
