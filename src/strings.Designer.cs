using System.Globalization;
using System.Resources;

namespace MyBaiduYun
{
    /// <summary>
    /// 界面文字资源（strings.resx）。
    /// </summary>
    internal class strings
    {
        private static ResourceManager resourceMan;

        internal static ResourceManager ResourceManager
        {
            get
            {
                if (object.ReferenceEquals(resourceMan, null))
                {
                    resourceMan = new ResourceManager("MyBaiduYun.strings", typeof(strings).Assembly);
                }
                return resourceMan;
            }
        }

        internal static string batch2EngineName
        {
            get { return ResourceManager.GetString("batch2EngineName", CultureInfo.CurrentUICulture); }
        }

        internal static string singleEngineName
        {
            get { return ResourceManager.GetString("singleEngineName", CultureInfo.CurrentUICulture); }
        }
    }
}
