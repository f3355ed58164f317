using MarketManagement.Entity;
using Models;
using Newtonsoft.Json;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace App.UserControles
{
    public class UC_TryFree : UserControl
    {
        private TextBox txtPhone;
        private TextBox txtCode;
        private TextBox txtPassword;
        private Button btnSendCode;
        private Button btnTryFree;

        public UC_TryFree()
        {
            InitializeComponent();
        }

        private void btnSendCode_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(txtPhone.Text))
            {
                CustomMessageBox.Show("请输入手机号");
                return;
            }
            Post(Context.SMSUrl, new User { Phone = txtPhone.Text });
        }

        private void btnTryFree_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(txtPhone.Text) || string.IsNullOrEmpty(txtCode.Text) || string.IsNullOrEmpty(txtPassword.Text))
            {
                CustomMessageBox.Show("请输入手机号、验证码和密码");
                return;
            }
            var user = new User { Phone = txtPhone.Text, Code = txtCode.Text, PassWord = txtPassword.Text, MachineCode = MachineCode.GetMachineCodeString() };
            if (Post(Context.RegisterUrl, user))
            {
                Context.MainForm.SetLoginPage();
            }
        }

        /// <summary>
        /// 提交到服务器并显示其回复，返回是否成功
        /// </summary>
        private bool Post(string url, User user)
        {
            try
            {
                var content = new HttpHelper().HttpPost(Context.ServerBaseUrl + url, JsonConvert.SerializeObject(user));
                var result = JsonConvert.DeserializeObject<Response>(content);
                CustomMessageBox.Show(result.Message);
                return result.Success;
            }
            catch (Exception)
            {
                CustomMessageBox.Show("网络异常，请稍后重试");
                return false;
            }
        }

        private void InitializeComponent()
        {
            this.txtPhone = new TextBox { Name = "txtPhone", Location = new Point(60, 30), Size = new Size(270, 28) };
            this.txtCode = new TextBox { Name = "txtCode", Location = new Point(60, 80), Size = new Size(150, 28) };
            this.btnSendCode = new Button { Name = "btnSendCode", Text = "获取验证码", Location = new Point(220, 78), Size = new Size(110, 32) };
            this.txtPassword = new TextBox { Name = "txtPassword", UseSystemPasswordChar = true, Location = new Point(60, 130), Size = new Size(270, 28) };
            this.btnTryFree = new Button { Name = "btnTryFree", Text = "免费试用", Location = new Point(60, 185), Size = new Size(270, 40) };
            this.btnSendCode.Click += new EventHandler(this.btnSendCode_Click);
            this.btnTryFree.Click += new EventHandler(this.btnTryFree_Click);
            this.Controls.AddRange(new Control[] { this.txtPhone, this.txtCode, this.btnSendCode, this.txtPassword, this.btnTryFree });
            this.Font = new Font("微软雅黑", 10.5F);
            this.BackColor = Color.White;
            this.Size = new Size(390, 344);
        }
    }
}
