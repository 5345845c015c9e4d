/*
 * Tests the site end to end through Browser against a shared Site: each test seeds rows with
 * site.Sql, fetches pages and asserts on their tag-stripped text, raw HTML or the final URL
 * reached after redirects. The house list tests cover filtering by listing type, paging and the
 * error shown when no type is given; the admin login tests post the login form and check where the
 * session ends up.
 */
using System.Collections.Generic;
using Xunit;

namespace Mimetia.Tests
{
    /// <summary>
    /// The Site comes in through the constructor from the "site" collection, and xUnit runs tests
    /// in one collection one at a time.
    /// </summary>
    [Collection("site")]
    public class FoundationTests
    {
        private readonly Site site;

        public FoundationTests(Site site)
        {
            this.site = site;
        }

        [Fact]
        public void HouseList_ShowsListingsOfTheTypeWithDistrictAndHouseTypeNames()
        {
            // Type 1 rows show only on the type=1 page and type 2 rows only on type=2, with the
            // price unit set by the type: 1500 shows as 1500元 and 85 as 85万元.
            site.Sql("INSERT INTO RentSell(Type,Area_ID,Ht_ID,Addr,Square,Price) VALUES (1,1,2,'出租测试路1号',80,1500),(2,2,3,'出售测试路2号',120,85);");

            string rent = new Browser(site).Get("/houseList.aspx?type=1").Text;
            Assert.Contains("东城区 公寓 出租测试路1号", rent);
            Assert.Contains("1500元", rent);
            Assert.DoesNotContain("出售测试路2号", rent);

            string sell = new Browser(site).Get("/houseList.aspx?type=2").Text;
            Assert.Contains("西城区 别墅 出售测试路2号", sell);
            Assert.Contains("85万元", sell);
        }

        [Fact]
        public void HouseList_PagesByPerPageSize()
        {
            string rows = "";
            // AddTime seconds 11 to 35 give each row a distinct time with row 1 the oldest, which
            // the test expects on the last page and not on the first.
            for (int i = 1; i <= 25; i++)
                rows += "INSERT INTO RentSell(Type,Area_ID,Ht_ID,Addr,Square,Price,AddTime) VALUES (2,1,1,'分页路" + i + "号',50,10,'2000-01-01 00:00:" + (10 + i) + "');";
            site.Sql(rows);
            Browser browser = new Browser(site);

            Page first = browser.Get("/houseList.aspx?type=2");
            // The total is read from the 页次 current/total label, not worked out from the 25 rows.
            int pages = int.Parse(System.Text.RegularExpressions.Regex.Match(first.Text, @"页次：1/(\d+)").Groups[1].Value);
            Assert.True(pages >= 2);
            Page last = browser.Get("/houseList.aspx?Page=" + pages + "&type=2");
            Assert.Contains("页次：" + pages + "/" + pages, last.Text);
            Assert.Contains("分页路1号", last.Text);
            Assert.DoesNotContain("分页路1号", first.Text);
        }

        [Fact]
        public void HouseList_WithoutType_ShowsTheErrorMessage()
        {
            Assert.Contains("错误，请尝试从正确的链接进入系统！", new Browser(site).Get("/houseList.aspx").Html);
        }

        [Fact]
        public void AdminLogin_WithTheSeededAccount_ReachesTheAdminHome()
        {
            Browser browser = new Browser(site);
            Page login = browser.Get("/Admin/Login.aspx");
            Page home = browser.Post(login, new Dictionary<string, string> { { "txtUserName", "admin" }, { "txtPassword", "admin" }, { "btnLogin", "登录" } });
            Assert.EndsWith("/Admin/Index.aspx", home.Url.AbsolutePath);
            Assert.Contains("欢迎您，admin", home.Text);
        }

        [Fact]
        public void AdminLogin_WithAWrongPassword_IsRefused()
        {
            Browser browser = new Browser(site);
            Page login = browser.Get("/Admin/Login.aspx");
            Page again = browser.Post(login, new Dictionary<string, string> { { "txtUserName", "admin" }, { "txtPassword", "wrong" }, { "btnLogin", "登录" } });
            Assert.Contains("用户名或密码错误", again.Html);
            // Once a login is refused, asking for the admin home redirects back to the login page.
            Assert.EndsWith("/Admin/Login.aspx", browser.Get("/Admin/Index.aspx").Url.AbsolutePath);
        }
    }
}
