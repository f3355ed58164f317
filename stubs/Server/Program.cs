// Stand-in for the launcher's management server: accounts, SMS codes (printed on this console in
// place of an SMS gateway), machine codes, settings and pages, all kept in memory.
// Usage: Server.exe PREFIX [VERSION], e.g. Server.exe http://127.0.0.1:5080/ 1.0
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;

class Account
{
    public string Id, PassWord, MachineCode;
    public DateTime LastTime;
}

static class Program
{
    static readonly Dictionary<string, Account> accounts = new Dictionary<string, Account>();
    static readonly Dictionary<string, string> codes = new Dictionary<string, string>();
    static readonly Random random = new Random();
    static readonly string folder = AppDomain.CurrentDomain.BaseDirectory;

    static void Main(string[] args)
    {
        var prefix = args[0];
        var version = args.Length > 1 ? args[1] : "1.0";
        var listener = new HttpListener();
        listener.Prefixes.Add(prefix);
        listener.Start();
        Console.WriteLine("Listening on " + prefix);
        while (true)
        {
            var context = listener.GetContext();
            var path = context.Request.Url.AbsolutePath.TrimStart('/');
            var body = new StreamReader(context.Request.InputStream, Encoding.UTF8).ReadToEnd();
            var request = body.StartsWith("{") ? JObject.Parse(body) : new JObject();
            string reply;
            lock (accounts)
            {
                reply = Handle(path, request, prefix, version);
            }
            var bytes = Encoding.UTF8.GetBytes(reply ?? "");
            context.Response.StatusCode = reply == null ? 404 : 200;
            context.Response.ContentType = path.EndsWith(".html") ? "text/html; charset=utf-8" : "application/json; charset=utf-8";
            context.Response.OutputStream.Write(bytes, 0, bytes.Length);
            context.Response.Close();
        }
    }

    static string Handle(string path, JObject request, string prefix, string version)
    {
        var phone = (string)request["Phone"];
        switch (path)
        {
            case "api/user/test":
                return "";
            case "api/Config/GetClientVersion":
                return Reply(true, "", version);
            case "api/Config/GetSettingConfig":
                return Reply(true, "", $"[news]\nver={prefix}news/ver\nnews={prefix}news.html\n[url]\nexit={prefix}exit.html\nxufei={prefix}xufei.html\n");
            case "api/Config/GetServerConfig":
                return Reply(true, "", $"[server]\nip1={prefix}\nname1=本地服务器\n");
            case "api/Config/GetKeFuImage":
                var image = Path.Combine(folder, "kefu.png");
                return File.Exists(image) ? Reply(true, "", Convert.ToBase64String(File.ReadAllBytes(image))) : Reply(false, "暂无客服二维码");
            case "api/user/SendSMS":
                if (phone == null || phone.Length != 11 || !phone.All(char.IsDigit))
                    return Reply(false, "手机号格式不正确");
                codes[phone] = random.Next(1000000).ToString("D6");
                Console.WriteLine($"SMS {phone} {codes[phone]}");
                return Reply(true, "验证码已发送");
            case "api/user/register":
                if (phone == null || !codes.TryGetValue(phone, out var code) || code != (string)request["Code"])
                    return Reply(false, "验证码错误");
                if (string.IsNullOrEmpty((string)request["PassWord"]))
                    return Reply(false, "密码不能为空");
                if (accounts.ContainsKey(phone))
                    return Reply(false, "该手机号已注册");
                codes.Remove(phone);
                accounts[phone] = new Account { Id = Guid.NewGuid().ToString("N"), PassWord = (string)request["PassWord"], MachineCode = (string)request["MachineCode"] };
                return Reply(true, "注册成功，请登录");
            case "api/user/login":
                if (phone == null || !accounts.TryGetValue(phone, out var account))
                    return Reply(false, "账号不存在");
                if (account.PassWord != (string)request["PassWord"])
                    return Reply(false, "密码错误");
                account.MachineCode = (string)request["MachineCode"];
                return Reply(true, "登录成功", account.Id);
            case "api/user/UpdateInfo":
                var user = accounts.Values.FirstOrDefault(a => a.Id == (string)request["Id"]);
                if (user == null)
                    return Reply(false, "账号不存在");
                if (user.MachineCode != (string)request["MachineCode"])
                    return Reply(false, "账号已在其他电脑登录");
                user.LastTime = (DateTime)request["LastTime"];
                return Reply(true, "");
            case "news/ver":
                return File.ReadAllText(Path.Combine(folder, "www", "ver.txt")).Trim();
            case "news.html":
            case "exit.html":
            case "xufei.html":
                return File.ReadAllText(Path.Combine(folder, "www", path));
        }
        return null;
    }

    static string Reply(bool success, string message, string data = null)
    {
        return JsonConvert.SerializeObject(new { Success = success, Message = message, Data = data });
    }
}
