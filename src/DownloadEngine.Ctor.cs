namespace MyBaiduYun
{
    partial class DownloadEngine
    {
        /// <summary>
        /// 原来的下载引擎（引擎1）的编码。
        /// </summary>
        public const string ENGINE_1_CODE = "1";

        /// <summary>
        /// Values are stored as given. No value is checked here.
        /// </summary>
        public DownloadEngine(string code, string name, string path, double feeRate, string feeRateName)
        {
            this.code = code;
            this.name = name;
            this.path = path;
            this.feeRate = feeRate;
            this.feeRateName = feeRateName;
        }
    }
}
