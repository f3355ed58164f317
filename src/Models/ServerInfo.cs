namespace Models
{
    public class ServerInfo
    {
        public string Name { get; set; }
        public string Url { get; set; }
    }
}
