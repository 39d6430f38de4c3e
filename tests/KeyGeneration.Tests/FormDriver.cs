using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace KeyGeneration.Tests
{
    /// <summary>
    /// Drives a FormMain as Program shows it: a timer answers each message box and keeps its text,
    /// and the test's thread pumps while the workers run.
    /// </summary>
    sealed class FormDriver : IDisposable
    {
        public const string Password = "DB_PASSWORD_PLACEHOLDER";
        public readonly FormMain Form = new FormMain();
        public readonly List<string> Messages = new List<string>();
        public readonly string Folder = Path.Combine(Path.GetTempPath(), "KeyGeneration.Tests", Guid.NewGuid().ToString("N"));
        readonly Timer _answerer = new Timer { Interval = 50 };

        public FormDriver()
        {
            Directory.CreateDirectory(Folder);
            _answerer.Tick += delegate
            {
                // Mono's message box is a Form of its own; its text is in a private field.
                foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToList())
                {
                    Messages.Add((string)Field(box, "msgbox_text"));
                    box.DialogResult = DialogResult.OK;
                }
            };
            _answerer.Start();
            Form.Show();
        }

        public T Get<T>(string name) where T : Control
        {
            return (T)Form.Controls.Find(name, true).Single();
        }

        public void Type(string name, string text)
        {
            Get<Control>(name).Text = text;
        }

        /// <summary>Clicks the button and returns the message it shows at once.</summary>
        public string Click(string name)
        {
            int count = Messages.Count;
            Get<Button>(name).PerformClick();
            return Messages.Count > count ? Messages.Last() : null;
        }

        public object Field(string name)
        {
            return Field(Form, name);
        }

        static object Field(object owner, string name)
        {
            return owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
        }

        /// <summary>Pumps the test's thread until the condition holds.</summary>
        public void PumpUntil(Func<bool> done)
        {
            DateTime limit = DateTime.Now.AddSeconds(60);
            while (!done())
            {
                if (DateTime.Now > limit)
                {
                    throw new TimeoutException();
                }
                Application.DoEvents();
                System.Threading.Thread.Sleep(5);
            }
        }

        /// <summary>Generates a database through the generate button and waits for its message.</summary>
        public string Generate(string fileName, string startMac, string endMac)
        {
            string path = Path.Combine(Folder, fileName);
            Type("tbx_Path_SaveFile", path);
            Type("tbx_StartMac", startMac);
            Type("tbx_EndMac", endMac);
            int count = Messages.Count;
            Click("btn_GenerationKey");
            PumpUntil(() => Messages.Count > count && !(bool)Field("_isRunThread"));
            return path;
        }

        /// <summary>Calls the export (true) or import (false) behind the File menu.</summary>
        public void Mainprocess(string excelPath, string dbPath, bool saveFileFlag)
        {
            typeof(FormMain).GetMethod("Mainprocess", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(Form, new object[] { excelPath, dbPath, saveFileFlag });
        }

        /// <summary>Opens a database as the program does, with the password unless it is null.</summary>
        public static SQLiteConnection Open(string dbPath, string password = Password)
        {
            var conn = new SQLiteConnection("data source=" + dbPath);
            if (password != null)
            {
                conn.SetPassword(password);
            }
            conn.Open();
            return conn;
        }

        /// <summary>The rows of a database as MAC, AuthKey, DataKey, read with the password.</summary>
        public static List<long[]> Rows(string dbPath, string password = Password)
        {
            var rows = new List<long[]>();
            SQLiteConnection conn = Open(dbPath, password);
            try
            {
                var read = new SQLiteCommand("SELECT MAC, AuthKey, DataKey FROM data ORDER BY MAC", conn).ExecuteReader();
                while (read.Read())
                {
                    rows.Add(new[] { read.GetInt64(0), read.GetInt64(1), read.GetInt64(2) });
                }
                read.Close();
            }
            finally
            {
                conn.Close();
            }
            return rows;
        }

        public void Dispose()
        {
            _answerer.Dispose();
            Form.Dispose();
            Directory.Delete(Folder, true);
        }
    }
}
