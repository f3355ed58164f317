/*
 * Login window for an external desktop executable that lives in the application's base directory.
 * On load, GetServerConfig probes the configured servers, checks the client version against the
 * first one that responds, and downloads settings and the server list; only then is the tabbed
 * login, trial and contact content shown. Two background loops then run. One closes the form when
 * the executable at the base-directory path is no longer running; the other polls a named
 * shared-memory block and forwards each changed message to the login tab's log. CurrentTabIndex
 * and the cached tab controls in tabContentList are shared by the tab handlers, the Enter-key
 * handler and that poller. StartExternalExe stores the launched process in Context, where the
 * close button and LoginSuccess use it.
 */
using App.Properties;
using App.UserControles;
using IniParser;
using IniParser.Model;
using MarketManagement.Entity;
using Models;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.IO.MemoryMappedFiles;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace App
{
    public class MainForm : Form
    {
        private Panel pnlContainer;
        private Panel pnlHead;
        private PictureBox picClose;
        private PictureBox picMin;
        private Panel pnlFoot;
        private Panel pnlBody;
        private Panel pnlMarginLeft;
        private Panel pnlMarginRight;
        private Panel pnlTitle;
        private myPaint pnlTabs;
        private Panel pnlTabMenu;
        private Panel pnlTabContent;
        private Label lblUserLogin;
        private Label lblContactCustomer;
        private Label lblTryFree;

        /// <summary>
        /// The two unchecked colours match the designer's starting values for the labels
        /// (background 233 grey, text 135 grey), so SetUnCheckedColor restores the look the form
        /// opens with.
        /// </summary>
        Color checked_font_color = Color.FromArgb(73, 73, 73);
        Color unchecked_bg_color = Color.FromArgb(233, 233, 233);
        Color unchecked_font_color = Color.FromArgb(135, 135, 135);

        /// <summary>
        /// Starts at UserLogin, so the first call to SetLoginPage returns at once; MainForm_Load
        /// sets the login label's colour directly for that reason.
        /// </summary>
        LoginTabs CurrentTabIndex = LoginTabs.UserLogin;

        /// <summary>
        /// Serves as a cache with at most one entry per LoginTabs value, added by SetTabContent.
        /// Switching back to a tab reuses the same control instance, so whatever was typed into it
        /// is kept.
        /// </summary>
        List<Tuple<LoginTabs, Control>> tabContentList = new List<Tuple<LoginTabs, Control>>();
        /// <summary>
        /// Guards the tab setup and the background tasks in MainForm_Load so they start only once.
        /// </summary>
        bool isLoaded = false;
        private IContainer components = null;

        public MainForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 获取服务器地址
        /// </summary>
        /// <returns></returns>
        public bool GetServerConfig()
        {
            // Probes the pairs ip1/name1, ip2/name2 and so on until either key of a pair is empty.
            // A server is added only if its HEAD request to TestUrl does not throw; failures are
            // swallowed. Example: ip1 fails and ip2 answers, so ServerList[0] is server 2.
            var i = 1;
            while (true)
            {
                var path = INIHelper.ReadString("server", "ip" + i, "", Context.ServerConfig);
                var name = INIHelper.ReadStringUTF8("server", "name" + i, Context.ServerConfig);
                if (string.IsNullOrEmpty(path) || string.IsNullOrEmpty(name))
                {
                    break;
                }
                try
                {
                    var httpHelper = new HttpHelper();
                    httpHelper.HttpHead(path + Context.TestUrl);
                    Context.ServerList.Add(new Models.ServerInfo { Name = name, Url = path });
                }
                catch (Exception)
                {
                }
                i++;
            }

            var configHttpHelper = new HttpHelper();
            // Every later request goes to ServerList[0]. If that lookup or any request throws, the
            // exception reaches MainForm_Load's catch, which shows the generic error message.
            var versionData = configHttpHelper.HttpGet(Context.ServerList[0].Url + Context.GetClientVersion);
            var versionResponse = JsonConvert.DeserializeObject<Response<string>>(versionData);
            if (versionResponse.Success)
            {
                // The server's version must equal Context.Version exactly. A mismatch or a failed
                // response closes the form and returns false, so MainForm_Load stops before
                // building any tabs.
                if (versionResponse.Data != Context.Version)
                {
                    CustomMessageBox.Show("请更新客户端版本", "", 12);
                    Close();
                    return false;
                }
            }
            else
            {
                CustomMessageBox.Show(versionResponse.Message, "", 12);
                Close();
                return false;
            }

            configHttpHelper = new HttpHelper();
            var setting_data = configHttpHelper.HttpGet(Context.ServerList[0].Url + Context.GetSettingConfig);
            var setting_response = JsonConvert.DeserializeObject<Response<string>>(setting_data);
            if (setting_response.Success)
            {
                // The settings text is parsed as INI data into Context.ServerSettingConfig; an
                // unsuccessful response leaves that value untouched and loading continues.
                var parser = new StreamIniDataParser();
                var setting_text = setting_response.Data;
                // The settings text is turned into UTF-8 bytes, which the reader below decodes.
                byte[] byteArray = Encoding.UTF8.GetBytes(setting_text);
                MemoryStream stream = new MemoryStream(byteArray);
                IniData setting_ini = parser.ReadData(new StreamReader(stream));
                Context.ServerSettingConfig = setting_ini;
            }


            configHttpHelper = new HttpHelper();
            var config_server_data = configHttpHelper.HttpGet(Context.ServerList[0].Url + Context.GetServerConfig);
            var config_server_response = JsonConvert.DeserializeObject<Response<string>>(config_server_data);
            if (config_server_response.Success)
            {
                // Overwrites the local server config file with the server's copy, so the next
                // start's probe loop reads the downloaded ip/name list.
                File.WriteAllText(Context.ServerConfig, config_server_response.Data);
            }

            return true;
        }

        private void MainForm_Load(object sender, EventArgs e)
        {
            try
            {
                // A false return means the form is already closing. Any exception (network, JSON
                // or file) shows a message and skips all further setup.
                if (!GetServerConfig())
                {
                    return;
                }
            }
            catch (Exception)
            {
                MessageBox.Show("获取配置文件异常，请重新启动或者联系微信客服");
                return;
            }

            if (isLoaded) return;

            isLoaded = true;
            // Set directly because CurrentTabIndex already equals UserLogin, and SetLoginPage
            // would return without highlighting.
            lblUserLogin.ForeColor = checked_font_color;

            SetTabContent();
            ActiveControl = pnlContainer;

            Enabled = true;
            pnlBody.Enabled = true;
            // The outer task starts the watcher task and then calls ReceiveMessages in an endless
            // loop. If the mapped file cannot be opened yet, OpenExisting throws, the exception is
            // swallowed and the loop retries immediately.
            Task.Factory.StartNew(() =>
            {
                Task.Factory.StartNew(() =>
                {
                    // After a 2-second start delay, checks about once a second for a process whose
                    // main module path equals the base-directory executable path, compared
                    // case-insensitively. When none matches, it waits one more second and closes
                    // the form on the UI thread through Invoke.
                    System.Threading.Thread.Sleep(2000);
                    while (true)
                    {
                        try
                        {
                            string exeName = "TdxW.exe";
                            string baseDirectory = AppDomain.CurrentDomain.BaseDirectory;
                            string exePath = Path.Combine(baseDirectory, exeName);

                            Process[] processes = Process.GetProcessesByName("TdxW");
                            bool isRunning = processes.Any(p => p.MainModule != null && p.MainModule.FileName.Equals(exePath, StringComparison.OrdinalIgnoreCase));

                            if (isRunning)
                            {
                                Console.WriteLine(exeName + " is running.");
                            }
                            else
                            {
                                System.Threading.Thread.Sleep(1000);
                                Invoke(new Action(() =>
                                {
                                    Close();
                                }));
                                Console.WriteLine(exeName + " is not running.");
                            }

                            System.Threading.Thread.Sleep(1000);
                        }
                        catch (Exception)
                        {
                        }
                    }
                });


                while (true)
                {
                    try
                    {
                        ReceiveMessages();
                    }
                    catch (Exception)
                    {

                    }
                }
            });
        }

        /// <summary>
        /// Launches the executable from the base directory, using that directory as the working
        /// directory, and returns whether its window appeared.
        /// </summary>
        public bool RunTDXW()
        {
            string exeFilePath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "TdxW.exe");
            string workingDirectory = AppDomain.CurrentDomain.BaseDirectory;
            return StartExternalExe(exeFilePath, workingDirectory);
        }

        /// <summary>
        /// Returns false if the file is missing. Otherwise it starts the process through the shell
        /// and stores it in Context.StartTDXWProcess, then checks for the window up to 5 times at
        /// 1.5-second intervals: true on the first hit, false after about 7.5 seconds.
        /// </summary>
        static bool StartExternalExe(string exeFilePath, string workingDirectory)
        {
            if (!File.Exists(exeFilePath))
            {
                Console.WriteLine($"Executable file not found: {exeFilePath}");
                return false;
            }

            ProcessStartInfo psi = new ProcessStartInfo();
            psi.FileName = exeFilePath;
            psi.WorkingDirectory = workingDirectory;
            psi.UseShellExecute = true;  // Equivalent to ShellExecuteEx

            Context.StartTDXWProcess = Process.Start(psi);
            for (var i = 0; i < 5; ++i)
            {
                System.Threading.Thread.Sleep(1500);
                if (checkProcess(Context.StartTDXWProcess))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// The process argument is not used; success means FindWindow located a top-level window
        /// with exactly this title, that is, a non-zero handle.
        /// </summary>
        public static bool checkProcess(Process p)
        {
            #region 验证是否成功
            IntPtr handleOut = User32.FindWindow(null, "操盘软件富赢版V10.2");
            return handleOut != IntPtr.Zero;
            #endregion
        }

        /// <summary>
        /// Copies the manifest resource "App." plus the given name into the base directory;
        /// FileMode.Create overwrites an existing file. Throws if the resource is absent and
        /// returns the written path.
        /// </summary>
        static string ExtractEmbeddedResource(string resourceName)
        {
            Assembly assembly = Assembly.GetExecutingAssembly();
            string embeddedResourceName = $"App.{resourceName}";
            using (Stream resourceStream = assembly.GetManifestResourceStream(embeddedResourceName))
            {
                if (resourceStream == null)
                {
                    throw new Exception("Resource not found: " + embeddedResourceName);
                }

                string exePath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, resourceName);
                using (FileStream fileStream = new FileStream(exePath, FileMode.Create))
                {
                    resourceStream.CopyTo(fileStream);
                }

                Console.WriteLine($"Resource extracted to: {exePath}");

                return exePath;
            }
        }


        /// <summary>
        /// Static, so the last seen message is shared by all instances; only a message that differs
        /// from it is processed.
        /// </summary>
        private static string lastMsg = string.Empty;
        /// <summary>
        /// Opens the named mapping once, then every 100 ms reads the whole view and decodes it as
        /// GBK up to the first zero byte. Example: bytes 41 42 00 … decode to "AB"; with no zero
        /// byte the whole buffer is decoded. It never returns normally, and exceptions propagate to
        /// the loop in MainForm_Load, which reopens the mapping.
        /// </summary>
        private bool ReceiveMessages()
        {
            using (var mmf = MemoryMappedFile.OpenExisting("MySharedMemory"))
            {
                while (true)
                {
                    using (var accessor = mmf.CreateViewAccessor())
                    {
                        byte[] buffer = new byte[accessor.Capacity];
                        accessor.ReadArray(0, buffer, 0, buffer.Length);
                        int terminatorIndex = Array.IndexOf(buffer, (byte)0);
                        string message;
                        if (terminatorIndex != -1)
                        {
                            message = Encoding.GetEncoding("GBK").GetString(buffer, 0, terminatorIndex);
                        }
                        else
                        {
                            message = Encoding.GetEncoding("GBK").GetString(buffer);
                        }
                        if(lastMsg != message)
                        {
                            lastMsg = message;
                            // Messages containing either of the two fixed substrings are still
                            // stored in lastMsg but are not shown.
                            if (!lastMsg.Contains("请输入") && !lastMsg.Contains("欢迎"))
                            {
                                // Runs on the UI thread, and the log is written only while the
                                // login tab is the current one; messages that arrive on other tabs
                                // are dropped.
                                Invoke(new Action(() =>
                                {
                                    if (CurrentTabIndex == LoginTabs.UserLogin)
                                    {
                                        var obj = tabContentList.FirstOrDefault(o => o.Item1 == LoginTabs.UserLogin)?.Item2 as UC_Login;
                                        if (obj != null)
                                        {
                                            obj.SetLog(lastMsg);
                                        }
                                    }
                                }));
                            }
                        }
                    }
                    System.Threading.Thread.Sleep(100);
                }
            }
        }


        /// <summary>
        /// Message numbers 4369 and 4370 open ExitForm or SelectJYExeForm as topmost, non-modal
        /// windows. 74 is WM_COPYDATA: cbData bytes at lpData are read as an ANSI string and
        /// written to the console. These three cases do not reach base.WndProc; every other message
        /// does.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            switch (m.Msg)
            {
                case 4369:
                    var dlgForm = new ExitForm(this);
                    dlgForm.TopMost = true;
                    dlgForm.Show();
                    break;
                case 4370:
                    var selectForm = new SelectJYExeForm();
                    selectForm.TopMost = true;
                    selectForm.Show();
                    break;
                case 74:
                    COPYDATASTRUCT rx = (COPYDATASTRUCT)m.GetLParam(typeof(COPYDATASTRUCT));
                    string msg = Marshal.PtrToStringAnsi(rx.lpData, rx.cbData);
                    Console.WriteLine(msg);
                    break;
                default:
                    base.WndProc(ref m);
                    break;
            }
        }

        /// <summary>
        /// Kills the launched process by id; any failure, such as no process having been started or
        /// the process having already exited, is ignored before the form closes.
        /// </summary>
        private void picClose_Click(object sender, EventArgs e)
        {
            try
            {
                Process.GetProcessById(Context.StartTDXWProcess.Id).Kill();
            }
            catch
            {

            }
            Close();
        }

        private void picMin_Click(object sender, EventArgs e)
        {
            WindowState = FormWindowState.Minimized;
        }

        /// <summary>
        /// The form has no border style, so a one-pixel frame in a single colour is drawn on all
        /// four sides of the clip rectangle.
        /// </summary>
        private void MainForm_Paint(object sender, PaintEventArgs e)
        {
            Color color = Color.FromArgb(206, 212, 219);
            ControlPaint.DrawBorder(e.Graphics, e.ClipRectangle,
                color, 1, ButtonBorderStyle.Solid,//左边  
                color, 1, ButtonBorderStyle.Solid,//上边  
                color, 1, ButtonBorderStyle.Solid,//右边  
                color, 1, ButtonBorderStyle.Solid);//底边  
        }

        /// <summary>
        /// Holds the cursor's offset from the form's top-left corner, taken on mouse down in the
        /// header. Example: cursor at (300,200) with the form at (100,100) gives (200,100); moving
        /// the cursor to (350,220) places the form at (150,120).
        /// </summary>
        Point mousePoint = new Point();
        private void pnlTop_MouseDown(object sender, MouseEventArgs e)
        {
            OnMouseDown(e);
            mousePoint.X = Control.MousePosition.X - this.Left;
            mousePoint.Y = Control.MousePosition.Y - this.Top;
        }

        private void pnlTop_MouseMove(object sender, MouseEventArgs e)
        {
            OnMouseMove(e);
            if (e.Button == MouseButtons.Left)
            {
                Top = Control.MousePosition.Y - mousePoint.Y;
                Left = Control.MousePosition.X - mousePoint.X;
            }
        }

        /// <summary>
        /// Each tab handler returns if its tab is already current. Otherwise it resets all three
        /// labels to the unchecked look, highlights the clicked label and swaps the content through
        /// SetTabContent.
        /// </summary>
        private void lblContactCustomer_Click(object sender, EventArgs e)
        {
            if (CurrentTabIndex == LoginTabs.ContactCustomer)
                return;
            CurrentTabIndex = LoginTabs.ContactCustomer;

            SetUnCheckedColor();
            lblContactCustomer.ForeColor = checked_font_color;
            lblContactCustomer.Image = Resources.右标签_B;

            SetTabContent();
        }

        private void lblTryFree_Click(object sender, EventArgs e)
        {
            if (CurrentTabIndex == LoginTabs.TryFree)
                return;
            CurrentTabIndex = LoginTabs.TryFree;

            SetUnCheckedColor();
            // The middle label is highlighted by a white background; the two side labels switch to
            // their "_B" images instead.
            lblTryFree.BackColor = Color.White;
            lblTryFree.ForeColor = checked_font_color;

            SetTabContent();
        }

        private void lblUserLogin_Click(object sender, EventArgs e)
        {
            SetLoginPage();
        }

        /// <summary>
        /// Public so other code can return the window to the login tab through the same path as a
        /// click.
        /// </summary>
        public void SetLoginPage()
        {
            if (CurrentTabIndex == LoginTabs.UserLogin)
                return;
            CurrentTabIndex = LoginTabs.UserLogin;

            SetUnCheckedColor();
            lblUserLogin.ForeColor = checked_font_color;
            lblUserLogin.Image = Resources.左标签_B;

            SetTabContent();
        }

        /// <summary>
        /// Enter on the login tab calls UC_Login.btnLogin_Click on the first control in
        /// pnlTabContent and consumes the key. If that control is not a UC_Login, the resulting
        /// exception is caught and the key falls through to base processing.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == Keys.Return)
            {
                //点Enter登陆
                if (CurrentTabIndex == LoginTabs.UserLogin)
                {
                    try
                    {
                        var obj = pnlTabContent.Controls[0] as UC_Login;
                        obj.btnLogin_Click(null, null);
                        return true;
                    }
                    catch (Exception)
                    {
                    }
                }
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// Puts every label back to its unchecked state: "_A" images on the side labels, grey
        /// background on the middle label and grey text on all three.
        /// </summary>
        private void SetUnCheckedColor()
        {
            lblUserLogin.Image = Resources.左标签_A;
            lblContactCustomer.Image = Resources.右标签_A;
            lblTryFree.BackColor = unchecked_bg_color;
            lblUserLogin.ForeColor = lblTryFree.ForeColor = lblContactCustomer.ForeColor = unchecked_font_color;
        }

        /// <summary>
        /// Passed to UC_Login as its callback. Every 500 ms a background task checks whether the
        /// launched process's main window title contains the fixed title followed by " -", and
        /// hides this form once it does. Exceptions, for example when the process has exited, are
        /// swallowed and polling continues.
        /// </summary>
        public void LoginSuccess()
        {
            Task.Factory.StartNew(() =>
            {
                var success = true;
                while (success)
                {
                    try
                    {
                        if (Process.GetProcessById(Context.StartTDXWProcess.Id).MainWindowTitle.Contains("操盘软件富赢版V10.2 -"))
                        {
                            success = false;
                            Invoke(new Action(() =>
                            {
                                Hide();
                            }));
                        }
                    }
                    catch (Exception)
                    {
                    }
                    System.Threading.Thread.Sleep(500);
                }
            });
        }

        /// <summary>
        /// Looks up the control for CurrentTabIndex in tabContentList and creates and caches it on
        /// first use. It then clears the panel and adds that control docked to fill the panel;
        /// cleared controls stay cached for reuse.
        /// </summary>
        private void SetTabContent()
        {
            Control control = null;
            switch (CurrentTabIndex)
            {
                case LoginTabs.UserLogin:
                    control = tabContentList.FirstOrDefault(o => o.Item1 == LoginTabs.UserLogin)?.Item2;
                    if (control == null)
                    {
                        control = new UC_Login(LoginSuccess);
                        tabContentList.Add(new Tuple<LoginTabs, Control>(LoginTabs.UserLogin, control));
                    }
                    break;
                case LoginTabs.TryFree:
                    control = tabContentList.FirstOrDefault(o => o.Item1 == LoginTabs.TryFree)?.Item2;
                    if (control == null)
                    {
                        control = new UC_TryFree();
                        tabContentList.Add(new Tuple<LoginTabs, Control>(LoginTabs.TryFree, control));
                    }
                    break;
                case LoginTabs.ContactCustomer:
                    control = tabContentList.FirstOrDefault(o => o.Item1 == LoginTabs.ContactCustomer)?.Item2;
                    if (control == null)
                    {
                        control = new UC_Customer();
                        tabContentList.Add(new Tuple<LoginTabs, Control>(LoginTabs.ContactCustomer, control));
                    }
                    break;
            }
            // Control stays null only when CurrentTabIndex holds a value outside the three cases,
            // in which case the panel keeps its old content.
            if (control == null) return;

            pnlTabContent.Controls.Clear();
            control.Dock = DockStyle.Fill;
            pnlTabContent.Controls.Add(control);
        }

        private void pnlTabs_Paint(object sender, PaintEventArgs e)
        {

        }

        /// <summary>
        /// Disposes the designer component container, if one was created, before base disposal.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Layout of the 520x620 borderless window: a 50-pixel header and a 72-pixel footer leave a
        /// 498-pixel body. The body's 65-pixel margins and 90-pixel title give a 390x408 tab area,
        /// split into a 64-pixel tab menu and 344 pixels of content.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(MainForm));
            this.pnlContainer = new System.Windows.Forms.Panel();
            this.pnlBody = new System.Windows.Forms.Panel();
            this.pnlTabs = new App.UserControles.myPaint();
            this.pnlTabContent = new System.Windows.Forms.Panel();
            this.pnlTabMenu = new System.Windows.Forms.Panel();
            this.lblTryFree = new System.Windows.Forms.Label();
            this.lblContactCustomer = new System.Windows.Forms.Label();
            this.lblUserLogin = new System.Windows.Forms.Label();
            this.pnlTitle = new System.Windows.Forms.Panel();
            this.pnlMarginRight = new System.Windows.Forms.Panel();
            this.pnlMarginLeft = new System.Windows.Forms.Panel();
            this.pnlFoot = new System.Windows.Forms.Panel();
            this.pnlHead = new System.Windows.Forms.Panel();
            this.picMin = new System.Windows.Forms.PictureBox();
            this.picClose = new System.Windows.Forms.PictureBox();
            this.pnlContainer.SuspendLayout();
            this.pnlBody.SuspendLayout();
            this.pnlTabs.SuspendLayout();
            this.pnlTabMenu.SuspendLayout();
            this.pnlHead.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picMin)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picClose)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlContainer
            // 
            this.pnlContainer.BackgroundImage = global::App.Properties.Resources.窗体背景1;
            this.pnlContainer.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.pnlContainer.Controls.Add(this.pnlBody);
            this.pnlContainer.Controls.Add(this.pnlFoot);
            this.pnlContainer.Controls.Add(this.pnlHead);
            this.pnlContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlContainer.Location = new System.Drawing.Point(0, 0);
            this.pnlContainer.Margin = new System.Windows.Forms.Padding(0);
            this.pnlContainer.Name = "pnlContainer";
            this.pnlContainer.Size = new System.Drawing.Size(520, 620);
            this.pnlContainer.TabIndex = 0;
            // 
            // pnlBody
            // 
            this.pnlBody.BackColor = System.Drawing.Color.Transparent;
            this.pnlBody.Controls.Add(this.pnlTabs);
            this.pnlBody.Controls.Add(this.pnlTitle);
            this.pnlBody.Controls.Add(this.pnlMarginRight);
            this.pnlBody.Controls.Add(this.pnlMarginLeft);
            this.pnlBody.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlBody.Location = new System.Drawing.Point(0, 50);
            this.pnlBody.Name = "pnlBody";
            this.pnlBody.Size = new System.Drawing.Size(520, 498);
            this.pnlBody.TabIndex = 2;
            // 
            // pnlTabs
            // 
            this.pnlTabs.Back = System.Drawing.Color.Empty;
            this.pnlTabs.BackColor = System.Drawing.Color.Transparent;
            this.pnlTabs.Controls.Add(this.pnlTabContent);
            this.pnlTabs.Controls.Add(this.pnlTabMenu);
            this.pnlTabs.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlTabs.Location = new System.Drawing.Point(65, 90);
            this.pnlTabs.MatrixRound = 8;
            this.pnlTabs.Name = "pnlTabs";
            this.pnlTabs.Size = new System.Drawing.Size(390, 408);
            this.pnlTabs.TabIndex = 3;
            this.pnlTabs.Paint += new System.Windows.Forms.PaintEventHandler(this.pnlTabs_Paint);
            // 
            // pnlTabContent
            // 
            this.pnlTabContent.BackColor = System.Drawing.Color.Transparent;
            this.pnlTabContent.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlTabContent.Location = new System.Drawing.Point(0, 64);
            this.pnlTabContent.Margin = new System.Windows.Forms.Padding(0);
            this.pnlTabContent.Name = "pnlTabContent";
            this.pnlTabContent.Size = new System.Drawing.Size(390, 344);
            this.pnlTabContent.TabIndex = 1;
            // 
            // pnlTabMenu
            // 
            this.pnlTabMenu.Controls.Add(this.lblTryFree);
            this.pnlTabMenu.Controls.Add(this.lblContactCustomer);
            this.pnlTabMenu.Controls.Add(this.lblUserLogin);
            this.pnlTabMenu.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTabMenu.Location = new System.Drawing.Point(0, 0);
            this.pnlTabMenu.Margin = new System.Windows.Forms.Padding(0);
            this.pnlTabMenu.Name = "pnlTabMenu";
            this.pnlTabMenu.Size = new System.Drawing.Size(390, 64);
            this.pnlTabMenu.TabIndex = 0;
            // 
            // lblTryFree
            // 
            this.lblTryFree.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(233)))), ((int)(((byte)(233)))), ((int)(((byte)(233)))));
            this.lblTryFree.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblTryFree.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblTryFree.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblTryFree.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(135)))), ((int)(((byte)(135)))), ((int)(((byte)(135)))));
            this.lblTryFree.Location = new System.Drawing.Point(129, 0);
            this.lblTryFree.Name = "lblTryFree";
            this.lblTryFree.Size = new System.Drawing.Size(132, 64);
            this.lblTryFree.TabIndex = 3;
            this.lblTryFree.Text = "免费试用";
            this.lblTryFree.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblTryFree.Click += new System.EventHandler(this.lblTryFree_Click);
            // 
            // lblContactCustomer
            // 
            this.lblContactCustomer.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(209)))), ((int)(((byte)(215)))), ((int)(((byte)(230)))));
            this.lblContactCustomer.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblContactCustomer.Dock = System.Windows.Forms.DockStyle.Right;
            this.lblContactCustomer.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblContactCustomer.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(135)))), ((int)(((byte)(135)))), ((int)(((byte)(135)))));
            this.lblContactCustomer.Image = global::App.Properties.Resources.右标签_A;
            this.lblContactCustomer.Location = new System.Drawing.Point(261, 0);
            this.lblContactCustomer.Name = "lblContactCustomer";
            this.lblContactCustomer.Size = new System.Drawing.Size(129, 64);
            this.lblContactCustomer.TabIndex = 2;
            this.lblContactCustomer.Text = "联系客服";
            this.lblContactCustomer.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblContactCustomer.Click += new System.EventHandler(this.lblContactCustomer_Click);
            // 
            // lblUserLogin
            // 
            this.lblUserLogin.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(209)))), ((int)(((byte)(215)))), ((int)(((byte)(230)))));
            this.lblUserLogin.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblUserLogin.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblUserLogin.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblUserLogin.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(135)))), ((int)(((byte)(135)))), ((int)(((byte)(135)))));
            this.lblUserLogin.Image = global::App.Properties.Resources.左标签_B;
            this.lblUserLogin.Location = new System.Drawing.Point(0, 0);
            this.lblUserLogin.Name = "lblUserLogin";
            this.lblUserLogin.Size = new System.Drawing.Size(129, 64);
            this.lblUserLogin.TabIndex = 0;
            this.lblUserLogin.Text = "用户登录";
            this.lblUserLogin.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblUserLogin.Click += new System.EventHandler(this.lblUserLogin_Click);
            // 
            // pnlTitle
            // 
            this.pnlTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTitle.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.pnlTitle.Location = new System.Drawing.Point(65, 0);
            this.pnlTitle.Margin = new System.Windows.Forms.Padding(0);
            this.pnlTitle.Name = "pnlTitle";
            this.pnlTitle.Size = new System.Drawing.Size(390, 90);
            this.pnlTitle.TabIndex = 2;
            // 
            // pnlMarginRight
            // 
            this.pnlMarginRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.pnlMarginRight.Location = new System.Drawing.Point(455, 0);
            this.pnlMarginRight.Margin = new System.Windows.Forms.Padding(0);
            this.pnlMarginRight.Name = "pnlMarginRight";
            this.pnlMarginRight.Size = new System.Drawing.Size(65, 498);
            this.pnlMarginRight.TabIndex = 1;
            // 
            // pnlMarginLeft
            // 
            this.pnlMarginLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlMarginLeft.Location = new System.Drawing.Point(0, 0);
            this.pnlMarginLeft.Margin = new System.Windows.Forms.Padding(0);
            this.pnlMarginLeft.Name = "pnlMarginLeft";
            this.pnlMarginLeft.Size = new System.Drawing.Size(65, 498);
            this.pnlMarginLeft.TabIndex = 0;
            // 
            // pnlFoot
            // 
            this.pnlFoot.BackColor = System.Drawing.Color.Transparent;
            this.pnlFoot.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlFoot.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.pnlFoot.Location = new System.Drawing.Point(0, 548);
            this.pnlFoot.Name = "pnlFoot";
            this.pnlFoot.Size = new System.Drawing.Size(520, 72);
            this.pnlFoot.TabIndex = 1;
            // 
            // pnlHead
            // 
            this.pnlHead.BackColor = System.Drawing.Color.Transparent;
            this.pnlHead.Controls.Add(this.picMin);
            this.pnlHead.Controls.Add(this.picClose);
            this.pnlHead.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlHead.Location = new System.Drawing.Point(0, 0);
            this.pnlHead.Margin = new System.Windows.Forms.Padding(0);
            this.pnlHead.Name = "pnlHead";
            this.pnlHead.Size = new System.Drawing.Size(520, 50);
            this.pnlHead.TabIndex = 0;
            this.pnlHead.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pnlTop_MouseDown);
            this.pnlHead.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pnlTop_MouseMove);
            // 
            // picMin
            // 
            this.picMin.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picMin.Image = global::App.Properties.Resources.min_gray14;
            this.picMin.Location = new System.Drawing.Point(442, 12);
            this.picMin.Name = "picMin";
            this.picMin.Size = new System.Drawing.Size(24, 24);
            this.picMin.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.picMin.TabIndex = 1;
            this.picMin.TabStop = false;
            this.picMin.Click += new System.EventHandler(this.picMin_Click);
            // 
            // picClose
            // 
            this.picClose.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picClose.Image = global::App.Properties.Resources.close_gray14;
            this.picClose.Location = new System.Drawing.Point(481, 12);
            this.picClose.Name = "picClose";
            this.picClose.Size = new System.Drawing.Size(24, 24);
            this.picClose.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.picClose.TabIndex = 0;
            this.picClose.TabStop = false;
            this.picClose.Click += new System.EventHandler(this.picClose_Click);
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(520, 620);
            this.Controls.Add(this.pnlContainer);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "MainForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "操盘软件富赢版V10";
            this.Load += new System.EventHandler(this.MainForm_Load);
            this.pnlContainer.ResumeLayout(false);
            this.pnlBody.ResumeLayout(false);
            this.pnlTabs.ResumeLayout(false);
            this.pnlTabMenu.ResumeLayout(false);
            this.pnlHead.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picMin)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picClose)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
