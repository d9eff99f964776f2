namespace MyBaiduYun
{
    class NumberUtil
    {
        /// <summary>
        /// 使用 PercentDecimalDigits 属性，保留指定的位数，且需要配置模式  包括正百分数和负百分数
        /// </summary>
        public static string buildPercentStr(double fenzi, double fenmu)
        {
            System.Globalization.NumberFormatInfo numInfor = new System.Globalization.NumberFormatInfo();
            numInfor.PercentDecimalDigits = 2;
            numInfor.PercentPositivePattern = 1;
            return (fenzi / fenmu).ToString("P", numInfor);
        }
    }
}
