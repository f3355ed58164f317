namespace MarketManagement.Entity
{
    /// <summary>
    /// 登录、发送验证码和注册请求的内容
    /// </summary>
    public class User
    {
        public string Phone { get; set; }
        public string PassWord { get; set; }
        public string Code { get; set; }
        public string MachineCode { get; set; }
    }
}
