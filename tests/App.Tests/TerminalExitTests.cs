/*
 * Killing the terminal process must end the launcher's UI thread within ten seconds and dispose
 * the shared form.
 */
using Xunit;

namespace App.Tests
{
    [Collection("5 terminal exit")]
    public class TerminalExitTests
    {
        [Fact]
        public void The_launcher_closes_once_the_terminal_is_gone()
        {
            var form = Launcher.Current;
            Context.StartTDXWProcess.Kill();
            Assert.True(Launcher.UiThread.Join(10000));
            Assert.True(form.IsDisposed);
        }
    }
}
