/*
 * Extracts the display part of the backend's '|'-separated quota string.
 */
using System;

namespace MyBaiduYun
{
    class DisplayUtil
    {

        /// <summary>
        /// 格式化用户的剩余流量，返回后端字符串中以‘|’分隔的第三段，
        /// 如果没有则返回“”
        /// </summary>
        /// <param name="leftQuotaStr"></param>
        public static string LeftQuota2Display(string leftQuotaStr)
        {
            try
            {
                // A null input or fewer than three segments lands in the catch, so "1|2" gives ""
                // rather than an exception.
                string[] leftQuotaArr = leftQuotaStr.Trim().Split('|');
                return leftQuotaArr[2];
            }
            catch(Exception e)
            {
                    return "";
            }      
        }


    }
}
