/*
 * Checks launcher startup: two failure paths that show a message box and end the UI thread, and a
 * good load checked through the server list, the server settings, the server config file and the
 * first tab. Renames in try/finally put files back, so later tests can start the terminal again.
 */
using App.UserControles;
using System;
using System.IO;
using System.Linq;
using Xunit;

namespace App.Tests
{
    [Collection("1 start")]
    public class StartTests
    {
        [Fact]
        public void A_missing_terminal_stops_the_start()
        {
            // Without TdxW.exe the terminal cannot start; the finally block restores it.
            File.Move("TdxW.exe", "TdxW.moved");
            try
            {
                Launcher.Start(Launcher.ServerUrl);
                Assert.Equal("启动操盘软件失败", Launcher.CloseMessageBox());
                // The UI thread ending within 5 s shows the launcher closed after the message.
                Assert.True(Launcher.UiThread.Join(5000));
            }
            finally
            {
                File.Move("TdxW.moved", "TdxW.exe");
            }
        }

        [Fact]
        public void The_launcher_closes_when_the_server_wants_another_version()
        {
            // StartServer("2.0") serves a version that differs from the client's, which makes the
            // launcher refuse.
            Launcher.Start(Launcher.StartServer("2.0"));
            Assert.Equal("请更新客户端版本", Launcher.CloseMessageBox());
            Assert.True(Launcher.UiThread.Join(5000));
            // The terminal process was started during this run, so it is killed to leave none
            // running.
            Context.StartTDXWProcess.Kill();
        }

        [Fact]
        public void Load_lists_the_servers_reads_the_settings_and_shows_the_login_tab()
        {
            // Started from another folder, as by a shortcut: the terminal beside the launcher still starts.
            Environment.CurrentDirectory = Path.GetTempPath();
            MainForm form;
            try
            {
                form = Launcher.Current;
            }
            finally
            {
                // The working folder is restored even if creating the form throws, since other
                // tests use relative paths.
                Environment.CurrentDirectory = Launcher.Folder;
            }
            // Single() throws unless the list holds exactly one server.
            var server = Context.ServerList.Single();
            Assert.Equal("测试服务器", server.Name);
            Assert.Equal(Launcher.ServerUrl, server.Url);
            Assert.Equal(Launcher.ServerUrl + "news/ver", Context.ServerSettingConfig["news"]["ver"]);
            Assert.Equal(Launcher.ServerUrl + "exit.html", Context.ServerSettingConfig["url"]["exit"]);
            // The config file is rewritten with exactly one ip1/name1 entry pointing at the
            // current server URL.
            Assert.Equal($"[server]\nip1={Launcher.ServerUrl}\nname1=本地服务器\n", File.ReadAllText(Context.ServerConfig));
            Assert.IsType<UC_Login>(Launcher.TabContent(form));
            Assert.Equal(Launcher.ServerUrl, Context.ServerBaseUrl);
        }

        [Fact]
        public void The_tabs_switch_the_content()
        {
            var form = Launcher.Current;
            Launcher.ClickTab(form, "免费试用");
            Assert.IsType<UC_TryFree>(Launcher.TabContent(form));
            Launcher.ClickTab(form, "联系客服");
            Assert.IsType<UC_Customer>(Launcher.TabContent(form));
            Launcher.ClickTab(form, "用户登录");
            Assert.IsType<UC_Login>(Launcher.TabContent(form));
        }
    }
}
