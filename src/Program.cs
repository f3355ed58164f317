using System;
using System.Windows.Forms;

namespace App
{
    static class Program
    {
        /// <summary>
        /// 应用程序的主入口点。
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Context.MainForm = new MainForm();
            if (!Context.MainForm.RunTDXW())
            {
                CustomMessageBox.Show("启动操盘软件失败");
                return;
            }
            Application.Run(Context.MainForm);
        }
    }
}
