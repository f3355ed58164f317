using MarketManagement.Entity;
using Xunit;

namespace App.Tests
{
    // Last, since a refused heartbeat ends the launcher and every later beat is refused too.
    [Collection("6 heartbeat")]
    public class HeartbeatTests
    {
        [Fact]
        public void A_login_from_another_machine_makes_the_next_heartbeat_end_the_session()
        {
            var form = Launcher.Current;
            Launcher.LogIn(form, Launcher.Phone, Launcher.PassWord);
            var terminal = Context.StartTDXWProcess;
            Assert.True(Launcher.Post("api/user/login", new User { Phone = Launcher.Phone, PassWord = Launcher.PassWord, MachineCode = "another machine" }).Success);

            // The beat comes three minutes after the first login.
            Assert.Equal("账号已在其他电脑登录", Launcher.CloseMessageBox(200));
            Assert.True(terminal.HasExited);
            Assert.True(Launcher.UiThread.Join(10000));
        }
    }
}
