using System;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;

namespace App
{
    /// <summary>
    /// 操盘软件请求退出时显示：续费或退出
    /// </summary>
    public class ExitForm : Form
    {
        private ExtendedWebBrowser webBrowser1;
        private Button btnXuFei;
        private Button btnExit;
        private readonly MainForm mainForm;

        public ExitForm(MainForm mainForm)
        {
            this.mainForm = mainForm;
            InitializeComponent();
            webBrowser1.Navigate(Context.ExitUrl);
        }

        private void btnXuFei_Click(object sender, EventArgs e)
        {
            Process.Start(Context.XuFeiUrl);
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            try
            {
                Process.GetProcessById(Context.StartTDXWProcess.Id).Kill();
            }
            catch
            {

            }
            Close();
            mainForm.Close();
        }

        private void InitializeComponent()
        {
            this.webBrowser1 = new ExtendedWebBrowser { Name = "webBrowser1", ScriptErrorsSuppressed = true, Location = new Point(0, 0), Size = new Size(400, 260) };
            this.btnXuFei = new Button { Name = "btnXuFei", Text = "续费", Location = new Point(80, 275), Size = new Size(100, 36) };
            this.btnExit = new Button { Name = "btnExit", Text = "退出", Location = new Point(220, 275), Size = new Size(100, 36) };
            this.btnXuFei.Click += new EventHandler(this.btnXuFei_Click);
            this.btnExit.Click += new EventHandler(this.btnExit_Click);
            this.Controls.AddRange(new Control[] { this.webBrowser1, this.btnXuFei, this.btnExit });
            this.ClientSize = new Size(400, 325);
            this.Font = new Font("微软雅黑", 9F);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "退出";
        }
    }
}
