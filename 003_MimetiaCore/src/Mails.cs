/*
 * Sends e-mail through MailSender, taking the SMTP server, user name and password from appSettings
 * on every send. Template mail reads an XML file named after the MailType, fills the {MFZF_...}
 * placeholders and sends the result. Direct mail sends caller-supplied fields, and the error-mail
 * methods address a configured recipient. The thread variants copy their arguments into a private
 * Mails instance and start a new thread that runs one of its instance methods, so the caller gets
 * no send result. Caught send failures and a missing template store their message in the static
 * errMsg.
 */
using System;
using System.Configuration;
using System.Web;
using System.Data;
using System.IO;
using System.Threading;
using System.Data.OleDb;

namespace Mimetia.Core
{
    /// <summary>
    /// 邮件发送类
    /// </summary>
    public class Mails
    {
        /// <summary>
        /// 邮件类型
        /// </summary>
        public enum MailType
        {
            /// <summary>
            /// 创建邮件
            /// </summary>
            UserCreated = 1,
            /// <summary>
            /// 改变密码邮件
            /// </summary>
            PasswordChanged = 2,
            /// <summary>
            /// 邮件恢复邮件
            /// </summary>
            PasswordRecovery = 3,
            /// <summary>
            /// 会员取回密码邮件
            /// </summary>
            GetPwd = 4,
            /// <summary>
            /// Vip会员取回登录信息邮件
            /// </summary>
            VipUserFindLoginInfo = 5
        }

        /// <summary>
        /// 错误信息
        /// </summary>
        public static string errMsg;
        /// <summary>
        /// These four fields and Email carry a template send's arguments from SendMail to
        /// SendMailThread on the new thread.
        /// </summary>
        private MailType myMailType;
        private string MailTo;
        private string UserName;
        private string Password;
        private string Email;
        #region 属性
        /// <summary>
        /// from through Attachment carry a direct send's arguments from the SendEmailByThread
        /// methods to the thread entry methods; Attachment stays null unless the nine-argument
        /// constructor set it.
        /// </summary>
        private string from;
        private string fromName;
        private string to;
        private string toName;
        private string Subject;
        private string Body;
        private bool IsHtml;
        private bool IsValidate;
        private string Attachment;
        /// <summary>
        /// The public sending methods are static; this constructor leaves every field at its
        /// default.
        /// </summary>
        public Mails()
        {
        }
        /// <summary>
        /// Used only by SendMail to package a template send for the worker thread.
        /// </summary>
        private Mails(MailType myMailType, string MailTo, string UserName, string Password, string Email)
        {
            this.myMailType = myMailType;
            this.MailTo = MailTo;
            this.UserName = UserName;
            this.Password = Password;
            this.Email = Email;
        }
        /// <summary>
        /// Stores a direct send for the SendEmailByThread methods; Attachment stays null.
        /// </summary>
        private Mails(string from, string fromName, string to, string toName, string Subject, string Body, bool IsHtml, bool IsValidate)
        {
            this.from = from;
            this.fromName = fromName;
            this.to = to;
            this.toName = toName;
            this.Subject = Subject;
            this.Body = Body;
            this.IsHtml = IsHtml;
            this.IsValidate = IsValidate;
        }
        /// <summary>
        /// Adds the attachment path that SendEmailThreadByAttach later passes on.
        /// </summary>
        private Mails(string from, string fromName, string to, string toName, string Subject, string Body, bool IsHtml, bool IsValidate, string Attachment)
        {
            this.from = from;
            this.fromName = fromName;
            this.to = to;
            this.toName = toName;
            this.Subject = Subject;
            this.Body = Body;
            this.IsHtml = IsHtml;
            this.IsValidate = IsValidate;
            this.Attachment = Attachment;
        }
        #endregion
        /// <summary>
        /// 发送邮件线程
        /// </summary>
        private void SendMailThread()
        {
            // Email is passed as null here, so on this path the {MFZF_MAIL} placeholder is always
            // replaced with an empty string.
            InvokeSendMail(myMailType, MailTo, UserName, Password, null);
        }
        /// <summary>
        /// 发送邮件
        /// </summary>
        /// <param name="myMailType">邮件类型</param>
        /// <param name="MailTo">邮件地址</param>
        /// <param name="UserName">用户名</param>
        /// <param name="Password">密码</param>
        /// <param name="Email">邮件</param>
        /// <returns>如果成功返回true</returns>
        public static bool InvokeSendMail(MailType myMailType, string MailTo, string UserName, string Password, string Email)
        {
            string mailFrom;//发件人邮箱
            string mailTo;//收件人邮箱
            string isHTML;//邮件格式 是否为HTML格式
            string mailSubject;//邮件标题
            string mailBody;//邮件正文

            // The template name comes from the enum member's name; MailType.GetPwd, for example,
            // gives GetPwd.xml.
            string xmlString = myMailType.ToString() + ".xml"; //根据类型指定模板文件名
            // The path is the application base directory, then the Mail.TemplatePath setting, then
            // "/" and the file name; a setting of Templates gives <base>Templates/GetPwd.xml, and
            // a missing setting concatenates as nothing.
            string xmlPath = AppDomain.CurrentDomain.BaseDirectory.ToString() + ConfigurationManager.AppSettings["Mail.TemplatePath"] + "/" + xmlString; //模板文件绝对路径
            // A missing file is reported through errMsg and false before any parsing starts.
            if (!File.Exists(xmlPath))
            {
                errMsg = "错误,模板文件没找到!";
                return false;
            }
            DataSet dataSet = new DataSet();
            // ReadXml and the row lookup sit outside the try block, so malformed XML or a template
            // with no rows throws to the caller; only the first row of the first table is used.
            dataSet.ReadXml(xmlPath, XmlReadMode.InferSchema);
            DataRow dr = dataSet.Tables[0].Rows[0];
            // A null or empty MailTo falls back to the template's To column.
            if (MailTo == "" || MailTo == null) //投递到邮件地址为空
                mailTo = dr["To"].ToString();//邮件地址为模板中指定
            else
                mailTo = MailTo;
            // The template must supply From, IsHtml, Subject and Content columns; a missing one
            // throws ArgumentException from the DataRow indexer.
            mailFrom = dr["From"].ToString();
            isHTML = dr["IsHtml"].ToString();
            mailSubject = dr["Subject"].ToString();
            mailBody = dr["Content"].ToString();
            // Replace swaps every occurrence of a token, and a null or empty value still blanks
            // it, so no raw {MFZF_...} token reaches the recipient.
            if (UserName != "" && UserName != null)
                mailBody = mailBody.Replace("{MFZF_USERNAME}", UserName);
            else
                mailBody = mailBody.Replace("{MFZF_USERNAME}", "");
            if (Password != "" && Password != null)
                mailBody = mailBody.Replace("{MFZF_PASSWORD}", Password);
            else
                mailBody = mailBody.Replace("{MFZF_PASSWORD}", "");
            if (Email != "" && Email != null)
                mailBody = mailBody.Replace("{MFZF_MAIL}", Email);
            else
                mailBody = mailBody.Replace("{MFZF_MAIL}", "");
            bool ishtml;
            // Only the exact string 1 selects HTML; true, yes or an empty value all mean plain
            // text.
            if (isHTML == "1")
                ishtml = true;
            else
                ishtml = false;

            MailSender mailSender = new MailSender();
            mailSender.From = mailFrom;
            // The sender address doubles as the display name, because the template supplies no
            // separate name.
            mailSender.FromName = mailFrom;
            mailSender.To = mailTo;
            mailSender.Subject = mailSubject;
            mailSender.IsHtml = ishtml;
            mailSender.Body = mailBody;
            // Server and credentials come from appSettings; a missing key leaves the value null.
            mailSender.UserName = ConfigurationManager.AppSettings["Mail.UserName"];
            mailSender.Password = ConfigurationManager.AppSettings["Mail.Password"];
            mailSender.Server = ConfigurationManager.AppSettings["Mail.SmtpServer"];
            // Only Send is guarded: its exception becomes false, and the prefixed message is kept
            // in errMsg.
            try
            {
                mailSender.Send();
                return true;
            }
            catch (Exception e)
            {
                errMsg = "错误," + e.Message;
                return false;
            }
        }


        /// <summary>
        /// 发送邮件		
        /// </summary>
        /// <param name="myMailType">邮件类型</param>
        /// <param name="MailTo">收件人</param>
        /// <param name="UserName">用户名</param>
        /// <param name="Password">密码</param>
        /// <returns>返回true或者false</returns>
        public static bool SendMail(MailType myMailType, string MailTo, string UserName, string Password)
        {
            // SendMail passes an empty Email, which SendMailThread does not forward anyway.
            Mails mail = new Mails(myMailType, MailTo, UserName, Password, "");
            // Each call creates a new thread, and nothing limits how many run at once.
            Thread thread = new Thread(new ThreadStart(mail.SendMailThread));
            thread.Start();
            // True only means the thread started; the send result is lost, and any failure shows
            // up later only in errMsg.
            return true;
        }

        /// <summary>
        /// 发送错误邮件
        /// </summary>
        /// <param name="strTitle">错误标题</param>
        /// <param name="strError">错误信息</param>
        /// <returns>返回true或者false</returns>
        public static bool SendErrorMail(string strTitle, string strError)
        {
            // DateTime.Now.ToString() uses the current culture's format, so the timestamp in the
            // subject varies with the server locale.
            string strTime = DateTime.Now.ToString();
            MailSender mailSender = new MailSender();
            mailSender.From = "noreply@mailer.example";
            mailSender.FromName = "noreply";
            // The recipient comes from the Mail.ReceiveErrorEmail setting.
            mailSender.To = ConfigurationManager.AppSettings["Mail.ReceiveErrorEmail"];
            // A title such as DbFail gives the prefixed subject followed by DbFail, a space and
            // the timestamp; a null or empty title uses the fixed subject plus the timestamp
            // instead.
            if (strTitle == null || strTitle == "")
                mailSender.Subject = "zfsf错误信息! " + strTime;
            else
                mailSender.Subject = "错误信息_zfsf:" + strTitle + " " + strTime;

            // Error mail is always sent as HTML, so strError is rendered as markup.
            mailSender.IsHtml = true;
            mailSender.Body = strError;
            mailSender.UserName = ConfigurationManager.AppSettings["Mail.UserName"];
            mailSender.Password = ConfigurationManager.AppSettings["Mail.Password"];
            mailSender.Server = ConfigurationManager.AppSettings["Mail.SmtpServer"];

            //抄送地址为空则不执行抄送操作
            if (ConfigurationManager.AppSettings["Mail.ReceiveErrorCcEmail"] != null)
                mailSender.Cc = ConfigurationManager.AppSettings["Mail.ReceiveErrorCcEmail"];

            try
            {
                mailSender.Send();
                return true;
            }
            catch (Exception e)
            {
                errMsg = "错误," + e.Message;
                return false;
            }
        }

        /// <summary>
        /// 发送错误邮件
        /// </summary>
        /// <param name="strError">错误信息</param>
        /// <returns>返回true或者false</returns>
        public static bool SendErrorMail(string strError)
        {
            // A null title selects the fixed default subject in the two-argument overload.
            return SendErrorMail(null, strError);
        }


        /// <summary>
        /// 直接发送邮件
        /// </summary>
        /// <param name="from">发件人邮箱</param>
        /// <param name="fromName">发件人姓名</param>
        /// <param name="to">收件人邮箱</param>
        /// <param name="toName">收件人姓名</param>
        /// <param name="Subject">标题</param>
        /// <param name="Body">邮件正文</param>
        /// <param name="IsHtml">是否Html</param>
        /// <returns>成功返回true</returns>
        public static bool SendEmail(string from, string fromName, string to, string toName, string Subject, string Body, bool IsHtml)
        {
            // Fills IsValidate with false; the send runs on the calling thread.
            return SendEmail(from, fromName, to, toName, Subject, Body, IsHtml, false);
        }
        /// <summary>
        /// 直接发送邮件
        /// </summary>
        /// <param name="from">发件人邮箱</param>
        /// <param name="fromName">发件人姓名</param>
        /// <param name="to">收件人邮箱</param>
        /// <param name="toName">收件人姓名</param>
        /// <param name="Subject">标题</param>
        /// <param name="Body">邮件正文</param>
        /// <param name="IsHtml">是否Html</param>
        /// <param name="IsValidate">是否验证</param>
        /// <returns>成功返回true</returns>
        public static bool SendEmail(string from, string fromName, string to, string toName, string Subject, string Body, bool IsHtml, bool IsValidate)
        {
            // Runs synchronously: the caller waits for Send and gets true, or false with errMsg
            // set.
            MailSender mailSender = new MailSender();
            mailSender.From = from;
            mailSender.FromName = fromName;
            mailSender.To = to;
            mailSender.ToName = toName;
            mailSender.Subject = Subject;
            mailSender.Body = Body;
            mailSender.IsHtml = IsHtml;
            mailSender.IsValidate = IsValidate;
            mailSender.UserName = ConfigurationManager.AppSettings["Mail.UserName"];
            mailSender.Password = ConfigurationManager.AppSettings["Mail.Password"];
            mailSender.Server = ConfigurationManager.AppSettings["Mail.SmtpServer"];
            try
            {
                mailSender.Send();
                return true;
            }
            catch (Exception e)
            {
                errMsg = "错误," + e.Message;
                return false;
            }
        }
        /// <summary>
        /// 通过线程调用发送邮件
        /// </summary>
        /// <param name="from">发件人邮箱</param>
        /// <param name="fromName">发件人姓名</param>
        /// <param name="to">收件人邮箱</param>
        /// <param name="toName">收件人姓名</param>
        /// <param name="Subject">标题</param>
        /// <param name="Body">邮件正文</param>
        /// <param name="IsHtml">是否Html</param>
        public static void SendEmailByThread(string from, string fromName, string to, string toName, string Subject, string Body, bool IsHtml)
        {
            // IsValidate is fixed to true here, and SendEmailThreadValidate forces true again when
            // it sends.
            Mails mail = new Mails(from, fromName, to, toName, Subject, Body, IsHtml, true);
            Thread thread = new Thread(new ThreadStart(mail.SendEmailThreadValidate));
            thread.Start();
        }
        /// <summary>
        /// 通过线程调用发送邮件
        /// </summary>
        /// <param name="from">发件人邮箱</param>
        /// <param name="fromName">发件人姓名</param>
        /// <param name="to">收件人邮箱</param>
        /// <param name="toName">收件人姓名</param>
        /// <param name="Subject">标题</param>
        /// <param name="Body">邮件正文</param>
        /// <param name="IsHtml">是否Html</param>
        public static void SendEmailByThread(string from, string fromName, string to, string toName, string Subject, string Body, bool IsHtml, bool IsValidate)
        {
            Mails mail = new Mails(from, fromName, to, toName, Subject, Body, IsHtml, IsValidate);
            // Fire-and-forget: the method returns as soon as the thread starts, with no result.
            Thread thread = new Thread(new ThreadStart(mail.SendEmailThread));
            thread.Start();
        }
        /// <summary>
        /// 通过线程调用发送邮件
        /// </summary>
        /// <param name="from">发件人邮箱</param>
        /// <param name="fromName">发件人姓名</param>
        /// <param name="to">收件人邮箱</param>
        /// <param name="toName">收件人姓名</param>
        /// <param name="Subject">标题</param>
        /// <param name="Body">邮件正文</param>
        /// <param name="IsHtml">是否Html</param>
        public static void SendEmailByThreadAttach(string from, string fromName, string to, string toName, string Subject, string Body, bool IsHtml, bool IsValidate, string strAttachment)
        {
            Mails mail = new Mails(from, fromName, to, toName, Subject, Body, IsHtml, IsValidate, strAttachment);
            // The attachment path reaches AddAttachment only if it is non-null and non-empty.
            Thread thread = new Thread(new ThreadStart(mail.SendEmailThreadByAttach));
            thread.Start();
        }
        /// <summary>
        /// 通过线程调用发送邮件
        /// </summary>
        /// <param name="from">发件人邮箱</param>
        /// <param name="fromName">发件人姓名</param>
        /// <param name="to">收件人邮箱</param>
        /// <param name="toName">收件人姓名</param>
        /// <param name="Subject">标题</param>
        /// <param name="Body">邮件正文</param>
        /// <param name="IsHtml">是否Html</param>
        public static void SendEmailByThreadAttachJoin(string from, string fromName, string to, string toName, string Subject, string Body, bool IsHtml, bool IsValidate, string strAttachment)
        {
            Mails mail = new Mails(from, fromName, to, toName, Subject, Body, IsHtml, IsValidate, strAttachment);
            Thread thread = new Thread(new ThreadStart(mail.SendEmailThreadByAttach));
            thread.Start();
            // Join blocks until the worker finishes. If this send failed, errMsg then holds its
            // message, unless another send has overwritten it since; there is still no return
            // value.
            thread.Join();
        }
        /// <summary>
        /// Ignores the stored IsValidate and always passes true.
        /// </summary>
        private void SendEmailThreadValidate()
        {
            this.InvokeMailSender(this.from, this.fromName, this.to, this.toName, this.Subject, this.Body, this.IsHtml, true);
        }
        /// <summary>
        /// Passes the stored IsValidate, so the caller's flag reaches MailSender.
        /// </summary>
        private void SendEmailThread()
        {
            this.InvokeMailSender(this.from, this.fromName, this.to, this.toName, this.Subject, this.Body, this.IsHtml, this.IsValidate);
        }
        /// <summary>
        /// Passes the stored Attachment, which is null unless the nine-argument constructor set it.
        /// </summary>
        private void SendEmailThreadByAttach()
        {
            this.InvokeMailSender(this.from, this.fromName, this.to, this.toName, this.Subject, this.Body, this.IsHtml, this.IsValidate, this.Attachment);
        }
        private void InvokeMailSender(string from, string fromName, string to, string toName, string Subject, string Body, bool IsHtml, bool IsValidate)
        {
            // A null attachment means the attachment step is skipped.
            this.InvokeMailSender(from, fromName, to, toName, Subject, Body, IsHtml, IsValidate, null);
        }
        /// <summary>
        /// A fresh MailSender is built on each call, so concurrent threads share no sender state,
        /// only errMsg.
        /// </summary>
        private void InvokeMailSender(string from, string fromName, string to, string toName, string Subject, string Body, bool IsHtml, bool IsValidate, string strAttachment)
        {
            MailSender mailSender = new MailSender();
            mailSender.From = from;
            mailSender.FromName = fromName;
            mailSender.To = to;
            mailSender.ToName = toName;
            mailSender.Subject = Subject;
            mailSender.Body = Body;
            mailSender.IsHtml = IsHtml;
            mailSender.IsValidate = IsValidate;
            mailSender.UserName = ConfigurationManager.AppSettings["Mail.UserName"];
            mailSender.Password = ConfigurationManager.AppSettings["Mail.Password"];
            mailSender.Server = ConfigurationManager.AppSettings["Mail.SmtpServer"];

            // 检查是否有附件，如果有则添加附件
            if (strAttachment != null && strAttachment != "")
                mailSender.AddAttachment(strAttachment);

            // This runs on a worker thread, and the exception is caught and recorded rather than
            // escaping the thread. errMsg is shared static state, so the last failing send from
            // any thread wins.
            try
            {
                mailSender.Send();
            }
            catch (Exception e)
            {
                errMsg = "错误," + e.Message;
            }
        }
    }
}
