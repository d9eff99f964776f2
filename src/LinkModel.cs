namespace MyBaiduYun
{
    class LinkModel
    {
        /* Id description time */
        private int _id;
        private string linkString;
        private string linkDesc;
        private string time;
        public int id { get => _id; set => _id = value; }
        public string LinkString { get => linkString; set => linkString = value; }
        public string LinkDesc { get => linkDesc; set => linkDesc = value; }
        public string Time { get => time; set => time = value; }
        /// <summary>
        /// Fixed text for the action column; it has no setter, so it cannot change per row.
        /// </summary>
        public string Action { get => "更改描述"; }

    }
}
