/*
 * Walks the free-trial tab through a missing phone, a sent code, a wrong code and a successful
 * registration, then logs in with the new account. It also checks that the customer tab shows the
 * picture from kefu.png, and its text and empty picture when the file is absent. Launcher.SmsCode
 * supplies the code the server issued for the phone.
 */
using App.UserControles;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace App.Tests
{
    [Collection("3 try free and customer")]
    public class TryFreeAndCustomerTests
    {
        [Fact]
        public void Free_trial_sends_a_code_registers_and_the_new_account_logs_in()
        {
            const string phone = "13900000002";
            var form = Launcher.Current;
            Launcher.ClickTab(form, "免费试用");
            var tab = (UC_TryFree)Launcher.TabContent(form);
            var sendCode = Launcher.Find<Button>(tab, "btnSendCode");
            var tryFree = Launcher.Find<Button>(tab, "btnTryFree");

            Launcher.Click(sendCode);
            Assert.Equal("请输入手机号", Launcher.CloseMessageBox());
            Launcher.Ui(form, () => Launcher.Find<TextBox>(tab, "txtPhone").Text = phone);
            Launcher.Click(sendCode);
            Assert.Equal("验证码已发送", Launcher.CloseMessageBox());
            // The code is read only after the success message, when the server has issued it.
            var code = Launcher.SmsCode(phone);

            Launcher.Ui(form, () =>
            {
                // Prefixing "x" makes the code wrong whatever the real one is.
                Launcher.Find<TextBox>(tab, "txtCode").Text = "x" + code;
                Launcher.Find<TextBox>(tab, "txtPassword").Text = "trial";
            });
            Launcher.Click(tryFree);
            Assert.Equal("验证码错误", Launcher.CloseMessageBox());
            // After a refusal the same trial tab stays shown.
            Assert.Same(tab, Launcher.TabContent(form));

            Launcher.Ui(form, () => Launcher.Find<TextBox>(tab, "txtCode").Text = code);
            Launcher.Click(tryFree);
            Assert.Equal("注册成功，请登录", Launcher.CloseMessageBox());
            // WaitFor is used because the switch to the login tab may follow the message box.
            Launcher.WaitFor(() => Launcher.TabContent(form) is UC_Login);

            // Exid is cleared so the assertion proves the new account's login set it.
            Context.Exid = null;
            Launcher.LogIn(form, phone, "trial");
            Assert.False(string.IsNullOrEmpty(Context.Exid));
        }

        [Fact]
        public void Customer_service_shows_the_server_image_or_its_refusal()
        {
            var form = Launcher.Current;
            Launcher.ClickTab(form, "联系客服");
            var tab = Launcher.TabContent(form);
            Assert.Equal("扫码添加微信客服", Launcher.Find<Label>(tab, "lblTip").Text);
            // The shown picture is the 64-pixel-wide kefu.png from the working folder.
            Assert.Equal(64, Launcher.Find<PictureBox>(tab, "picQRCode").Image.Width);
            Launcher.ClickTab(form, "用户登录");

            File.Move("kefu.png", "kefu.moved");
            try
            {
                UC_Customer refused = null;
                // A new UC_Customer is built on the UI thread after the rename, so its constructor
                // finds no kefu.png; the finally block puts the file back.
                Launcher.Ui(form, () => refused = new UC_Customer());
                Assert.Equal("暂无客服二维码", Launcher.Find<Label>(refused, "lblTip").Text);
                Assert.Null(Launcher.Find<PictureBox>(refused, "picQRCode").Image);
            }
            finally
            {
                File.Move("kefu.moved", "kefu.png");
            }
        }
    }
}
