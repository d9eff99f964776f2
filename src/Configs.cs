/*
 * Holds shared constants and the quota service's base address, and reads the last download
 * directory from the BaiduPCS configuration text. getDownloadDir calls getConfigInfo, which runs
 * CMDUtil.BaiduPCS_Config and trims its output. It then parses the line that carries the default
 * marker.
 */
using System;
using System.Linq;
using System.Text.RegularExpressions;

namespace MyBaiduYun
{
    /// <summary>
    /// 配置信息。
    /// </summary>
    class Configs
    {
        /// <summary>
        /// Unlike the constants, this is a mutable static. CommitUtil appends a relative path
        /// straight after it, so the trailing slash is needed.
        /// </summary>
        public static string BASE_URL = "http://quota-service.example/";
        /// <summary>
        /// 用户分享文件在网盘上的存放目录，其下每个用户一个目录。
        /// </summary>
        public const string ADD_LIST_SERVER_DIR = "/addlist/";
        public const string BTN_BACKUP_SCAN_ALL_DIR_STR = "准备下载";
        /// <summary>
        /// 分享链接的前缀，也是服务端解析分享的接口。
        /// </summary>
        public const string BAIDUYUN_LINK_DIR = "pan.baidu.com/s/";
        public const string BAIDUYUN_LINK_PWD_QSTR = "?pwd=";
        public const string BAIDUYUN_LINK_PWD_HSTR = "#list/path=%2F";
        public const string SUCCESS = "success";
        /// <summary>
        /// 获取到百度客户端的配置信息。
        /// </summary>
        /// <returns></returns>
        public static string getConfigInfo()
        {
            return CMDUtil.BaiduPCS_Config().Trim();
        }

        /// <summary>
        /// 获取到前一次下载的目录。
        /// 如果为空，则返回空字符串。
        /// </summary>
        /// <returns></returns>
        public static string getDownloadDir()
        {
            string dir = "";
            // Each character of NewLine is a separate separator, so CRLF output leaves empty
            // entries between lines. Those entries never contain the marker and are skipped.
            string[] infos=getConfigInfo().Split(Environment.NewLine.ToCharArray());
            for(var i = 0; i < infos.Length; i++)
            {
                if (infos[i].Contains("（默认）"))
                {
                    // The trimmed line is cut on the run of underscores. Every piece that is not
                    // empty, the marker or the key name downloadsDir overwrites dir, so the last
                    // such piece of the last marked line wins. For example,
                    // "downloadsDir____________D:\dl____________（默认）" yields D:\dl.
                    string[] subArr = System.Text.RegularExpressions.Regex.Split(infos[i].Trim(), @"____________");
                    for (var m = 0; m < subArr.Length; m++)
                    {
                        if(!String.IsNullOrEmpty(subArr[m]) && !"（默认）".Equals(subArr[m])
                            && !"downloadsDir".Equals(subArr[m]))
                        {
                            dir = subArr[m];
                        }
                    }
                    
                }
            }        
            return dir;
        }
    }
}
