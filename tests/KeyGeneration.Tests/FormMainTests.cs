/*
 * Exercises FormMain the way a user would, through a FormDriver that types into controls, clicks
 * buttons and collects the text of each message box. The tests cover the start-up language, the
 * input checks and output of key generation, the query of one MAC, and Excel export and import.
 * They also cover the language menu and the eight-digit hex check. The generation work runs on a
 * worker, so tests that need a database wait by pumping until the `_isRunThread` flag clears. Each
 * test gets its own temporary folder and form, which the driver deletes and disposes.
 */
using System;
using System.Data.SQLite;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using OfficeOpenXml;
using Priletra.Func;
using Xunit;

namespace KeyGeneration.Tests
{
    public class FormMainTests
    {
        [Fact]
        public void StartShowsChineseTextsAndJapaneseUnderJapaneseCulture()
        {
            // The thread's UI culture is not changed here, and the form is expected to start with
            // its Chinese texts and language setting CN.
            using (var driver = new FormDriver())
            {
                Assert.Equal("密钥生成工具 V2.0.1", driver.Form.Text);
                Assert.Equal("创建KEY", driver.Get<GroupBox>("groupBox1").Text);
                Assert.Equal("查询KEY", driver.Get<Button>("btn_Query").Text);
                Assert.Equal("导入Excle文件", driver.Get<Button>("btn_InputExcel").Text);
                Assert.Equal("CN", driver.Field("_langSeting"));
            }

            CultureInfo culture = Thread.CurrentThread.CurrentUICulture;
            // The culture is set before the driver builds its form, because the form's language is
            // already fixed by the time the assertions read it.
            Thread.CurrentThread.CurrentUICulture = new CultureInfo("ja-JP");
            try
            {
                using (var driver = new FormDriver())
                {
                    Assert.Equal("鍵生成ツール V2.0.1", driver.Form.Text);
                    Assert.Equal("キーの作成", driver.Get<GroupBox>("groupBox1").Text);
                    Assert.Equal("データ暗号化キー", driver.Get<Label>("lbl_QueryDataKey").Text);
                    Assert.Equal("JP", driver.Field("_langSeting"));
                }
            }
            finally
            {
                // Restores the thread's culture so later tests on this thread do not start in
                // Japanese.
                Thread.CurrentThread.CurrentUICulture = culture;
            }
        }

        [Fact]
        public void GenerateWritesOneProtectedRowForEachMac()
        {
            using (var driver = new FormDriver())
            {
                // With an empty save path, generation stops at its first check and shows a
                // message.
                Assert.Equal("请设置文件保存路径", driver.Click("btn_GenerationKey"));

                string existing = Path.Combine(driver.Folder, "existing.db");
                File.WriteAllText(existing, "kept");
                driver.Type("tbx_Path_SaveFile", existing);
                // An existing file is refused, and the check below shows its contents are left
                // untouched.
                Assert.Equal("文件已存在", driver.Click("btn_GenerationKey"));
                Assert.Equal("kept", File.ReadAllText(existing));

                string path = Path.Combine(driver.Folder, "keys.db");
                driver.Type("tbx_Path_SaveFile", path);
                // This start MAC has only seven digits, so the start check fails before the end
                // MAC is looked at.
                driver.Type("tbx_StartMac", "0000001");
                driver.Type("tbx_EndMac", "0000001F");
                Assert.Equal("起始MAC地址：输入格式有误", driver.Click("btn_GenerationKey"));
                driver.Type("tbx_StartMac", "00000010");
                driver.Type("tbx_EndMac", "0000001G");
                Assert.Equal("结束MAC地址：输入格式有误", driver.Click("btn_GenerationKey"));
                // Start 0x10 is above end 0x0F, so this pair is refused although both are well
                // formed.
                driver.Type("tbx_EndMac", "0000000F");
                Assert.Equal("输入的起始MAC地址应大于结束MAC地址", driver.Click("btn_GenerationKey"));
                // None of the refused clicks created the database file.
                Assert.False(File.Exists(path));

                // A second click while the worker runs is refused; the worker clears its flag only
                // after its success message is answered.
                driver.Type("tbx_EndMac", "0000001F");
                driver.Click("btn_GenerationKey");
                // Waits until the worker has actually set its flag, so the next click is sure to
                // meet a running worker.
                driver.PumpUntil(() => (bool)driver.Field("_isRunThread"));
                driver.Click("btn_GenerationKey");
                driver.PumpUntil(() => !(bool)driver.Field("_isRunThread"));
                // Seven messages are expected: five earlier refusals, the already-running refusal
                // and the success message.
                Assert.Equal(7, driver.Messages.Count);
                Assert.Contains("程序已经在运行", driver.Messages);
                Assert.Contains("创建成功", driver.Messages);

                ProgressBar bar = driver.Get<ProgressBar>("pgb_GenerationKey");
                Assert.Equal(bar.Maximum, bar.Value);
                var rows = FormDriver.Rows(path);
                // Start 0x10 through end 0x1F gives 16 MACs, one row each, read back in MAC order.
                Assert.Equal(Enumerable.Range(0x10, 16).Select(mac => (long)mac), rows.Select(row => row[0]));
                // Bit 31 of every AuthKey is clear.
                Assert.All(rows, row => Assert.Equal(0, row[1] & 0x80000000L));
                // Both bit 31 and bit 63 of every DataKey are clear.
                Assert.All(rows, row => Assert.Equal(0, row[2] & (0x80000000L | long.MinValue)));
                Assert.True(rows.Select(row => row[2]).Distinct().Count() > 1);
                // Opening without the password fails, which shows the file is protected.
                Assert.Throws<SQLiteException>(() => FormDriver.Rows(path, null));
            }
        }

        [Fact]
        public void QueryShowsTheStoredKeysOfOneMac()
        {
            using (var driver = new FormDriver())
            {
                // Querying with no database path set shows a message before anything else is
                // checked.
                Assert.Equal("请选择数据库文件", driver.Click("btn_Query"));

                string path = driver.Generate("keys.db", "00000010", "0000001F");
                driver.Type("tbx_Path_OpenFile", path);
                driver.Type("tbx_QueryMac", "1A");
                // "1A" is only two digits, so it fails the eight-digit format check.
                Assert.Equal("查询MAC：输入格式有误", driver.Click("btn_Query"));

                // Small stored keys show whether the boxes keep their leading zeros.
                SQLiteConnection conn = FormDriver.Open(path);
                // Replaces the keys of MAC 0x1A with small values, so any lost padding in the
                // boxes would show.
                var update = new SQLiteCommand("UPDATE data SET AuthKey=@AuthKey, DataKey=@DataKey WHERE MAC=@MAC", conn);
                update.Parameters.AddWithValue("@AuthKey", 0x1AL);
                update.Parameters.AddWithValue("@DataKey", 0xABCDL);
                update.Parameters.AddWithValue("@MAC", 0x1AL);
                Assert.Equal(1, update.ExecuteNonQuery());
                conn.Close();
                // Lowercase hex is accepted, and the boxes show uppercase: AuthKey 0x1A padded to
                // 8 digits and DataKey 0xABCD padded to 16.
                driver.Type("tbx_QueryMac", "0000001a");
                driver.Click("btn_Query");
                Assert.Equal("0000001A", driver.Get<TextBox>("tbx_QueryAuthKey").Text);
                Assert.Equal("000000000000ABCD", driver.Get<TextBox>("tbx_QueryDataKey").Text);

                // MAC 0x20 lies outside the generated range, so both result boxes are cleared.
                driver.Type("tbx_QueryMac", "00000020");
                driver.Click("btn_Query");
                Assert.Equal("", driver.Get<TextBox>("tbx_QueryAuthKey").Text);
                Assert.Equal("", driver.Get<TextBox>("tbx_QueryDataKey").Text);
            }
        }

        [Fact]
        public void ExportWritesHeaderAndRowsOfTheDatabase()
        {
            using (var driver = new FormDriver())
            {
                ToolStripMenuItem fileMenu = (ToolStripMenuItem)driver.Form.MainMenuStrip.Items[0];
                // Exporting before any database exists gives the first message in the expected
                // list below.
                fileMenu.DropDownItems["OutputExcel"].PerformClick();

                string path = driver.Generate("keys.db", "00000010", "0000001F");
                string excel = Path.Combine(driver.Folder, "keys.xlsx");
                // The second export replaces the sheet that the first one wrote.
                driver.Mainprocess(excel, path, saveFileFlag: true);
                driver.Mainprocess(excel, path, saveFileFlag: true);
                // Messages in order: the early export refusal, generation success, then one
                // success per export.
                Assert.Equal(new[] { "请先生成key！", "创建成功", "导出成功", "导出成功" }, driver.Messages);

                using (var package = new ExcelPackage(new FileInfo(excel)))
                {
                    ExcelWorksheet sheet = package.Workbook.Worksheets[1];
                    Assert.Equal(new object[] { "Mac地址", "鉴权加密密钥", "数据加密密钥" }, new[] { sheet.Cells[1, 1].Value, sheet.Cells[1, 2].Value, sheet.Cells[1, 3].Value });
                    var rows = FormDriver.Rows(path);
                    // 17 rows of 3 cells means one header row plus the 16 MAC rows, so the second
                    // export did not append to the first.
                    Assert.Equal(17 * 3, sheet.Cells.Count());
                    for (int i = 0; i < rows.Count; i++)
                    {
                        // Cells hold uppercase hex text: MAC and AuthKey as 8 digits, DataKey as
                        // 16.
                        Assert.Equal(rows[i][0].ToString("X8"), sheet.Cells[i + 2, 1].Value);
                        Assert.Equal(rows[i][1].ToString("X8"), sheet.Cells[i + 2, 2].Value);
                        Assert.Equal(rows[i][2].ToString("X16"), sheet.Cells[i + 2, 3].Value);
                    }
                }
            }
        }

        [Fact]
        public void ImportOfAnExportedSheetGivesTheSameProtectedRows()
        {
            using (var driver = new FormDriver())
            {
                string path = driver.Generate("keys.db", "00000010", "0000001F");
                string excel = Path.Combine(driver.Folder, "keys.xlsx");
                driver.Mainprocess(excel, path, saveFileFlag: true);

                string imported = Path.Combine(driver.Folder, "imported.db");
                // Importing into a new path builds a fresh database from the sheet.
                driver.Mainprocess(excel, imported, saveFileFlag: false);
                Assert.Equal("导入成功", driver.Messages.Last());
                // The imported rows match the source database exactly.
                Assert.Equal(FormDriver.Rows(path), FormDriver.Rows(imported));
                // The imported database is protected with the same password.
                Assert.Throws<SQLiteException>(() => FormDriver.Rows(imported, null));

                // The database that a sheet came from is kept, and the refusal leaves generation free.
                driver.Mainprocess(excel, path, saveFileFlag: false);
                // Importing over an existing file is refused with the same message generation
                // uses.
                Assert.Equal("文件已存在", driver.Messages.Last());
                Assert.False((bool)driver.Field("_isRunThread"));
                Assert.Equal(FormDriver.Rows(imported), FormDriver.Rows(path));
            }
        }

        [Fact]
        public void LanguageMenuSetsTextsAndMessages()
        {
            using (var driver = new FormDriver())
            {
                ToolStripMenuItem langMenu = (ToolStripMenuItem)driver.Form.MainMenuStrip.Items[1];
                // Each entry gives the menu item name, window title, group box text, auth key
                // label and the message for a query with no database.
                var languages = new[]
                {
                    new[] { "Lang_EN", "Key Generation V2.0.1", "Generate KEY", "Auth Key", "Please select the Database File" },
                    new[] { "Lang_JP", "鍵生成ツール V2.0.1", "キーの作成", "認証暗号化キー", "データベースファイルを選択してください" },
                    new[] { "Lang_CN", "密钥生成工具 V2.0.1", "创建KEY", "鉴权加密密钥", "请选择数据库文件" },
                };
                // The order EN, JP, CN leaves the form back in Chinese at the end.
                foreach (string[] language in languages)
                {
                    langMenu.DropDownItems[language[0]].PerformClick();
                    Assert.Equal(language[1], driver.Form.Text);
                    Assert.Equal(language[2], driver.Get<GroupBox>("groupBox1").Text);
                    Assert.Equal(language[3], driver.Get<Label>("lbl_QueryAuthKey").Text);
                    // Message boxes switch language along with the control texts.
                    Assert.Equal(language[4], driver.Click("btn_Query"));
                }
            }
        }

        [Fact]
        public void HexInputCheakAcceptsOnlyEightHexDigits()
        {
            // Exactly eight hex digits in mixed case are accepted.
            Assert.Equal("OK", FuncString.HexInputCheak("09afAF1c", 4));
            // Seven digits fail, and the next line shows nine digits fail too.
            Assert.Equal("Fail", FuncString.HexInputCheak("09afAF1", 4));
            Assert.Equal("Fail", FuncString.HexInputCheak("09afAF1c0", 4));
            Assert.Equal("Fail", FuncString.HexInputCheak("09afAF1g", 4));
            // A leading space plus seven digits is eight characters but still fails, so each
            // character must be a hex digit.
            Assert.Equal("Fail", FuncString.HexInputCheak(" 09afAF1", 4));
            Assert.Equal("Fail", FuncString.HexInputCheak(" 09afAF1c ", 4));
        }
    }
}
