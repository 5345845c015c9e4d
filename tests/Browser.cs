using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text.RegularExpressions;
using System.Web;

namespace Mimetia.Tests
{
    /// <summary>A page as the browser got it: its address after redirects, status and HTML.</summary>
    public sealed class Page
    {
        public Uri Url;
        public int Status;
        public string Html;

        /// <summary>The text of the page with tags removed and spaces folded.</summary>
        public string Text
        {
            get { return Regex.Replace(HttpUtility.HtmlDecode(Regex.Replace(Html, "<[^>]*>", " ")), @"\s+", " "); }
        }
    }

    /// <summary>
    /// Drives the site as a browser does: keeps cookies, follows redirects and posts a page's form
    /// back with its hidden fields and the current values of its controls. Cookies are kept here,
    /// not in a CookieContainer, because the admin login writes raw UTF-8 into one, which a browser
    /// sends back but HttpClient refuses to send: such bytes go back percent-encoded.
    /// </summary>
    public sealed class Browser
    {
        private readonly Site site;
        private readonly HttpClient client;
        private readonly Dictionary<string, string> cookies = new Dictionary<string, string>();

        public Browser(Site site)
        {
            this.site = site;
            client = new HttpClient(new HttpClientHandler { UseCookies = false, AllowAutoRedirect = false });
            client.Timeout = TimeSpan.FromMinutes(3);
        }

        public Page Get(string path)
        {
            return Send(new HttpRequestMessage(HttpMethod.Get, new Uri(new Uri(site.BaseUrl), path)));
        }

        /// <summary>A file as served, byte for byte.</summary>
        public byte[] GetBytes(string path)
        {
            return client.GetByteArrayAsync(new Uri(new Uri(site.BaseUrl), path)).Result;
        }

        /// <summary>
        /// Posts the page's form back. fields sets controls by name (the clicked button among them);
        /// files, when given, go as multipart uploads (name to file name and content).
        /// </summary>
        public Page Post(Page page, Dictionary<string, string> fields, Dictionary<string, KeyValuePair<string, byte[]>> files = null)
        {
            Match form = Regex.Match(page.Html, "<form[^>]*>(.*?)</form>", RegexOptions.Singleline | RegexOptions.IgnoreCase);
            string action = HttpUtility.HtmlDecode(Attribute(Regex.Match(form.Value, "<form[^>]*>").Value, "action") ?? "");
            List<KeyValuePair<string, string>> values = new List<KeyValuePair<string, string>>();
            foreach (KeyValuePair<string, string> control in Controls(form.Groups[1].Value))
                if (!fields.ContainsKey(control.Key) && (files == null || !files.ContainsKey(control.Key)))
                    values.Add(control);
            foreach (KeyValuePair<string, string> field in fields)
                values.Add(field);

            HttpContent content;
            if (files == null)
                content = new FormUrlEncodedContent(values);
            else
            {
                MultipartFormDataContent multipart = new MultipartFormDataContent();
                foreach (KeyValuePair<string, string> value in values)
                    multipart.Add(new StringContent(value.Value), value.Key);
                foreach (KeyValuePair<string, KeyValuePair<string, byte[]>> file in files)
                    multipart.Add(new ByteArrayContent(file.Value.Value), file.Key, file.Value.Key);
                // a file box left empty goes as a part with no file name, as a browser sends it
                foreach (Match input in Regex.Matches(form.Groups[1].Value, "<input[^>]*type=\"file\"[^>]*>", RegexOptions.IgnoreCase))
                {
                    string name = Attribute(input.Value, "name");
                    if (name == null || files.ContainsKey(name))
                        continue;
                    ByteArrayContent empty = new ByteArrayContent(new byte[0]);
                    empty.Headers.ContentDisposition = new ContentDispositionHeaderValue("form-data") { Name = "\"" + name + "\"", FileName = "\"\"" };
                    empty.Headers.ContentType = new MediaTypeHeaderValue("application/octet-stream");
                    multipart.Add(empty);
                }
                content = multipart;
            }
            HttpRequestMessage request = new HttpRequestMessage(HttpMethod.Post, new Uri(page.Url, action));
            request.Content = content;
            return Send(request);
        }

        /// <summary>Posts back as a LinkButton or an auto-postback control does, through __doPostBack.</summary>
        public Page PostBack(Page page, string eventTarget, string eventArgument = "", Dictionary<string, string> fields = null)
        {
            Dictionary<string, string> all = new Dictionary<string, string>(fields ?? new Dictionary<string, string>());
            all["__EVENTTARGET"] = eventTarget;
            all["__EVENTARGUMENT"] = eventArgument;
            return Post(page, all);
        }

        /// <summary>The value of a cookie the site has set, or null.</summary>
        public string Cookie(string name)
        {
            string value;
            return cookies.TryGetValue(name, out value) ? value : null;
        }

        private Page Send(HttpRequestMessage request)
        {
            for (int redirects = 0; ; redirects++)
            {
                if (cookies.Count > 0)
                {
                    List<string> pairs = new List<string>();
                    foreach (KeyValuePair<string, string> cookie in cookies)
                        pairs.Add(cookie.Key + "=" + Regex.Replace(cookie.Value, "[^\\x00-\\x7f]", c => "%" + ((int)c.Value[0]).ToString("X2")));
                    request.Headers.Add("Cookie", string.Join("; ", pairs));
                }
                using (HttpResponseMessage response = client.SendAsync(request).Result)
                {
                    IEnumerable<string> setCookies;
                    if (response.Headers.TryGetValues("Set-Cookie", out setCookies))
                        foreach (string setCookie in setCookies)
                            Keep(setCookie);
                    int status = (int)response.StatusCode;
                    if (status >= 301 && status <= 303 && redirects < 10)
                    {
                        request = new HttpRequestMessage(HttpMethod.Get, new Uri(request.RequestUri, response.Headers.Location));
                        continue;
                    }
                    return new Page
                    {
                        Url = request.RequestUri,
                        Status = status,
                        Html = response.Content.ReadAsStringAsync().Result
                    };
                }
            }
        }

        private void Keep(string setCookie)
        {
            string[] parts = setCookie.Split(';');
            int equals = parts[0].IndexOf('=');
            string name = parts[0].Substring(0, equals).Trim();
            Match expires = Regex.Match(setCookie, "expires=([^;]+)", RegexOptions.IgnoreCase);
            DateTime when;
            if (expires.Success && DateTime.TryParse(expires.Groups[1].Value, out when) && when < DateTime.Now)
                cookies.Remove(name);
            else
                cookies[name] = parts[0].Substring(equals + 1);
        }

        // The values a browser sends for a form: text and hidden inputs, checked boxes, selected
        // options and text areas; buttons only when clicked.
        private static IEnumerable<KeyValuePair<string, string>> Controls(string form)
        {
            foreach (Match input in Regex.Matches(form, "<input[^>]*>", RegexOptions.IgnoreCase))
            {
                string name = Attribute(input.Value, "name");
                string type = (Attribute(input.Value, "type") ?? "text").ToLower();
                if (name == null || type == "submit" || type == "image" || type == "button" || type == "file" || type == "reset")
                    continue;
                if ((type == "checkbox" || type == "radio") && !Regex.IsMatch(input.Value, @"\schecked", RegexOptions.IgnoreCase))
                    continue;
                yield return new KeyValuePair<string, string>(name, HttpUtility.HtmlDecode(Attribute(input.Value, "value") ?? (type == "checkbox" || type == "radio" ? "on" : "")));
            }
            foreach (Match select in Regex.Matches(form, "<select([^>]*)>(.*?)</select>", RegexOptions.Singleline | RegexOptions.IgnoreCase))
            {
                string name = Attribute(select.Value, "name");
                MatchCollection options = Regex.Matches(select.Groups[2].Value, "<option[^>]*>", RegexOptions.IgnoreCase);
                if (name == null || options.Count == 0)
                    continue;
                Match chosen = options[0];
                foreach (Match option in options)
                    if (Regex.IsMatch(option.Value, @"\sselected", RegexOptions.IgnoreCase))
                        chosen = option;
                yield return new KeyValuePair<string, string>(name, HttpUtility.HtmlDecode(Attribute(chosen.Value, "value") ?? ""));
            }
            foreach (Match area in Regex.Matches(form, "<textarea([^>]*)>(.*?)</textarea>", RegexOptions.Singleline | RegexOptions.IgnoreCase))
            {
                string name = Attribute(area.Value, "name");
                if (name != null)
                    yield return new KeyValuePair<string, string>(name, HttpUtility.HtmlDecode(area.Groups[2].Value.TrimStart('\r', '\n')));
            }
        }

        private static string Attribute(string tag, string name)
        {
            Match m = Regex.Match(tag, @"\s" + name + @"\s*=\s*(?:""(?<v>[^""]*)""|'(?<v>[^']*)')", RegexOptions.IgnoreCase);
            return m.Success ? m.Groups["v"].Value : null;
        }
    }
}
