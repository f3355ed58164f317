/*
 * Holds process-wide static settings, relative API paths and shared window objects, and builds two
 * background loops that are only created here and run once something calls Start on them. One loop
 * polls the news version address every minute and, when the number rises, replaces the pop-up news
 * window in the lower-right corner of the primary screen. The other posts a heartbeat every three
 * minutes and, if the server rejects it, kills the started process and closes the main window.
 * Both loops reach the UI through MainForm.Invoke, so MainForm must be set and its handle created
 * before they start.
 */
using IniParser.Model;
using Models;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace App
{
    public class Context
    {
        /// <summary>
        /// The relative API paths below are appended to this by plain string concatenation, as the
        /// heartbeat does, so it needs its own trailing slash.
        /// </summary>
        public static string ServerBaseUrl { get; set; }
        public static string LoginUrl { get; set; } = "api/user/login";
        public static string TestUrl { get; set; } = "api/user/test";
        public static string RegisterUrl { get; set; } = "api/user/register";
        public static string SMSUrl { get; set; } = "api/user/SendSMS";
        public static string KeFuImageUrl { get; set; } = "api/Config/GetKeFuImage";
        public static string APPPath { get; set; } = "";
        public static string GetSettingConfig { get; set; } = "api/Config/GetSettingConfig";

        public static string GetClientVersion { get; set; } = "api/Config/GetClientVersion";
        public static string ConfigFile { get; set; }

        public static string UpdateInfoUrl { get; set; } = "api/user/UpdateInfo";
        public static System.Diagnostics.Process StartTDXWProcess { get; set; }

        public static List<ServerInfo> ServerList { get; set; } = new List<ServerInfo>();
        public static IniData ServerSettingConfig { get; set; }

        public static string GetServerConfig { get; set; } = "api/Config/GetServerConfig";
        public static string ServerConfig { get; set; }
        public static string newsver { get; private set; }
        public static string news { get; private set; }
        public static string newsSectionName { get; set; }
        public static string newsverurl { get; set; }
        public static string newsurl { get; set; }
        /// <summary>
        /// Highest news version seen so far. It starts at 0, so the first reply above zero opens
        /// the pop-up, and it is only ever raised.
        /// </summary>
        public static int NewsverData { get; set; } = 0;
        /// <summary>
        /// The current pop-up, if any. The news loop closes it before making a new one, so only one
        /// is kept here.
        /// </summary>
        public static DropDownForm DropDownForm { get; set; } = null;
        public static string ExitUrl { get; internal set; }
        public static string XuFeiUrl { get; internal set; }
        public static Task JiShiTask { get; set; }
        public static Task XinTiaoTask { get; set; }
        public static string Exid { get; set; }
        public static string Version { get; set; } = "1.0";
        public static MainForm MainForm { get; set; }
        /// <summary>
        /// Both ini paths are in the executable's folder, whatever the working directory.
        /// </summary>
        static Context()
        {
            ConfigFile = System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "config.ini");
            ServerConfig= System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "server.ini");
            newsver = "ver";
            news = "news";
            // new Task does not run the loop until Start is called, and once started it never ends
            // by itself.
            JiShiTask = new Task(() => {
                while (true)
                {
                    HttpHelper httpHelper = new HttpHelper();
                    // A failed request or a reply that is not a number is passed over until the
                    // next minute.
                    var verstr = "";
                    try { verstr = httpHelper.HttpGet(newsverurl); } catch (Exception) { }
                    // For example, if NewsverData is 3 and the reply is "5", the pop-up opens and
                    // 5 is stored. If the next minute's reply is "5" again, the test fails and
                    // nothing is shown.
                    if (int.TryParse(verstr, out var ver) && NewsverData < ver)
                    {
                        NewsverData = ver;
                        // The loop runs on a pool thread, so all window work is marshalled to the
                        // UI thread through MainForm.
                        MainForm.Invoke(new Action(() =>
                        {
                            if (DropDownForm != null) { DropDownForm.Close(); }
                            DropDownForm = new DropDownForm();
                            // This top-left point sets the window flush with the bottom-right
                            // corner of the primary screen's working area, which leaves out the
                            // taskbar.
                            Point p = new Point( Screen.PrimaryScreen.WorkingArea.Width - DropDownForm.Width,Screen.PrimaryScreen.WorkingArea.Height - DropDownForm.Height);
                            DropDownForm.TopMost = true;
                            DropDownForm.PointToScreen(p);
                            DropDownForm.Location = p;
                            DropDownForm.Show();
                        }));
                    }
                    System.Threading.Thread.Sleep(1000 * 60);
                }
            });
            XinTiaoTask = new Task(() =>
            {
                while (true)
                {
                    // The sleep comes first, so the first heartbeat goes out three minutes after
                    // Start, not at once.
                    System.Threading.Thread.Sleep(1000 * 60 * 3);
                    HttpHelper httpHelper = new HttpHelper();
                    // Exid, the current time and this machine's code are posted as JSON. An empty
                    // reply is ignored.
                    var param = new UserMacInfo { Id=Exid ,LastTime=DateTime.Now, MachineCode = MachineCode.GetMachineCodeString() };
                    var content = httpHelper.HttpPost(ServerBaseUrl + UpdateInfoUrl,Newtonsoft.Json.JsonConvert.SerializeObject(param));
                    if (!string.IsNullOrEmpty(content))
                    {
                        var result = Newtonsoft.Json.JsonConvert.DeserializeObject<Response>(content);
                        // On rejection, the process in StartTDXWProcess is found by its id and
                        // killed, and the server's message is shown modally from this background
                        // thread. Only after that box is dismissed is the main window closed on
                        // the UI thread.
                        if (!result.Success)
                        {
                            var process = System.Diagnostics.Process.GetProcessById(StartTDXWProcess.Id);
                            process.Kill();
                            CustomMessageBox.Show(result.Message);
                            MainForm.Invoke(new Action(() => { MainForm.Close(); }));
                        }
                    }
                   
                 }
            });
        }  
    }
}
