/*
 * Describes the download engines the program can choose from. The static constructor builds a
 * fixed list of two entries, each pairing a code, a display name, an executable path, a fee rate
 * and a fee rate label. Callers pick an entry from engineList and register it with SetCurEngine,
 * and GetCurEngine hands it back to later code.
 */
using System.Collections.Generic;

namespace MyBaiduYun
{
    /// <summary>
    /// 用来下载的引擎。
    /// 0 是批次2，不涉及定价，有流量就行
    /// 1 是原来的下载引擎
    /// </summary>
    partial class DownloadEngine
    {

        /// <summary>
        /// Holds the selected engine for the whole process. It stays null until SetCurEngine is
        /// called.
        /// </summary>
        private static DownloadEngine CUR_ENGINE;
        public static List<DownloadEngine> engineList;
        private string code;
        private string name;
        private string path;
        private double feeRate;
        private string feeRateName;

        /// <summary>
        /// Runs once before the type is first used, so engineList always starts with the batch2
        /// engine followed by the normal engine.
        /// </summary>
        static DownloadEngine()
        {
            engineList = new List<DownloadEngine>();

            // The batch2 engine gets fee rate 1 with label "1", and the normal engine gets 2 with
            // "2", so each numeric rate matches its label.
            DownloadEngine batch2Engine= new DownloadEngine("0", strings.batch2EngineName, "BaiduPCS-Go-v3.4.4-windows-x64/BaiduPCS-Go.exe.batch2", 1,"1");
            engineList.Add(batch2Engine);
            DownloadEngine normalEngine= new DownloadEngine(ENGINE_1_CODE, strings.singleEngineName, "BaiduPCS-Go-v3.5.1-windows-x64/BaiduPCS-Go.exe", 2, "2");
            engineList.Add(normalEngine);

        }

        /// <summary>
        /// Both text builders only join the two engine names with fixed punctuation and include no
        /// rate figures.
        /// </summary>
        public static string GetTipText()
        {
            return "" + strings.batch2EngineName + ":" + ";" + strings.singleEngineName + ":"; 
        }

        public static string GetFeeRateHelpText()
        {
            return "1. "+ strings.batch2EngineName + ":" + "\n"
                + "2. " + strings.singleEngineName + ":";
        }

        /// <summary>
        /// Accepts any instance without checking it, including null or an engine that is not in
        /// engineList.
        /// </summary>
        public static void SetCurEngine(DownloadEngine engine)
        {
            CUR_ENGINE = engine;
        }

        public static DownloadEngine GetCurEngine()
        {
            return CUR_ENGINE;
        }


        public string Code
        {
            get { return code; }
            set { code = value; }
        }
        public string Name
        {
            get { return name; }
            set { name = value; }
        }
        public string Path
        {
            get { return path; }
            set { path = value; }
        }
        public double FeeRate
        {
            get { return feeRate; }
            set { feeRate = value; }
        }

        public string FeeRateName
        {
            get { return feeRateName; }
            set { feeRateName = value; }
        }

    }
}
