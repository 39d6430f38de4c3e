namespace KeyGeneration
{
    partial class FormMain
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormMain));
            this.tbx_QueryMac = new System.Windows.Forms.TextBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.tbx_Path_OpenFile = new System.Windows.Forms.TextBox();
            this.btn_Browse_OpenFile = new System.Windows.Forms.Button();
            this.btn_Query = new System.Windows.Forms.Button();
            this.tbx_QueryAuthKey = new System.Windows.Forms.TextBox();
            this.tbx_QueryDataKey = new System.Windows.Forms.TextBox();
            this.lbl_QueryDataKey = new System.Windows.Forms.Label();
            this.lbl_QueryAuthKey = new System.Windows.Forms.Label();
            this.lbl_QueryMac = new System.Windows.Forms.Label();
            this.sfd_db = new System.Windows.Forms.SaveFileDialog();
            this.ofd_db = new System.Windows.Forms.OpenFileDialog();
            this.lbl_StartMac = new System.Windows.Forms.Label();
            this.tbx_StartMac = new System.Windows.Forms.TextBox();
            this.lbl_EndMac = new System.Windows.Forms.Label();
            this.tbx_EndMac = new System.Windows.Forms.TextBox();
            this.btn_GenerationKey = new System.Windows.Forms.Button();
            this.pgb_GenerationKey = new System.Windows.Forms.ProgressBar();
            this.btn_Browse_SaveFile = new System.Windows.Forms.Button();
            this.tbx_Path_SaveFile = new System.Windows.Forms.TextBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.FileMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.OutputExcel = new System.Windows.Forms.ToolStripMenuItem();
            this.InputExcel = new System.Windows.Forms.ToolStripMenuItem();
            this.LangMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.Lang_CN = new System.Windows.Forms.ToolStripMenuItem();
            this.Lang_EN = new System.Windows.Forms.ToolStripMenuItem();
            this.Lang_JP = new System.Windows.Forms.ToolStripMenuItem();
            this.ofd_Excel = new System.Windows.Forms.OpenFileDialog();
            this.sfd_Excel = new System.Windows.Forms.SaveFileDialog();
            this.btn_InputExcel = new System.Windows.Forms.Button();
            this.groupBox2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.menuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tbx_QueryMac
            // 
            resources.ApplyResources(this.tbx_QueryMac, "tbx_QueryMac");
            this.tbx_QueryMac.Name = "tbx_QueryMac";
            // 
            // groupBox2
            // 
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.Controls.Add(this.tbx_Path_OpenFile);
            this.groupBox2.Controls.Add(this.btn_Browse_OpenFile);
            this.groupBox2.Controls.Add(this.btn_Query);
            this.groupBox2.Controls.Add(this.tbx_QueryAuthKey);
            this.groupBox2.Controls.Add(this.tbx_QueryDataKey);
            this.groupBox2.Controls.Add(this.tbx_QueryMac);
            this.groupBox2.Controls.Add(this.lbl_QueryDataKey);
            this.groupBox2.Controls.Add(this.lbl_QueryAuthKey);
            this.groupBox2.Controls.Add(this.lbl_QueryMac);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;
            // 
            // tbx_Path_OpenFile
            // 
            resources.ApplyResources(this.tbx_Path_OpenFile, "tbx_Path_OpenFile");
            this.tbx_Path_OpenFile.Name = "tbx_Path_OpenFile";
            this.tbx_Path_OpenFile.ReadOnly = true;
            // 
            // btn_Browse_OpenFile
            // 
            resources.ApplyResources(this.btn_Browse_OpenFile, "btn_Browse_OpenFile");
            this.btn_Browse_OpenFile.Name = "btn_Browse_OpenFile";
            this.btn_Browse_OpenFile.UseVisualStyleBackColor = true;
            this.btn_Browse_OpenFile.Click += new System.EventHandler(this.btn_Browse_OpenFile_Click);
            // 
            // btn_Query
            // 
            resources.ApplyResources(this.btn_Query, "btn_Query");
            this.btn_Query.Name = "btn_Query";
            this.btn_Query.UseVisualStyleBackColor = true;
            this.btn_Query.Click += new System.EventHandler(this.btn_Query_Click);
            // 
            // tbx_QueryAuthKey
            // 
            resources.ApplyResources(this.tbx_QueryAuthKey, "tbx_QueryAuthKey");
            this.tbx_QueryAuthKey.Name = "tbx_QueryAuthKey";
            // 
            // tbx_QueryDataKey
            // 
            resources.ApplyResources(this.tbx_QueryDataKey, "tbx_QueryDataKey");
            this.tbx_QueryDataKey.Name = "tbx_QueryDataKey";
            // 
            // lbl_QueryDataKey
            // 
            resources.ApplyResources(this.lbl_QueryDataKey, "lbl_QueryDataKey");
            this.lbl_QueryDataKey.Name = "lbl_QueryDataKey";
            // 
            // lbl_QueryAuthKey
            // 
            resources.ApplyResources(this.lbl_QueryAuthKey, "lbl_QueryAuthKey");
            this.lbl_QueryAuthKey.Name = "lbl_QueryAuthKey";
            // 
            // lbl_QueryMac
            // 
            resources.ApplyResources(this.lbl_QueryMac, "lbl_QueryMac");
            this.lbl_QueryMac.Name = "lbl_QueryMac";
            // 
            // sfd_db
            // 
            resources.ApplyResources(this.sfd_db, "sfd_db");
            // 
            // ofd_db
            // 
            this.ofd_db.FileName = "openFileDialog1";
            resources.ApplyResources(this.ofd_db, "ofd_db");
            // 
            // lbl_StartMac
            // 
            resources.ApplyResources(this.lbl_StartMac, "lbl_StartMac");
            this.lbl_StartMac.Name = "lbl_StartMac";
            // 
            // tbx_StartMac
            // 
            resources.ApplyResources(this.tbx_StartMac, "tbx_StartMac");
            this.tbx_StartMac.Name = "tbx_StartMac";
            // 
            // lbl_EndMac
            // 
            resources.ApplyResources(this.lbl_EndMac, "lbl_EndMac");
            this.lbl_EndMac.Name = "lbl_EndMac";
            // 
            // tbx_EndMac
            // 
            resources.ApplyResources(this.tbx_EndMac, "tbx_EndMac");
            this.tbx_EndMac.Name = "tbx_EndMac";
            // 
            // btn_GenerationKey
            // 
            resources.ApplyResources(this.btn_GenerationKey, "btn_GenerationKey");
            this.btn_GenerationKey.Name = "btn_GenerationKey";
            this.btn_GenerationKey.UseVisualStyleBackColor = true;
            this.btn_GenerationKey.Click += new System.EventHandler(this.btn_GenerationKey_Click);
            // 
            // pgb_GenerationKey
            // 
            resources.ApplyResources(this.pgb_GenerationKey, "pgb_GenerationKey");
            this.pgb_GenerationKey.Maximum = 1000;
            this.pgb_GenerationKey.Name = "pgb_GenerationKey";
            // 
            // btn_Browse_SaveFile
            // 
            resources.ApplyResources(this.btn_Browse_SaveFile, "btn_Browse_SaveFile");
            this.btn_Browse_SaveFile.Name = "btn_Browse_SaveFile";
            this.btn_Browse_SaveFile.UseVisualStyleBackColor = true;
            this.btn_Browse_SaveFile.Click += new System.EventHandler(this.btn_Browse_SaveFile_Click);
            // 
            // tbx_Path_SaveFile
            // 
            resources.ApplyResources(this.tbx_Path_SaveFile, "tbx_Path_SaveFile");
            this.tbx_Path_SaveFile.Name = "tbx_Path_SaveFile";
            this.tbx_Path_SaveFile.ReadOnly = true;
            // 
            // groupBox1
            // 
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Controls.Add(this.tbx_Path_SaveFile);
            this.groupBox1.Controls.Add(this.btn_Browse_SaveFile);
            this.groupBox1.Controls.Add(this.btn_GenerationKey);
            this.groupBox1.Controls.Add(this.tbx_EndMac);
            this.groupBox1.Controls.Add(this.lbl_EndMac);
            this.groupBox1.Controls.Add(this.tbx_StartMac);
            this.groupBox1.Controls.Add(this.lbl_StartMac);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // menuStrip1
            // 
            resources.ApplyResources(this.menuStrip1, "menuStrip1");
            this.menuStrip1.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.FileMenu,
            this.LangMenu});
            this.menuStrip1.Name = "menuStrip1";
            // 
            // FileMenu
            // 
            resources.ApplyResources(this.FileMenu, "FileMenu");
            this.FileMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.OutputExcel,
            this.InputExcel});
            this.FileMenu.Name = "FileMenu";
            // 
            // OutputExcel
            // 
            resources.ApplyResources(this.OutputExcel, "OutputExcel");
            this.OutputExcel.Name = "OutputExcel";
            this.OutputExcel.Click += new System.EventHandler(this.OutputExcel_Click);
            // 
            // InputExcel
            // 
            resources.ApplyResources(this.InputExcel, "InputExcel");
            this.InputExcel.Name = "InputExcel";
            this.InputExcel.Click += new System.EventHandler(this.InputExcel_Click);
            // 
            // LangMenu
            // 
            resources.ApplyResources(this.LangMenu, "LangMenu");
            this.LangMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.Lang_CN,
            this.Lang_EN,
            this.Lang_JP});
            this.LangMenu.Name = "LangMenu";
            // 
            // Lang_CN
            // 
            resources.ApplyResources(this.Lang_CN, "Lang_CN");
            this.Lang_CN.Name = "Lang_CN";
            this.Lang_CN.Click += new System.EventHandler(this.Lang_CN_Click);
            // 
            // Lang_EN
            // 
            resources.ApplyResources(this.Lang_EN, "Lang_EN");
            this.Lang_EN.Name = "Lang_EN";
            this.Lang_EN.Click += new System.EventHandler(this.Lang_EN_Click);
            // 
            // Lang_JP
            // 
            resources.ApplyResources(this.Lang_JP, "Lang_JP");
            this.Lang_JP.Name = "Lang_JP";
            this.Lang_JP.Click += new System.EventHandler(this.Lang_JP_Click);
            // 
            // ofd_Excel
            // 
            this.ofd_Excel.FileName = "openFileDialog1";
            resources.ApplyResources(this.ofd_Excel, "ofd_Excel");
            // 
            // sfd_Excel
            // 
            resources.ApplyResources(this.sfd_Excel, "sfd_Excel");
            // 
            // btn_InputExcel
            // 
            resources.ApplyResources(this.btn_InputExcel, "btn_InputExcel");
            this.btn_InputExcel.Name = "btn_InputExcel";
            this.btn_InputExcel.UseVisualStyleBackColor = true;
            this.btn_InputExcel.Click += new System.EventHandler(this.InputExcel_Click);
            // 
            // FormMain
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btn_InputExcel);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.pgb_GenerationKey);
            this.Controls.Add(this.menuStrip1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MainMenuStrip = this.menuStrip1;
            this.MaximizeBox = false;
            this.Name = "FormMain";
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TextBox tbx_QueryMac;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Button btn_Query;
        private System.Windows.Forms.TextBox tbx_QueryAuthKey;
        private System.Windows.Forms.TextBox tbx_QueryDataKey;
        private System.Windows.Forms.Label lbl_QueryDataKey;
        private System.Windows.Forms.Label lbl_QueryAuthKey;
        private System.Windows.Forms.Label lbl_QueryMac;
        private System.Windows.Forms.SaveFileDialog sfd_db;
        private System.Windows.Forms.OpenFileDialog ofd_db;
        private System.Windows.Forms.Button btn_Browse_OpenFile;
        private System.Windows.Forms.TextBox tbx_Path_OpenFile;
        private System.Windows.Forms.Label lbl_StartMac;
        private System.Windows.Forms.TextBox tbx_StartMac;
        private System.Windows.Forms.Label lbl_EndMac;
        private System.Windows.Forms.TextBox tbx_EndMac;
        private System.Windows.Forms.Button btn_GenerationKey;
        private System.Windows.Forms.ProgressBar pgb_GenerationKey;
        private System.Windows.Forms.Button btn_Browse_SaveFile;
        private System.Windows.Forms.TextBox tbx_Path_SaveFile;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem FileMenu;
        private System.Windows.Forms.ToolStripMenuItem OutputExcel;
        private System.Windows.Forms.ToolStripMenuItem InputExcel;
        private System.Windows.Forms.ToolStripMenuItem LangMenu;
        private System.Windows.Forms.ToolStripMenuItem Lang_CN;
        private System.Windows.Forms.ToolStripMenuItem Lang_EN;
        private System.Windows.Forms.OpenFileDialog ofd_Excel;
        private System.Windows.Forms.SaveFileDialog sfd_Excel;
        private System.Windows.Forms.ToolStripMenuItem Lang_JP;
        private System.Windows.Forms.Button btn_InputExcel;
    }
}
