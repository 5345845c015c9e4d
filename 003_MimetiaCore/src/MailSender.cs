/*
 * Sends one message over SMTP from the public fields: the caller fills From, To, Subject, Body and
 * Server, optionally Cc, credentials and attachment paths, then calls Send. Send builds a UTF-8
 * MailMessage, attaches each queued file, splits Server into host and port and delivers; failures
 * propagate as exceptions.
 */
using System;
using System.Collections;
using System.Net;
using System.Net.Mail;
using System.Text;

namespace Mimetia.Core
{
    /// <summary>
    /// SMTP邮件发送类,Server可写成"主机:端口"
    /// </summary>
    public class MailSender
    {
        public string From;
        public string FromName;
        public string To;
        public string ToName;
        public string Cc;
        public string Subject;
        public string Body;
        public bool IsHtml;
        /// <summary>
        /// 是否用UserName/Password登录SMTP服务器
        /// </summary>
        public bool IsValidate;
        public string UserName;
        public string Password;
        public string Server;
        /// <summary>
        /// Paths collected here stay queued across Send calls; each file is read when Send creates
        /// its Attachment, so a missing file throws there.
        /// </summary>
        private ArrayList attachments = new ArrayList();

        public MailSender()
        {
        }

        /// <summary>
        /// 添加附件
        /// </summary>
        /// <param name="path">附件文件路径</param>
        public void AddAttachment(string path)
        {
            attachments.Add(path);
        }

        /// <summary>
        /// 发送邮件,失败时抛出异常
        /// </summary>
        public void Send()
        {
            using (MailMessage message = new MailMessage(new MailAddress(From, FromName, Encoding.UTF8), new MailAddress(To, ToName, Encoding.UTF8)))
            {
                if (Cc != null && Cc != "")
                    message.CC.Add(Cc);
                message.Subject = Subject;
                message.SubjectEncoding = Encoding.UTF8;
                message.Body = Body;
                message.BodyEncoding = Encoding.UTF8;
                message.IsBodyHtml = IsHtml;
                foreach (string path in attachments)
                    message.Attachments.Add(new Attachment(path));

                string[] hostPort = Server.Split(':');
                // "host:587" gives port 587, a bare host gives 25, and a non-numeric port makes
                // int.Parse throw.
                SmtpClient smtp = new SmtpClient(hostPort[0], hostPort.Length > 1 ? int.Parse(hostPort[1]) : 25);
                if (IsValidate)
                    smtp.Credentials = new NetworkCredential(UserName, Password);
                smtp.Send(message);
            }
        }
    }
}
