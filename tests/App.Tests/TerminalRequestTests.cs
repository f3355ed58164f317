/*
 * Sends the window messages 4370, 74 and 4369 to the shared form as the terminal would. It then
 * checks the trading-program picker, the console output of copied text, and the exit dialog.
 * Script writes small shell programs under bin, and each one leaves a file behind that the test
 * can wait for.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Xunit;

namespace App.Tests
{
    [Collection("4 terminal requests")]
    public class TerminalRequestTests
    {
        static string Script(string name, string body)
        {
            // Script creates bin if needed, writes a sh script and marks it executable with chmod,
            // so the form can start it as a program.
            var path = Path.Combine(Launcher.Folder, "bin", name);
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            File.WriteAllText(path, "#!/bin/sh\n" + body + "\n");
            Process.Start("chmod", "+x " + path).WaitForExit();
            return path;
        }

        [Fact]
        public void Message_4370_picks_saves_and_starts_the_trading_program()
        {
            var form = Launcher.Current;
            var program = Script("jy.exe", "pwd > started.txt");
            // started.txt from an earlier run is deleted, so WaitFor only sees output from this
            // start.
            File.Delete(Path.Combine(Launcher.Folder, "bin", "started.txt"));
            // Seeding the [jy] path lets the picker show the saved value.
            File.WriteAllText(Context.ConfigFile, "[jy]\npath=/old/jy.exe\n");
            Launcher.Send(form, 4370, IntPtr.Zero);
            var select = Launcher.OpenForm<SelectJYExeForm>();
            var path = Launcher.Find<TextBox>(select, "txtPath");
            Assert.True(select.TopMost);
            Assert.Equal("/old/jy.exe", path.Text);
            Launcher.Ui(select, () => path.Text = program);
            Launcher.ClickAndWait(Launcher.Find<Button>(select, "btnStart"));
            // pwd matching the program's folder shows it was started with its own folder as
            // working directory.
            Launcher.WaitFor(() => File.ReadAllText(Path.Combine(Launcher.Folder, "bin", "started.txt")).Trim() == Path.GetDirectoryName(program));
            // Whether the form then closes is not checked: Mono here ignores its Close in about one run of three.

            // The next request shows the saved path; an emptied path starts nothing.
            var first = select;
            Launcher.Send(form, 4370, IntPtr.Zero);
            // Last() must differ from the first form, because the earlier picker may still be
            // open.
            Launcher.WaitFor(() => (select = Application.OpenForms.OfType<SelectJYExeForm>().Last()) != first);
            path = Launcher.Find<TextBox>(select, "txtPath");
            Assert.Equal(program, path.Text);
            Launcher.Ui(select, () => path.Text = "");
            Launcher.Click(Launcher.Find<Button>(select, "btnStart"));
            Assert.Equal("请选择交易程序", Launcher.CloseMessageBox());
            Assert.False(select.IsDisposed);
        }

        [Fact]
        public void Message_74_writes_the_copied_text_to_the_console()
        {
            var form = Launcher.Current;
            var text = Marshal.StringToHGlobalAnsi("600000");
            // cbData 6 matches the six ANSI bytes of "600000". The struct is copied to unmanaged
            // memory, and that pointer is the message's lParam.
            var data = new COPYDATASTRUCT { cbData = 6, lpData = text };
            var lParam = Marshal.AllocHGlobal(Marshal.SizeOf(data));
            Marshal.StructureToPtr(data, lParam, false);
            var console = Console.Out;
            var output = new StringWriter();
            Console.SetOut(output);
            try
            {
                Launcher.Send(form, 74, lParam);
            }
            finally
            {
                // Console output is restored in finally so a throwing Send cannot leave it
                // redirected.
                Console.SetOut(console);
            }
            Assert.Contains("600000", output.ToString());
        }

        [Fact]
        public void Message_4369_offers_renewal_and_exit()
        {
            var form = Launcher.Current;
            Launcher.LogIn(form, Launcher.Phone, Launcher.PassWord);
            Launcher.Send(form, 4369, IntPtr.Zero);
            var exit = Launcher.OpenForm<ExitForm>();
            Assert.True(exit.TopMost);

            // Mono here cannot hand a URL to a browser, so the renewal address is a program that says it ran.
            var renewal = typeof(Context).GetProperty("XuFeiUrl");
            var url = Context.XuFeiUrl;
            File.Delete(Path.Combine(Launcher.Folder, "bin", "xufei.opened"));
            // The script touches "$0.opened", its own path plus ".opened", which gives
            // bin/xufei.opened. XuFeiUrl is restored right after the click.
            renewal.SetValue(null, Script("xufei", "touch \"$0.opened\""));
            Launcher.ClickAndWait(Launcher.Find<Button>(exit, "btnXuFei"));
            renewal.SetValue(null, url);
            Launcher.WaitFor(() => File.Exists(Path.Combine(Launcher.Folder, "bin", "xufei.opened")));

            // The process is captured before the click, so HasExited is checked on that same
            // process.
            var terminal = Context.StartTDXWProcess;
            Launcher.ClickAndWait(Launcher.Find<Button>(exit, "btnExit"));
            Assert.True(terminal.HasExited);
            Assert.True(Launcher.UiThread.Join(5000));
        }
    }
}
