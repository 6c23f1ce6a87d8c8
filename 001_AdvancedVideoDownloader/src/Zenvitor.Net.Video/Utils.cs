/*
 * Adds small URL and JSON helpers on top of Zenvitor.CommUtilities.Utils, which this class derives
 * from, so callers in this namespace reach both sets of static helpers through one name.
 */
using Zenvitor.CommUtilities;
using Microsoft.VisualBasic.CompilerServices;
using Newtonsoft.Json.Linq;
using System;
using System.Web;

namespace Zenvitor.Net.Video
{
     class Utils : Zenvitor.CommUtilities.Utils
    {
        public Utils()
        {
        }

        /// <summary>
        /// True only when "state" exists and its text is exactly "1" under a case-sensitive
        /// compare, so numeric 1 passes but "01" does not; any exception gives false.
        /// </summary>
        public static bool IsValidJsonResult(JObject json)
        {
            bool result;
            try
            {
                if (json != null && json["state"] != null && Operators.CompareString(json["state"].ToString(), "1", false) == 0)
                {
                    result = true;
                    return result;
                }
            }
            catch (Exception exception)
            {
            }
            result = false;
            return result;
        }

        public static string   GetParentUriString  (Uri uri)
        {
            return uri.AbsoluteUri.Remove(uri.AbsoluteUri.Length - uri.Segments[uri.Segments.Length - 1].Length - uri.Query.Length);
        }

        /// <summary>
        /// Null, empty or undecodable input gives an empty string.
        /// </summary>
        public static string UrlDecode(string url)
        {
            string result;
            if (!string.IsNullOrEmpty(url))
            {
                try
                {
                    url = HttpUtility.UrlDecode(url);
                    result = url;
                    return result;
                }
                catch (Exception exception)
                {
                }
            }
            result = string.Empty;
            return result;
        }

        public static object GetUrlHost(string  url, bool include_www = false)
        {
            Uri uri = new Uri(url);
            string host = uri.Host.ToLower();
            if (!include_www)
            {
                host = host.Replace("www.", "");
            }
            return host;
        }
        
    }
}
