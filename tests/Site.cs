/*
 * Test fixtures that run the site as a separate process and catch the mail it sends. Site copies
 * the web folder into its own temp directory without any .db files. It rewrites Web.config so mail
 * goes to the MailCatcher's port, starts run.sh with ports and folder in environment variables,
 * and polls until a page answers. Tests then reach the site over HTTP and its database through the
 * sqlite3 shell. MailCatcher is created as a field initializer, so its port exists before the
 * constructor rewrites Web.config.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using Xunit;

namespace Mimetia.Tests
{
    /// <summary>
    /// Starts the real site with run.sh on free ports, from a copy of the site with a fresh
    /// database made from the schema and its mail pointed at this fixture's SMTP listener.
    /// </summary>
    public sealed class Site : IDisposable
    {
        /// <summary>
        /// The folder holding Mimetia.csproj, where run.sh is also started.
        /// </summary>
        public readonly string Root;
        /// <summary>
        /// The copied site that run.sh serves and whose App_Data database Sql opens.
        /// </summary>
        public readonly string Dir;
        public readonly string BaseUrl;
        public readonly MailCatcher Mail = new MailCatcher();
        private readonly string temp;
        private readonly Process process;

        public Site()
        {
            Root = AppDomain.CurrentDomain.BaseDirectory;
            // Walks up from the test output folder, trimming a trailing slash so GetDirectoryName
            // drops one folder per step, until the project file is found.
            while (!File.Exists(Path.Combine(Root, "Mimetia.csproj")))
                Root = Path.GetDirectoryName(Root.TrimEnd('/'));
            // A new GUID gives each fixture its own folder.
            temp = Path.Combine(Path.GetTempPath(), "mimetia-" + Guid.NewGuid().ToString("N"));
            Dir = Path.Combine(temp, "site");
            // Copy skips .db files, so the site starts without the source database.
            Copy(Path.Combine(Root, "002_Mimetia/src/Web"), Dir);
            string config = Path.Combine(Dir, "Web.config");
            // The mail endpoint in the copied Web.config is pointed at the catcher's loopback
            // port, leaving the source tree unchanged.
            File.WriteAllText(config, File.ReadAllText(config).Replace("localhost:2525", "127.0.0.1:" + Mail.Port));

            int port = FreePort();
            BaseUrl = "http://127.0.0.1:" + port;
            ProcessStartInfo start = new ProcessStartInfo("bash", "run.sh");
            start.WorkingDirectory = Root;
            start.UseShellExecute = false;
            start.RedirectStandardOutput = true;
            start.RedirectStandardError = true;
            start.EnvironmentVariables["PORT"] = port.ToString();
            // The FastCGI port is a second free port, picked separately.
            start.EnvironmentVariables["FCGI_PORT"] = FreePort().ToString();
            start.EnvironmentVariables["SITE"] = Dir;
            // Both output streams go to run.log, which the start-up error quotes; the lock is
            // needed because the two handlers fire on different threads.
            StreamWriter log = new StreamWriter(Path.Combine(temp, "run.log")) { AutoFlush = true };
            process = new Process { StartInfo = start };
            process.OutputDataReceived += (s, e) => { lock (log) log.WriteLine(e.Data); };
            process.ErrorDataReceived += (s, e) => { lock (log) log.WriteLine(e.Data); };
            process.Start();
            process.BeginOutputReadLine();
            process.BeginErrorReadLine();

            // Polls once a second for up to four minutes until the Info page returns 200; requests
            // that throw while the server starts are ignored, and the wait ends early with the log
            // if run.sh exits.
            DateTime until = DateTime.Now.AddMinutes(4);
            while (true)
            {
                try
                {
                    if (new Browser(this).Get("/Info.aspx?id=1").Status == 200)
                        break;
                }
                catch (Exception) { }
                if (process.HasExited || DateTime.Now > until)
                    throw new Exception("The site did not start: " + File.ReadAllText(Path.Combine(temp, "run.log")));
                Thread.Sleep(1000);
            }
        }

        /// <summary>Runs SQL on the site's database with the sqlite3 shell and returns its output.</summary>
        public string Sql(string sql)
        {
            // .timeout 10000 makes sqlite3 wait up to 10 seconds for a lock held by the running
            // site instead of failing at once.
            ProcessStartInfo start = new ProcessStartInfo("sqlite3", "-cmd \".timeout 10000\" App_Data/Mimetia.db");
            start.WorkingDirectory = Dir;
            start.UseShellExecute = false;
            start.RedirectStandardInput = true;
            start.RedirectStandardOutput = true;
            start.RedirectStandardError = true;
            start.StandardOutputEncoding = Encoding.UTF8;
            using (Process p = Process.Start(start))
            {
                // The SQL is written as UTF-8 without a byte-order mark, and closing the stream
                // ends sqlite3's input so it runs the statements and exits.
                using (StreamWriter input = new StreamWriter(p.StandardInput.BaseStream, new UTF8Encoding(false)))
                    input.Write(sql);
                // sqlite3's default list mode joins columns with '|' and rows with newlines, and
                // trimming means a single value comes back bare.
                string output = p.StandardOutput.ReadToEnd().Trim();
                string error = p.StandardError.ReadToEnd();
                p.WaitForExit();
                // A non-zero exit throws with sqlite3's error text.
                if (p.ExitCode != 0)
                    throw new Exception("sqlite3: " + error);
                return output;
            }
        }

        public void Dispose()
        {
            // Sends SIGTERM to the run.sh process and waits up to 30 seconds for it; a failure to
            // delete the temp folder is ignored.
            Process.Start("kill", "-TERM " + process.Id).WaitForExit();
            process.WaitForExit(30000);
            Mail.Dispose();
            try { Directory.Delete(temp, true); } catch (Exception) { }
        }

        private static int FreePort()
        {
            // Binding port 0 lets the system pick a free loopback port, which is read and then
            // released for the site to take.
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        private static void Copy(string from, string to)
        {
            // Copies the tree recursively, leaving out every file ending in .db.
            Directory.CreateDirectory(to);
            foreach (string file in Directory.GetFiles(from))
                if (!file.EndsWith(".db"))
                    File.Copy(file, Path.Combine(to, Path.GetFileName(file)));
            foreach (string dir in Directory.GetDirectories(from))
                Copy(dir, Path.Combine(to, Path.GetFileName(dir)));
        }
    }

    /// <summary>An SMTP listener on loopback that keeps every message it is given.</summary>
    public sealed class MailCatcher : IDisposable
    {
        /// <summary>
        /// The loopback port the listener got, written into the site's Web.config.
        /// </summary>
        public readonly int Port;
        private readonly TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
        private readonly List<string> messages = new List<string>();

        public MailCatcher()
        {
            listener.Start();
            Port = ((IPEndPoint)listener.LocalEndpoint).Port;
            new Thread(Accept) { IsBackground = true }.Start();
        }

        /// <summary>Waits for a message whose text contains the given words and returns it.</summary>
        public string WaitFor(string words)
        {
            // Checks every stored message, including ones caught earlier, 300 times at 100 ms
            // intervals, about 30 seconds in all, and returns null if none matches.
            for (int i = 0; i < 300; i++)
            {
                lock (messages)
                    foreach (string message in messages)
                        if (message.Contains(words))
                            return message;
                Thread.Sleep(100);
            }
            return null;
        }

        public void Dispose()
        {
            // Stopping the listener makes the blocked AcceptTcpClient throw, which ends the accept
            // thread through its catch.
            listener.Stop();
        }

        private void Accept()
        {
            try
            {
                while (true)
                {
                    TcpClient client = listener.AcceptTcpClient();
                    // Each connection gets its own background thread, so several mails can arrive
                    // at once.
                    new Thread(() => Serve(client)) { IsBackground = true }.Start();
                }
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Speaks just enough SMTP: a 220 greeting, 250 for EHLO and every other command, and 354
        /// for DATA. The lines up to a lone dot are kept as one message, and QUIT ends the session
        /// with 221.
        /// </summary>
        private void Serve(TcpClient client)
        {
            using (client)
            using (NetworkStream stream = client.GetStream())
            {
                StreamReader reader = new StreamReader(stream, Encoding.ASCII);
                StreamWriter writer = new StreamWriter(stream, Encoding.ASCII) { NewLine = "\r\n", AutoFlush = true };
                writer.WriteLine("220 localhost");
                string line;
                while ((line = reader.ReadLine()) != null)
                {
                    // Commands are matched on their first four letters, upper-cased, so a MAIL
                    // FROM line becomes MAIL.
                    string verb = line.Length < 4 ? line.ToUpper() : line.Substring(0, 4).ToUpper();
                    if (verb == "DATA")
                    {
                        writer.WriteLine("354 go on");
                        StringBuilder data = new StringBuilder();
                        while ((line = reader.ReadLine()) != null && line != ".")
                            data.AppendLine(line);
                        lock (messages)
                            messages.Add(Decode(data.ToString()));
                        writer.WriteLine("250 ok");
                    }
                    else if (verb == "QUIT")
                    {
                        writer.WriteLine("221 bye");
                        return;
                    }
                    else
                        writer.WriteLine(verb == "EHLO" ? "250 localhost" : "250 ok");
                }
            }
        }

        // Headers as sent, then the body decoded from base64 where the parts are so encoded.
        private static string Decode(string message)
        {
            // Returns the raw message followed by the UTF-8 text of every blank-line-separated
            // block that parses as base64; blocks that do not parse throw FormatException and add
            // nothing.
            StringBuilder text = new StringBuilder(message);
            foreach (string block in System.Text.RegularExpressions.Regex.Split(message, "\r?\n\r?\n"))
            {
                try { text.Append(Encoding.UTF8.GetString(Convert.FromBase64String(block.Trim()))); }
                catch (FormatException) { }
            }
            return text.ToString();
        }
    }

    /// <summary>
    /// Lets test classes marked with the "site" collection share one Site, created before their
    /// first test and disposed after the last.
    /// </summary>
    [CollectionDefinition("site")]
    public class SiteCollection : ICollectionFixture<Site>
    {
    }
}
