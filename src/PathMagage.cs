namespace MyBaiduYun
{
    /// <summary>
    /// 请求方式与免安装程序的路径信息。
    /// </summary>
    class PathMagage
    {
        public const string reqMethod_post = "POST";
        public const string reqContentType_jsonUTF8 = "application/json;charset=UTF-8";

        /// <summary>
        /// This is one shared instance with public writable fields, so a change is seen by every
        /// reader.
        /// </summary>
        public static readonly NoInstallNeedPathInfo noInstallNeedPathInfo = new NoInstallNeedPathInfo();

        /// <summary>
        /// 免安装的附带程序，路径相对于程序的工作目录。
        /// </summary>
        public class NoInstallNeedPathInfo
        {
            /// <summary>
            /// The path is relative, so it resolves against the directory the program was started
            /// from.
            /// </summary>
            public string httpServerExe_Path = "httpServer/HttpFileServer.exe";
            /// <summary>
            /// 文件服务程序两个参数（端口、文件夹）之间的分隔符。
            /// </summary>
            public string agsDiv = " ";
        }
    }
}
