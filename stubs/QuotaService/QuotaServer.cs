// Stand-in for the quota service at Configs.BASE_URL: sign-in against data/users.txt, the share
// task (a share is the folder data/shares/<id>/<code>, copied into the user's folder of the
// netdisk client stand-in's cloud, where an empty folder "success" then marks it done), the
// record of committed quotas, and a billing call that answers unpaid unless a test's own call to
// MarkPaid says otherwise.
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace QuotaService
{
    public class QuotaServer
    {
        private readonly HttpListener listener = new HttpListener();
        private readonly string cloudDir;
        private readonly string dataDir;
        private readonly HashSet<string> paidPayers = new HashSet<string>();

        /// <summary>What commitLeftQuota.jspx was sent, oldest first.</summary>
        public readonly List<NameValueCollection> Commits = new List<NameValueCollection>();

        public QuotaServer(int port, string cloudDir, string dataDir)
        {
            this.cloudDir = cloudDir;
            this.dataDir = dataDir;
            listener.Prefixes.Add("http://*:" + port + "/");
        }

        public void Start()
        {
            listener.Start();
            new Thread(Serve) { IsBackground = true }.Start();
        }

        public void Stop()
        {
            listener.Close();
        }

        /// <summary>Only a test calls this: the billing call then answers paid for this payer.</summary>
        public void MarkPaid(string payer)
        {
            paidPayers.Add(payer);
        }

        private void Serve()
        {
            while (true)
            {
                HttpListenerContext context;
                try
                {
                    context = listener.GetContext();
                }
                catch (Exception)
                {
                    return;
                }
                string path = context.Request.Url.AbsolutePath;
                JObject body = null;
                if (context.Request.HasEntityBody)
                {
                    body = JObject.Parse(new StreamReader(context.Request.InputStream, Encoding.UTF8).ReadToEnd());
                }
                string answer;
                if (path.EndsWith("/pan.baidu.com/s/")) answer = ShareTask(body);
                else if (path.EndsWith("/psanUser/login.jspx")) answer = Login(body);
                else if (path.EndsWith("/psanPay/addTraffic.jspx")) answer = AddTraffic(body);
                else if (path.EndsWith("/psanUserLog/commitLeftQuota.jspx")) answer = CommitLeftQuota(context.Request.QueryString);
                else
                {
                    context.Response.StatusCode = 404;
                    answer = "";
                }
                byte[] bytes = Encoding.UTF8.GetBytes(answer);
                context.Response.ContentType = "application/json;charset=UTF-8";
                context.Response.OutputStream.Write(bytes, 0, bytes.Length);
                context.Response.Close();
            }
        }

        private static string Answer(bool ok, string data, int vip = 0)
        {
            return JsonConvert.SerializeObject(new { res = ok ? "success" : "fail", data, vip });
        }

        /// <summary>The vip level of a user whose password matches, or -1.</summary>
        private int UserVip(JObject body)
        {
            foreach (string line in File.ReadAllLines(Path.Combine(dataDir, "users.txt")))
            {
                string[] fields = line.Split(' ');
                if (fields[0] == (string)body["username"] && fields[1] == (string)body["password"])
                {
                    return int.Parse(fields[2]);
                }
            }
            return -1;
        }

        private string Login(JObject body)
        {
            int vip = UserVip(body);
            return vip < 0 ? Answer(false, "用户名或密码错误") : Answer(true, "登录成功", vip);
        }

        private string ShareTask(JObject body)
        {
            if (UserVip(body) < 0)
            {
                return Answer(false, "用户验证失败");
            }
            string code = (string)body["code"];
            string share = Path.Combine(dataDir, "shares", (string)body["url"], code ?? "");
            if (string.IsNullOrEmpty(code) || !Directory.Exists(share))
            {
                return Answer(false, "分享不存在或提取码错误");
            }
            string userDir = Path.Combine(cloudDir, "addlist", (string)body["username"]);
            foreach (string file in Directory.GetFiles(share, "*", SearchOption.AllDirectories))
            {
                string target = Path.Combine(userDir, file.Substring(share.Length + 1));
                Directory.CreateDirectory(Path.GetDirectoryName(target));
                File.Copy(file, target, true);
            }
            Directory.CreateDirectory(Path.Combine(userDir, "success"));
            return Answer(true, "分享已转存");
        }

        private string CommitLeftQuota(NameValueCollection query)
        {
            Commits.Add(new NameValueCollection(query));
            Console.WriteLine("commitLeftQuota: " + string.Join(", ", query.AllKeys.Where(k => k != null).Select(k => k + "=" + query[k])));
            return Answer(true, "");
        }

        private string AddTraffic(JObject body)
        {
            return paidPayers.Contains((string)body["payer"]) ? Answer(true, "已到账") : Answer(false, "未查到付款记录，请付款后再提交");
        }
    }
}
