/*
 * Reports a user's remaining quota to the remote service as an HTTP GET whose address starts with
 * Configs.BASE_URL.
 */
using System;

namespace MyBaiduYun
{
    class CommitUtil
    {
        /// <summary>
        /// 提交备案消息
        /// </summary>
        /// <param name="username">百度用户的用户名</param>
        /// <param name="curDateLeftQuota">当前时间剩余的百度配额</param>
        public static void CommitLeftQuota(string username,string curDateLeftQuota)
        {
            try
            {
                // The input is split on '|': segment 1 is sent as curDateLeftQuota and segment 0
                // as batch2DateLeftQuota, so "5|8" sends 8 and 5. A null input or fewer than two
                // segments throws, and the catch drops the call without reporting.
                string[] leftQuotaArr = curDateLeftQuota.Split('|');
                HttpUtil.RunHttpSncGet(Configs.BASE_URL+ "psanUserLog/commitLeftQuota.jspx?userName="+ username+ "&&curDateLeftQuota="+ leftQuotaArr[1]+ "&&batch2DateLeftQuota="+ leftQuotaArr[0] );
            }
            catch(Exception e)
            {
            }
        }
    }
}
