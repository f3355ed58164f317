using Models;
using Newtonsoft.Json;
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace App.UserControles
{
    public class UC_Customer : UserControl
    {
        private PictureBox picQRCode;
        private Label lblTip;

        public UC_Customer()
        {
            InitializeComponent();
            try
            {
                var content = new HttpHelper().HttpGet(Context.ServerBaseUrl + Context.KeFuImageUrl);
                var result = JsonConvert.DeserializeObject<Response<string>>(content);
                if (result.Success)
                {
                    picQRCode.Image = Image.FromStream(new MemoryStream(Convert.FromBase64String(result.Data)));
                    lblTip.Text = "扫码添加微信客服";
                }
                else
                {
                    lblTip.Text = result.Message;
                }
            }
            catch (Exception)
            {
                lblTip.Text = "网络异常，请稍后重试";
            }
        }

        private void InitializeComponent()
        {
            this.picQRCode = new PictureBox { Name = "picQRCode", SizeMode = PictureBoxSizeMode.Zoom, Location = new Point(95, 30), Size = new Size(200, 200) };
            this.lblTip = new Label { Name = "lblTip", TextAlign = ContentAlignment.MiddleCenter, Location = new Point(45, 245), Size = new Size(300, 40) };
            this.Controls.AddRange(new Control[] { this.picQRCode, this.lblTip });
            this.Font = new Font("微软雅黑", 10.5F);
            this.BackColor = Color.White;
            this.Size = new Size(390, 344);
        }
    }
}
