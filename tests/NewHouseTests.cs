/*
 * Drives the new-house section of the site through a `Browser` against the shared `Site` fixture.
 * Each test seeds rows with raw SQL, then checks rendered text, raw HTML and the rows left in the
 * database. The helpers add developments and areas and return their new ids. They also log an
 * administrator in and pull postback targets or hrefs out of page HTML, so tests follow links the
 * way a visitor would. Each test seeds rows under names of its own and asserts by those names, not
 * by row counts. `Between` and `InOrder` read sections and ordering out of the flattened page text
 * by position.
 */
using System.Collections.Generic;
using System.IO;
using System.Text.RegularExpressions;
using Xunit;

namespace Mimetia.Tests
{
    /// <summary>
    /// xUnit does not run tests of the same collection in parallel, so these tests never hit the
    /// shared database at the same moment as other tests in the "site" collection.
    /// </summary>
    [Collection("site")]
    public class NewHouseTests
    {
        /// <summary>
        /// Fixture that supplies `Sql`, `Dir` and the site every `Browser` here talks to.
        /// </summary>
        private readonly Site site;

        public NewHouseTests(Site site)
        {
            this.site = site;
        }

        // Adds a development and returns its Lp_ID.
        private string AddLp(string name, int areaId, string types, int price, int showType = 0, int hits = 0, string xq = "")
        {
            // The insert and `last_insert_rowid()` go in one `Sql` call, so the id read back
            // belongs to this row. Values are spliced into the SQL text, so names and type lists
            // must not hold a single quote. `types` is a comma list such as "普通住宅,别墅"; the
            // address, developer and phone are derived from the name or fixed.
            return site.Sql("INSERT INTO mfzf_lp(Area_ID,Ht_NameList,LpName,Addr,AvgPrice,LpShowType,Hits,xq,Developer,Tel) VALUES ("
                + areaId + ",'" + types + "','" + name + "','" + name + "路1号'," + price + "," + showType + "," + hits + ",'" + xq + "','" + name + "地产','0101');"
                + "SELECT last_insert_rowid();");
        }

        private string AddArea(string name)
        {
            // The order id is fixed at 99. The id comes back as a string, which callers
            // `int.Parse` when passing it to `AddLp`.
            return site.Sql("INSERT INTO Area(Area_Name,Area_OrderID) VALUES ('" + name + "',99); SELECT last_insert_rowid();");
        }

        private Browser Admin()
        {
            // Posts the login form as admin/admin and returns the same `Browser`, so later
            // requests go out carrying whatever the login response set.
            Browser browser = new Browser(site);
            Page login = browser.Get("/Admin/Login.aspx");
            browser.Post(login, new Dictionary<string, string> { { "txtUserName", "admin" }, { "txtPassword", "admin" }, { "btnLogin", "登录" } });
            return browser;
        }

        private static string Between(string text, string from, string to)
        {
            // The slice starts at `from` itself and stops just before the first `to` after it,
            // which is why callers can `StartsWith` the heading. If `from` is absent, `IndexOf(to,
            // -1)` throws. If `to` is absent after it, `end` is -1 and `Substring` throws on the
            // negative length.
            int start = text.IndexOf(from);
            int end = text.IndexOf(to, start);
            return text.Substring(start, end - start);
        }

        // The __doPostBack target of the link with the given text.
        private static string Target(Page page, string linkText)
        {
            // Matches the HTML-encoded form `__doPostBack(&#39;target&#39;,&#39;&#39;)">text<`, so
            // only links with an empty postback argument whose text follows the closing quote
            // directly are found. The first match wins.
            Match m = Regex.Match(page.Html, @"__doPostBack\(&#39;([^&]+)&#39;,&#39;&#39;\)"">" + Regex.Escape(linkText) + "<");
            Assert.True(m.Success, "no link " + linkText);
            return m.Groups[1].Value;
        }

        private static string Href(Page page, string linkText)
        {
            // Needs the exact `<a href="...">text<` shape with no other attributes. The href is
            // HTML-decoded so `&amp;` in query strings becomes `&` before it is requested.
            Match m = Regex.Match(page.Html, "<a href=\"([^\"]+)\">" + Regex.Escape(linkText) + "<");
            Assert.True(m.Success, "no link " + linkText);
            return System.Web.HttpUtility.HtmlDecode(m.Groups[1].Value);
        }

        private static void InOrder(string text, params string[] names)
        {
            // Checks each adjacent pair by first occurrence; for ("乙 3100", "甲 3500") it passes
            // when 3100's entry appears earlier in the text.
            for (int i = 1; i < names.Length; i++)
                Assert.True(text.IndexOf(names[i - 1]) < text.IndexOf(names[i]), names[i - 1] + " should come before " + names[i]);
        }

        [Fact]
        public void Home_ShowsEachListOfDevelopmentsAndTheSideBoxes()
        {
            // Three developments drive the lists: showType 2 with a price, showType 1 in a fresh
            // area, and one with 900000 hits. The hits are meant to put that one at the top of the
            // popular list without putting it in the recommended or premium lists.
            string area = AddArea("首页测试区");
            AddLp("首页图片推荐盘", 1, "别墅", 8800, showType: 2);
            AddLp("首页文字推荐盘", int.Parse(area), "公寓", 2200, showType: 1);
            AddLp("首页人气盘", 2, "普通住宅", 1500, hits: 900000);
            site.Sql("INSERT INTO VipCompany(TypeId,UserName,CompanyName,IsPass,IsTj) VALUES (1,'nhtjvip','首页推荐开发商',1,1);"
                + "INSERT INTO News(News_Title,News_State,News_Hits) VALUES ('首页热点新闻',1,900000);");
            string vipId = site.Sql("SELECT VipId FROM VipCompany WHERE UserName='nhtjvip';");
            string newsId = site.Sql("SELECT News_ID FROM News WHERE News_Title='首页热点新闻';");

            Page home = new Browser(site).Get("/NewHouse/index.aspx");
            string text = home.Text;
            Assert.Equal(200, home.Status);
            // Sections are cut between consecutive headings, so the headings must keep this order
            // on the page.
            string recommended = Between(text, "推荐楼盘", "热门楼盘");
            Assert.Contains("首页图片推荐盘 均价8800元/平方米", recommended);
            Assert.Contains("[首页测试区] 首页文字推荐盘", recommended);
            Assert.DoesNotContain("首页人气盘", recommended);
            // Area 2 is expected to render as 西城区, and the high hit count must place this
            // development first in its section.
            Assert.StartsWith("热门楼盘 [西城区] 首页人气盘", Between(text, "热门楼盘", "最新楼盘"));
            Assert.Contains("首页人气盘", Between(text, "最新楼盘", "精品楼盘"));
            string premium = Between(text, "精品楼盘", "按区域");
            Assert.Contains("首页图片推荐盘", premium);
            Assert.DoesNotContain("首页人气盘", premium);
            Assert.Contains("首页测试区 首页文字推荐盘 均价2200元/平方米", Between(text, "各区楼盘", "推荐开发商"));
            // The recommended developer opens through `ShowPopWin` with its `VipId`, and the
            // script must build the detail URL from that id.
            Assert.Contains("onclick=\"ShowPopWin(" + vipId + ")\" href=\"#\">首页推荐开发商</A>", home.Html);
            Assert.Contains("window.open('/Vip/Tj_Detail.aspx?ID=' + id", home.Html);
            Assert.Contains("<a href=\"/News/d" + newsId + ".aspx\">首页热点新闻</a>", home.Html);
        }

        [Fact]
        public void SearchBox_FindsByDistrictTypePriceAndName_AndSortsByAveragePrice()
        {
            // All four developments share one new area so only type, price and name separate them.
            // 甲 lists two types and still matches the villa filter, 丙 is not a villa, and 丁's 4200
            // falls outside the 3000-3999 band that `dropAvgPrice` "3" is expected to select.
            string area = AddArea("搜索测试区");
            AddLp("搜索盘甲", int.Parse(area), "普通住宅,别墅", 3500);
            AddLp("搜索盘乙", int.Parse(area), "别墅", 3100);
            AddLp("搜索盘丙", int.Parse(area), "公寓", 3300);
            AddLp("搜索盘丁", int.Parse(area), "别墅", 4200);
            string villa = site.Sql("SELECT Ht_ID FROM HouseType WHERE Ht_Name='别墅';");
            Browser browser = new Browser(site);

            Page home = browser.Get("/NewHouse/index.aspx");
            Page found = browser.Post(home, new Dictionary<string, string> {
                { "LpListSearch1$dropArea", area }, { "LpListSearch1$dropHouseType", villa }, { "LpListSearch1$dropAvgPrice", "3" },
                { "LpListSearch1$txtLpName", "搜索盘" }, { "LpListSearch1$btnSearch", "搜索" } });
            Assert.EndsWith("/NewHouse/SearchAll.aspx", found.Url.AbsolutePath);
            Assert.Contains("地区：搜索测试区 类别：别墅 均价：3000-3999元 楼盘：搜索盘", found.Text);
            // With no sort chosen the results are expected in ascending average price: 3100 before
            // 3500.
            InOrder(found.Text, "搜索盘乙 3100", "搜索盘甲 3500");
            Assert.DoesNotContain("搜索盘丙", found.Text);
            Assert.DoesNotContain("搜索盘丁", found.Text);

            // The sort links are addressed by control id directly rather than found through
            // `Target`.
            Page desc = browser.PostBack(found, "linkBtnDesc");
            InOrder(desc.Text, "搜索盘甲", "搜索盘乙");
            Page asc = browser.PostBack(desc, "linkBtnAsc");
            InOrder(asc.Text, "搜索盘乙", "搜索盘甲");
        }

        [Fact]
        public void SearchAll_WithoutASearch_GoesBackToTheNewHouseHome()
        {
            // Opening the results page with no posted search is expected to redirect to the
            // section home.
            Page page = new Browser(site).Get("/NewHouse/SearchAll.aspx");
            Assert.EndsWith("/NewHouse/index.aspx", page.Url.AbsolutePath);
            Assert.Contains("楼盘搜索", page.Text);
        }

        [Fact]
        public void HouseTypeLinks_ListTheDevelopmentsOfThatType()
        {
            // A new house type is added so the home page renders a postback link with that name,
            // which `Target` then finds.
            site.Sql("INSERT INTO HouseType(Ht_Name,Ht_OrderID) VALUES ('类别导航型',99);");
            AddLp("类别导航盘", 1, "公寓,类别导航型", 2600);
            AddLp("别的类别盘", 1, "公寓", 2700);
            Browser browser = new Browser(site);
            Page home = browser.Get("/NewHouse/index.aspx");
            Page found = browser.PostBack(home, Target(home, "类别导航型"));
            Assert.EndsWith("/NewHouse/SearchAll.aspx", found.Url.AbsolutePath);
            Assert.Contains("类别：类别导航型", found.Text);
            Assert.Contains("类别导航盘 2600", found.Text);
            Assert.DoesNotContain("别的类别盘", found.Text);
        }

        [Fact]
        public void SearchPage_ListsByDistrictSchoolDistrictAndPriceInterval_AndSortsByAveragePrice()
        {
            // 他区盘 sits in area 1 with a school district whose name starts with the searched one.
            // It is expected in the school-district results but not in the district results.
            string area = AddArea("区域导航区");
            AddLp("区域盘低", int.Parse(area), "公寓", 1200, xq: "导航测试学区");
            AddLp("区域盘高", int.Parse(area), "公寓", 6200);
            AddLp("他区盘", 1, "公寓", 6300, xq: "导航测试学区二");
            Browser browser = new Browser(site);
            Page home = browser.Get("/NewHouse/index.aspx");

            Page byArea = browser.Get(Href(home, "区域导航区"));
            Assert.Contains("地区名：区域导航区", byArea.Text);
            InOrder(byArea.Text, "区域盘低 1200", "区域盘高 6200");
            Assert.DoesNotContain("他区盘", byArea.Text);
            Page desc = browser.PostBack(byArea, "linkBtnDesc");
            InOrder(desc.Text, "区域盘高", "区域盘低");
            Page asc = browser.PostBack(desc, "linkBtnAsc");
            InOrder(asc.Text, "区域盘低", "区域盘高");

            // 他区盘's school district only starts with the searched text yet is listed, so this
            // search matches more than exact names.
            Page byXq = browser.Get("/NewHouse/Search.aspx?Xq=" + System.Uri.EscapeDataString("导航测试学区"));
            Assert.Contains("学区：导航测试学区", byXq.Text);
            Assert.Contains("区域盘低", byXq.Text);
            Assert.Contains("他区盘", byXq.Text);
            Assert.DoesNotContain("区域盘高", byXq.Text);

            // The price link for 5000 and above must include 6200 and 6300 in ascending order and
            // leave out 1200.
            Page byPrice = browser.Get(Href(home, "5000元以上"));
            Assert.Contains("价格：5000~以上", byPrice.Text);
            InOrder(byPrice.Text, "区域盘高", "他区盘");
            Assert.DoesNotContain("区域盘低", byPrice.Text);
        }

        [Fact]
        public void UpdateNewHouse_AsAdministrator_SavesAndLandsOnTheManagementPage()
        {
            // `Admin` is required because the edit page checks the login. The form must come back
            // prefilled with the name and the 公寓 box checked.
            string id = AddLp("待修改楼盘", 1, "公寓", 3000);
            Browser browser = Admin();
            Page form = browser.Get("/NewHouse/UpdateNewHouse.aspx?Lp_ID=" + id);
            Assert.Contains("value=\"待修改楼盘\"", form.Html);
            Assert.Contains("checked=\"checked\" value=\"公寓\"", form.Html);

            // The name holds an apostrophe to exercise quoting on save. `cblHouseType$2` is the
            // third checkbox, here posted as 别墅.
            Page done = browser.Post(form, new Dictionary<string, string> {
                { "LpName", "King's 花园" }, { "AvgPrice", "3600" }, { "ddlArea", "2" }, { "cblHouseType$2", "别墅" },
                { "SellTime", "2030-05-01" }, { "IntoTime", "2031-06-01" }, { "cblLpzt$1", "现房" }, { "btnSubmit", "提交" } });
            Assert.Equal("/MyVip/ManageNewHouseInfo.aspx?Lp_ID=" + id, done.Url.PathAndQuery);
            Assert.Contains("楼盘：King's 花园", done.Text);
            // `Sql` joins columns with "|". The saved type list keeps 公寓, which the form showed
            // checked, and adds the posted 别墅.
            Assert.Equal("King's 花园|3600|2|公寓,别墅|现房", site.Sql("SELECT LpName,AvgPrice,Area_ID,Ht_NameList,lpzt FROM mfzf_lp WHERE Lp_ID=" + id + ";"));

            Page again = browser.Get("/NewHouse/UpdateNewHouse.aspx?Lp_ID=" + id);
            Assert.Contains("value=\"2030-05-01\"", again.Html);
            Assert.Contains("value=\"2031-06-01\"", again.Html);
        }

        [Fact]
        public void ManagementPages_WithoutLogin_ShowTheLoginMessage()
        {
            // A fresh `Browser` has no login, so every management page must show the expired-login
            // message and withhold the development's data.
            string id = AddLp("未登录楼盘", 1, "公寓", 3000);
            Browser browser = new Browser(site);
            Assert.Contains("登录信息已失效，请重新登录！", browser.Get("/NewHouse/UpdateNewHouse.aspx?Lp_ID=" + id).Text);
            Assert.DoesNotContain("value=\"未登录楼盘\"", browser.Get("/NewHouse/UpdateNewHouse.aspx?Lp_ID=" + id).Html);
            Assert.Contains("登录信息已失效，请重新登录！", browser.Get("/NewHouse/AddLpPhoto.aspx?Lp_ID=" + id + "&photoType=1").Text);

            // the upload form opened while logged in, sent after the login has ended
            Page form = Admin().Get("/NewHouse/AddLpPhoto.aspx?Lp_ID=" + id + "&photoType=1");
            // The form was fetched by a separate logged-in `Browser` but is posted by the
            // anonymous one, so the upload carries no login and the image column must stay empty.
            Page late = browser.Post(form, new Dictionary<string, string> { { "btnUpload", "上传" } },
                new Dictionary<string, KeyValuePair<string, byte[]>> { { "File1", new KeyValuePair<string, byte[]>("pic.gif", new byte[100]) } });
            Assert.Contains("登录信息已失效，请重新登录！", late.Text);
            Assert.Equal("", site.Sql("SELECT LpWjImage FROM mfzf_lp WHERE Lp_ID=" + id + ";"));
        }

        [Fact]
        public void ManageNewHouseInfo_LinksTheEditingPages_OrSaysTheLinkIsWrong()
        {
            // Each management link is resolved against the page URL because its href may be
            // relative. An unknown id must give the wrong-link message, and a missing id must give
            // no edit link.
            string id = AddLp("管理页楼盘", 1, "公寓", 3000);
            Browser browser = Admin();
            Page page = browser.Get("/MyVip/ManageNewHouseInfo.aspx?Lp_ID=" + id);
            Assert.Contains("楼盘：管理页楼盘", page.Text);
            Assert.Contains("value=\"管理页楼盘\"", browser.Get(new System.Uri(page.Url, Href(page, "修改楼盘信息")).PathAndQuery).Html);
            Assert.Contains("楼盘交通图", browser.Get(new System.Uri(page.Url, Href(page, "楼盘交通图")).PathAndQuery).Text);
            Assert.Contains("样板间", browser.Get(new System.Uri(page.Url, Href(page, "样板间")).PathAndQuery).Text);

            Assert.Contains("错误，请尝试从正确的链接进入系统！", browser.Get("/MyVip/ManageNewHouseInfo.aspx?Lp_ID=999999").Text);
            Assert.DoesNotContain("修改楼盘信息", browser.Get("/MyVip/ManageNewHouseInfo.aspx").Text);
        }

        [Fact]
        public void AddLpPhoto_UploadsPanoramaAndTrafficImages()
        {
            string id = AddLp("传图楼盘", 1, "公寓", 3000);
            // A real GIF from the site directory is uploaded, so the stored file can be compared
            // byte for byte.
            byte[] gif = File.ReadAllBytes(Path.Combine(site.Dir, "images/blank.gif"));
            Browser browser = Admin();
            // photoType 1 is the panorama and fills `LpWjImage`; photoType 2 is the traffic map
            // and fills `LpJtImage`.
            foreach (string type in new[] { "1", "2" })
            {
                string path = "/NewHouse/AddLpPhoto.aspx?Lp_ID=" + id + "&LpName=" + System.Uri.EscapeDataString("传图楼盘") + "&photoType=" + type;
                Page form = browser.Get(path);
                Assert.Contains(type == "1" ? "楼盘全景图" : "楼盘交通图", form.Text);
                Assert.Contains("src=\"../UploadImages/VipInfoImages/NoPhoto.gif\"", form.Html);
                Page done = browser.Post(form, new Dictionary<string, string> { { "btnUpload", "上传" } },
                    new Dictionary<string, KeyValuePair<string, byte[]>> { { "File1", new KeyValuePair<string, byte[]>("pic.gif", gif) } });
                Assert.EndsWith("/MyVip/ManageNewHouseInfo.aspx", done.Url.AbsolutePath);
                Assert.Contains("楼盘：传图楼盘", done.Text);

                string file = site.Sql("SELECT " + (type == "1" ? "LpWjImage" : "LpJtImage") + " FROM mfzf_lp WHERE Lp_ID=" + id + ";");
                // The stored file name is expected with an upper-case extension even though
                // "pic.gif" was sent.
                Assert.EndsWith(".GIF", file);
                Assert.Equal(gif, File.ReadAllBytes(Path.Combine(site.Dir, "UploadImages/VipInfoImages", file)));
                Assert.Contains("src=\"../UploadImages/VipInfoImages/" + file + "\"", browser.Get(path).Html);
            }
        }

        [Fact]
        public void AddLpPhoto_RefusesAFileOverTheSizeLimitOrOfAnotherType()
        {
            string id = AddLp("大图楼盘", 1, "公寓", 3000);
            Browser browser = Admin();
            string path = "/NewHouse/AddLpPhoto.aspx?Lp_ID=" + id + "&photoType=1";

            // 250 × 1024 bytes is over the 200k limit the message names. The PNG is small but must
            // be refused by type. After both attempts the panorama column must still be empty.
            Page big = browser.Post(browser.Get(path), new Dictionary<string, string> { { "btnUpload", "上传" } },
                new Dictionary<string, KeyValuePair<string, byte[]>> { { "File1", new KeyValuePair<string, byte[]>("big.jpg", new byte[250 * 1024]) } });
            Assert.Contains("文件大小不能超过200k！", big.Text);

            Page png = browser.Post(browser.Get(path), new Dictionary<string, string> { { "btnUpload", "上传" } },
                new Dictionary<string, KeyValuePair<string, byte[]>> { { "File1", new KeyValuePair<string, byte[]>("pic.png", new byte[100]) } });
            Assert.Contains("上传图片类型只能是JPG或GIF！", png.Text);
            Assert.Equal("", site.Sql("SELECT LpWjImage FROM mfzf_lp WHERE Lp_ID=" + id + ";"));
        }

        [Fact]
        public void LpPhotoList_ListsRenamesAndDeletesTheAlbumsPhotos()
        {
            // One photo of type 3 and one of type 1 let the list prove it filters by `photoType`.
            string id = AddLp("相册楼盘", 1, "公寓", 3000);
            site.Sql("INSERT INTO mfzf_LpPhoto(Lp_ID,Photo_Type,Photo_Title,Photo_Url) VALUES (" + id + ",3,'样板间客厅','a.jpg'),(" + id + ",1,'园区大门','b.jpg');");
            Browser browser = Admin();

            Page list = browser.Get("/NewHouse/LpPhotoList.aspx?Lp_ID=" + id + "&LpName=" + System.Uri.EscapeDataString("相册楼盘") + "&photoType=3");
            Assert.Contains("相册楼盘 样板间", list.Text);
            Assert.Contains("样板间客厅", list.Text);
            Assert.DoesNotContain("园区大门", list.Text);

            Page edit = browser.PostBack(list, Target(list, "改名"));
            // The rename box gets a generated `DataGrid1$` name, so it is found by its current
            // value and passed as an extra field on the save postback.
            string box = Regex.Match(edit.Html, "type=\"text\" value=\"样板间客厅\" name=\"(DataGrid1\\$[^\"]+)\"").Groups[1].Value;
            Assert.NotEqual("", box);
            Page renamed = browser.PostBack(edit, Target(edit, "保存"), "", new Dictionary<string, string> { { box, "样板间主卧" } });
            Assert.Contains("样板间主卧", renamed.Text);
            Assert.Equal("样板间主卧", site.Sql("SELECT Photo_Title FROM mfzf_LpPhoto WHERE Lp_ID=" + id + " AND Photo_Type=3;"));

            Page deleted = browser.PostBack(renamed, Target(renamed, "删除"));
            Assert.Contains("暂无图片信息!", deleted.Text);
            // Deleting the type 3 photo must leave the type 1 row untouched.
            Assert.Equal("园区大门", site.Sql("SELECT Photo_Title FROM mfzf_LpPhoto WHERE Lp_ID=" + id + ";"));

            // deleting the only photo on the last page shows the page before
            for (int i = 1; i <= 10; i++)
                site.Sql("INSERT INTO mfzf_LpPhoto(Lp_ID,Photo_Type,Photo_Title,Photo_Url) VALUES (" + id + ",1,'园区" + i + "号','c.jpg');");
            // `index=1` is expected to hold 园区10号 alone. Deleting it must fall back to the
            // previous page with status 200 instead of an empty or failing page.
            Page last = browser.Get("/NewHouse/LpPhotoList.aspx?Lp_ID=" + id + "&photoType=1&index=1");
            Assert.Contains("园区10号", last.Text);
            Page before = browser.PostBack(last, Target(last, "删除"));
            Assert.Equal(200, before.Status);
            Assert.Contains("园区9号", before.Text);
        }
    }
}
