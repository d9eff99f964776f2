using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace MyBaiduYun
{
    class LinkDataTable
    {

        private DataTable dataTable;
        private Int32 count = 0;

        public LinkDataTable()
        {
            dataTable = new DataTable();
            dataTable.Columns.Add("Id", typeof(int));
            dataTable.Columns.Add("description", typeof(string));
            dataTable.Columns.Add("time", typeof(string));
            dataTable.Columns.Add("LinkModel", typeof(LinkModel));
        }

        public Int32 Add(LinkModel item)
        {
            // Column order must be Id, description, time, LinkModel; GetItems reads the "Id" and
            // "LinkModel" columns by name.
            dataTable.Rows.Add(new object[] 
            { 
                ++count,
                item.LinkDesc,
                item.Time, item
            });
            // Ids start at 1 and are never reused, since count only grows.
            return count;
        }
        //获取数据库
        public DataTable GetItems() { return this.dataTable; }
        /// <summary>
        /// Returns the models and their row ids in matching order: ids[i] belongs to the i-th
        /// model.
        /// </summary>
        public LinkModel[] GetItems(out int[] ids)
        {
            List<int> idList = new List<int>();
            List<LinkModel> res = new List<LinkModel>();
            foreach (System.Data.DataRow dr in dataTable.Rows)
            {
                idList.Add((int)dr["Id"]);
                res.Add((LinkModel)dr["LinkModel"]);
            }
            ids = idList.ToArray();
            return res.ToArray();
        }
    }
}
