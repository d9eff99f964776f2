using System;
using BaseProject;
using Xunit;

namespace MyBaiduYun.Tests
{
    public class RulesTests
    {
        /// <summary>
        /// Covers ASCII and full-width colons, a newline separator, an underscore in the id, a
        /// missing code, a code without a link and a link to another host; a failure gives two
        /// empty strings.
        /// </summary>
        [Theory]
        [InlineData("链接: https://pan.baidu.com/s/1AbC-dEf 提取码: ab12 复制这段内容后打开App", "1AbC-dEf", "ab12")]
        [InlineData("链接：https://pan.baidu.com/s/1AbC-dEf\n提取码：AB12", "1AbC-dEf", "AB12")]
        [InlineData("https://pan.baidu.com/s/1AbC_dEf?pwd=ab12", "1AbC_dEf", "ab12")]
        [InlineData("https://pan.baidu.com/s/1AbC-dEf", "1AbC-dEf", "")]
        [InlineData("提取码: ab12", "", "")]
        [InlineData("https://example.com/s/1AbC-dEf?pwd=ab12", "", "")]
        public void FetchLinkAndCode_ReadsShareIdAndCode(string text, string id, string code)
        {
            Assert.Equal(Tuple.Create(id, code), StringUtil.FetchLinkAndCode(text));
        }

        [Fact]
        public void LinkDescToString_NamesTheListedEntriesOnOneLine()
        {
            // Blank lines and a trailing slash are dropped, and names keep their order.
            Assert.Equal("readme.txt,资料", StringUtil.LinkDescToString("/addlist/alice/readme.txt\r\n\r\n/addlist/alice/资料/\r\n"));
            Assert.Equal("", StringUtil.LinkDescToString(""));
        }

        [Fact]
        public void LogCounts_CountQueuedAndFinishedFiles()
        {
            // Two queued lines and one finished line; the closing summary line counts as neither.
            string log = "[1] 加入下载队列: /addlist/a/x.txt\r\n[2] 加入下载队列: /addlist/a/y.txt\r\n[1] 下载完成, 保存位置: /d/addlist/a/x.txt\r\n文件下载完毕";
            Assert.Equal(2, StringUtil.FetchAddListNum(log));
            Assert.Equal(1, StringUtil.FetchCurrentNum(log));
            Assert.Equal(0, StringUtil.FetchCurrentNum(""));
        }

        [Fact]
        public void Base64Encode_EncodesUtf8()
        {
            // The input ends in a non-ASCII character, so this pins UTF-8 rather than a
            // single-byte encoding.
            Assert.Equal("QyBiZHBjc21rZGlyIC/kuK0=", StringUtil.Base64Encode("C bdpcsmkdir /中"));
        }

        [Fact]
        public void LeftQuota2Display_ShowsTheThirdSegmentOrNothing()
        {
            // The third '|' segment is returned without its line break; with only two segments the
            // result is empty.
            Assert.Equal("49.997 MB", DisplayUtil.LeftQuota2Display("52426028|52426028|49.997 MB\r\n"));
            Assert.Equal("", DisplayUtil.LeftQuota2Display("52426028|52426028"));
        }

        [Fact]
        public void LinkDataTable_NumbersRowsAndReturnsTheirModels()
        {
            // Ids start at 1 and rise per Add; the model itself is stored as the last column, so
            // GetItems returns the same instances.
            LinkDataTable table = new LinkDataTable();
            LinkModel first = new LinkModel() { LinkDesc = "one", Time = "t1" };
            Assert.Equal(1, table.Add(first));
            Assert.Equal(2, table.Add(new LinkModel() { LinkDesc = "two", Time = "t2" }));
            Assert.Equal(new object[] { 1, "one", "t1", first }, table.GetItems().Rows[0].ItemArray);
            int[] ids;
            Assert.Same(first, table.GetItems(out ids)[0]);
            Assert.Equal(new[] { 1, 2 }, ids);
        }
    }
}
