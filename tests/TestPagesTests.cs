/*
 * Drives the site's trial and template pages through one shared Site. It seeds an announcement, an
 * area and a project with SQL, then opens each page in a fresh Browser and checks the text or
 * markup its code computes from that data.
 */
using Xunit;

namespace Mimetia.Tests
{
    /// <summary>The pages made for trying things out, and the template pages.</summary>
    [Collection("site")]
    public class TestPagesTests
    {
        private readonly Site site;

        public TestPagesTests(Site site)
        {
            this.site = site;
        }

        private Page Open(Browser browser, string path)
        {
            Page page = browser.Get(path);
            // Fails on any status but 200 and puts the path, the status and the page text in the
            // message, so a server error shows its own answer.
            Assert.True(page.Status == 200, path + " answered " + page.Status + ": " + page.Text);
            return page;
        }

        [Fact]
        public void TestPages_EachAnswerAndShowWhatItsCodeComputes()
        {
            site.Sql("INSERT INTO News_Gg(Gg_Title,Gg_Author,Gg_Content,Gg_State) VALUES ('试验页公告一二三四五六七八九十甲乙','试验员','公告内容',1);"
                + "INSERT INTO Area(Area_Name,Area_OrderID) VALUES ('试验区',99);"
                + "INSERT INTO mfzf_lp(LpName,Area_ID,AvgPrice) SELECT '试验页楼盘',Area_ID,5000 FROM Area WHERE Area_Name='试验区';");
            Browser browser = new Browser(site);

            // The area name, the project name and its AvgPrice of 5000 are expected on one line,
            // all taken from the rows seeded above.
            Assert.Contains("试验区 试验页楼盘 均价5000元", Open(browser, "/test/Inc.aspx").Text);
            Assert.Contains("aaa=<a href='localhost:90/OpenAD.aspx?adid=999' target='_blank'>", Open(browser, "/test/Test.aspx").Html);
            Assert.Contains("name=\"Button1\"", Open(browser, "/test/testDB.aspx").Html);
            Open(browser, "/test/testHtml.aspx");
            Open(browser, "/test/testJS.aspx");
            Open(browser, "/test/testNewHouseHtml.aspx");
            string themes = Open(browser, "/test/testThemes.aspx").Text;
            // The 17-character title is expected cut to its first 16 characters plus "...",
            // followed by the author.
            Assert.Contains("试验页公告一二三四五六七八九十甲... 试验员", themes);
            Assert.Contains("已审核", themes);
            Assert.Contains("试验页公告一二三四五六七八九十甲乙 公告内容", themes);
            // The adid from the query string, 7, is expected back inside a path in the page text.
            Assert.Contains("AD/ad.aspx?adid=7", Open(browser, "/AD/TestAD.aspx?adid=7").Text);
            Open(browser, "/_Default.aspx");
            Assert.Contains("ASP.NET 4.", Open(browser, "/get_aspx_ver.aspx").Text);
        }
    }
}
