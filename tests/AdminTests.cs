/*
 * Drives the admin pages of the running site through a Browser that gets pages and posts forms,
 * and checks each outcome both in the returned page and directly in the database through site.Sql.
 * Each test logs in with Login, then follows links found by regex in the HTML or posts fields
 * built with Fields. Click and InputName find a table row by text it contains, so grid edits
 * depend on that text being unique on the page. All tests share the database of the "site"
 * collection. For that reason most seeded rows carry a 七号 or t7 mark, and the settings tests write
 * the Config row back in finally blocks.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Text.RegularExpressions;
using System.Web;
using Xunit;

namespace Mimetia.Tests
{
    /// <summary>Site and system administration under /Admin/, used behind the admin login.</summary>
    [Collection("site")]
    public class AdminTests
    {
        /// <summary>
        /// The shared fixture. Its Sql runs statements straight on the site's database and returns
        /// the result as text, with rows separated by newlines, as the "1\n1" checks show.
        /// </summary>
        private readonly Site site;

        public AdminTests(Site site)
        {
            this.site = site;
        }

        /// <summary>
        /// Each call starts its own Browser with its own cookies, so several logins can be live at
        /// once; a failed login fails the test at the assert instead of returning.
        /// </summary>
        private Browser Login(string userName = "admin", string password = "admin")
        {
            Browser browser = new Browser(site);
            Page login = browser.Get("/Admin/Login.aspx");
            // The button's name and caption are posted too, which is how an ASP.NET page learns
            // that btnLogin was the button pressed.
            Page home = browser.Post(login, new Dictionary<string, string> { { "txtUserName", userName }, { "txtPassword", password }, { "btnLogin", "登录" } });
            Assert.EndsWith("/Admin/Index.aspx", home.Url.AbsolutePath);
            return browser;
        }

        /// <summary>Clicks the postback link with the given text in the table row that holds near.</summary>
        private static Page Click(Browser browser, Page page, string near, string linkText, Dictionary<string, string> fields = null)
        {
            foreach (Match row in Regex.Matches(page.Html, "<tr[^>]*>(.*?)</tr>", RegexOptions.Singleline | RegexOptions.IgnoreCase))
            {
                // Decoding first lets near and linkText be given as plain text, and also turns any
                // entity-encoded quotes around the __doPostBack arguments back into the ' the
                // pattern looks for.
                string html = HttpUtility.HtmlDecode(row.Value);
                if (!html.Contains(near))
                    continue;
                // Group 1 is the event target and group 2 the event argument; the caption must be
                // the link's whole text right after its >. For
                // __doPostBack('gv$ctl02$del','')">删除< the target is gv$ctl02$del and the argument
                // is empty.
                Match link = Regex.Match(html, @"__doPostBack\('([^']*)','([^']*)'\)""[^>]*>" + Regex.Escape(linkText) + "<");
                // The first row that holds both near and the link wins; a row that holds near but
                // not the link is skipped.
                if (link.Success)
                    return browser.PostBack(page, link.Groups[1].Value, link.Groups[2].Value, fields);
            }
            // The page text is put in the message, so a failed lookup shows what the page held.
            throw new Exception("No link " + linkText + " beside " + near + " in " + page.Text);
        }

        /// <summary>The name of the input in the row that holds near whose name ends with suffix.</summary>
        private static string InputName(Page page, string near, string suffix)
        {
            foreach (Match row in Regex.Matches(page.Html, "<tr[^>]*>(.*?)</tr>", RegexOptions.Singleline | RegexOptions.IgnoreCase))
            {
                // The name is matched in the raw row because it must be posted exactly as
                // rendered, while near is tested on decoded text. The name must end with suffix,
                // e.g. name="gv$ctl03$EditCatName" with suffix EditCatName gives
                // gv$ctl03$EditCatName.
                Match input = Regex.Match(row.Value, "name=\"([^\"]*" + Regex.Escape(suffix) + ")\"");
                if (HttpUtility.HtmlDecode(row.Value).Contains(near) && input.Success)
                    return input.Groups[1].Value;
            }
            throw new Exception("No input " + suffix + " beside " + near);
        }

        /// <summary>
        /// Takes alternating names and values. A repeated name keeps its last value, and an odd
        /// count throws IndexOutOfRangeException when the last name has no value.
        /// </summary>
        private static Dictionary<string, string> Fields(params string[] pairs)
        {
            Dictionary<string, string> fields = new Dictionary<string, string>();
            for (int i = 0; i < pairs.Length; i += 2)
                fields[pairs[i]] = pairs[i + 1];
            return fields;
        }

        [Fact]
        public void Logout_EndsTheAdminSession()
        {
            Browser browser = Login();
            // The two later gets show that the session is gone and not just that Logout
            // redirected: both the admin home and a member page send the browser back to the login
            // page.
            Assert.EndsWith("/Admin/Login.aspx", browser.Get("/Admin/Logout.aspx").Url.AbsolutePath);
            Assert.EndsWith("/Admin/Login.aspx", browser.Get("/Admin/Index.aspx").Url.AbsolutePath);
            Assert.EndsWith("/Admin/Login.aspx", browser.Get("/Admin/User/Index.aspx").Url.AbsolutePath);
        }

        [Fact]
        public void Accounts_CreateWithRights_Edit_List_Delete()
        {
            Browser browser = Login();
            // c1 and c3 are right checkboxes posted as ticked. The database keeps them as "1 ,3",
            // with level 0 and state 1, which the next assert reads through one || concatenation.
            Page list = browser.Post(browser.Get("/Admin/SaveAccount.aspx"), Fields(
                "txtAccName", "账户测试", "txtUserName", "t7acc", "txtPassword", "pw7", "c1", "1", "c3", "3", "btnOk", "新增"));
            Assert.EndsWith("/Admin/ManageAccount.aspx", list.Url.AbsolutePath);
            Assert.Contains("账户测试 t7acc", list.Text);
            Assert.Equal("1 ,3|0|1", site.Sql("SELECT Admin_RightValue||'|'||Admin_Level||'|'||Admin_State FROM News_Admin WHERE Admin_UserName='t7acc';"));
            // Logging in as the new account proves that the stored password works; that Browser is
            // not kept.
            Login("t7acc", "pw7");

            string id = site.Sql("SELECT Admin_ID FROM News_Admin WHERE Admin_UserName='t7acc';");
            // The edit link is taken from the rendered list, so the test follows the same href a
            // user would.
            Page edit = browser.Get("/Admin/" + Regex.Match(list.Html, "href=\"(SaveAccount\\.aspx\\?adminId=" + id + ")\"").Groups[1].Value);
            Assert.Contains("value=\"t7acc\"", edit.Html);
            // c3 comes back ticked and c5 does not, which shows the form is filled from the stored
            // rights.
            Assert.Contains("checked", Regex.Match(edit.Html, "<input[^>]*\"c3\"[^>]*>").Value);
            Assert.DoesNotContain("checked", Regex.Match(edit.Html, "<input[^>]*\"c5\"[^>]*>").Value);
            // Only the name, c5 and the button are given. The result "1 ,3 ,5" with the password
            // still pw7 shows that c1, c3 and the rest of the form keep their values in the post.
            list = browser.Post(edit, Fields("txtAccName", "账户改名", "c5", "5", "btnOk", "修改"));
            Assert.EndsWith("/Admin/ManageAccount.aspx", list.Url.AbsolutePath);
            Assert.Contains("账户改名 t7acc", list.Text);
            Assert.Equal("1 ,3 ,5|pw7", site.Sql("SELECT Admin_RightValue||'|'||Admin_Password FROM News_Admin WHERE Admin_ID=" + id + ";"));

            // Deletes through the row that holds t7acc; the list, the message and a zero count all
            // confirm the row is gone.
            list = Click(browser, list, "t7acc", "删除");
            Assert.Contains("删除成功", list.Text);
            Assert.DoesNotContain("t7acc", list.Text);
            Assert.Equal("0", site.Sql("SELECT COUNT(*) FROM News_Admin WHERE Admin_UserName='t7acc';"));
        }

        [Fact]
        public void Accounts_ATakenUserName_IsRefused()
        {
            Browser browser = Login();
            Page again = browser.Post(browser.Get("/Admin/SaveAccount.aspx"), Fields(
                "txtAccName", "重名", "txtUserName", "admin", "txtPassword", "x", "btnOk", "新增"));
            // The page stays on SaveAccount.aspx with a message, and the count of 1 shows that no
            // second admin row was written.
            Assert.EndsWith("/Admin/SaveAccount.aspx", again.Url.AbsolutePath);
            Assert.Contains("该用户名已存在", again.Text);
            Assert.Equal("1", site.Sql("SELECT COUNT(*) FROM News_Admin WHERE Admin_UserName='admin';"));
        }

        [Fact]
        public void Rights_AnAdminWithoutTheModule_IsSentToNoRight()
        {
            // t7gg holds right 7 only, which none of the pages below accept. t7cfg holds right 1,
            // which the later asserts show opens the area page but not the account list.
            site.Sql("INSERT INTO News_Admin(Admin_Name,Admin_UserName,Admin_Password,Admin_RightValue,Admin_Level,Admin_State) VALUES ('公告员','t7gg','pw','7',0,1),('设置员','t7cfg','pw','1',0,1);");
            Browser noRight = Login("t7gg", "pw");
            foreach (string path in new[] { "/Admin/Config/WebSiteCfg.aspx", "/Admin/Config/WebConfig.aspx", "/Admin/Config/WebPageConfig.aspx",
                "/Admin/Config/ManageArea.aspx", "/Admin/Config/ManageHouseType.aspx", "/Admin/ManageAccount.aspx", "/Admin/SaveAccount.aspx" })
            {
                Page page = noRight.Get(path);
                // Each refusal redirects to the static NoRight.htm instead of showing the page.
                Assert.EndsWith("/Admin/NoRight.htm", page.Url.AbsolutePath);
                Assert.Contains("没有访问此模块的权限", page.Text);
            }

            Browser config = Login("t7cfg", "pw");
            Assert.EndsWith("/Admin/Config/ManageArea.aspx", config.Get("/Admin/Config/ManageArea.aspx").Url.AbsolutePath);
            Assert.EndsWith("/Admin/NoRight.htm", config.Get("/Admin/ManageAccount.aspx").Url.AbsolutePath);
        }

        [Fact]
        public void Forms_PostedAfterLogoutOrByAnAdminWithoutTheModule_ChangeNothing()
        {
            // t7two holds right 2 only, and none of the forms below accept it.
            site.Sql("INSERT INTO News_Admin(Admin_Name,Admin_UserName,Admin_Password,Admin_RightValue,Admin_Level,Admin_State) VALUES ('模块二员','t7two','pw','2',0,1);");
            // last_insert_rowid() in the same Sql call returns the new id, so the pending notice
            // and the pending news item can be ticked by Chk_ID below.
            string gg = site.Sql("INSERT INTO News_Gg(Gg_Title,Gg_Author,Gg_Content) VALUES ('七号待审公告','站长','内容'); SELECT last_insert_rowid();");
            string news = site.Sql("INSERT INTO News(Cat_ID,News_Title,News_State) VALUES (1,'七号待审新闻',0); SELECT last_insert_rowid();");
            // each form as the administrator opened it, then posted once his login has ended and once
            // by a colleague without the module who has logged in on the same computer
            var forms = new[]
            {
                Tuple.Create("/Admin/Config/WebSiteCfg.aspx", Fields("webname", "七号越权", "btnSet", "保存设置"), "SELECT COUNT(*) FROM Config WHERE webname='七号越权';"),
                Tuple.Create("/Admin/Config/WebConfig.aspx", Fields("webname", "七号越权", "btnSet", "保存设置"), "SELECT COUNT(*) FROM Config WHERE webname='七号越权';"),
                Tuple.Create("/Admin/Config/ManageArea.aspx", Fields("txtName", "七号越权区", "txtOrderID", "1", "btnAdd", "新增"), "SELECT COUNT(*) FROM Area WHERE Area_Name='七号越权区';"),
                Tuple.Create("/Admin/Config/ManageHouseType.aspx", Fields("txtName", "七号越权房型", "txtOrderID", "1", "btnAdd", "新增"), "SELECT COUNT(*) FROM HouseType WHERE Ht_Name='七号越权房型';"),
                Tuple.Create("/Admin/SaveAccount.aspx", Fields("txtAccName", "越权", "txtUserName", "t7over", "txtPassword", "x", "c6", "6", "btnOk", "新增"), "SELECT COUNT(*) FROM News_Admin WHERE Admin_UserName='t7over';"),
                Tuple.Create("/Admin/Manage_Cat.aspx", Fields("txtName", "七号越权类别", "txtOrderID", "1", "btnAdd", "添加"), "SELECT COUNT(*) FROM News_Cat WHERE Cat_Name='七号越权类别';"),
                Tuple.Create("/Admin/Manage_Gg.aspx", Fields("Chk_ID", gg, "btnPass", "审核"), "SELECT Gg_State FROM News_Gg WHERE Gg_ID=" + gg + ";"),
                Tuple.Create("/Admin/Manage_News.aspx", Fields("Chk_ID", news, "btnPass", "审核"), "SELECT News_State FROM News WHERE News_ID=" + news + ";"),
            };
            // Both logins are made up front; the admin's session only opens the forms, and t7two's
            // session and a fresh Browser post them.
            Browser admin = Login();
            Browser other = Login("t7two", "pw");
            foreach (var form in forms)
            {
                Page page = admin.Get(form.Item1);
                // A new Browser has no login cookie, so posting the admin's page from it must end
                // on the login page.
                Assert.EndsWith("/Admin/Login.aspx", new Browser(site).Post(page, form.Item2).Url.AbsolutePath);
                Assert.EndsWith("/Admin/NoRight.htm", other.Post(page, form.Item2).Url.AbsolutePath);
                // After both posts each check must still read 0: no new row for the insert forms,
                // and state 0, still pending, for the notice and the news item.
                Assert.Equal("0", site.Sql(form.Item3));
            }
        }

        [Fact]
        public void VipCompanies_ListAndDelete()
        {
            // The two rows differ in every shown flag, so the list must turn TypeId 2 into Vip中介
            // and TypeId 1 into Vip开发商, IsPass into 已审核 or 未审核 and IsAllowModify into 不可修改 or 可修改.
            site.Sql("INSERT INTO VipCompany(TypeId,UserName,CompanyName,IsPass,IsAllowModify) VALUES (2,'t7vip1','七号中介公司',1,0),(1,'t7vip2','七号开发公司',0,1);");
            Browser browser = Login();
            Page list = browser.Get("/Admin/Vip/Index.aspx");
            Assert.Contains("t7vip1 七号中介公司 Vip中介 已审核 不可修改", list.Text);
            Assert.Contains("t7vip2 七号开发公司 Vip开发商 未审核 可修改", list.Text);

            list = Click(browser, list, "t7vip1", "删除");
            // t7vip2 stays listed, which shows that only the clicked row was deleted.
            Assert.DoesNotContain("t7vip1", list.Text);
            Assert.Contains("t7vip2", list.Text);
            Assert.Equal("0", site.Sql("SELECT COUNT(*) FROM VipCompany WHERE UserName='t7vip1';"));
        }

        [Fact]
        public void Developments_TextImageAndNoRecommendation()
        {
            // Two inserts in one call give two ids on separate lines; changing the newline to a
            // comma gives a list such as "41,42" that works both as Chk_ID and inside the IN
            // clause.
            string ids = site.Sql("INSERT INTO mfzf_lp(LpName,Area_ID,Ht_NameList,AvgPrice) VALUES ('七号花园',2,'公寓',6500); SELECT last_insert_rowid();"
                + "INSERT INTO mfzf_lp(LpName,Area_ID) VALUES ('七号广场',1); SELECT last_insert_rowid();").Replace("\n", ",");
            string first = ids.Split(',')[0], both = ids;
            Browser browser = Login();
            Page page = browser.Get("/Admin/Vip/ManageNewHouse.aspx");
            // Area_ID 2 is shown as 西城区, so the list resolves the area id to its name.
            Assert.Contains("七号花园 西城区 公寓 6500", page.Text);

            // Request.Form joins ticked checkboxes of one name with commas, so posting "41,42" as
            // one value reads the same as ticking both rows.
            page = browser.Post(page, Fields("Chk_ID", both, "btnTextTj", "文本推荐"));
            Assert.Contains("文字推荐成功", page.Text);
            // LpShowType is 1 for a text recommendation, 2 for an image one, and 0 after
            // cancelling, as the following asserts show.
            Assert.Equal("1\n1", site.Sql("SELECT LpShowType FROM mfzf_lp WHERE Lp_ID IN (" + both + ");"));
            Assert.Contains("七号花园 西城区 公寓 6500 [文本推荐]", page.Text);

            page = browser.Post(page, Fields("Chk_ID", first, "btnImageTj", "图片推荐"));
            Assert.Contains("楼盘图片推荐成功", page.Text);
            Assert.Equal("2", site.Sql("SELECT LpShowType FROM mfzf_lp WHERE Lp_ID=" + first + ";"));

            page = browser.Post(page, Fields("Chk_ID", both, "btnCancelText", "取消推荐"));
            Assert.Contains("取消成功", page.Text);
            Assert.Equal("0\n0", site.Sql("SELECT LpShowType FROM mfzf_lp WHERE Lp_ID IN (" + both + ");"));

            // No Chk_ID is posted here, which is the nothing-selected case.
            page = browser.Post(page, Fields("btnTextTj", "文本推荐"));
            Assert.Contains("请至少选择一条记录", page.Text);
        }

        [Fact]
        public void HouseOrders_ListAndDeleteSelected()
        {
            // The first order is private with a user id, the second public with none;
            // Order_IsPrivate 1 and 0 must show as 私有留言 and 公开留言.
            string id = site.Sql("INSERT INTO HouseOrder(Order_InfoType,Order_InfoId,Order_UserId,Order_IsPrivate,Order_Content) VALUES (1,5,3,1,'七号想看房'); SELECT last_insert_rowid();");
            site.Sql("INSERT INTO HouseOrder(Order_InfoType,Order_InfoId,Order_IsPrivate,Order_Content) VALUES (2,6,0,'七号公开留言');");
            Browser browser = Login();
            Page page = browser.Get("/Admin/Info/HouseOrder.aspx");
            Assert.Contains("私有留言 七号想看房", page.Text);
            Assert.Contains("公开留言 七号公开留言", page.Text);

            // A post with nothing ticked is refused with a message, before any delete.
            page = browser.Post(page, Fields("btnSel", "删除所选"));
            Assert.Contains("请至少选择一条记录", page.Text);

            page = browser.Post(page, Fields("Chk_ID", id, "btnSel", "删除所选"));
            Assert.Contains("房源预订信息删除成功", page.Text);
            Assert.DoesNotContain("七号想看房", page.Text);
            Assert.Contains("七号公开留言", page.Text);
            Assert.Equal("0", site.Sql("SELECT COUNT(*) FROM HouseOrder WHERE Order_ID=" + id + ";"));
        }

        [Fact]
        public void FriendLinks_SwitchOnAndOff()
        {
            // The text link starts switched on (1), the image link switched off (0), so the home
            // page must not show the image link yet.
            string text = site.Sql("INSERT INTO TextLinks(linkname,linkurl,linkState) VALUES ('七号文字','http://a.example/',1); SELECT last_insert_rowid();");
            string image = site.Sql("INSERT INTO Imagelinks(imagelinks,linkurl,linkState) VALUES ('a.gif','http://b.example/',0); SELECT last_insert_rowid();");
            Browser browser = Login();
            Assert.DoesNotContain("http://b.example/", browser.Get("/").Html);

            // UpdateState flips the value it is given: state=1 writes 0 and state=0 writes 1, so
            // the link carries the current state, not the new one. It then redirects to the admin
            // home.
            Assert.EndsWith("/Admin/Index.aspx", browser.Get("/Admin/UpdateState.aspx?ID=" + text + "&state=1&linktype=text").Url.AbsolutePath);
            Assert.Equal("0", site.Sql("SELECT linkState FROM TextLinks WHERE linkid=" + text + ";"));
            browser.Get("/Admin/UpdateState.aspx?ID=" + image + "&state=0&linktype=image");
            Assert.Equal("1", site.Sql("SELECT linkState FROM Imagelinks WHERE linkid=" + image + ";"));
            // Once switched on, the image link appears on the public home page, and switching it
            // off again removes it.
            Assert.Contains("href=\"http://b.example/\"", browser.Get("/").Html);
            browser.Get("/Admin/UpdateState.aspx?ID=" + image + "&state=1&linktype=image");
            Assert.DoesNotContain("http://b.example/", browser.Get("/").Html);
            // linktype=Text with a capital T still reaches the text table, so the link type is
            // compared without regard to case.
            browser.Get("/Admin/UpdateState.aspx?ID=" + text + "&state=0&linktype=Text");
            Assert.Equal("1", site.Sql("SELECT linkState FROM TextLinks WHERE linkid=" + text + ";"));

            // Without state and linktype the page only shows its error message.
            Assert.Contains("错误，请尝试从正确的链接进入系统！", browser.Get("/Admin/UpdateState.aspx?ID=" + text).Text);
        }

        [Fact]
        public void Members_List_View_DisableEnable_Delete()
        {
            // Sex 1 must show as 男, State 1 as 正常 beside a 禁用 link, and LoginNum 4 as given.
            string id = site.Sql("INSERT INTO Users(UserName,UserPass,Question,Answer,Name,Sex,Tel1,Email,LoginNum,State) VALUES ('t7member','pw','七号问题','七号答案','七号会员',1,'0755-7777','t7@example.com',4,1); SELECT last_insert_rowid();");
            Browser browser = Login();
            Page list = browser.Get("/Admin/User/Index.aspx");
            // The row text runs id, user name, name, Tel1, Email, LoginNum, state, then the link
            // that switches the state.
            Assert.Contains(id + " t7member 七号会员 0755-7777 t7@example.com 4 正常 禁用", list.Text);

            Page info = browser.Get("/Admin/User/" + HttpUtility.HtmlDecode(Regex.Match(list.Html, "href=\"(UpdateUserInfo\\.aspx\\?userid=" + id + ")\"").Groups[1].Value));
            Assert.Contains("用户名 t7member 密码提示问题 七号问题 密码提示答案 七号答案 姓名 七号会员 性别 男", info.Text);
            // An id with no row gives the not-found message instead of an empty form.
            Assert.Contains("错误，当前记录不存在！", browser.Get("/Admin/User/UpdateUserInfo.aspx?userid=999999").Text);

            // The rendered href writes its & as &amp;, so the pattern matches that and HtmlDecode
            // turns it back into & before the request.
            string disable = HttpUtility.HtmlDecode(Regex.Match(list.Html, "href=\"(UpdateUserState\\.aspx\\?userid=" + id + "&amp;state=0)\"").Groups[1].Value);
            list = browser.Get("/Admin/User/" + disable);
            Assert.EndsWith("/Admin/User/Index.aspx", list.Url.AbsolutePath);
            // LoginNum is still 4 and the link now reads 启用, so only the state changed.
            Assert.Contains("t7member 七号会员 0755-7777 t7@example.com 4 禁用 启用", list.Text);
            Assert.Equal("0", site.Sql("SELECT State FROM Users WHERE User_ID=" + id + ";"));
            // Switching back uses the URL directly, with the same parameters the rendered link
            // would carry.
            list = browser.Get("/Admin/User/UpdateUserState.aspx?userid=" + id + "&state=1");
            Assert.Equal("1", site.Sql("SELECT State FROM Users WHERE User_ID=" + id + ";"));
            // Without a state the page refuses with its error message, and the state stays 1.
            Assert.Contains("错误，请尝试从正确的链接进入系统！", browser.Get("/Admin/User/UpdateUserState.aspx?userid=" + id).Text);

            list = Click(browser, list, "t7member", "删除");
            Assert.DoesNotContain("t7member", list.Text);
            // Checks the database as well as the page, so the row is really gone and not just
            // hidden.
            Assert.Equal("0", site.Sql("SELECT COUNT(*) FROM Users WHERE User_ID=" + id + ";"));
        }

        [Fact]
        public void SiteSettings_SaveAllSettings_AndTheSysSetCookie()
        {
            // Twelve Config columns joined by | into one string, so one query saves them and one
            // compares them all.
            const string columns = "webname||'|'||weburl||'|'||weblinkman||'|'||webtel1||'|'||webtel2||'|'||webtype||'|'||EnableOrder||'|'||EnableUrlReWrite||'|'||EnableUploadImage||'|'||EnableImageAuditing||'|'||UrlReWriteExtName||'|'||webemail";
            // Saved before the test so the finally block can write the same values back.
            string before = site.Sql("SELECT " + columns + " FROM Config WHERE ID=0;");
            // The finally block restores Config even when an assert fails, so other tests in the
            // collection see the original settings.
            try
            {
                Browser browser = Login();
                Page page = browser.Get("/Admin/Config/WebSiteCfg.aspx");
                // The form shows the stored site name, so it is filled from Config before anything
                // is posted.
                Assert.Contains("value=\"" + before.Split('|')[0] + "\"", page.Html);
                Page done = browser.Post(page, Fields("webname", "七号房产网", "weburl", "http://t7.example/", "weblinkman", "七号",
                    "webemail", "t7@example.com", "webtel1", "7777", "webtel2", "8888", "radWebType", "1", "radOrder", "0",
                    "radUrlReWriting", "1", "txtExtName", "html", "radUploadImage", "0", "radImageAuditing", "1", "btnSet", "保存设置"));
                Assert.EndsWith("/Admin/Succeed.aspx", done.Url.AbsolutePath);
                // "html" is stored as ".html", so the page adds the dot. The radio values land in
                // order: webtype 1, EnableOrder 0, EnableUrlReWrite 1, EnableUploadImage 0,
                // EnableImageAuditing 1.
                Assert.Equal("七号房产网|http://t7.example/|七号|7777|8888|1|0|1|0|1|.html|t7@example.com", site.Sql("SELECT " + columns + " FROM Config WHERE ID=0;"));

                // SysSet holds key=value pairs joined by &, refreshed on save, as the
                // EnableOrder=0 and .html values show.
                string cookie = browser.Cookie("SysSet");
                Assert.Contains("EnableOrder=0", cookie);
                Assert.Contains("UrlReWriteExtName=.html", cookie);
                string name = Regex.Match(cookie, "webname=([^&]*)").Groups[1].Value;
                // The site name in the cookie is URL-encoded in GB2312, so decoding it as UTF-8
                // would not give 七号房产网 back.
                Assert.Equal("七号房产网", HttpUtility.UrlDecode(name, Encoding.GetEncoding("GB2312")));
                // The page title uses the new name at once, on the very next request.
                Assert.Contains("<title>网站设置 - 七号房产网</title>", browser.Get("/Admin/Config/WebSiteCfg.aspx").Html);
            }
            finally
            {
                // old holds the twelve values in the order of columns, so old[0] is webname and
                // old[11] webemail. webtype and the four flags go back unquoted, as numbers.
                string[] old = before.Split('|');
                site.Sql("UPDATE Config SET webname='" + old[0] + "', weburl='" + old[1] + "', weblinkman='" + old[2] + "', webtel1='" + old[3] + "', webtel2='" + old[4] + "', webtype=" + old[5]
                    + ", EnableOrder=" + old[6] + ", EnableUrlReWrite=" + old[7] + ", EnableUploadImage=" + old[8] + ", EnableImageAuditing=" + old[9] + ", UrlReWriteExtName='" + old[10] + "', webemail='" + old[11] + "' WHERE ID=0;");
            }
        }

        [Fact]
        public void BasicSettings_SaveTheBasicFields()
        {
            string before = site.Sql("SELECT webname||'|'||webtel1 FROM Config WHERE ID=0;");
            try
            {
                Browser browser = Login();
                Page page = browser.Get("/Admin/Config/WebConfig.aspx");
                // The form shows the stored webtel1 before anything is posted.
                Assert.Contains("value=\"" + before.Split('|')[1] + "\"", page.Html);
                Page done = browser.Post(page, Fields("webname", "七号基本", "webtel1", "1234", "btnSet", "保存设置"));
                Assert.EndsWith("/Admin/Succeed.aspx", done.Url.AbsolutePath);
                Assert.Equal("七号基本|1234", site.Sql("SELECT webname||'|'||webtel1 FROM Config WHERE ID=0;"));
            }
            finally
            {
                string[] old = before.Split('|');
                // Besides the two saved fields, the restore sets EnableOrder to 1.
                site.Sql("UPDATE Config SET webname='" + old[0] + "', webtel1='" + old[1] + "', EnableOrder=1 WHERE ID=0;");
            }
        }

        [Fact]
        public void PageTexts_SaveTheFourTexts_AndInfoShowsThem()
        {
            string before = site.Sql("SELECT webabout||'|'||webmzsm||'|'||webmap||'|'||weblinkus FROM Config WHERE ID=0;");
            try
            {
                Browser browser = Login();
                Page page = browser.Get("/Admin/Config/WebPageConfig.aspx");
                // The editor renders as a text area whose content is HTML-encoded, so the stored
                // about text is looked for in encoded form.
                Assert.Contains(HttpUtility.HtmlEncode(before.Split('|')[0]), page.Html);
                Page done = browser.Post(page, Fields("ftbAbout", "<p>七号关于<b>我们</b></p>", "ftbMzsm", "<p>七号免责</p>",
                    "ftbMap", "<p>七号地图</p>", "ftbLinkUs", "<p>七号联系</p>", "btnSet", "保存设置"));
                Assert.EndsWith("/Admin/Succeed.aspx", done.Url.AbsolutePath);
                // A new Browser without a login reads Info.aspx?id=1, and the about text must
                // appear there as raw HTML, not encoded.
                Assert.Contains("<p>七号关于<b>我们</b></p>", new Browser(site).Get("/Info.aspx?id=1").Html);
                Assert.Equal("<p>七号免责</p>|<p>七号地图</p>|<p>七号联系</p>", site.Sql("SELECT webmzsm||'|'||webmap||'|'||weblinkus FROM Config WHERE ID=0;"));
            }
            finally
            {
                string[] old = before.Split('|');
                site.Sql("UPDATE Config SET webabout='" + old[0] + "', webmzsm='" + old[1] + "', webmap='" + old[2] + "', weblinkus='" + old[3] + "' WHERE ID=0;");
            }
        }

        /// <summary>Adds, refuses a taken or empty name, renames and deletes on a ManageArea-like grid page.</summary>
        private void DictionaryGrid(string path, string table, string name, string renamed, string taken)
        {
            // Runs one sequence on a page with txtName, txtOrderID, btnAdd and an edit grid: add,
            // refuse a taken and an empty name, refuse a rename to taken, save a new order,
            // rename, delete. table is a table name plus a WHERE clause that picks this test's
            // rows.
            Browser browser = Login();
            Page page = browser.Get(path);
            page = browser.Post(page, Fields("txtName", name, "txtOrderID", "9", "btnAdd", "新增"));
            Assert.Contains("新增成功", page.Text);
            Assert.Contains(name + " 9", page.Text);

            // The same name again is refused even with a different order number.
            page = browser.Post(page, Fields("txtName", name, "txtOrderID", "10", "btnAdd", "新增"));
            Assert.Contains("错误,该名称已存在!", page.Text);
            page = browser.Post(page, Fields("txtName", "", "txtOrderID", "10", "btnAdd", "新增"));
            Assert.Contains("请输入名称", page.Text);

            // After 修改 the row is in edit mode. Click and InputName search the decoded row HTML,
            // not only its text, so "EditCatName", part of the edit box's name, finds that row.
            page = Click(browser, page, name, "修改");
            // taken is the name of another row already in the table, so the save must be refused.
            page = Click(browser, page, "EditCatName", "保存", Fields(InputName(page, "EditCatName", "EditCatName"), taken, InputName(page, "EditCatName", "EditCatOrderID"), "9"));
            Assert.Contains("该类别已经存在", page.Text);
            // Saving the row's own name with order 11 is accepted, so a row does not count as
            // taking its own name.
            page = Click(browser, page, "EditCatName", "保存", Fields(InputName(page, "EditCatName", "EditCatName"), name, InputName(page, "EditCatName", "EditCatOrderID"), "11"));
            Assert.Contains("修改成功", page.Text);
            Assert.Contains(name + " 11", page.Text);
            page = Click(browser, page, name, "修改");
            // Only the name is given, and the result still shows 11, so the order box keeps its
            // value in the post.
            page = Click(browser, page, "EditCatName", "保存", Fields(InputName(page, "EditCatName", "EditCatName"), renamed));
            Assert.Contains(renamed + " 11", page.Text);

            page = Click(browser, page, renamed, "删除");
            Assert.Contains("删除成功", page.Text);
            Assert.DoesNotContain(renamed, page.Text);
            // table is pasted after FROM with its WHERE clause, and the count of 0 shows that
            // every row this test added is gone.
            Assert.Equal("0", site.Sql("SELECT COUNT(*) FROM " + table + ";"));
        }

        [Fact]
        public void Districts_AddRenameDelete()
        {
            // 东城区 serves as the taken name, so it must already exist as a district.
            DictionaryGrid("/Admin/Config/ManageArea.aspx", "Area WHERE Area_Name LIKE '七号%'", "七号区", "七号新区", "东城区");
        }

        [Fact]
        public void HouseTypes_AddRenameDelete()
        {
            DictionaryGrid("/Admin/Config/ManageHouseType.aspx", "HouseType WHERE Ht_Name LIKE '七号%'", "七号房型", "七号新房型", "公寓");
        }

        [Fact]
        public void OtherDictionaries_AddRenameDelete()
        {
            Browser browser = Login();
            Page page = browser.Get("/Admin/Config/ManageOtherType.aspx");
            // No name box is shown until a type is picked from droptype.
            Assert.DoesNotContain("txtName", page.Html);
            // Choosing ZX posts back with droptype as the event target; the list then shows ZX
            // entries such as 毛坯 and not those of other types such as 朝南.
            page = browser.PostBack(page, "droptype", "", Fields("droptype", "ZX"));
            Assert.Contains("毛坯", page.Text);
            Assert.DoesNotContain("朝南", page.Text);

            page = browser.Post(page, Fields("txtName", "七号装修", "txtOrderID", "8", "btnAdd", "新增"));
            Assert.Contains("新增成功", page.Text);
            Assert.Contains("七号装修 8", page.Text);
            // 精装修 already exists under ZX, so adding it is refused.
            page = browser.Post(page, Fields("txtName", "精装修", "txtOrderID", "9", "btnAdd", "新增"));
            Assert.Contains("错误,该类别已存在!", page.Text);

            page = Click(browser, page, "七号装修", "修改");
            // In this grid the edit box's name ends in ctl00, so that suffix is used to find it.
            page = Click(browser, page, "七号装修", "保存", Fields(InputName(page, "七号装修", "ctl00"), "七号豪装"));
            Assert.Contains("七号豪装 8", page.Text);
            // The stored row keeps the picked type ZX, the new value and the order 8 given at
            // creation.
            Assert.Equal("ZX|七号豪装|8", site.Sql("SELECT TypeId||'|'||TypeValue||'|'||OrderId FROM HouseDict WHERE TypeValue LIKE '七号%';"));

            page = Click(browser, page, "七号豪装", "删除");
            Assert.DoesNotContain("七号豪装", page.Text);
            Assert.Equal("0", site.Sql("SELECT COUNT(*) FROM HouseDict WHERE TypeValue LIKE '七号%';"));
        }

        [Fact]
        public void Skins_SwitchTheHomePageSkinAndBack()
        {
            Browser browser = Login();
            Page page = browser.Get("/Admin/Config/ManageSkins.aspx");
            // Skin 1 is applied, and the site must then change the home page's files on disk.
            Assert.EndsWith("/Admin/Succeed.aspx", browser.Post(page, Fields("radSkin", "1", "btnSet", "应用")).Url.AbsolutePath);
            // Skin 1's home page opens with this body tag, and Reload waits until it is served.
            Page home = Reload(browser, "<body bgcolor=\"#f0f8ff\">");
            Assert.Contains("出租", home.Text);

            page = browser.Get("/Admin/Config/ManageSkins.aspx");
            browser.Post(page, Fields("radSkin", "0", "btnSet", "应用"));
            // Puts skin 0 back and waits for the plain body tag, so later tests see the home page
            // as before.
            Reload(browser, "<body>");
        }

        /// <summary>Reloads the home page, as a person does, until the site has noticed the new files.</summary>
        private static Page Reload(Browser browser, string html)
        {
            Page home = browser.Get("/");
            // Up to 30 more tries 500 ms apart, about 15 seconds, before the assert gives up.
            for (int i = 0; i < 30 && !home.Html.Contains(html); i++)
            {
                System.Threading.Thread.Sleep(500);
                home = browser.Get("/");
            }
            // Fails with the last page fetched if the expected HTML never appeared.
            Assert.Contains(html, home.Html);
            return home;
        }
    }
}
