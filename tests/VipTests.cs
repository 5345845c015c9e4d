/*
 * Exercises VIP company accounts against one shared Site: applying, approval, login, the member
 * centre lists, editing company data and logos, password mail, logout and the login guard.
 * Companies are made either straight in the database by AddVip or through the Apply form. LogIn,
 * Apply and PostAdv each fetch a page first, so the post carries that page's form state. Checks
 * read the database back through Site.Sql, whose answer joins a row's columns with '|'. Because
 * the site is shared, each test uses its own user names, company names and emails.
 */
using System.Collections.Generic;
using System.IO;
using System.Text.RegularExpressions;
using Xunit;

namespace Mimetia.Tests
{
    [Collection("site")]
    public class VipTests
    {
        private readonly Site site;

        public VipTests(Site site)
        {
            this.site = site;
        }

        // An approved VIP company made in the database; returns its VipId.
        private string AddVip(string userName, string company)
        {
            // The password is always "pw" plus the user name and the email is the user name at
            // vip.test, which the login and mail tests rely on. TypeId 2 and IsPass 1 differ from
            // an application made by Apply. last_insert_rowid is what makes Sql return the new id.
            return site.Sql("INSERT INTO VipCompany(TypeId,UserName,UserPass,CompanyName,LinkMan,Tel,Email,IsPass) VALUES (2,'" + userName + "','pw" + userName + "','" + company + "','张三','010-1234','" + userName + "@vip.test',1); SELECT last_insert_rowid();");
        }

        private Page LogIn(Browser browser, string userName, string password)
        {
            Page login = browser.Get("/Login.aspx");
            // An image button is posted as its click coordinates, so imgLogin.x and imgLogin.y
            // stand for a click on it.
            return browser.Post(login, new Dictionary<string, string> { { "txtUserName", userName }, { "txtPassword", password }, { "imgLogin.x", "1" }, { "imgLogin.y", "1" } });
        }

        private Page Apply(Browser browser, string userName, string company, string email)
        {
            Page apply = browser.Get("/Vip/Apply.aspx");
            return browser.Post(apply, new Dictionary<string, string>
            {
                { "radUserType", "1" }, { "txtUserName", userName }, { "txtPassword", "secret" }, { "txtPassword2", "secret" },
                { "txtCompany", company }, { "txtLinkMan", "李四" }, { "txtTel", "010-5555" }, { "txtEmail", email }, { "txtNote", "申请备注" }, { "btnApply", "提交申请" }
            });
        }

        [Fact]
        public void Apply_ThenApproval_LetsTheCompanyLogInToTheCentre()
        {
            Browser browser = new Browser(site);
            Page done = Apply(browser, "vtapply", "申请测试开发公司", "vtapply@vip.test");
            Assert.EndsWith("/Vip/ApplySuccess.aspx", done.Url.AbsolutePath);
            Assert.Contains("请等待管理员审核", done.Text);
            // The application is stored but not approved, with IsPass 0.
            Assert.Equal("1|申请测试开发公司|申请备注|0", site.Sql("SELECT TypeId,CompanyName,Note,IsPass FROM VipCompany WHERE UserName='vtapply';"));

            // While IsPass is 0 the right password still gets the login refused.
            Assert.Contains("登录失败", LogIn(browser, "vtapply", "secret").Text);

            site.Sql("UPDATE VipCompany SET IsPass=1 WHERE UserName='vtapply';");
            Page centre = LogIn(browser, "vtapply", "secret");
            Assert.EndsWith("/MyVip/frame.aspx", centre.Url.AbsolutePath);
            Assert.Contains("VIP会员中心", centre.Text);
            Assert.Contains("MyVipRentSell.aspx", centre.Html);
            // LoginNum is expected to be 1 after the failed attempt and the successful one, so
            // only the login after approval is counted.
            Assert.Equal("1", site.Sql("SELECT LoginNum FROM VipCompany WHERE UserName='vtapply';"));
        }

        [Fact]
        public void Apply_WithATakenUserNameCompanyOrEmail_IsRefused()
        {
            AddVip("vttaken", "已注册测试公司");
            Browser browser = new Browser(site);
            // Each of the three applications reuses exactly one taken value, the user name, then
            // the company name, then the email, so each message has only one cause.
            Assert.Contains("此用户名已经被注册", Apply(browser, "vttaken", "另一测试公司", "vtother@vip.test").Text);
            Assert.Contains("此公司名称已经被注册", Apply(browser, "vtother", "已注册测试公司", "vtother@vip.test").Text);
            Assert.Contains("此Email已经被注册", Apply(browser, "vtother", "另一测试公司", "vttaken@vip.test").Text);
            // None of the refused applications left a row behind.
            Assert.Equal("0", site.Sql("SELECT COUNT(*) FROM VipCompany WHERE UserName='vtother';"));
        }

        [Fact]
        public void Apply_NameCheck_OpensMsgWithTheAnswer()
        {
            AddVip("vtcheck", "查重测试公司");
            Browser browser = new Browser(site);
            Page apply = browser.Get("/Vip/Apply.aspx");
            // Every check posts back from the same Apply page with lbtnCheckUserName as the event
            // target. The answer is a link to Msg.aspx whose type is -1 for a taken name, 1 for a
            // free one and -2 for a name of a single space.
            Assert.Contains("../Msg.aspx?type=-1", browser.PostBack(apply, "lbtnCheckUserName", "", new Dictionary<string, string> { { "txtUserName", "vtcheck" } }).Html);
            Assert.Contains("../Msg.aspx?type=1", browser.PostBack(apply, "lbtnCheckUserName", "", new Dictionary<string, string> { { "txtUserName", "vtfree" } }).Html);
            Assert.Contains("../Msg.aspx?type=-2", browser.PostBack(apply, "lbtnCheckUserName", "", new Dictionary<string, string> { { "txtUserName", " " } }).Html);
            // The Msg page turns type -1 into the taken-name message.
            Assert.Contains("此用户名已经被注册", browser.Get("/Msg.aspx?type=-1").Text);
        }

        [Fact]
        public void Centre_ListsTheVipsOwnRentSellWantedAndDevelopments()
        {
            string vipId = AddVip("vtlists", "列表测试公司");
            string otherId = AddVip("vtlists2", "别家测试公司");
            // Each table gets one row for this VIP and one for the other, so each list must filter
            // by the logged-in VipId. The trailing SELECT follows this VIP's own development, so
            // lpId is that row's id.
            string lpId = site.Sql(
                "INSERT INTO RentSell(Type,VipId,Area_ID,Ht_ID,Addr,Square,Price) VALUES (1," + vipId + ",1,2,'贵宾出租路1号',80,1500),(2," + otherId + ",1,2,'别家出售路2号',90,60);" +
                "INSERT INTO Need(Type,VipId,Area_ID,Ht_ID,Addr,Square,Price) VALUES (2," + vipId + ",2,1,'贵宾求购路3号',100,70),(1," + otherId + ",2,1,'别家求租路4号',60,900);" +
                "INSERT INTO mfzf_lp(VipId,Area_ID,LpName,Ht_NameList,AvgPrice) VALUES (" + otherId + ",1,'别家花园','公寓',8000);" +
                "INSERT INTO mfzf_lp(VipId,Area_ID,LpName,Ht_NameList,AvgPrice) VALUES (" + vipId + ",3,'贵宾花园','别墅',9000); SELECT last_insert_rowid();");
            Browser browser = new Browser(site);
            LogIn(browser, "vtlists", "pwvtlists");

            string rentSell = browser.Get("/MyVip/MyVipRentSell.aspx").Text;
            // The list shows Area_ID and Ht_ID as names, not as numbers.
            Assert.Contains("出租信息 东城区 公寓 贵宾出租路1号", rentSell);
            Assert.DoesNotContain("别家出售路2号", rentSell);

            string need = browser.Get("/MyVip/MyNeed.aspx").Text;
            Assert.Contains("求购信息 西城区 普通住宅 贵宾求购路3号", need);
            Assert.DoesNotContain("别家求租路4号", need);

            Page houses = browser.Get("/MyVip/MyNewHouse.aspx");
            Assert.Contains("贵宾花园 南城区 别墅 9000", houses.Text);
            // Each development in the list links to its manage page by its Lp_ID.
            Assert.Contains("href=\"ManageNewHouseInfo.aspx?Lp_ID=" + lpId + "\"", houses.Html);
            Assert.DoesNotContain("别家花园", houses.Text);
        }

        [Fact]
        public void UpdateVipUserInfo_SavesTheCompanyData()
        {
            string vipId = AddVip("vtupdate", "修改前测试公司");
            Browser browser = new Browser(site);
            LogIn(browser, "vtupdate", "pwvtupdate");

            Page form = browser.Get("/MyVip/UpdateVipUserInfo.aspx");
            // The form is expected to show TypeId 2, set by AddVip, as this label.
            Assert.Contains("Vip中介", form.Text);
            Assert.Contains("value=\"修改前测试公司\"", form.Html);
            Page after = browser.Post(form, new Dictionary<string, string>
            {
                { "txtCompany", "修改后测试公司" }, { "txtAddr", "新地址1号" }, { "txtTel", "010-9999" }, { "txtNote", "备注内容" }, { "btnSubmit", "保存" }
            });
            Assert.EndsWith("/MyVip/frame.aspx", after.Url.AbsolutePath);
            // LinkMan is not among the posted values, yet the saved row is expected to keep 张三
            // from AddVip beside the four changed fields.
            Assert.Equal("修改后测试公司|新地址1号|010-9999|张三|备注内容", site.Sql("SELECT CompanyName,Addr,Tel,LinkMan,Note FROM VipCompany WHERE VipId=" + vipId + ";"));
        }

        // Both file fields go with the post, as a browser sends them: Browser.Post cannot send an
        // empty file field, and the page reads PostedFile of each.
        private Page PostAdv(Browser browser, string intro, string logoName, int logoBytes, string logo2Name)
        {
            Page form = browser.Get("/MyVip/UpdateAdvVipUserInfo.aspx");
            // logoBytes sets only the size of File1, while File2 is always 1024 bytes. Both files
            // are zero-filled buffers.
            return browser.Post(form, new Dictionary<string, string> { { "txtIntro", intro }, { "txtJobInfo", "<p>招聘经纪人</p>" }, { "btnSubmit", "保存" } },
                new Dictionary<string, KeyValuePair<string, byte[]>>
                {
                    { "File1", new KeyValuePair<string, byte[]>(logoName, new byte[logoBytes]) },
                    { "File2", new KeyValuePair<string, byte[]>(logo2Name, new byte[1024]) }
                });
        }

        [Fact]
        public void UpdateAdvVipUserInfo_SavesIntroJobsAndALogoWithinTheLimit()
        {
            string vipId = AddVip("vtadv", "简介测试公司");
            Browser browser = new Browser(site);
            LogIn(browser, "vtadv", "pwvtadv");

            // 50 * 1024 bytes is under the page's 100k limit, so both files are expected to be
            // saved.
            Page after = PostAdv(browser, "<p>公司<b>简介</b></p>", "logo.jpg", 50 * 1024, "logo2.gif");
            Assert.EndsWith("/MyVip/frame.aspx", after.Url.AbsolutePath);
            string[] row = site.Sql("SELECT Intro,JobInfo,LogoPath,Logo2Path FROM VipCompany WHERE VipId=" + vipId + ";").Split('|');
            Assert.Equal("<p>公司<b>简介</b></p>", row[0]);
            Assert.Equal("<p>招聘经纪人</p>", row[1]);
            // The stored file names are expected to end in the upper-cased extension of the
            // uploaded name.
            Assert.EndsWith(".JPG", row[2]);
            Assert.EndsWith(".GIF", row[3]);
            // The saved files in UploadVipImages are expected to keep the exact posted sizes.
            Assert.Equal(50 * 1024, new FileInfo(Path.Combine(site.Dir, "UploadVipImages", row[2])).Length);
            Assert.Equal(1024, new FileInfo(Path.Combine(site.Dir, "UploadVipImages", row[3])).Length);

            Page form = browser.Get("/MyVip/UpdateAdvVipUserInfo.aspx");
            Assert.Contains("src=\"../UploadVipImages/" + row[2] + "\"", form.Html);
            // The edit form shows the saved logo and puts the intro back HTML-encoded.
            Assert.Contains("&lt;p&gt;公司&lt;b&gt;简介", form.Html);

            // the logo as the company page shows it: the uploaded bytes and nothing else
            string src = Regex.Match(browser.Get("/Vip/Web.aspx?id=" + vipId).Html, "<img src=\"([^\"]*" + row[2] + ")\"").Groups[1].Value;
            // The logo's URL is taken from the company page, and fetching it must give back the
            // zero-filled upload byte for byte.
            Assert.Equal(new byte[50 * 1024], browser.GetBytes(src));
        }

        [Fact]
        public void UpdateAdvVipUserInfo_RefusesALogoOverTheLimitOrOfAnotherType()
        {
            string vipId = AddVip("vtbig", "大图测试公司");
            Browser browser = new Browser(site);
            LogIn(browser, "vtbig", "pwvtbig");

            // 101 * 1024 bytes is over the 100k limit, and the whole save is refused.
            Assert.Contains("文件大小不能超过100k！", PostAdv(browser, "<p>大图</p>", "big.jpg", 101 * 1024, "small.gif").Text);
            // Both columns stay empty, so the valid intro posted with the oversized logo was not
            // stored either.
            Assert.Equal("|", site.Sql("SELECT Intro,LogoPath FROM VipCompany WHERE VipId=" + vipId + ";"));

            // A png logo and a bmp second logo are refused by type even though both are small.
            Assert.Contains("上传图片类型只能是JPG或GIF！", PostAdv(browser, "<p>别的类型</p>", "logo.png", 1024, "logo2.bmp").Text);
            Assert.Equal("|", site.Sql("SELECT Intro,LogoPath FROM VipCompany WHERE VipId=" + vipId + ";"));
        }

        [Fact]
        public void VipForget_MailsTheLoginDetails()
        {
            AddVip("vtforget", "忘记测试公司");
            Browser browser = new Browser(site);
            Page form = browser.Get("/Vip/VipForget.aspx");
            Page sent = browser.Post(form, new Dictionary<string, string> { { "txtEmail", "vtforget@vip.test" }, { "btnForget1", "发送" } });
            Assert.Contains("帐户信息已经发送到vtforget@vip.test", sent.Text);
            // WaitFor returns the mail text sent to that address. The assertion expects it to hold
            // the user name and the stored password from AddVip.
            string mail = site.Mail.WaitFor("vtforget@vip.test");
            Assert.NotNull(mail);
            Assert.Contains("用户名：vtforget", mail);
            Assert.Contains("密码：pwvtforget", mail);
        }

        [Fact]
        public void VipForget_WithAnUnknownOrMalformedEmail_SaysSo()
        {
            Browser browser = new Browser(site);
            Page form = browser.Get("/Vip/VipForget.aspx");
            // All three posts reuse the first form page: an unregistered address, a malformed one
            // and an empty one each get their own message.
            Assert.Contains("没有在本站注册过", browser.Post(form, new Dictionary<string, string> { { "txtEmail", "nobody@vip.test" }, { "btnForget1", "发送" } }).Text);
            Assert.Contains("email格式不正确", browser.Post(form, new Dictionary<string, string> { { "txtEmail", "not-an-email" }, { "btnForget1", "发送" } }).Text);
            Assert.Contains("请输入Email", browser.Post(form, new Dictionary<string, string> { { "txtEmail", "" }, { "btnForget1", "发送" } }).Text);
        }

        [Fact]
        public void Stop_ShowsTheStoppedAccountNotice()
        {
            // The notice is shown without any login.
            Assert.Contains("您的VIP帐户已被停用", new Browser(site).Get("/Vip/Stop.aspx").Text);
        }

        [Fact]
        public void Logout_ClearsTheVipLogin()
        {
            AddVip("vtlogout", "退出测试公司");
            Browser browser = new Browser(site);
            LogIn(browser, "vtlogout", "pwvtlogout");
            // A successful login sets the VipUser cookie, and the logout below is expected to
            // remove it.
            Assert.NotNull(browser.Cookie("VipUser"));

            Assert.EndsWith("/Login.aspx", browser.Get("/Logout.aspx").Url.AbsolutePath);
            Assert.Null(browser.Cookie("VipUser"));
            // With the cookie gone, a member page sends the browser to the login page again.
            Assert.EndsWith("/Login.aspx", browser.Get("/MyVip/MyVipRentSell.aspx").Url.AbsolutePath);
        }

        [Theory]
        [InlineData("/MyVip/MyVipRentSell.aspx")]
        [InlineData("/MyVip/MyNeed.aspx")]
        [InlineData("/MyVip/MyNewHouse.aspx")]
        public void MyVipPages_WithoutTheVipCookie_SendToTheLogin(string path)
        {
            // A fresh Browser has no VipUser cookie, so each member list page is expected to
            // redirect to the login form.
            Page page = new Browser(site).Get(path);
            Assert.EndsWith("/Login.aspx", page.Url.AbsolutePath);
            Assert.Contains("会员登录", page.Text);
        }
    }
}
