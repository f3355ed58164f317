using System.Linq;
using System.Net.NetworkInformation;

namespace App
{
    public class MachineCode
    {
        /// <summary>
        /// 本机第一块已启用的非回环网卡的物理地址
        /// </summary>
        public static string GetMachineCodeString()
        {
            var nic = NetworkInterface.GetAllNetworkInterfaces().FirstOrDefault(n => n.OperationalStatus == OperationalStatus.Up && n.NetworkInterfaceType != NetworkInterfaceType.Loopback);
            return nic == null ? "" : nic.GetPhysicalAddress().ToString();
        }
    }
}
