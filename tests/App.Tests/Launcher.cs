using MarketManagement.Entity;
using Models;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.IO.MemoryMappedFiles;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Xunit;
using Xunit.Abstractions;
using Xunit.Sdk;

[assembly: TestCollectionOrderer("App.Tests.Order", "App.Tests")]
[assembly: TestCaseOrderer("App.Tests.Order", "App.Tests")]

namespace App.Tests
{
    /// <summary>
    /// Runs the launcher as Program does, in this process, against the stand-in server; the
    /// launcher's state is static, so the collections run one after another by name and each
    /// class's tests in the order they are written.
    /// </summary>
    public static class Launcher
    {
        public const string Phone = "13800000001", PassWord = "secret";
        public static readonly string Folder = AppDomain.CurrentDomain.BaseDirectory;
        static readonly List<string> serverOutput = new List<string>();
        static readonly List<Process> servers = new List<Process>();
        public static readonly string ServerUrl;
        public static readonly MemoryMappedFile SharedMemory;
        public static Thread UiThread;

        static Launcher()
        {
            ThreadPool.SetMinThreads(32, 32);
            Environment.CurrentDirectory = Folder;
            // The terminal's status map; while it is missing the launcher's reader retries without pause.
            SharedMemory = MemoryMappedFile.CreateOrOpen("MySharedMemory", 1024);
            AppDomain.CurrentDomain.DomainUnload += (s, e) => servers.ForEach(p => p.Kill());
            ServerUrl = StartServer("1.0");
            Post("api/user/SendSMS", new User { Phone = Phone });
            Post("api/user/register", new User { Phone = Phone, Code = SmsCode(Phone), PassWord = PassWord });
        }

        public static string StartServer(string version)
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            var url = $"http://127.0.0.1:{((IPEndPoint)listener.LocalEndpoint).Port}/";
            listener.Stop();
            var server = Process.Start(new ProcessStartInfo("mono", $"Server.exe {url} {version}") { UseShellExecute = false, RedirectStandardOutput = true });
            // A local, since this runs while the type is still being initialized.
            var output = serverOutput;
            server.OutputDataReceived += (s, e) => { lock (output) output.Add(e.Data); };
            server.BeginOutputReadLine();
            servers.Add(server);
            WaitFor(() => { lock (serverOutput) return serverOutput.Contains("Listening on " + url); });
            return url;
        }

        public static string SmsCode(string phone)
        {
            string line = null;
            WaitFor(() => { lock (serverOutput) return (line = serverOutput.LastOrDefault(l => l != null && l.StartsWith("SMS " + phone + " "))) != null; });
            return line.Split(' ')[2];
        }

        public static Response<string> Post(string path, object body)
        {
            return JsonConvert.DeserializeObject<Response<string>>(new HttpHelper().HttpPost(ServerUrl + path, JsonConvert.SerializeObject(body)));
        }

        /// <summary>Runs Program's Main on a new UI thread, with server.ini listing serverUrl.</summary>
        public static void Start(string serverUrl)
        {
            File.WriteAllText(Context.ServerConfig, $"[server]\nip1={serverUrl}\nname1=测试服务器\n");
            Context.ServerList.Clear();
            Context.MainForm = null;
            UiThread = new Thread(() => typeof(MainForm).Assembly.EntryPoint.Invoke(null, null));
            UiThread.SetApartmentState(ApartmentState.STA);
            UiThread.Start();
            WaitFor(() => Context.MainForm != null);
        }

        /// <summary>The running launcher, with its login tab loaded; started when there is none.</summary>
        public static MainForm Current
        {
            get
            {
                if (UiThread == null || !UiThread.IsAlive)
                {
                    Start(ServerUrl);
                    WaitFor(() => Context.MainForm.Visible && Context.MainForm.Controls.Find("lblLog", true).Length > 0);
                }
                return Context.MainForm;
            }
        }

        public static void WaitFor(Func<bool> condition, int seconds = 20)
        {
            var end = DateTime.Now.AddSeconds(seconds);
            while (true)
            {
                try
                {
                    if (condition()) return;
                }
                catch (Exception)
                {
                }
                if (DateTime.Now > end) throw new TimeoutException("Condition not met in " + seconds + " s");
                Thread.Sleep(100);
            }
        }

        public static T OpenForm<T>() where T : Form
        {
            T form = null;
            WaitFor(() => (form = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible)) != null);
            return form;
        }

        /// <summary>Waits for the modal message box, closes it and returns its text.</summary>
        public static string CloseMessageBox(int seconds = 20)
        {
            AutoSizeMessageBoxForm box = null;
            WaitFor(() => (box = Application.OpenForms.OfType<AutoSizeMessageBoxForm>().FirstOrDefault(f => f.Visible)) != null, seconds);
            var text = (string)box.Invoke(new Func<string>(() => box.Controls[0].Controls[0].Text));
            box.Invoke(new Action(box.Close));
            // Mono ignores Close on other forms while it still takes the closed box for the active form.
            WaitFor(() => box.IsDisposed && Form.ActiveForm != box);
            Thread.Sleep(1000);
            return text;
        }

        public static T Find<T>(Control owner, string name) where T : Control
        {
            return (T)owner.Controls.Find(name, true).Single();
        }

        public static void Ui(Control owner, Action action)
        {
            owner.Invoke(action);
        }

        /// <summary>Clicks without waiting, for a click that may show a modal message box. The click is
        /// posted to the launcher's window, since Mono here at times loses what is posted to a new form.</summary>
        public static IAsyncResult Click(Control control)
        {
            clickError = null;
            return Context.MainForm.BeginInvoke(new Action(() =>
            {
                try
                {
                    typeof(Control).GetMethod("OnClick", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(control, new object[] { EventArgs.Empty });
                }
                catch (Exception e)
                {
                    clickError = e;
                }
            }));
        }

        static Exception clickError;

        public static void ClickAndWait(Control control)
        {
            Context.MainForm.EndInvoke(Click(control));
            if (clickError != null) throw clickError;
        }

        public static void ClickTab(MainForm form, string text)
        {
            var tab = form.Controls.Find("pnlTabMenu", true).Single().Controls.Cast<Control>().Single(c => c.Text == text);
            ClickAndWait(tab);
        }

        public static Control TabContent(MainForm form)
        {
            return form.Controls.Find("pnlTabContent", true).Single().Controls[0];
        }

        /// <summary>Fills the login tab and clicks 登录; with expectMessage, returns before the message box closes.</summary>
        public static void LogIn(MainForm form, string phone, string passWord, bool expectMessage = false)
        {
            Ui(form, () =>
            {
                Find<TextBox>(form, "txtPhone").Text = phone;
                Find<TextBox>(form, "txtPassword").Text = passWord;
            });
            var click = Click(Find<Button>(form, "btnLogin"));
            if (!expectMessage)
            {
                form.EndInvoke(click);
            }
        }

        /// <summary>Delivers a window message to the launcher's own WndProc, as the terminal would.</summary>
        public static void Send(MainForm form, int msg, IntPtr lParam)
        {
            Ui(form, () => typeof(MainForm).GetMethod("WndProc", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                .Invoke(form, new object[] { Message.Create(form.Handle, msg, IntPtr.Zero, lParam) }));
        }

        public static void WriteStatus(string text)
        {
            var bytes = Encoding.GetEncoding("GBK").GetBytes(text + "\0");
            using (var accessor = SharedMemory.CreateViewAccessor())
            {
                accessor.WriteArray(0, bytes, 0, bytes.Length);
            }
        }
    }

    public class Order : ITestCollectionOrderer, ITestCaseOrderer
    {
        public IEnumerable<ITestCollection> OrderTestCollections(IEnumerable<ITestCollection> testCollections)
        {
            return testCollections.OrderBy(c => c.DisplayName);
        }

        public IEnumerable<T> OrderTestCases<T>(IEnumerable<T> testCases) where T : ITestCase
        {
            return testCases.OrderBy(c => ((IReflectionMethodInfo)c.TestMethod.Method).MethodInfo.MetadataToken);
        }
    }
}
