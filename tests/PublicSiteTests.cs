/*
 * End-to-end tests drive the running site through a Browser and check the pages it returns and the
 * rows behind them through Site.Sql. Each test seeds rows straight into the SQLite tables, then
 * requests or posts pages. It asserts on the visible text, the raw HTML, the final URL after
 * redirects, or the mail the site sends. All tests share one Site through the "site" collection,
 * so rows left by one test stay visible to the others. Seeded names and addresses are therefore
 * unique per test, and lookups go by them rather than by fixed IDs.
 */
using System.Collections.Generic;
using System.Text.RegularExpressions;
using Xunit;

namespace Mimetia.Tests
{
    /// <summary>
    /// Joins the collection whose fixture is one shared Site, so xUnit builds the site once, passes
    /// it to the constructor, and runs this collection's tests one after another rather than in
    /// parallel.
    /// </summary>
    [Collection("site")]
    public class PublicSiteTests
    {
        private readonly Site site;

        public PublicSiteTests(Site site)
        {
            this.site = site;
        }

        /// <summary>
        /// Returns the newest matching row's ID as text; MAX(ID) is used because the shared
        /// database may already hold earlier rows with the same values, and the table and condition
        /// are pasted into the SQL as given.
        /// </summary>
        private string Id(string table, string where)
        {
            return site.Sql("SELECT MAX(ID) FROM " + table + " WHERE " + where + ";");
        }

        /// <summary>
        /// Seeds a member straight into Users without the registration form, with the display name
        /// fixed; every argument is placed inside single quotes, so none may contain a quote
        /// itself.
        /// </summary>
        private void AddMember(string name, string pass, string question, string answer, string email)
        {
            site.Sql("INSERT INTO Users(UserName,UserPass,Question,Answer,Name,Email) VALUES ('" + name + "','" + pass + "','" + question + "','" + answer + "','测试','" + email + "');");
        }

        private Page Register(Browser browser, string name, bool agree)
        {
            Page form = browser.Get("/Register.aspx");
            Dictionary<string, string> fields = new Dictionary<string, string>
            {
                { "txtUserName", name }, { "txtPassword", "pw123" }, { "txtPassword2", "pw123" },
                { "txtQuestion", "宠物名字" }, { "txtAnswer", "旺财" }, { "txtName", "张三" }, { "radSex", "0" },
                { "txtTel1", "010-1234567" }, { "txtTel2", "13800000000" }, { "txtEmail", name + "@example.com" },
                { "btnSubmit", "注册" }
            };
            // The agreement checkbox is sent only when agreed, as browsers leave an unchecked box
            // out of a form post.
            if (agree)
                fields["chkAgreement"] = "on";
            return browser.Post(form, fields);
        }

        /// <summary>
        /// Logs in through Login.aspx; the imgLogin.x and imgLogin.y pair is what a browser sends
        /// for a click on an image button named imgLogin.
        /// </summary>
        private Page LogIn(Browser browser, string name, string pass)
        {
            Page login = browser.Get("/Login.aspx");
            return browser.Post(login, new Dictionary<string, string> { { "txtUserName", name }, { "txtPassword", pass }, { "imgLogin.x", "1" }, { "imgLogin.y", "1" } });
        }

        // ---- home page ----

        [Fact]
        public void Home_ShowsTheLatestListingsOfEachKindWithLinksToTheirDetails()
        {
            // recommended and dated ahead, so they stay among the five newest whatever else was posted
            site.Sql("INSERT INTO RentSell(Type,Area_ID,Ht_ID,Addr,Price,IsTj,AddTime) VALUES (1,1,2,'首页出租路',1800,1,'2090-01-01'),(2,2,3,'首页出售路',120,1,'2090-01-01');" +
                     "INSERT INTO Need(Type,Area_ID,Ht_ID,Addr,Price,IsTj,AddTime) VALUES (1,3,1,'首页求租路',900,1,'2090-01-01'),(2,4,1,'首页求购路',60,1,'2090-01-01');");
            // A new Browser is used so the page is seen by a visitor who is not logged in.
            Page home = new Browser(site).Get("/");

            // The lines tie Area_ID 1 to 4 and Ht_ID 1 to 3 to the names shown, and the type to
            // the price unit: type 1 prices read in 元, type 2 in 万元, so 120 for sale reads 120万元.
            Assert.Contains("[东城区] 首页出租路 公寓 1800元", home.Text);
            Assert.Contains("[西城区] 首页出售路 别墅 120万元", home.Text);
            Assert.Contains("[南城区] 首页求租路 普通住宅 900元", home.Text);
            Assert.Contains("[北城区] 首页求购路 普通住宅 60万元", home.Text);
            // The closing quote is part of the expected text so that, for example, ID=1 cannot be
            // matched inside a link to ID=12.
            Assert.Contains("Detail.aspx?ID=" + Id("RentSell", "Addr='首页出租路'") + "\"", home.Html);
            Assert.Contains("DetailXq.aspx?ID=" + Id("Need", "Addr='首页求购路'") + "\"", home.Html);
        }

        [Fact]
        public void Home_ShowsRecommendedCompaniesHeadlinesPictureNewsLinksContactAndVisitCount()
        {
            // The two passed companies differ only in IsTj, so only the recommended one may show;
            // one picture-news body has no img tag, and another title holds doubled SQL quotes
            // that store single quotes.
            site.Sql("INSERT INTO VipCompany(TypeId,UserName,CompanyName,IsPass,IsTj) VALUES (2,'tjvip','首页推荐中介公司',1,1),(2,'notj','未推荐中介公司',1,0);" +
                     "INSERT INTO News(News_Title,News_State,News_Type,News_Hits) VALUES ('首页头条新闻',1,1,100000);" +
                     "INSERT INTO News(News_Title,News_State,News_IsPicture,News_Content) VALUES ('无图的图片新闻',1,1,'<a href=\"/News/\">图</a>');" +
                     "INSERT INTO News(News_Title,News_State,News_IsPicture,News_Content) VALUES ('首页图片新闻''精选''',1,1,'<img src=\"/News/UploadImages/pic1.jpg\">');" +
                     "INSERT INTO Imagelinks(imagelinks,linkurl,linktitle) VALUES ('http://link.example/logo.gif','http://link.example/','友情网站');");
            string vipId = site.Sql("SELECT VipId FROM VipCompany WHERE UserName='tjvip';");
            string newsId = site.Sql("SELECT News_ID FROM News WHERE News_Title='首页头条新闻';");
            Page home = new Browser(site).Get("/index.aspx");

            // The company card opens through ShowPopWin with the company's VipId.
            Assert.Contains("ShowPopWin(" + vipId + ")", home.Html);
            Assert.Contains("Vip中介 首页推荐中介公司", home.Text);
            Assert.DoesNotContain("未推荐中介公司", home.Text);
            Assert.Contains("/News/NewsDetails.aspx?News_Id=" + newsId + "\">首页头条新闻</a>", home.Html);
            // Picture news comes as pipe-separated lists, the later-inserted row first, and the
            // item whose body has no img gets /News/UploadImages/no.gif.
            Assert.Contains("pics='/News/UploadImages/pic1.jpg|/News/UploadImages/no.gif", home.Html);
            Assert.Contains("texts='首页图片新闻\\u0027精选\\u0027|无图的图片新闻", home.Html);
            Assert.Contains("href=\"http://link.example/\"", home.Html);
            Assert.Contains("电话： 0000-0000000", home.Text);
            // The counter must be a whole number of at least 1, since the pattern forbids a
            // leading zero.
            Assert.Matches("访问人次：[1-9][0-9]*", home.Text);
        }

        [Fact]
        public void HomeLoginBox_LogsInAndReachesTheMemberCentre_OrRefusesAWrongPassword()
        {
            AddMember("李娜", "secret", "", "", "lina@example.com");
            Browser browser = new Browser(site);
            Page home = browser.Get("/");
            // The login box on the home page is posted back to the home page itself.
            Page wrong = browser.Post(home, new Dictionary<string, string> { { "txtUserName", "李娜" }, { "txtPassword", "bad" }, { "imgLogin.x", "1" }, { "imgLogin.y", "1" } });
            Assert.Contains("alert('登录失败，请重试！')", wrong.Html);

            // The failed attempt is not counted: the successful login that follows reports 1
            // login.
            Page centre = browser.Post(home, new Dictionary<string, string> { { "txtUserName", "李娜" }, { "txtPassword", "secret" }, { "imgLogin.x", "1" }, { "imgLogin.y", "1" } });
            Assert.EndsWith("/my/Index.aspx", centre.Url.AbsolutePath);
            Assert.Contains("李娜 ，您好！您已登录 1 次。", centre.Text);
            // The same browser stays logged in, so a later visit to the home page shows the
            // greeting.
            Assert.Contains("李娜您好，您已登录成功！", browser.Get("/").Text);
        }

        // ---- members ----

        [Fact]
        public void Register_ThenLogIn_ShowsTheMemberCentreWithLoginCountAndListingCounts()
        {
            Browser browser = new Browser(site);
            Page done = Register(browser, "newbie", true);
            // A successful registration redirects to RegisterOk.aspx.
            Assert.EndsWith("/RegisterOk.aspx", done.Url.AbsolutePath);
            Assert.Contains("恭喜您成为Mimetia房产网的会员", done.Text);
            // sqlite3 prints the selected columns joined by '|', so this checks that every posted
            // field was stored as given and that State starts at 1.
            Assert.Equal("pw123|宠物名字|旺财|张三|0|newbie@example.com|1", site.Sql("SELECT UserPass,Question,Answer,Name,Sex,Email,State FROM Users WHERE UserName='newbie';"));

            string userId = site.Sql("SELECT User_ID FROM Users WHERE UserName='newbie';");
            // Two RentSell rows of type 1, one of type 2 and one Need row of type 2 give the
            // counts 2, 1, 0 and 1 in the order the member centre lists them.
            site.Sql("INSERT INTO RentSell(Type,User_ID,Addr) VALUES (1," + userId + ",'a'),(1," + userId + ",'b'),(2," + userId + ",'c');" +
                     "INSERT INTO Need(Type,User_ID,Addr) VALUES (2," + userId + ",'d');");
            Page centre = LogIn(browser, "newbie", "pw123");
            Assert.EndsWith("/my/Index.aspx", centre.Url.AbsolutePath);
            Assert.Contains("newbie ，您好！您已登录 1 次。", centre.Text);
            Assert.Contains("出租信息 2 条 出售信息 1 条 求租信息 0 条 求购信息 1 条", centre.Text);

            // A second login from a fresh browser raises the count to 2, so the count outlives the
            // first session.
            Page again = LogIn(new Browser(site), "newbie", "pw123");
            Assert.Contains("您已登录 2 次。", again.Text);
        }

        [Fact]
        public void Register_RefusesATakenNameAndAMissingAgreement()
        {
            AddMember("taken", "x", "", "", "");
            Page taken = Register(new Browser(site), "taken", true);
            Assert.Contains("该用户名已经存在，请更换一个用户名再试！", taken.Text);
            // The count staying at 1 shows the refused registration added no second row.
            Assert.Equal("1", site.Sql("SELECT COUNT(*) FROM Users WHERE UserName='taken';"));

            Page noAgreement = Register(new Browser(site), "disagree", false);
            Assert.Contains("必须接受我们的服务条款", noAgreement.Text);
            // No row exists for the refused name, so nothing is stored without the agreement.
            Assert.Equal("0", site.Sql("SELECT COUNT(*) FROM Users WHERE UserName='disagree';"));
        }

        [Fact]
        public void Register_UserNameCheck_OpensMsgWithFreeTakenOrEmpty()
        {
            AddMember("checked", "x", "", "", "");
            Browser browser = new Browser(site);
            // Each case is the name typed, the type code the page puts in the Msg.aspx link, and
            // the text Msg.aspx shows: -1 for a taken name, 1 for a free one, -2 for an empty one.
            string[][] cases = { new[] { "checked", "-1", "此用户名已经被注册" }, new[] { "freename", "1", "此用户名可以注册" }, new[] { "", "-2", "请输入用户名。" } };
            foreach (string[] c in cases)
            {
                // The form is fetched again for each case so every postback starts from a fresh
                // page.
                Page form = browser.Get("/Register.aspx");
                // The check is a postback from linkCheckUserName with an empty argument, carrying
                // only the typed name.
                Page check = browser.PostBack(form, "linkCheckUserName", "", new Dictionary<string, string> { { "txtUserName", c[0] } });
                // The page answers with a script calling window.open with a space before the
                // parenthesis; the group captures the relative Msg.aspx URL it opens.
                Match popup = Regex.Match(check.Html, @"window\.open \('(Msg\.aspx\?type=[^']*)'");
                Assert.Equal("Msg.aspx?type=" + c[1], popup.Groups[1].Value);
                Assert.Contains(c[2], browser.Get("/" + popup.Groups[1].Value).Text);
            }
            // IsExist.aspx opened with no parameters shows the same taken-name message.
            Assert.Contains("此用户名已经被注册", browser.Get("/IsExist.aspx").Text);
        }

        [Fact]
        public void Login_WithAWrongPassword_IsRefused_AndLogoutEndsTheSession()
        {
            AddMember("leaver", "pw", "", "", "");
            Browser browser = new Browser(site);
            // The refused attempt leaves the same browser free to log in next.
            Assert.Contains("登录失败，请重试！", LogIn(browser, "leaver", "nope").Text);

            Assert.EndsWith("/my/Index.aspx", LogIn(browser, "leaver", "pw").Url.AbsolutePath);
            // Logging out redirects to the login page, and afterwards the member centre redirects
            // there too.
            Page after = browser.Get("/Logout.aspx");
            Assert.EndsWith("/Login.aspx", after.Url.AbsolutePath);
            Page member = browser.Get("/my/Index.aspx");
            Assert.EndsWith("/Login.aspx", member.Url.AbsolutePath);
            // The query is compared exactly, so the return path must stay URL-encoded with
            // lower-case %2f.
            Assert.Equal("ReturnUrl=%2fmy%2fIndex.aspx", member.Url.Query.TrimStart('?'));
        }

        [Fact]
        public void MyRentSell_ListsOnlyTheMembersOwnListings()
        {
            AddMember("lister", "pw", "", "", "");
            string userId = site.Sql("SELECT User_ID FROM Users WHERE UserName='lister';");
            // The row with User_ID 0 is not the member's and must stay hidden.
            site.Sql("INSERT INTO RentSell(Type,User_ID,Area_ID,Ht_ID,Addr,Price) VALUES (1," + userId + ",1,1,'我的出租路',2000),(2," + userId + ",2,2,'我的出售路',90),(1,0,1,1,'别人的出租路',1000);");
            Browser browser = new Browser(site);
            // Asking for a member page while logged out lands on the login page, and this page and
            // its query are where the login must lead back.
            Page login = browser.Get("/my/myRentSell.aspx?Page=1&from=mail");
            Assert.EndsWith("/Login.aspx", login.Url.AbsolutePath);

            // the login goes back to the page asked for, all its parameters kept
            Page mine = browser.Post(login, new Dictionary<string, string> { { "txtUserName", "lister" }, { "txtPassword", "pw" }, { "imgLogin.x", "1" }, { "imgLogin.y", "1" } });
            Assert.Equal("/my/myRentSell.aspx?Page=1&from=mail", mine.Url.PathAndQuery);
            // Area 1 with Ht_ID 1 reads 东城区 普通住宅, and area 2 with Ht_ID 2 reads 西城区 公寓.
            Assert.Contains("出租信息 东城区 普通住宅 我的出租路", mine.Text);
            Assert.Contains("出售信息 西城区 公寓 我的出售路", mine.Text);
            Assert.DoesNotContain("别人的出租路", mine.Text);
            // Links are relative with ../ because the page lives under /my/.
            Assert.Contains("../Detail.aspx?ID=" + Id("RentSell", "Addr='我的出租路'") + "\"", mine.Html);
        }

        [Fact]
        public void Forget_ByEmail_MailsTheAccount()
        {
            AddMember("mailme", "mailpass77", "", "", "mailme@example.com");
            Browser browser = new Browser(site);
            Page form = browser.Get("/Forget.aspx");
            Page sent = browser.Post(form, new Dictionary<string, string> { { "txtEmail", "mailme@example.com" }, { "btnForget1", "发送" } });
            Assert.Contains("帐户信息已经发送到mailme@example.com，请查收！", sent.Text);

            // WaitFor returns the first caught message containing the address, or null after about
            // 30 seconds, so a mail that never arrives fails at the NotNull check.
            string mail = site.Mail.WaitFor("mailme@example.com");
            Assert.NotNull(mail);
            // The caught text includes base64 bodies decoded by MailCatcher, so the name and
            // password are found even when the body is encoded.
            Assert.Contains("用户名：mailme", mail);
            Assert.Contains("密码：mailpass77", mail);
        }

        [Fact]
        public void Forget_ByEmail_RefusesAnEmptyABadOrAnUnknownAddress()
        {
            Browser browser = new Browser(site);
            // Each case is the address typed and the message expected: empty, malformed, and
            // well-formed but not registered.
            string[][] cases = { new[] { "", "请输入Email！" }, new[] { "not-an-email", "您输入的email格式不正确！" }, new[] { "nobody@example.com", "您输入的Email地址没有在本站注册过！" } };
            foreach (string[] c in cases)
            {
                // Each case posts a freshly fetched form.
                Page form = browser.Get("/Forget.aspx");
                Assert.Contains(c[1], browser.Post(form, new Dictionary<string, string> { { "txtEmail", c[0] }, { "btnForget1", "发送" } }).Text);
            }
        }

        [Fact]
        public void Forget_BySecurityQuestion_ShowsThePasswordForTheRightAnswerOnly()
        {
            // The question holds an ampersand so the page can be checked to show it as text while
            // encoding it as &amp; in the HTML.
            AddMember("asker", "qpass", "出生城市&区", "北京", "");
            Browser browser = new Browser(site);
            Page form = browser.Get("/Forget.aspx");
            // An unknown user name stays on Forget.aspx with a message; a known one redirects to
            // Forget1.aspx with the name in the query.
            Assert.Contains("您输入的用户名没有在本站注册过！", browser.Post(form, new Dictionary<string, string> { { "txtUserName", "nosuchuser" }, { "btnForget2", "下一步" } }).Text);

            Page question = browser.Post(form, new Dictionary<string, string> { { "txtUserName", "asker" }, { "btnForget2", "下一步" } });
            Assert.Equal("/Forget1.aspx?username=asker", question.Url.PathAndQuery);
            Assert.Contains("密码提示问题： 出生城市&区", question.Text);
            Assert.Contains("出生城市&amp;区", question.Html);

            // Both answers are posted against the same question page, and the wrong one must not
            // reveal the password anywhere in the text.
            Page wrong = browser.Post(question, new Dictionary<string, string> { { "txtAnswer", "上海" }, { "btnQuestion", "取回密码" } });
            Assert.Contains("您输入的答案不正确，请重试！", wrong.Text);
            Assert.DoesNotContain("qpass", wrong.Text);

            Page right = browser.Post(question, new Dictionary<string, string> { { "txtAnswer", "北京" }, { "btnQuestion", "取回密码" } });
            Assert.Contains("您的密码是qpass，请牢记您的密码！", right.Text);
        }

        // ---- listings ----

        [Fact]
        public void NeedList_ShowsWantedListingsOfTheType_AndTheDistrictListsNarrowThem()
        {
            // Two type 1 rows in different areas and one type 2 row let each list prove it filters
            // by type, and the district page also by area.
            site.Sql("INSERT INTO Need(Type,Area_ID,Ht_ID,Addr,FYHX,Square,Price) VALUES (1,1,2,'求租东城路','两室一厅',70,2500),(1,2,2,'求租西城路','一室',40,1200),(2,1,3,'求购东城路','三室',150,300);");
            Browser browser = new Browser(site);
            Page list = browser.Get("/NeedList.aspx?type=1");
            Assert.Contains("求租信息", list.Text);
            // A type 1 row shows its price in 元, while the type 2 row's 300 shows as 300万元.
            Assert.Contains("东城区 公寓 求租东城路 两室一厅 70平方米 2500元", list.Text);
            Assert.Contains("求租西城路", list.Text);
            Assert.DoesNotContain("求购东城路", list.Text);
            Assert.Contains("150平方米 300万元", browser.Get("/NeedList.aspx?type=2").Text);

            // The list links to its district pages by type and Area_ID, and the closing quote ends
            // the match.
            Assert.Contains("/areaNeedList.aspx?type=1&Area_ID=1\"", list.Html);
            Page area = browser.Get("/areaNeedList.aspx?type=1&Area_ID=1");
            Assert.Contains("东城区求租信息", area.Text);
            Assert.Contains("求租东城路", area.Text);
            Assert.DoesNotContain("求租西城路", area.Text);
            Assert.DoesNotContain("求购东城路", area.Text);
            // houseList.aspx?type=2 names the four districts in Area_ID order 1 to 4.
            Assert.Contains("按区域售房 东城区 西城区 南城区 北城区", browser.Get("/houseList.aspx?type=2").Text);
        }

        [Fact]
        public void Detail_ShowsTheListingAndCountsAHit()
        {
            // Type 2 makes this a sale, so the price reads in 万元; floor1 and floor2 show as 5/18
            // and Expire as a number of days.
            site.Sql("INSERT INTO RentSell(Type,Area_ID,Ht_ID,Addr,FYHX,ZXQK,Square,Price,Direction,floor1,floor2,LinkMan,Tel1,Expire) VALUES (2,3,1,'详情测试路8号','三室两厅','简单装修',110,95,'朝南',5,18,'李四','010-7654321',30);");
            string id = Id("RentSell", "Addr='详情测试路8号'");
            Page page = new Browser(site).Get("/Detail.aspx?ID=" + id);
            Assert.Contains("ID号为" + id + "的出售信息", page.Text);
            Assert.Contains("区域 南城区 类型 普通住宅", page.Text);
            Assert.Contains("售价: 95万元", page.Text);
            Assert.Contains("楼层 5/18", page.Text);
            Assert.Contains("装修 简单装修", page.Text);
            Assert.Contains("有效期 30天", page.Text);
            // Each view adds one hit: the first visit sets Hits to 1, and a visit from a fresh
            // browser sets it to 2.
            Assert.Equal("1", site.Sql("SELECT Hits FROM RentSell WHERE ID=" + id + ";"));
            new Browser(site).Get("/Detail.aspx?ID=" + id);
            Assert.Equal("2", site.Sql("SELECT Hits FROM RentSell WHERE ID=" + id + ";"));
        }

        [Fact]
        public void DetailXq_ShowsTheWantedListingAndCountsTheHitOnNeed()
        {
            // Two RentSell rows are added first so that table is not empty; the count of RentSell
            // rows with hits, taken before and compared after, shows the Need view added hits to
            // Need alone.
            site.Sql("INSERT INTO RentSell(Addr) VALUES ('占位');INSERT INTO RentSell(Addr) VALUES ('占位');" +
                     "INSERT INTO Need(Type,Area_ID,Ht_ID,Addr,ZXQK,Price,LinkMan) VALUES (1,2,2,'求租详情路','精装修',3000,'王五');");
            string id = Id("Need", "Addr='求租详情路'");
            string rentSellHits = site.Sql("SELECT COUNT(*) FROM RentSell WHERE Hits>0;");
            Page page = new Browser(site).Get("/DetailXq.aspx?ID=" + id);
            Assert.Contains("ID号为" + id + "的求租信息", page.Text);
            Assert.Contains("区域 西城区 类型 公寓", page.Text);
            Assert.Contains("装修 精装修", page.Text);
            Assert.Contains("联系人 王五", page.Text);
            Assert.Equal("1", site.Sql("SELECT Hits FROM Need WHERE ID=" + id + ";"));
            Assert.Equal(rentSellHits, site.Sql("SELECT COUNT(*) FROM RentSell WHERE Hits>0;"));
        }

        [Fact]
        public void Details_WithoutAnIdOrForAMissingRecord_SaySo()
        {
            Browser browser = new Browser(site);
            // A missing or non-numeric ID gives the wrong-link message, and an ID with no row,
            // 999999 here, gives the deleted-record message, on both detail pages.
            Assert.Contains("错误，请尝试从正确的链接进入系统！", browser.Get("/Detail.aspx").Text);
            Assert.Contains("错误，请尝试从正确的链接进入系统！", browser.Get("/DetailXq.aspx?ID=abc").Text);
            Assert.Contains("错误，当前记录已经被删除！", browser.Get("/Detail.aspx?ID=999999").Text);
            Assert.Contains("错误，当前记录已经被删除！", browser.Get("/DetailXq.aspx?ID=999999").Text);
        }

        // ---- search ----

        private Page Search(Browser browser, string infoType, string area, string houseType)
        {
            // Each search posts a freshly fetched Search.aspx; the drop-downs take info type, area
            // and house type, and 0 means any, as the second search below shows.
            Page form = browser.Get("/Search.aspx");
            return browser.Post(form, new Dictionary<string, string> { { "dropInfoType", infoType }, { "dropArea", area }, { "dropHouseType", houseType }, { "btnSearch", "搜索" } });
        }

        [Fact]
        public void Search_ForRentOrSale_ShowsMatchingListingsOnResult1()
        {
            // Each of the three other rows differs from the one match in exactly one of type, area
            // or house type.
            site.Sql("INSERT INTO RentSell(Type,Area_ID,Ht_ID,Addr,Price) VALUES (2,4,5,'搜索商铺北城',200),(2,4,4,'搜索写字楼北城',300),(2,1,5,'搜索商铺东城',100),(1,4,5,'搜索出租商铺北城',5000);");
            Browser browser = new Browser(site);
            // Info type 2 with area 4 and house type 5 redirects to Result1.aspx?type=2 and keeps
            // only the shop for sale in 北城区.
            Page result = Search(browser, "2", "4", "5");
            Assert.Equal("/Result1.aspx?type=2", result.Url.PathAndQuery);
            Assert.Contains("出售搜索结果", result.Text);
            Assert.Contains("北城区 商铺 搜索商铺北城", result.Text);
            Assert.Contains("200万元", result.Text);
            Assert.DoesNotContain("搜索写字楼北城", result.Text);
            Assert.DoesNotContain("搜索商铺东城", result.Text);
            Assert.DoesNotContain("搜索出租商铺北城", result.Text);
            Assert.Contains("Detail.aspx?ID=" + Id("RentSell", "Addr='搜索商铺北城'") + "\"", result.Html);

            // Area and house type 0 drop those filters, so both other sale rows appear.
            Page any = Search(browser, "2", "0", "0");
            Assert.Contains("搜索写字楼北城", any.Text);
            Assert.Contains("搜索商铺东城", any.Text);
        }

        [Fact]
        public void Search_ForWanted_ShowsMatchingListingsOnResult2()
        {
            site.Sql("INSERT INTO Need(Type,Area_ID,Ht_ID,Addr,Price) VALUES (2,3,3,'搜索求购别墅南城',500),(1,3,3,'搜索求租别墅南城',8000);");
            // Info type 4 leads to Result2.aspx?type=2, which lists Need rows of type 2, so the
            // type 1 row must not show.
            Page result = Search(new Browser(site), "4", "3", "0");
            Assert.Equal("/Result2.aspx?type=2", result.Url.PathAndQuery);
            Assert.Contains("求购搜索结果", result.Text);
            Assert.Contains("南城区 别墅 搜索求购别墅南城", result.Text);
            Assert.DoesNotContain("搜索求租别墅南城", result.Text);
            Assert.Contains("DetailXq.aspx?ID=" + Id("Need", "Addr='搜索求购别墅南城'") + "\"", result.Html);
        }

        [Fact]
        public void ResultPages_OpenedWithoutASearch_GoBackToTheHomePage()
        {
            // A result page opened without a prior search in that browser redirects to the home
            // page, recognised here by its member login text.
            Page one = new Browser(site).Get("/Result1.aspx?type=1");
            Assert.Equal("/", one.Url.AbsolutePath);
            Assert.Contains("会员登录", one.Text);
            Assert.Equal("/", new Browser(site).Get("/Result2.aspx?type=2").Url.AbsolutePath);
        }

        // ---- information and companies ----

        [Fact]
        public void Info_ShowsEachOfTheFourTexts_AndUrlRewritingHelpIsThere()
        {
            // The four texts live in the Config row with ID 0; Info.aspx ids 1 to 4 select
            // webabout, webmzsm, webmap and weblinkus in that order, and checking the HTML shows
            // they are inserted unencoded.
            site.Sql("UPDATE Config SET webabout='<p>关于本站X</p>',webmzsm='<p>声明X</p>',webmap='<p>地图X</p>',weblinkus='<p>联系X</p>' WHERE ID=0;");
            Browser browser = new Browser(site);
            Assert.Contains("<p>关于本站X</p>", browser.Get("/Info.aspx?id=1").Html);
            Assert.Contains("<p>声明X</p>", browser.Get("/Info.aspx?id=2").Html);
            Assert.Contains("<p>地图X</p>", browser.Get("/Info.aspx?id=3").Html);
            Assert.Contains("<p>联系X</p>", browser.Get("/Info.aspx?id=4").Html);

            // The help page is checked by its status code as well as its text.
            Page help = browser.Get("/Help/UrlRewriting.aspx");
            Assert.Equal(200, help.Status);
            Assert.Contains("静态网址说明", help.Text);
            Assert.Contains("Copyright", help.Text);
        }

        [Fact]
        public void VipCompany_RecommendationCardAndOwnPage_ShowTheCompany()
        {
            // The second company leaves LogoPath and JobInfo empty, so its page must fall back to
            // a stock photo and a no-jobs text.
            site.Sql("INSERT INTO VipCompany(TypeId,UserName,CompanyName,Addr,LinkMan,Tel,Fax,Post,Email,Url,Intro,JobInfo,LogoPath,IsPass,IsTj) VALUES " +
                     "(1,'webvip','宏达&恒信开发公司','开发路1号','赵六','010-1111111','010-2222222','100000','hd@example.com','http://hd.example/','专注住宅开发','招聘销售经理','logo1.gif',1,1)," +
                     "(3,'nologo','无图商家','商家路','','','','','','','','','',1,1);");
            string vipId = site.Sql("SELECT VipId FROM VipCompany WHERE UserName='webvip';");
            Browser browser = new Browser(site);

            Page card = browser.Get("/Vip/Tj_Detail.aspx?ID=" + vipId);
            // The ampersand in the name is HTML-encoded, and the card's text joins every contact
            // field in a fixed order.
            Assert.Contains("宏达&amp;恒信开发公司", card.Html);
            Assert.Contains("地址 开发路1号 联系人 赵六 电话 010-1111111 传真 010-2222222 邮编 100000 Email hd@example.com 网址 http://hd.example/ 简介 专注住宅开发", card.Text);
            Assert.Contains("错误，当前记录不存在或已被删除！", browser.Get("/Vip/Tj_Detail.aspx?ID=999999").Text);

            Page web = browser.Get("/Vip/Web.aspx?id=" + vipId);
            Assert.Contains("宏达&恒信开发公司 企业简介 专注住宅开发 招聘信息 招聘销售经理", web.Text);
            Assert.Contains("宏达&amp;恒信开发公司", web.Html);
            // A stored logo file name is served from /UploadVipImages/.
            Assert.Contains("src=\"/UploadVipImages/logo1.gif\"", web.Html);
            Page noLogo = browser.Get("/Vip/Web.aspx?id=" + site.Sql("SELECT VipId FROM VipCompany WHERE UserName='nologo';"));
            Assert.Contains("暂无职位信息", noLogo.Text);
            Assert.Contains("src=\"/Images/SystemImages/NoPhoto.gif\"", noLogo.Html);
            // An unknown company ID gives a script alert.
            Assert.Contains("alert('错误，当前信息不存在！')", browser.Get("/Vip/Web.aspx?id=999999").Html);
        }
    }
}
