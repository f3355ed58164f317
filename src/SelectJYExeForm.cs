using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace App
{
    /// <summary>
    /// 选择并启动操盘软件所要的交易程序
    /// </summary>
    public class SelectJYExeForm : Form
    {
        private TextBox txtPath;
        private Button btnBrowse;
        private Button btnStart;

        public SelectJYExeForm()
        {
            InitializeComponent();
            txtPath.Text = INIHelper.ReadStringUTF8("jy", "path", Context.ConfigFile);
        }

        private void btnBrowse_Click(object sender, EventArgs e)
        {
            using (var dialog = new OpenFileDialog { Filter = "交易程序|*.exe" })
            {
                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    txtPath.Text = dialog.FileName;
                }
            }
        }

        private void btnStart_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(txtPath.Text))
            {
                CustomMessageBox.Show("请选择交易程序");
                return;
            }
            INIHelper.WriteString("jy", "path", txtPath.Text, Context.ConfigFile);
            Process.Start(new ProcessStartInfo { FileName = txtPath.Text, WorkingDirectory = Path.GetDirectoryName(txtPath.Text) });
            Close();
        }

        private void InitializeComponent()
        {
            this.txtPath = new TextBox { Name = "txtPath", Location = new Point(20, 25), Size = new Size(280, 28) };
            this.btnBrowse = new Button { Name = "btnBrowse", Text = "浏览", Location = new Point(310, 23), Size = new Size(70, 30) };
            this.btnStart = new Button { Name = "btnStart", Text = "启动", Location = new Point(150, 75), Size = new Size(100, 36) };
            this.btnBrowse.Click += new EventHandler(this.btnBrowse_Click);
            this.btnStart.Click += new EventHandler(this.btnStart_Click);
            this.Controls.AddRange(new Control[] { this.txtPath, this.btnBrowse, this.btnStart });
            this.ClientSize = new Size(400, 130);
            this.Font = new Font("微软雅黑", 9F);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "选择交易程序";
        }
    }
}
