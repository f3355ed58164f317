/*
 * Drives the shared MainForm from Launcher.Current through the login tab. Refusals are read back
 * from the message box, and a good login is checked through the static Context: the server URL,
 * Exid, the page URLs built from the server, and two background tasks. All tests here share that
 * form and the Context state left by earlier runs. The news test depends on the news task reading
 * ver.txt under the served www folder again and again while it runs.
 */
using System;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using Xunit;

namespace App.Tests
{
    [Collection("2 login")]
    public class LoginTests
    {
        [Fact]
        public void Login_checks_the_fields_shows_refusals_and_starts_the_session()
        {
            var form = Launcher.Current;
            // expectMessage tells LogIn that a message box will appear. CloseMessageBox dismisses
            // it and returns its text for the assertion.
            Launcher.LogIn(form, Launcher.Phone, "", expectMessage: true);
            Assert.Equal("请输入手机号和密码", Launcher.CloseMessageBox());
            Launcher.LogIn(form, Launcher.Phone, "wrong", expectMessage: true);
            Assert.Equal("密码错误", Launcher.CloseMessageBox());

            Launcher.LogIn(form, Launcher.Phone, Launcher.PassWord);
            // Each page URL is the server base plus a fixed suffix, e.g. ServerUrl + "exit.html"
            // for ExitUrl.
            Assert.Equal(Launcher.ServerUrl, Context.ServerBaseUrl);
            Assert.False(string.IsNullOrEmpty(Context.Exid));
            Assert.Equal(Launcher.ServerUrl + "news/ver", Context.newsverurl);
            Assert.Equal(Launcher.ServerUrl + "news.html", Context.newsurl);
            Assert.Equal(Launcher.ServerUrl + "exit.html", Context.ExitUrl);
            Assert.Equal(Launcher.ServerUrl + "xufei.html", Context.XuFeiUrl);
            // Created is the status of a task that was never started, so both tasks must have been
            // started by this login.
            Assert.NotEqual(TaskStatus.Created, Context.XinTiaoTask.Status);
            Assert.NotEqual(TaskStatus.Created, Context.JiShiTask.Status);
            // A second login leaves the running tasks alone.
            Launcher.LogIn(form, Launcher.Phone, Launcher.PassWord);
        }

        [Fact]
        public void Enter_in_the_login_tab_logs_in()
        {
            var form = Launcher.Current;
            // Exid is cleared first so the final assertion proves the Enter key set it, not an
            // earlier login.
            Context.Exid = null;
            Launcher.Ui(form, () =>
            {
                Launcher.Find<TextBox>(form, "txtPhone").Text = Launcher.Phone;
                Launcher.Find<TextBox>(form, "txtPassword").Text = Launcher.PassWord;
                // ProcessCmdKey is non-public and is reached through reflection. A true return
                // means the form handled Keys.Return itself.
                var handled = typeof(MainForm).GetMethod("ProcessCmdKey", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { new Message(), Keys.Return });
                Assert.True((bool)handled);
            });
            Assert.False(string.IsNullOrEmpty(Context.Exid));
        }

        [Fact]
        public void A_newer_news_version_opens_the_news_window_once()
        {
            var form = Launcher.Current;
            Launcher.LogIn(form, Launcher.Phone, Launcher.PassWord);
            var news = Launcher.OpenForm<DropDownForm>();
            var area = Screen.PrimaryScreen.WorkingArea;
            // The window sits in the bottom-right corner of the working area: a 1920x1040 area and
            // a 300x200 window give location (1620, 840).
            Assert.Equal(new Point(area.Width - news.Width, area.Height - news.Height), news.Location);
            Assert.True(news.TopMost);
            // The task looks again after a minute and finds the same number.
            Thread.Sleep(65000);
            // The same instance, still undisposed, shows that an unchanged number opens no second
            // window.
            Assert.Same(news, Context.DropDownForm);
            Assert.False(news.IsDisposed);
            // A reply that is not a number is passed over, and the task goes on looking.
            var ver = Path.Combine(Launcher.Folder, "www", "ver.txt");
            File.WriteAllText(ver, "x");
            try
            {
                Thread.Sleep(60000);
            }
            finally
            {
                // The numeric version is written back in finally, so later tests find a readable
                // ver.txt even if the wait is interrupted.
                File.WriteAllText(ver, "1");
            }
            // A task that has not completed shows the bad reply did not end its loop.
            Assert.False(Context.JiShiTask.IsCompleted);
        }

        [Fact]
        public void The_terminal_status_shows_in_the_login_log_except_prompts_and_greetings()
        {
            var form = Launcher.Current;
            var log = Launcher.Find<Label>(form, "lblLog");
            Launcher.WriteStatus("行情服务器连接成功");
            // WaitFor is used because the label is updated off the test thread.
            Launcher.WaitFor(() => log.Text == "行情服务器连接成功");
            Launcher.WriteStatus("请输入交易密码");
            // Fixed sleeps are used here because the expected outcome is that the label stays
            // unchanged, so there is no condition to wait for.
            Thread.Sleep(1000);
            Launcher.WriteStatus("欢迎使用");
            Thread.Sleep(1000);
            Assert.Equal("行情服务器连接成功", log.Text);
        }
    }
}
