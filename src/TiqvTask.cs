namespace MyBaiduYun
{
    /// <summary>
    /// 提交给服务端的分享解析任务。
    /// </summary>
    public class TiqvTask
    {
        string urlt;
        string codet;
        string usernamet;
        string passwordt;
        /// <summary>
        /// frmMain fills all four before posting. username and password come from the login.
        /// </summary>
        public string url { get => urlt; set => urlt = value; }
        public string code { get => codet; set => codet = value; }
        public string username { get => usernamet; set => usernamet = value; }
        public string password { get => passwordt; set => passwordt = value; }
    }
}
