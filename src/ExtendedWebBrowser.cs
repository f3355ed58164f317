using System.Windows.Forms;

namespace App
{
    public class ExtendedWebBrowser : WebBrowser
    {
    }
}
