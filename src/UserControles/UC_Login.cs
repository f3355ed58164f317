using MarketManagement.Entity;
using Models;
using Newtonsoft.Json;
using System;
using System.Drawing;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace App.UserControles
{
    public class UC_Login : UserControl
    {
        private ComboBox cmbServer;
        private TextBox txtPhone;
        private TextBox txtPassword;
        private Button btnLogin;
        private Label lblLog;
        private readonly Action loginSuccess;

        public UC_Login(Action loginSuccess)
        {
            this.loginSuccess = loginSuccess;
            InitializeComponent();
            cmbServer.DisplayMember = "Name";
            cmbServer.Items.AddRange(Context.ServerList.ToArray());
            if (cmbServer.Items.Count > 0)
            {
                cmbServer.SelectedIndex = 0;
            }
        }

        public void SetLog(string msg)
        {
            lblLog.Text = msg;
        }

        private void cmbServer_SelectedIndexChanged(object sender, EventArgs e)
        {
            Context.ServerBaseUrl = ((ServerInfo)cmbServer.SelectedItem).Url;
        }

        public void btnLogin_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(txtPhone.Text) || string.IsNullOrEmpty(txtPassword.Text))
            {
                CustomMessageBox.Show("请输入手机号和密码");
                return;
            }
            try
            {
                var user = new User { Phone = txtPhone.Text, PassWord = txtPassword.Text, MachineCode = MachineCode.GetMachineCodeString() };
                var content = new HttpHelper().HttpPost(Context.ServerBaseUrl + Context.LoginUrl, JsonConvert.SerializeObject(user));
                var result = JsonConvert.DeserializeObject<Response<string>>(content);
                if (!result.Success)
                {
                    CustomMessageBox.Show(result.Message);
                    return;
                }
                Context.Exid = result.Data;
                Context.newsSectionName = "news";
                Context.newsverurl = Context.ServerSettingConfig[Context.newsSectionName][Context.newsver];
                Context.newsurl = Context.ServerSettingConfig[Context.newsSectionName][Context.news];
                Context.ExitUrl = Context.ServerSettingConfig["url"]["exit"];
                Context.XuFeiUrl = Context.ServerSettingConfig["url"]["xufei"];
                if (Context.XinTiaoTask.Status == TaskStatus.Created)
                {
                    Context.XinTiaoTask.Start();
                    Context.JiShiTask.Start();
                }
                loginSuccess();
            }
            catch (Exception)
            {
                CustomMessageBox.Show("网络异常，请稍后重试");
            }
        }

        private void InitializeComponent()
        {
            this.cmbServer = new ComboBox { Name = "cmbServer", DropDownStyle = ComboBoxStyle.DropDownList, Location = new Point(60, 30), Size = new Size(270, 28) };
            this.txtPhone = new TextBox { Name = "txtPhone", Location = new Point(60, 80), Size = new Size(270, 28) };
            this.txtPassword = new TextBox { Name = "txtPassword", UseSystemPasswordChar = true, Location = new Point(60, 130), Size = new Size(270, 28) };
            this.btnLogin = new Button { Name = "btnLogin", Text = "登录", Location = new Point(60, 185), Size = new Size(270, 40) };
            this.lblLog = new Label { Name = "lblLog", ForeColor = Color.Gray, Location = new Point(60, 240), Size = new Size(270, 60) };
            this.cmbServer.SelectedIndexChanged += new EventHandler(this.cmbServer_SelectedIndexChanged);
            this.btnLogin.Click += new EventHandler(this.btnLogin_Click);
            this.Controls.AddRange(new Control[] { this.cmbServer, this.txtPhone, this.txtPassword, this.btnLogin, this.lblLog });
            this.Font = new Font("微软雅黑", 10.5F);
            this.BackColor = Color.White;
            this.Size = new Size(390, 344);
        }
    }
}
