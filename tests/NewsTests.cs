/*
 * Checks the news, guestbook and ad pages and their admin screens through `Browser`, comparing
 * rendered pages with the rows or files left behind. `Admin` logs in through the login form with
 * any account, and `Insert` appends `last_insert_rowid()` so a seed call also returns its id.
 * `Target` picks a postback link by the text of its table row, since grids repeat the same link
 * text such as 删除 on every row. `Fields` builds form dictionaries from alternating names and
 * values. Multi-step tests post each response page as the next form, so every action works from
 * the state the previous step rendered.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text.RegularExpressions;
using Xunit;

namespace Mimetia.Tests
{
    /// <summary>News, guestbook and ads: the public pages and their admin screens.</summary>
    [Collection("site")]
    public class NewsTests
    {
        /// <summary>
        /// Fixture giving `Sql`, `Dir` and `BaseUrl` for every test.
        /// </summary>
        private readonly Site site;

        public NewsTests(Site site)
        {
            this.site = site;
        }

        private Browser Admin(string user = "admin", string password = "admin")
        {
            // The same `Browser` is returned after posting the login form, so its later requests
            // run as that account; `AdminWithoutTheModuleRight_IsSentToNoRight` uses this with a
            // restricted account.
            Browser browser = new Browser(site);
            Page login = browser.Get("/Admin/Login.aspx");
            browser.Post(login, new Dictionary<string, string> { { "txtUserName", user }, { "txtPassword", password }, { "btnLogin", "登录" } });
            return browser;
        }

        /// <summary>Runs an INSERT and returns the new row's id.</summary>
        private string Insert(string sql)
        {
            // Joined with a space, so `sql` must end with ";" for the `SELECT` to be a statement
            // of its own; every caller here does.
            return site.Sql(sql + " SELECT last_insert_rowid();");
        }

        /// <summary>The postback target of the link named linkText in the table row holding rowText.</summary>
        private static string Target(Page page, string rowText, string linkText)
        {
            // Rows match lazily with `Singleline`, so a row spans line breaks and ends at its
            // first `</tr>`. The first row holding both `rowText` and the link wins.
            foreach (Match row in Regex.Matches(page.Html, "<tr[^>]*>.*?</tr>", RegexOptions.Singleline))
            {
                // `linkText` goes into the pattern unescaped, so it must hold no regex
                // metacharacters. `[^>]*` allows other attributes after the href.
                Match link = Regex.Match(row.Value, @"__doPostBack\(&#39;([^&]+)&#39;,&#39;&#39;\)""[^>]*>" + linkText + "<");
                if (row.Value.Contains(rowText) && link.Success)
                    return link.Groups[1].Value;
            }
            throw new Exception("No link " + linkText + " in a row with " + rowText);
        }

        private static Dictionary<string, string> Fields(params string[] namesAndValues)
        {
            Dictionary<string, string> fields = new Dictionary<string, string>();
            // Reads pairs at i and i+1. An odd count throws on the last name, and a repeated name
            // keeps its last value.
            for (int i = 0; i < namesAndValues.Length; i += 2)
                fields[namesAndValues[i]] = namesAndValues[i + 1];
            return fields;
        }

        // ---- news, public ----

        [Fact]
        public void NewsHome_ShowsEachCategoryWithItsApprovedItemsAndThePictureStory()
        {
            // The story is approved, marked as a picture story and holds an image, so the home
            // page must show its title link, the image from its content, and its summary link.
            string id = Insert("INSERT INTO News(Cat_ID,News_Title,News_Content,News_IsPicture,News_Summary,News_State,News_Date) VALUES "
                + "(3,'首页图片新闻甲','<p><img src=\"/News/UploadImages/picA1.jpg\">正文</p>',1,'图片故事摘要甲',1,'2100-01-01 00:00:00');");
            // An unapproved story in the same category must stay off the home page.
            site.Sql("INSERT INTO News(Cat_ID,News_Title,News_State) VALUES (3,'首页未审核新闻乙',0);");

            Page page = new Browser(site).Get("/News/Index.aspx");
            Assert.Contains("楼市动态", page.Text);
            Assert.Contains("<a href=\"d" + id + ".aspx\">首页图片新闻甲</a>", page.Html);
            Assert.Contains("UploadImages/picA1.jpg", page.Html);
            Assert.Contains("<a href=d" + id + ".aspx>图片故事摘要甲</a>", page.Html);
            Assert.DoesNotContain("首页未审核新闻乙", page.Text);
        }

        [Fact]
        public void NewsList_ShowsTheApprovedNewsOfOneCategoryTwentyToAPage()
        {
            // 21 approved stories plus one unapproved. With 20 to a page this gives "共 21 条 第 1 /
            // 2 页". The seconds 11 to 31 make 21号 the newest, so it leads page 1 and 1号 falls to
            // page 2. The "号" suffix keeps "分页新闻1号" from matching 11号 to 19号.
            string cat = Insert("INSERT INTO News_Cat(Cat_Name,Cat_OrderID) VALUES ('分页类别',90);");
            string rows = "INSERT INTO News(Cat_ID,News_Title,News_State) VALUES (" + cat + ",'分页未审核',0);";
            for (int i = 1; i <= 21; i++)
                rows += "INSERT INTO News(Cat_ID,News_Title,News_State,News_Date) VALUES (" + cat + ",'分页新闻" + i + "号',1,'2000-01-01 00:00:" + (10 + i) + "');";
            site.Sql(rows);
            Browser browser = new Browser(site);

            Page first = browser.Get("/News/NewsList.aspx?Cat_ID=" + cat);
            Assert.Contains("分页类别", first.Text);
            Assert.Contains("共 21 条 第 1 / 2 页", first.Text);
            Assert.Contains("分页新闻21号", first.Text);
            Assert.DoesNotContain("分页新闻1号", first.Text);
            Assert.DoesNotContain("分页未审核", first.Text);

            Page second = browser.PostBack(first, "btnNext");
            Assert.Contains("第 2 / 2 页", second.Text);
            Assert.Contains("分页新闻1号", second.Text);
        }

        [Fact]
        public void NewsReader_ByIdAndByRewrittenUrl_ShowsTheItemAndCountsEachRead()
        {
            // Both the query-string URL and the rewritten `d{id}.aspx` URL must read the same row
            // and add to one counter: 1 after the first read, 2 after the second.
            string id = Insert("INSERT INTO News(Cat_ID,News_Title,News_Author,News_From,News_Content,News_State) VALUES (2,'阅读测试新闻','阅读记者','本站','<p>阅读正文内容</p>',1);");

            Page byId = new Browser(site).Get("/News/NewsDetails.aspx?News_Id=" + id);
            Assert.Contains("阅读测试新闻", byId.Text);
            Assert.Contains("<p>阅读正文内容</p>", byId.Html);
            Assert.Contains("作者：阅读记者 来源：本站", byId.Text);
            Assert.Contains("点击：1", byId.Text);

            Page rewritten = new Browser(site).Get("/News/d" + id + ".aspx");
            Assert.Contains("阅读测试新闻", rewritten.Text);
            Assert.Contains("点击：2", rewritten.Text);
            Assert.Equal("2", site.Sql("SELECT News_Hits FROM News WHERE News_ID=" + id + ";"));
        }

        [Fact]
        public void NewsPages_WithAnUnapprovedUnknownOrBadId_ShowAMessage()
        {
            // An unapproved story is treated like a missing one and its hit count must stay 0.
            // Non-numeric ids must get a different message.
            string id = Insert("INSERT INTO News(Cat_ID,News_Title,News_State) VALUES (1,'未审核阅读新闻',0);");
            Browser browser = new Browser(site);

            Page hidden = browser.Get("/News/d" + id + ".aspx");
            Assert.Contains("没有找到您要浏览的新闻！", hidden.Text);
            Assert.DoesNotContain("未审核阅读新闻", hidden.Text);
            Assert.Equal("0", site.Sql("SELECT News_Hits FROM News WHERE News_ID=" + id + ";"));
            Assert.Contains("没有找到您要浏览的新闻！", browser.Get("/News/NewsDetails.aspx?News_Id=999999").Text);
            Assert.Contains("错误，请点击正确的链接进入！", browser.Get("/News/NewsDetails.aspx?News_Id=abc").Text);
            Assert.Contains("错误，请点击正确的链接进入！", browser.Get("/News/NewsList.aspx?Cat_ID=abc").Text);
        }

        // ---- news, admin ----

        [Fact]
        public void ManageNews_SearchesByTitleAndState()
        {
            // Only the draft matches both the title text and state 0, so the count is 1.
            site.Sql("INSERT INTO News(Cat_ID,News_Title,News_State) VALUES (2,'检索目标已审',1),(2,'检索目标草稿',0),(2,'检索无关',0);");
            Browser admin = Admin();

            Page list = admin.Get("/Admin/Manage_News.aspx");
            Page found = admin.Post(list, Fields("txtTitle", "检索目标", "DropState", "0", "btnSearch", "搜索"));
            Assert.Contains("检索目标草稿", found.Text);
            Assert.DoesNotContain("检索目标已审", found.Text);
            Assert.DoesNotContain("检索无关", found.Text);
            Assert.Contains("共 1 条", found.Text);
        }

        [Fact]
        public void ManageNews_ApprovesWithdrawsSetsAndUnsetsTheHeadlineAndDeletes()
        {
            string id = Insert("INSERT INTO News(Cat_ID,News_Title,News_State) VALUES (1,'管理动作新闻',0);");
            // Reads state and headline flag as "state/type", so each step checks both; once the
            // row is deleted it returns empty.
            string state = "SELECT News_State||'/'||News_Type FROM News WHERE News_ID=" + id + ";";
            Browser admin = Admin();
            Page list = admin.Post(admin.Get("/Admin/Manage_News.aspx"), Fields("txtTitle", "管理动作新闻", "btnSearch", "搜索"));

            // Each action posts the previous response with the row's checkbox ticked, running
            // approve, set headline, unset headline and withdraw in order.
            list = admin.Post(list, Fields("Chk_ID", id, "btnPass", "审核"));
            Assert.Contains("审核成功!", list.Text);
            Assert.Equal("1/0", site.Sql(state));
            list = admin.Post(list, Fields("Chk_ID", id, "btnMainNews", "设为主页新闻"));
            Assert.Contains("主页新闻设置成功!", list.Text);
            Assert.Contains("管理动作新闻 [主]", list.Text);
            Assert.Equal("1/1", site.Sql(state));
            list = admin.Post(list, Fields("Chk_ID", id, "btnCancelMainNews", "取消主页新闻"));
            Assert.Equal("1/0", site.Sql(state));
            list = admin.Post(list, Fields("Chk_ID", id, "btnCancel", "取消审核"));
            Assert.Contains("取消成功！", list.Text);
            Assert.Equal("0/0", site.Sql(state));
            // Posting an action with no `Chk_ID` must be refused with the select-a-record message.
            Assert.Contains("请至少选择一条记录!", admin.Post(list, Fields("btnPass", "审核")).Text);

            Page deleted = admin.PostBack(list, Target(list, "管理动作新闻", "删除"));
            Assert.Contains("删除成功！", deleted.Text);
            Assert.Equal("", site.Sql(state));
        }

        [Fact]
        public void AdminWithoutTheModuleRight_IsSentToNoRight()
        {
            // The account is written straight into the admin table and logged in through the form.
            site.Sql("INSERT INTO News_Admin(Admin_Name,Admin_UserName,Admin_Password,Admin_RightValue,Admin_Level) VALUES ('无权编辑','norights','pw','1',0);");
            string id = Insert("INSERT INTO News(Cat_ID,News_Title,News_State) VALUES (1,'无权操作新闻',0);");
            Browser editor = Admin("norights", "pw");

            Assert.EndsWith("/Admin/NoRight.htm", editor.Get("/Admin/Manage_Cat.aspx").Url.AbsolutePath);
            Assert.EndsWith("/Admin/NoRight.htm", editor.Get("/Admin/Manage_Gg.aspx").Url.AbsolutePath);
            Page list = editor.Post(editor.Get("/Admin/Manage_News.aspx"), Fields("txtTitle", "无权操作新闻", "btnSearch", "搜索"));
            // Both the checkbox action and the row delete must redirect to `NoRight.htm`, and the
            // story's state must still be 0 afterwards.
            Assert.EndsWith("/Admin/NoRight.htm", editor.Post(list, Fields("Chk_ID", id, "btnPass", "审核")).Url.AbsolutePath);
            Assert.EndsWith("/Admin/NoRight.htm", editor.PostBack(list, Target(list, "无权操作新闻", "删除")).Url.AbsolutePath);
            Assert.Equal("0", site.Sql("SELECT News_State FROM News WHERE News_ID=" + id + ";"));
        }

        [Fact]
        public void ManageCat_AddsRenamesReordersAndDeletesACategory()
        {
            Browser admin = Admin();
            // A new category is added through the form; its id is looked up by name because the
            // page does not show it.
            Page page = admin.Post(admin.Get("/Admin/Manage_Cat.aspx"), Fields("txtName", "新增类别甲", "txtOrderID", "50", "btnAdd", "添加"));
            Assert.Contains("新增成功!", page.Text);
            string id = site.Sql("SELECT Cat_ID FROM News_Cat WHERE Cat_Name='新增类别甲';");
            Assert.NotEqual("", id);

            Page edit = admin.PostBack(page, Target(page, "新增类别甲", "修改"));
            // The edit boxes have generated names, so they are found by their name suffix and
            // posted as extra fields on the update postback.
            string name = Regex.Match(edit.Html, "name=\"([^\"]*EditCatName)\"").Groups[1].Value;
            string order = Regex.Match(edit.Html, "name=\"([^\"]*EditCatOrderID)\"").Groups[1].Value;
            Page updated = admin.PostBack(edit, Target(edit, "新增类别甲", "更新"), "", Fields(name, "改名类别甲", order, "60"));
            Assert.Contains("修改成功！", updated.Text);
            Assert.Equal("改名类别甲|60", site.Sql("SELECT Cat_Name||'|'||Cat_OrderID FROM News_Cat WHERE Cat_ID=" + id + ";"));

            Page deleted = admin.PostBack(updated, Target(updated, "改名类别甲", "删除"));
            Assert.Contains("删除成功!", deleted.Text);
            Assert.Equal("0", site.Sql("SELECT COUNT(*) FROM News_Cat WHERE Cat_ID=" + id + ";"));
        }

        [Fact]
        public void ManageCat_AnEmptyOrExistingName_IsRefused()
        {
            Browser admin = Admin();
            Page page = admin.Get("/Admin/Manage_Cat.aspx");

            // An empty name and the existing 房产新闻 must both be refused, leaving exactly one
            // matching row.
            Assert.Contains("请输入类别名称", admin.Post(page, Fields("txtName", "", "txtOrderID", "7", "btnAdd", "添加")).Text);
            Assert.Contains("错误,该类别已存在!", admin.Post(page, Fields("txtName", "房产新闻", "txtOrderID", "7", "btnAdd", "添加")).Text);
            Assert.Equal("1", site.Sql("SELECT COUNT(*) FROM News_Cat WHERE Cat_Name='房产新闻' OR Cat_Name='';"));

            // Renaming 楼市动态 to the existing 政策法规 must be refused and leave 楼市动态 in place.
            Page edit = admin.PostBack(page, Target(page, "楼市动态", "修改"));
            string name = Regex.Match(edit.Html, "name=\"([^\"]*EditCatName)\"").Groups[1].Value;
            Page renamed = admin.PostBack(edit, Target(edit, "楼市动态", "更新"), "", Fields(name, "政策法规"));
            Assert.Contains("该类别已经存在，请换一个类别名称！", renamed.Text);
            Assert.Equal("1", site.Sql("SELECT COUNT(*) FROM News_Cat WHERE Cat_Name='楼市动态';"));
        }

        [Fact]
        public void ManageGg_ApprovesWithdrawsAndDeletesAnAnnouncement()
        {
            // The announcement is seeded without a state; approve must set `Gg_State` to 1 and
            // withdraw must set it back to 0.
            string id = Insert("INSERT INTO News_Gg(Gg_Title,Gg_Author,Gg_Content) VALUES ('公告测试甲','站长','公告内容');");
            string state = "SELECT Gg_State FROM News_Gg WHERE Gg_ID=" + id + ";";
            Browser admin = Admin();
            Page page = admin.Get("/Admin/Manage_Gg.aspx");
            Assert.Contains("公告测试甲 站长", page.Text);

            page = admin.Post(page, Fields("Chk_ID", id, "btnPass", "审核"));
            Assert.Contains("审核成功!", page.Text);
            Assert.Equal("1", site.Sql(state));
            page = admin.Post(page, Fields("Chk_ID", id, "btnCancel", "取消审核"));
            Assert.Contains("取消成功！", page.Text);
            Assert.Equal("0", site.Sql(state));
            Assert.Contains("请至少选择一条记录!", admin.Post(page, Fields("btnPass", "审核")).Text);

            Page deleted = admin.PostBack(page, Target(page, "公告测试甲", "删除"));
            Assert.Contains("删除成功!", deleted.Text);
            Assert.Equal("", site.Sql(state));
        }

        // ---- guestbook ----

        [Fact]
        public void Guestbook_APostedMessageShowsInTheListAndOnItsPage()
        {
            Browser visitor = new Browser(site);
            // The success text and redirect to Index.aspx are in script, so they are checked in
            // the HTML rather than the visible text.
            Page posted = visitor.Post(visitor.Get("/Feedback/Add.aspx"), Fields("txtName", "留言访客甲", "txtEmail", "jia@example.com",
                "txtTitle", "留言标题甲", "ftbContent", "<p>留言内容甲</p>", "btnAdd", "提交留言"));
            Assert.Contains("留言成功，感谢您的热心参与，谢谢！", posted.Html);
            Assert.Contains("window.location.href='Index.aspx'", posted.Html);

            Page list = visitor.Get("/Feedback/Index.aspx");
            Assert.Contains("留言标题甲 留言访客甲", list.Text);
            string id = site.Sql("SELECT fb_id FROM Feedback WHERE title='留言标题甲';");
            Page shown = visitor.Get("/Feedback/display.aspx?id=" + id);
            Assert.Contains("<p>留言内容甲</p>", shown.Html);
            Assert.Contains("留言访客甲 jia@example.com", shown.Text);
        }

        [Fact]
        public void Guestbook_AMessageWithoutATitle_IsRefused()
        {
            Browser visitor = new Browser(site);
            // A title of one space must count as empty: the message shows and no row is saved.
            Page refused = visitor.Post(visitor.Get("/Feedback/Add.aspx"), Fields("txtName", "无标题访客", "txtEmail", "no@example.com",
                "txtTitle", " ", "ftbContent", "内容", "btnAdd", "提交留言"));
            Assert.Contains("您的信息填写不完整，请返回重新输入！", refused.Text);
            Assert.Equal("0", site.Sql("SELECT COUNT(*) FROM Feedback WHERE name='无标题访客';"));
        }

        [Fact]
        public void Guestbook_ListsAndShowsOnlyApprovedMessages_WithTheReply_CountingTheRead()
        {
            // One approved message with a reply and one unapproved one. Only the first may be
            // listed or shown, and opening it must raise `hits` to 1.
            string id = Insert("INSERT INTO Feedback(name,title,content,state,reply) VALUES ('访客乙','已回复留言乙','内容乙',1,'这是管理员回复乙');");
            string hidden = Insert("INSERT INTO Feedback(name,title,content,state) VALUES ('访客丙','待审核留言丙','内容丙',0);");
            Browser visitor = new Browser(site);

            Page list = visitor.Get("/Feedback/Index.aspx");
            Assert.Contains("已回复留言乙 访客乙 0 1", list.Text);
            Assert.DoesNotContain("待审核留言丙", list.Text);

            Page shown = visitor.Get("/Feedback/display.aspx?id=" + id);
            Assert.Contains("内容乙", shown.Text);
            Assert.Contains("管理员回复 这是管理员回复乙", shown.Text);
            Assert.Equal("1", site.Sql("SELECT hits FROM Feedback WHERE fb_id=" + id + ";"));
            Assert.DoesNotContain("内容丙", visitor.Get("/Feedback/display.aspx?id=" + hidden).Text);
        }

        [Fact]
        public void ManageLy_ApprovesWithdrawsAndDeletesMessages()
        {
            string a = Insert("INSERT INTO Feedback(name,title,content,state) VALUES ('访客丁','审核留言丁','内容',0);");
            string b = Insert("INSERT INTO Feedback(name,title,content,state) VALUES ('访客戊','删除留言戊','内容',0);");
            string state = "SELECT state FROM Feedback WHERE fb_id=" + a + ";";
            Browser admin = Admin();
            // `state=0` lists the messages awaiting approval, where both seeded rows appear.
            Page page = admin.Get("/Admin/Feedback/ManageLy.aspx?state=0");
            Assert.Contains("审核留言丁", page.Text);

            page = admin.Post(page, Fields("Chk_ID", a, "btnPass", "审核"));
            Assert.Contains("操作成功！", page.Text);
            Assert.Equal("1", site.Sql(state));
            page = admin.Post(page, Fields("Chk_ID", a, "btnCancel", "取消审核"));
            Assert.Equal("0", site.Sql(state));

            // One message is removed by its row link, then the other through the checkbox delete.
            page = admin.PostBack(page, Target(page, "删除留言戊", "删除"));
            Assert.Contains("删除成功！", page.Text);
            Assert.Equal("0", site.Sql("SELECT COUNT(*) FROM Feedback WHERE fb_id=" + b + ";"));
            page = admin.Post(page, Fields("Chk_ID", a, "btnDelSel", "删除所选"));
            Assert.Contains("操作成功！", page.Text);
            Assert.Equal("", site.Sql(state));
        }

        [Fact]
        public void Reply_SavesTheAdminReplyThatTheMessagePageShows()
        {
            string id = Insert("INSERT INTO Feedback(name,title,content,state) VALUES ('访客己','待回复留言己','内容',1);");
            Browser admin = Admin();

            // The saved reply must show on the public message page and come back into the admin
            // textarea.
            Page done = admin.Post(admin.Get("/Admin/Feedback/Reply.aspx?fb_id=" + id), Fields("txtreply", "感谢您的留言己", "btnSubmit", "回复"));
            Assert.Contains("回复成功!", done.Html);
            Assert.Contains("管理员回复 感谢您的留言己", new Browser(site).Get("/Feedback/display.aspx?id=" + id).Text);
            Assert.Contains("感谢您的留言己</textarea>", admin.Get("/Admin/Feedback/Reply.aspx?fb_id=" + id).Html);
        }

        [Fact]
        public void ManageCount_SetsAndResetsTheVisitCounter()
        {
            // The visit counter lives in a text file under the site directory. `Trim` lets the
            // checks ignore surrounding whitespace in it.
            string file = Path.Combine(site.Dir, "counter.txt");
            Browser admin = Admin();
            Page page = admin.Get("/Admin/Feedback/ManageCount.aspx");

            page = admin.Post(page, Fields("txtCount", "12345", "btnSubmit", "修改"));
            Assert.Contains("修改完成！", page.Text);
            Assert.Equal("12345", File.ReadAllText(file).Trim());
            Assert.Contains("value=\"12345\"", admin.Get("/Admin/Feedback/ManageCount.aspx").Html);

            page = admin.Post(page, Fields("btnClear", "清零"));
            Assert.Contains("修改完成！", page.Text);
            Assert.Equal("0", File.ReadAllText(file).Trim());
        }

        // ---- ads ----

        [Fact]
        public void AdOpen_CountsTheClickAndSendsTheVisitorToTheAdvertiser()
        {
            // The link is built on `site.BaseUrl` so the redirect lands back on the test site
            // where its path can be checked.
            site.Sql("INSERT INTO AD(ADID,ADLink) VALUES ('ad-test-1','" + site.BaseUrl + "/Info.aspx?id=1');");
            Browser visitor = new Browser(site);

            // The ad id is accepted as either `ADID` or `ID`, and each open adds one hit, so two
            // opens give 2.
            Assert.Equal("/Info.aspx", visitor.Get("/AD/Open.aspx?ADID=ad-test-1").Url.AbsolutePath);
            Assert.Equal("/Info.aspx", visitor.Get("/AD/Open.aspx?ID=ad-test-1").Url.AbsolutePath);
            Assert.Equal("2", site.Sql("SELECT ADHits FROM AD WHERE ADID='ad-test-1';"));
            Assert.Contains("没有找到您要浏览的广告", visitor.Get("/AD/Open.aspx?ADID=no-such-ad").Html);
            Assert.Contains("url参数错误！", visitor.Get("/AD/Open.aspx").Html);
        }

        [Fact]
        public void AdAdmin_GivesTheEmbedCodeOfAnAdSlot()
        {
            Browser admin = Admin();
            // The ad admin home must post its slot form to `AdCode.aspx`.
            Assert.Contains("action=\"AdCode.aspx\"", admin.Get("/Admin/AD/Index.aspx").Html);

            site.Sql("INSERT INTO AD(ADID,ADSrc,ADWidth,ADHeight,ADAlt,ADLink) VALUES ('banner1','/UploadImages/banner1.gif',468,60,'横幅广告','" + site.BaseUrl + "/Info.aspx?id=1');");
            Page code = admin.Get("/Admin/AD/AdCode.aspx?name=banner1");
            Assert.Contains("[当前广告位：banner1]", code.Text);

            // the script the embed code names writes the slot's image, linked through Open.aspx
            Browser visitor = new Browser(site);
            // The embed code appears as visible text, so the script URL is read from `Text` and
            // requested as a visitor would.
            Page script = visitor.Get(Regex.Match(code.Text, "<script src='([^']*AD/ad.aspx\\?adid=banner1)'>").Groups[1].Value);
            // The script is expected to be `document.write('...');` then a line starting `//`.
            // `Regex.Unescape` undoes the backslash escapes of the quoted HTML.
            string html = Regex.Unescape(Regex.Match(script.Html, @"^document\.write\('(.*)'\);\n//").Groups[1].Value);
            Assert.Contains("<img src=\"/UploadImages/banner1.gif\" width=\"468\" height=\"60\" alt=\"横幅广告\"", html);
            Assert.Equal("/Info.aspx", visitor.Get(Regex.Match(html, "<a href=\"([^\"]*/AD/Open.aspx\\?ADID=banner1)\"").Groups[1].Value).Url.AbsolutePath);
            Assert.Equal("1", site.Sql("SELECT ADHits FROM AD WHERE ADID='banner1';"));
            // An unknown slot must produce a script that starts with `//` and so writes nothing.
            Assert.StartsWith("//", visitor.Get("/AD/ad.aspx?adid=no-such-slot").Html);
        }
    }
}
