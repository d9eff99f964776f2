using BaseProject;
using System.Windows.Forms;


namespace MyBaiduYun
{
    /// <summary>
    /// Plain data holders whose lowercase property names match the JSON keys that Newtonsoft.Json
    /// binds by name.
    /// </summary>
    public class PayerInfo
    {
        string payert;
        double amountt;
        public string payer { get => payert; set => payert = value; }
        public double amount { get => amountt; set => amountt = value; }
    }

    public class HttpResponse
    {
        string rest;
        string datat;
        int vipt;
        public string res { get => rest; set => rest = value; }
        public string data { get => datat; set => datat = value; }
        public int vip { get => vipt; set => vipt = value; }
    }

    public class LocalConfig
    {
        string usernamet;
        /// <summary>
        /// The password is held as plain text in this object; savepasswd is only a flag stored
        /// beside it.
        /// </summary>
        string passwordt;
        bool savepasswdt;
        public string username { get => usernamet; set => usernamet = value; }
        public string password { get => passwordt; set => passwordt = value; }
        public bool savepasswd { get => savepasswdt; set => savepasswdt = value; }
    }


    public class VersionData
    {
        string url_strt;
        string luncher_strt;
        public string url_str
        {
            get => url_strt;
            set => url_strt = value;
        }
        public string luncher_str
        {
            get => luncher_strt;
            set => luncher_strt = value;
        }
    }
    /// <summary>
    /// The same res/data shape as HttpResponse, but data is a nested object instead of a string.
    /// </summary>
    public class HttpVersionResponse
    {
        string rest;
        VersionData datat;
        public string res { get => rest; set => rest = value; }
        public VersionData data { get => datat; set => datat = value; }
    }
}
