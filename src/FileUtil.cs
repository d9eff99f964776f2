/*
 * Ensures a directory exists and reports success as a bool instead of throwing.
 */
using System;

namespace MyBaiduYun
{
    class FileUtil
    {
        /// <summary>
        /// 检查文件目录是否存在，如果不存在则会创建。
        /// </summary>
        /// <param name="url"></param>
        /// <returns></returns>
        public static bool checkDir(string url)
        {
            try
            {
                // CreateDirectory also creates missing parent folders. Any exception, such as one
                // from an invalid path or denied access, is caught and turned into false.
                if (!System.IO.Directory.Exists(url))
                {
                    System.IO.Directory.CreateDirectory(url);
                }
                return true;
            }
            catch (Exception e)
            {
                return false;
            }
        }
    }
}
