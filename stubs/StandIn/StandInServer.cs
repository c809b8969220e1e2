// 服务端的替身（stand-in）：真正的短信验证码服务在这里拿不到，这个小程序用 HttpListener
// 在本机按客户端的调用（ServerList.cs、检查更新）回答，状态放在内存里，初始数据来自 data.json。
// 它不是真正的服务：账号、项目、号码池、黑名单、短信都是它自己的；充值卡只能由测试自己的调用加入。
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using System.Web;
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;

namespace StandIn
{
    public class Account
    {
        public string Uid { get; set; }
        public string Name { get; set; }
        public string Password { get; set; }
        public decimal Balance { get; set; }
        public int UsedMax { get; set; }
        public string InCome { get; set; }
        [JsonIgnore]
        public string Token { get; set; }
    }

    public class Category
    {
        public int CategoryID { get; set; }
        public string Name { get; set; }
        public string Keyword { get; set; }
        public string Flag { get; set; }
        public decimal Price { get; set; }
        public bool IsCollect { get; set; }
    }

    public class StandInData
    {
        public string Version { get; set; }
        public List<Account> Accounts { get; set; }
        public List<Category> Categories { get; set; }
        public List<string> Mobiles { get; set; }
    }

    public class StandInServer : IDisposable
    {
        //号码被谁占用
        private class Holding
        {
            public Account User;
            public Category Project;
            public int Polls;
        }

        private static readonly JsonSerializerSettings Camel = new JsonSerializerSettings { ContractResolver = new CamelCasePropertyNamesContractResolver() };
        private readonly HttpListener listener = new HttpListener();
        private readonly StandInData data;
        private readonly Dictionary<string, Holding> held = new Dictionary<string, Holding>();
        private readonly HashSet<string> blacklist = new HashSet<string>();//项目编号:号码
        private readonly Dictionary<string, decimal> cards = new Dictionary<string, decimal>();
        private readonly Random random = new Random();
        private readonly object sync = new object();

        public static void Main(string[] args)
        {
            string prefix = args.Length > 0 ? args[0] : "http://localhost:8090/";
            using (var server = new StandInServer(prefix, Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data.json")))
            {
                server.Start();
                Console.WriteLine("stand-in server listening on " + prefix);
                Thread.Sleep(Timeout.Infinite);
            }
        }

        public StandInServer(string prefix, string dataFile)
        {
            this.data = JsonConvert.DeserializeObject<StandInData>(File.ReadAllText(dataFile));
            this.listener.Prefixes.Add(prefix);
        }

        public void Start()
        {
            this.listener.Start();
            new Thread(this.Serve) { IsBackground = true }.Start();
        }

        /// <summary>
        /// 加入一张未用过的充值卡（只供测试调用）
        /// </summary>
        public void AddCard(string card, decimal amount)
        {
            lock (this.sync) this.cards[card] = amount;
        }

        public void Dispose()
        {
            this.listener.Close();
        }

        private void Serve()
        {
            while (true)
            {
                HttpListenerContext context;
                try { context = this.listener.GetContext(); }
                catch (Exception) { return; }
                string answer;
                try { answer = this.Answer(context.Request); }
                catch (Exception ex) { answer = "error: " + ex.Message; }
                if (answer == null)
                {
                    context.Response.StatusCode = 404;
                    answer = "not found";
                }
                byte[] body = Encoding.UTF8.GetBytes(answer);
                context.Response.ContentType = "text/plain; charset=utf-8";
                context.Response.OutputStream.Write(body, 0, body.Length);
                context.Response.Close();
            }
        }

        private string Answer(HttpListenerRequest request)
        {
            string path = request.Url.AbsolutePath;
            if (path == "/upgrade/userver.txt") return this.data.Version;
            if (!path.StartsWith("/DevApi/")) return null;
            NameValueCollection form;
            using (var reader = new StreamReader(request.InputStream, Encoding.UTF8)) form = HttpUtility.ParseQueryString(reader.ReadToEnd());
            lock (this.sync)
            {
                if (path == "/DevApi/loginIn")
                {
                    Account account = this.data.Accounts.Find(a => a.Name == form["name"] && a.Password == form["password"]);
                    if (account == null) return "用户名或密码错误";
                    account.Token = Guid.NewGuid().ToString("N");
                    return UserJson(account);
                }
                string uid = form["uid"] ?? form["userId"];
                Account user = this.data.Accounts.Find(a => a.Uid == uid && a.Token != null && a.Token == form["token"]);
                if (user == null) return "token无效，请重新登陆";
                Category project = this.data.Categories.Find(c => c.CategoryID.ToString() == form["pid"]);
                string mobile = form["mobile"];
                switch (path)
                {
                    case "/DevApi/GetCategoryList":
                        return JsonConvert.SerializeObject(this.data.Categories, Camel);
                    case "/DevApi/GetIncome":
                        return UserJson(user);
                    case "/DevApi/getMobilenum":
                        if (project == null) return "no_project";
                        if (this.held.Values.Count(h => h.User == user) >= user.UsedMax) return "max";
                        if (user.Balance < project.Price) return "no_money";
                        mobile = this.data.Mobiles.Find(m => !this.held.ContainsKey(m) && !this.blacklist.Contains(project.CategoryID + ":" + m));
                        if (mobile == null) return "no_mobile";
                        this.held[mobile] = new Holding { User = user, Project = project };
                        return mobile;
                    case "/DevApi/getVcodeAndReleaseMobile":
                        Holding holding;
                        if (!this.held.TryGetValue(mobile ?? "", out holding) || holding.User != user) return "not_held";
                        if (++holding.Polls == 1) return "no_data";
                        this.held.Remove(mobile);
                        user.Balance -= holding.Project.Price;
                        return mobile + "|【" + holding.Project.Name + "】验证码" + this.random.Next(1000000).ToString("D6") + "，5分钟内有效";
                    case "/DevApi/cancelSMSRecvAll":
                        foreach (string m in this.held.Where(h => h.Value.User == user).Select(h => h.Key).ToList()) this.held.Remove(m);
                        return "true";
                    case "/DevApi/addIgnoreList":
                        if (project == null) return "no_project";
                        foreach (string m in (form["mobiles"] ?? "").Split(','))
                        {
                            this.blacklist.Add(project.CategoryID + ":" + m);
                            if (this.held.TryGetValue(m, out holding) && holding.User == user) this.held.Remove(m);
                        }
                        return "true";
                    case "/DevApi/TopUp":
                        decimal amount;
                        if (!this.cards.TryGetValue(form["card"] ?? "", out amount)) return "卡密无效或已使用";
                        this.cards.Remove(form["card"]);
                        user.Balance += amount;
                        return "true";
                }
                return null;
            }
        }

        private static string UserJson(Account user)
        {
            return JsonConvert.SerializeObject(new { user.Uid, user.Token, user.Balance, user.UsedMax, user.InCome }, Camel);
        }
    }
}
