using System.IO;

namespace MyBaiduYun
{
    class GlobalConfig
    {
        /// <summary>
        /// 数据目录：客户端在其下的 bdpcs 目录写日志，即程序的工作目录。
        /// </summary>
        public static string DataDir
        {
            // This follows the current directory, so changing it moves where links.db is opened.
            get { return Directory.GetCurrentDirectory(); }
        }
    }
}
