/*
 * A WebClient that sends a User-Agent header and passes every request address through
 * Config.MapHost. It also keeps a process-wide static cache of downloaded text keyed by URL.
 * GetHtmlFromCache serves cached text or downloads, decodes and caches it. Nothing here removes
 * entries or reads their stored time.
 */
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Net;
using System.Windows.Forms;

namespace Zenvitor.Net.Video
{
    class XWebClient:WebClient
    {
        static Hashtable hashtable = new Hashtable();
        /// <summary>
        /// The default User-Agent is sent unless the caller passes another; it is added once per
        /// client instance.
        /// </summary>
        public XWebClient(string UserAgent = "Mozilla/5.0 (Windows NT 10.0; WOW64) AppleWebKit/537.36 (KHTML, like Gecko) Chrome/54.0.2840.99 Safari/537.36")
        {
            Headers.Add("User-Agent", UserAgent);
        }

        protected override WebRequest GetWebRequest(Uri address)
        {
            // Every request made through this client, including DownloadData, uses the address
            // returned by Config.MapHost instead of the one given.
            return base.GetWebRequest(Zenvitor.CommUtilities.Config.MapHost(address));
        }

        static void AddCache(string url, string html)
        {
            // Each entry holds the text and the time it was stored; GetCache reads only the text.
            Dictionary<string, string> entry = new Dictionary<string, string>();
            entry.Add("html", html);
            entry.Add("time", Conversions.ToString(DateAndTime.Now));
            // A repeated URL overwrites the old entry, not duplicating it.
            if (hashtable.ContainsKey(url))
            {
                hashtable[url] = entry;
            }
            else
            {
                hashtable.Add(url, entry);
            }
        }

        static string GetCache(string url)
        {
            string returnValue;
            if (hashtable.ContainsKey(url))
            {
                returnValue = ((Dictionary<string, string>)hashtable[url])["html"];
            }
            else
            {
                returnValue = string.Empty;
            }
            return returnValue;
        }

        /// <summary>
        /// An empty cached string counts as a miss and is downloaded again. Download or decoding
        /// failures, including an unknown encoding name, come back as "Exception: &lt;message&gt;"
        /// and are not cached, so callers must check for that prefix.
        /// </summary>
        public static string GetHtmlFromCache(string Url,string Encoding)
        {
            string returnValue;
            try
            {
                string html = GetCache(Url);
                if (string.IsNullOrEmpty(html))
                {
                    XWebClient wc = new XWebClient();
                    byte[] data = wc.DownloadData(Url);
                    if (!string.IsNullOrEmpty(Encoding))
                    {
                        html = System.Text.Encoding.GetEncoding(Encoding).GetString(data);
                    }
                    else
                    {
                        html = System.Text.Encoding.UTF8.GetString(data);
                    }
                    AddCache(Url, html);
                }
                returnValue = html;
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                Exception exception = ex;
                returnValue = ($"Exception: {exception.Message}");
                ProjectData.ClearProjectError();
            }
            return returnValue;
        }

        /// <summary>
        /// Decodes the response as UTF-8.
        /// </summary>
        public static string GetHtmlFromCache(string Url)
        {
            return GetHtmlFromCache(Url,string.Empty);
        }
    }
}
