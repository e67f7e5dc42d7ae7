using System;
using System.Windows.Forms;

namespace DWG2PDF.DWG2PDF
{
    /// <summary>
    /// The batch plot dialog: the drawings (files, or one folder), the output folder, the PDF
    /// printer's auto-save folder, the plot style, the PDF device, the paper size and the naming
    /// options. It is made once and shown again for each run; closing it only hides it.
    /// </summary>
    public partial class Form1 : Form
    {
        /// <summary>The licence result: 0 trial, 1 full.</summary>
        public int _RightFlag;

        /// <summary>Set by OK: the run may start.</summary>
        public bool CanGo;

        /// <summary>The list holds one folder, whose drawings (sub-folders included) are plotted.</summary>
        public bool isFolder;

        public Form1()
        {
            InitializeComponent();
            ComboBox1.SelectedIndex = 0;
        }

        private void ButtonAddFiles_Click(object sender, EventArgs e)
        {
            using (var dialog = new OpenFileDialog { Filter = "图形文件 (*.dwg)|*.dwg", Multiselect = true })
            {
                if (dialog.ShowDialog(this) != DialogResult.OK)
                    return;
                if (isFolder)
                    ListBox1.Items.Clear();
                isFolder = false;
                foreach (string file in dialog.FileNames)
                    if (!ListBox1.Items.Contains(file))
                        ListBox1.Items.Add(file);
            }
        }

        private void ButtonFolder_Click(object sender, EventArgs e)
        {
            string folder = BrowseFolder(string.Empty);
            if (folder.Length == 0)
                return;
            ListBox1.Items.Clear();
            ListBox1.Items.Add(folder);
            isFolder = true;
        }

        private void ButtonOutput_Click(object sender, EventArgs e)
        {
            TextBox1.Text = BrowseFolder(TextBox1.Text);
        }

        private void ButtonPrinterFolder_Click(object sender, EventArgs e)
        {
            TextBox2.Text = BrowseFolder(TextBox2.Text);
        }

        private string BrowseFolder(string selected)
        {
            using (var dialog = new FolderBrowserDialog { SelectedPath = selected })
                return dialog.ShowDialog(this) == DialogResult.OK ? dialog.SelectedPath : selected;
        }

        /// <summary>OK needs drawings, both folders, a plot style and a PDF device.</summary>
        private void ButtonOK_Click(object sender, EventArgs e)
        {
            if (ListBox1.Items.Count == 0 || TextBox1.Text.Trim().Length == 0 || TextBox2.Text.Trim().Length == 0
                || ComboBox2.SelectedIndex < 0 || ComboBox3.SelectedIndex < 0)
            {
                MessageBox.Show(this, "请选择图形、输出文件夹、打印机文件夹、打印样式和PDF设备！", "警告");
                return;
            }
            CanGo = true;
            DialogResult = DialogResult.OK;
        }

        private void ButtonCancel_Click(object sender, EventArgs e)
        {
            CanGo = false;
            DialogResult = DialogResult.Cancel;
        }
    }
}
