using System.Collections.Generic;
using System.IO;
using Mono.Data.Sqlite;

namespace MyBaiduYun
{
    /// <summary>
    /// 历史链接的本地数据库（数据目录下的 links.db）。
    /// </summary>
    class SqliteDataAcess
    {
        /// <summary>
        /// Each call opens a new connection and creates the Link table if it is missing. The caller
        /// owns the connection and must dispose it.
        /// </summary>
        private static SqliteConnection Open()
        {
            SqliteConnection conn = new SqliteConnection("Data Source=" + Path.Combine(GlobalConfig.DataDir, "links.db"));
            conn.Open();
            using (SqliteCommand cmd = new SqliteCommand("CREATE TABLE IF NOT EXISTS Link (Id INTEGER PRIMARY KEY AUTOINCREMENT, LinkString TEXT, LinkDesc TEXT, Time TEXT)", conn))
            {
                cmd.ExecuteNonQuery();
            }
            return conn;
        }

        private static void Execute(string sql, params SqliteParameter[] parameters)
        {
            using (SqliteConnection conn = Open())
            using (SqliteCommand cmd = new SqliteCommand(sql, conn))
            {
                // Values go in as parameters, so quotes in a link or description need no escaping.
                cmd.Parameters.AddRange(parameters);
                cmd.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// 保存链接，保存时间记入 Time。
        /// </summary>
        public static void SaveLink(LinkModel link)
        {
            // The stamp is also written back into the model, so the caller holds the same text
            // that was stored.
            link.Time = System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            Execute("INSERT INTO Link (LinkString, LinkDesc, Time) VALUES (@link, @desc, @time)",
                new SqliteParameter("@link", link.LinkString), new SqliteParameter("@desc", link.LinkDesc), new SqliteParameter("@time", link.Time));
        }

        /// <summary>
        /// 所有保存的链接，新的在前。
        /// </summary>
        public static List<LinkModel> LoadLinks()
        {
            List<LinkModel> links = new List<LinkModel>();
            using (SqliteConnection conn = Open())
            using (SqliteCommand cmd = new SqliteCommand("SELECT Id, LinkString, LinkDesc, Time FROM Link ORDER BY Id DESC", conn))
            using (SqliteDataReader reader = cmd.ExecuteReader())
            {
                while (reader.Read())
                {
                    // Columns are read by position in SELECT order. Changing the column list means
                    // changing these indexes too.
                    links.Add(new LinkModel { id = reader.GetInt32(0), LinkString = reader.GetString(1), LinkDesc = reader.GetString(2), Time = reader.GetString(3) });
                }
            }
            return links;
        }

        public static void UpdateLinkDesc(LinkModel link)
        {
            // Only the description changes. The row is found by id, so a model that was not loaded
            // from the table matches no row.
            Execute("UPDATE Link SET LinkDesc = @desc WHERE Id = @id",
                new SqliteParameter("@desc", link.LinkDesc), new SqliteParameter("@id", link.id));
        }
    }
}
