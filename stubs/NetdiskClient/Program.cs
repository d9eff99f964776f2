// Stand-in for the external netdisk client (BaiduPCS-Go), laid at both engine paths in the
// program's working directory. It takes one argument, Base64 of "C bdpcs" + command, as CMDUtil
// builds it. The cloud drive is the local folder bdpcs/cloud and the client's state is
// bdpcs/pcs.conf, both under the working directory.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;

namespace NetdiskClient
{
    class Program
    {
        const string Prefix = "C bdpcs";
        const long DailyQuota = 50L * 1024 * 1024;
        static readonly string StateDir = Path.GetFullPath("bdpcs");
        static readonly string CloudDir = Path.Combine(StateDir, "cloud");
        static readonly string StatePath = Path.Combine(StateDir, "pcs.conf");
        static readonly string LogPath = Path.Combine(StateDir, "baidu.log");
        static Dictionary<string, string> state;
        static TextWriter output;

        static int Main(string[] args)
        {
            output = new StreamWriter(Console.OpenStandardOutput(), new UTF8Encoding(false)) { AutoFlush = true };
            string command = args.Length == 1 ? Encoding.UTF8.GetString(Convert.FromBase64String(args[0])) : "";
            if (!command.StartsWith(Prefix))
            {
                output.Write("未知命令");
                return 1;
            }
            command = command.Substring(Prefix.Length).TrimEnd('\r', '\n');
            Directory.CreateDirectory(CloudDir);
            LoadState();

            if (command.StartsWith("/")) List(command);
            else if (command == "getconfig") GetConfig();
            else if (command == "getsavedir") output.Write(state["savedir"]);
            else if (command == "getCurDateLeftQuota") output.Write(state["batch2left"] + "|" + state["todayleft"] + "|" + QuotaText(long.Parse(state["todayleft"])));
            else if (command.StartsWith("setsavedir ")) state["savedir"] = command.Substring("setsavedir ".Length);
            else if (command == "setBackupChannelConfig") state["account"] = "backup";
            else if (command == "logout") state["account"] = "";
            else if (command.StartsWith("mkdir ")) Directory.CreateDirectory(CloudPath(command.Substring("mkdir ".Length)));
            else if (command.StartsWith("rm")) Remove(command.Substring("rm".Length));
            else if (command.StartsWith("d")) Download(command.Substring("d".Length));
            else
            {
                output.Write("未知命令: " + command);
                return 1;
            }
            SaveState();
            return 0;
        }

        static void LoadState()
        {
            state = new Dictionary<string, string>
            {
                ["savedir"] = Path.GetFullPath("Downloads"),
                ["account"] = "",
                ["date"] = "",
            };
            if (File.Exists(StatePath))
            {
                foreach (string line in File.ReadAllLines(StatePath))
                {
                    int eq = line.IndexOf('=');
                    state[line.Substring(0, eq)] = line.Substring(eq + 1);
                }
            }
            string today = DateTime.Now.ToString("yyyy-MM-dd");
            if (state["date"] != today)
            {
                state["date"] = today;
                state["todayleft"] = DailyQuota.ToString();
                state["batch2left"] = DailyQuota.ToString();
            }
        }

        static void SaveState()
        {
            File.WriteAllLines(StatePath, state.Select(pair => pair.Key + "=" + pair.Value));
        }

        static string QuotaText(long bytes)
        {
            return (bytes / 1024.0 / 1024.0).ToString("F3") + " MB";
        }

        /// <summary>Maps a cloud path such as /addlist/alice to its local folder.</summary>
        static string CloudPath(string path)
        {
            return Path.Combine(CloudDir, path.Trim().TrimStart('/'));
        }

        static void List(string path)
        {
            string dir = CloudPath(path);
            if (!Directory.Exists(dir))
            {
                output.Write("目录不存在: " + path);
                return;
            }
            string cloudDir = "/" + path.Trim().Trim('/');
            output.Write(string.Join("  ", Directory.GetFileSystemEntries(dir).OrderBy(e => e).Select(e => cloudDir + "/" + Path.GetFileName(e))));
        }

        static void GetConfig()
        {
            output.WriteLine("account____________" + state["account"]);
            output.WriteLine("downloadsDir____________" + state["savedir"] + "____________（默认）");
        }

        static void Remove(string path)
        {
            string target = CloudPath(path);
            if (Directory.Exists(target)) Directory.Delete(target, true);
            else if (File.Exists(target)) File.Delete(target);
            else output.Write("文件或目录不存在: " + path);
        }

        /// <summary>
        /// Copies the files under a cloud folder into the save folder under their cloud paths, about
        /// one file a second, logging a queued line per file, a finished line per file and
        /// 文件下载完毕 last, and takes their bytes from the day's quota.
        /// </summary>
        static void Download(string path)
        {
            string dir = CloudPath(path);
            string[] files = Directory.Exists(dir) ? Directory.GetFiles(dir, "*", SearchOption.AllDirectories).OrderBy(f => f).ToArray() : new string[0];
            bool batch2 = Environment.GetCommandLineArgs()[0].EndsWith(".batch2");
            for (int i = 0; i < files.Length; i++)
            {
                Log("[" + (i + 1) + "] 加入下载队列: " + ToCloud(files[i]));
            }
            for (int i = 0; i < files.Length; i++)
            {
                long size = new FileInfo(files[i]).Length;
                if (size > long.Parse(state["todayleft"]))
                {
                    Log("[" + (i + 1) + "] 今日剩余额度不足, 跳过: " + ToCloud(files[i]));
                    continue;
                }
                Thread.Sleep(1000);
                string local = state["savedir"] + ToCloud(files[i]);
                Directory.CreateDirectory(Path.GetDirectoryName(local));
                File.Copy(files[i], local, true);
                state["todayleft"] = (long.Parse(state["todayleft"]) - size).ToString();
                if (batch2) state["batch2left"] = (long.Parse(state["batch2left"]) - size).ToString();
                SaveState();
                Log("[" + (i + 1) + "] 下载完成, 保存位置: " + local);
            }
            Log("文件下载完毕");
        }

        static string ToCloud(string localPath)
        {
            return localPath.Substring(CloudDir.Length).Replace(Path.DirectorySeparatorChar, '/');
        }

        static void Log(string line)
        {
            using (FileStream fs = new FileStream(LogPath, FileMode.Append, FileAccess.Write, FileShare.ReadWrite))
            using (StreamWriter writer = new StreamWriter(fs, new UTF8Encoding(false)))
            {
                writer.WriteLine(line);
            }
        }
    }
}
