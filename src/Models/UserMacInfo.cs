using System;

namespace Models
{
    public class UserMacInfo
    {
        public string Id { get; set; }
        public DateTime LastTime { get; set; }
        public string MachineCode { get; set; }
    }
}
