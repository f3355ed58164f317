/*
 * News pop-up window that loads Context.newsurl into an embedded browser with its context menu and
 * scroll bars turned off. WebBrowserExtendedNavigatingEventArgs is a cancellable event argument
 * that carries a URL and a frame name.
 */
using System;

using System.Windows.Forms;

namespace App
{
    public partial class DropDownForm : Form
    {
        public DropDownForm()
        {
            InitializeComponent();

            webBrowser1.IsWebBrowserContextMenuEnabled = false; // 禁用上下文菜单

            Random random = new Random();

            // Next(1, 100) yields a number from 1 to 99, which is appended as a query string so
            // the address varies between openings.
            int y = random.Next(1,100);
            webBrowser1.Navigate(Context.newsurl+"?"+y.ToString());
        }


        private void DropDownForm_Load(object sender, EventArgs e)
        {

        }

        private void webBrowser1_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
        {
            // Hiding overflow on the loaded page's body keeps scroll bars from appearing inside
            // the fixed-size window.
            webBrowser1.Document.Body.Style = "overflow:hidden";
        }
    }

    public class WebBrowserExtendedNavigatingEventArgs : System.ComponentModel.CancelEventArgs
    {
        public string Url
        {
            get { return _Url; }
        }
        public string Frame
        {
            get { return _Frame; }
        }

        private string _Url;
        private string _Frame;
        public WebBrowserExtendedNavigatingEventArgs(string url, string frame)
        {
            this._Url = url;
            this._Frame = frame;
        }
    }
}
