namespace DWG2PDF.DWG2PDF
{
    partial class Form1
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
            this.ListBox1 = new System.Windows.Forms.ListBox();
            this.ButtonAddFiles = new System.Windows.Forms.Button();
            this.ButtonFolder = new System.Windows.Forms.Button();
            this.Label1 = new System.Windows.Forms.Label();
            this.TextBox1 = new System.Windows.Forms.TextBox();
            this.ButtonOutput = new System.Windows.Forms.Button();
            this.Label2 = new System.Windows.Forms.Label();
            this.TextBox2 = new System.Windows.Forms.TextBox();
            this.ButtonPrinterFolder = new System.Windows.Forms.Button();
            this.Label3 = new System.Windows.Forms.Label();
            this.ComboBox2 = new System.Windows.Forms.ComboBox();
            this.Label4 = new System.Windows.Forms.Label();
            this.ComboBox3 = new System.Windows.Forms.ComboBox();
            this.Label5 = new System.Windows.Forms.Label();
            this.ComboBox1 = new System.Windows.Forms.ComboBox();
            this.CheckBox1 = new System.Windows.Forms.CheckBox();
            this.CheckBox2 = new System.Windows.Forms.CheckBox();
            this.CheckBox3 = new System.Windows.Forms.CheckBox();
            this.RadioButton1 = new System.Windows.Forms.RadioButton();
            this.RadioButton2 = new System.Windows.Forms.RadioButton();
            this.ButtonOK = new System.Windows.Forms.Button();
            this.ButtonCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            //
            // ListBox1
            //
            this.ListBox1.HorizontalScrollbar = true;
            this.ListBox1.Location = new System.Drawing.Point(12, 12);
            this.ListBox1.Name = "ListBox1";
            this.ListBox1.Size = new System.Drawing.Size(360, 134);
            //
            // ButtonAddFiles
            //
            this.ButtonAddFiles.Location = new System.Drawing.Point(380, 12);
            this.ButtonAddFiles.Name = "ButtonAddFiles";
            this.ButtonAddFiles.Size = new System.Drawing.Size(92, 25);
            this.ButtonAddFiles.Text = "添加文件...";
            this.ButtonAddFiles.Click += new System.EventHandler(this.ButtonAddFiles_Click);
            //
            // ButtonFolder
            //
            this.ButtonFolder.Location = new System.Drawing.Point(380, 43);
            this.ButtonFolder.Name = "ButtonFolder";
            this.ButtonFolder.Size = new System.Drawing.Size(92, 25);
            this.ButtonFolder.Text = "选择文件夹...";
            this.ButtonFolder.Click += new System.EventHandler(this.ButtonFolder_Click);
            //
            // Label1
            //
            this.Label1.Location = new System.Drawing.Point(12, 158);
            this.Label1.Name = "Label1";
            this.Label1.Size = new System.Drawing.Size(100, 20);
            this.Label1.Text = "输出文件夹：";
            //
            // TextBox1
            //
            this.TextBox1.Location = new System.Drawing.Point(118, 155);
            this.TextBox1.Name = "TextBox1";
            this.TextBox1.Size = new System.Drawing.Size(254, 20);
            //
            // ButtonOutput
            //
            this.ButtonOutput.Location = new System.Drawing.Point(380, 153);
            this.ButtonOutput.Name = "ButtonOutput";
            this.ButtonOutput.Size = new System.Drawing.Size(92, 25);
            this.ButtonOutput.Text = "浏览...";
            this.ButtonOutput.Click += new System.EventHandler(this.ButtonOutput_Click);
            //
            // Label2
            //
            this.Label2.Location = new System.Drawing.Point(12, 189);
            this.Label2.Name = "Label2";
            this.Label2.Size = new System.Drawing.Size(100, 20);
            this.Label2.Text = "打印机文件夹：";
            //
            // TextBox2
            //
            this.TextBox2.Location = new System.Drawing.Point(118, 186);
            this.TextBox2.Name = "TextBox2";
            this.TextBox2.Size = new System.Drawing.Size(254, 20);
            //
            // ButtonPrinterFolder
            //
            this.ButtonPrinterFolder.Location = new System.Drawing.Point(380, 184);
            this.ButtonPrinterFolder.Name = "ButtonPrinterFolder";
            this.ButtonPrinterFolder.Size = new System.Drawing.Size(92, 25);
            this.ButtonPrinterFolder.Text = "浏览...";
            this.ButtonPrinterFolder.Click += new System.EventHandler(this.ButtonPrinterFolder_Click);
            //
            // Label3
            //
            this.Label3.Location = new System.Drawing.Point(12, 220);
            this.Label3.Name = "Label3";
            this.Label3.Size = new System.Drawing.Size(100, 20);
            this.Label3.Text = "打印样式：";
            //
            // ComboBox2
            //
            this.ComboBox2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ComboBox2.Location = new System.Drawing.Point(118, 217);
            this.ComboBox2.Name = "ComboBox2";
            this.ComboBox2.Size = new System.Drawing.Size(254, 21);
            //
            // Label4
            //
            this.Label4.Location = new System.Drawing.Point(12, 251);
            this.Label4.Name = "Label4";
            this.Label4.Size = new System.Drawing.Size(100, 20);
            this.Label4.Text = "PDF设备：";
            //
            // ComboBox3
            //
            this.ComboBox3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ComboBox3.Location = new System.Drawing.Point(118, 248);
            this.ComboBox3.Name = "ComboBox3";
            this.ComboBox3.Size = new System.Drawing.Size(254, 21);
            //
            // Label5
            //
            this.Label5.Location = new System.Drawing.Point(12, 282);
            this.Label5.Name = "Label5";
            this.Label5.Size = new System.Drawing.Size(100, 20);
            this.Label5.Text = "图纸尺寸：";
            //
            // ComboBox1
            //
            this.ComboBox1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ComboBox1.Items.AddRange(new object[] { "自动", "A0", "A1", "A2", "A3", "A4" });
            this.ComboBox1.Location = new System.Drawing.Point(118, 279);
            this.ComboBox1.Name = "ComboBox1";
            this.ComboBox1.Size = new System.Drawing.Size(254, 21);
            //
            // CheckBox1
            //
            this.CheckBox1.Location = new System.Drawing.Point(12, 312);
            this.CheckBox1.Name = "CheckBox1";
            this.CheckBox1.Size = new System.Drawing.Size(220, 20);
            this.CheckBox1.Text = "按图框分割";
            //
            // CheckBox2
            //
            this.CheckBox2.Location = new System.Drawing.Point(240, 312);
            this.CheckBox2.Name = "CheckBox2";
            this.CheckBox2.Size = new System.Drawing.Size(232, 20);
            this.CheckBox2.Text = "保持子文件夹结构";
            //
            // CheckBox3
            //
            this.CheckBox3.Location = new System.Drawing.Point(12, 338);
            this.CheckBox3.Name = "CheckBox3";
            this.CheckBox3.Size = new System.Drawing.Size(220, 20);
            this.CheckBox3.Text = "文件名包含图纸尺寸";
            //
            // RadioButton1
            //
            this.RadioButton1.Checked = true;
            this.RadioButton1.Location = new System.Drawing.Point(240, 338);
            this.RadioButton1.Name = "RadioButton1";
            this.RadioButton1.Size = new System.Drawing.Size(110, 20);
            this.RadioButton1.Text = "作为前缀";
            //
            // RadioButton2
            //
            this.RadioButton2.Location = new System.Drawing.Point(360, 338);
            this.RadioButton2.Name = "RadioButton2";
            this.RadioButton2.Size = new System.Drawing.Size(112, 20);
            this.RadioButton2.Text = "作为后缀";
            //
            // ButtonOK
            //
            this.ButtonOK.Location = new System.Drawing.Point(296, 372);
            this.ButtonOK.Name = "ButtonOK";
            this.ButtonOK.Size = new System.Drawing.Size(84, 27);
            this.ButtonOK.Text = "确定";
            this.ButtonOK.Click += new System.EventHandler(this.ButtonOK_Click);
            //
            // ButtonCancel
            //
            this.ButtonCancel.Location = new System.Drawing.Point(388, 372);
            this.ButtonCancel.Name = "ButtonCancel";
            this.ButtonCancel.Size = new System.Drawing.Size(84, 27);
            this.ButtonCancel.Text = "取消";
            this.ButtonCancel.Click += new System.EventHandler(this.ButtonCancel_Click);
            //
            // Form1
            //
            this.AcceptButton = this.ButtonOK;
            this.CancelButton = this.ButtonCancel;
            this.ClientSize = new System.Drawing.Size(484, 411);
            this.Controls.AddRange(new System.Windows.Forms.Control[] {
                this.ListBox1, this.ButtonAddFiles, this.ButtonFolder, this.Label1, this.TextBox1, this.ButtonOutput,
                this.Label2, this.TextBox2, this.ButtonPrinterFolder, this.Label3, this.ComboBox2, this.Label4,
                this.ComboBox3, this.Label5, this.ComboBox1, this.CheckBox1, this.CheckBox2, this.CheckBox3,
                this.RadioButton1, this.RadioButton2, this.ButtonOK, this.ButtonCancel });
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Form1";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "DWG转PDF";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        public System.Windows.Forms.ListBox ListBox1;
        private System.Windows.Forms.Button ButtonAddFiles;
        private System.Windows.Forms.Button ButtonFolder;
        private System.Windows.Forms.Label Label1;
        public System.Windows.Forms.TextBox TextBox1;
        private System.Windows.Forms.Button ButtonOutput;
        private System.Windows.Forms.Label Label2;
        public System.Windows.Forms.TextBox TextBox2;
        private System.Windows.Forms.Button ButtonPrinterFolder;
        private System.Windows.Forms.Label Label3;
        public System.Windows.Forms.ComboBox ComboBox2;
        private System.Windows.Forms.Label Label4;
        public System.Windows.Forms.ComboBox ComboBox3;
        private System.Windows.Forms.Label Label5;
        public System.Windows.Forms.ComboBox ComboBox1;
        public System.Windows.Forms.CheckBox CheckBox1;
        public System.Windows.Forms.CheckBox CheckBox2;
        public System.Windows.Forms.CheckBox CheckBox3;
        public System.Windows.Forms.RadioButton RadioButton1;
        private System.Windows.Forms.RadioButton RadioButton2;
        private System.Windows.Forms.Button ButtonOK;
        private System.Windows.Forms.Button ButtonCancel;
    }
}
