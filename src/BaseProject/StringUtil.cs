using System;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;

namespace BaseProject
{
    public class StringUtil
    {
        /// <summary>
        /// Encodes the UTF-8 bytes, so "ab" gives "YWI=". A null source throws.
        /// </summary>
        public static string Base64Encode(string source)
        {
            return Convert.ToBase64String(Encoding.UTF8.GetBytes(source));
        }

        /// <summary>
        /// 客户端日志中加入下载队列的文件数。
        /// </summary>
        public static int FetchAddListNum(string log)
        {
            // Every occurrence is counted, so a line that appears twice in the log counts twice.
            return Regex.Matches(log, "加入下载队列").Count;
        }

        /// <summary>
        /// 客户端日志中已下载完成的文件数。
        /// </summary>
        public static int FetchCurrentNum(string log)
        {
            return Regex.Matches(log, "下载完成").Count;
        }

        /// <summary>
        /// 从分享文字或保存的链接中取出分享编号和提取码，没有链接时返回两个空字符串。
        /// 例如 "链接: https://pan.baidu.com/s/1AbC-dEf 提取码: ab12" 或 "pan.baidu.com/s/1AbC-dEf?pwd=ab12"。
        /// </summary>
        public static Tuple<string, string> FetchLinkAndCode(string text)
        {
            Match link = Regex.Match(text, @"pan\.baidu\.com/s/([A-Za-z0-9_-]+)");
            if (!link.Success)
            {
                return Tuple.Create("", "");
            }
            // The code is searched anywhere in the text and must be exactly four letters or
            // digits. "pwd=ab12" gives "ab12". Without a code, Item2 is empty.
            Match code = Regex.Match(text, @"(?:提取码|密码|pwd=)\s*[:：]?\s*([A-Za-z0-9]{4})");
            return Tuple.Create(link.Groups[1].Value, code.Success ? code.Groups[1].Value : "");
        }

        /// <summary>
        /// 把客户端列出的分享文件（每行一个完整路径）变成一行描述：文件名以逗号相连。
        /// </summary>
        public static string LinkDescToString(string listing)
        {
            string[] lines = listing.Split(new[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries);
            // The trailing slash is dropped before the last segment is taken, so "/a/b/" gives
            // "b". An empty listing gives an empty string.
            return string.Join(",", lines.Select(line => line.Trim().TrimEnd('/').Split('/').Last()));
        }
    }
}
