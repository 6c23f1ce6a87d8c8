namespace Zenvitor.Net.Video.VideoInfoParser
{
    
using Microsoft.VisualBasic;
    using Microsoft.VisualBasic.CompilerServices;
    using System;
    using System.Runtime.CompilerServices;
    
    
    public class nhk_or_jp : VideoInfoParserInterface
    {
        public nhk_or_jp()
        {
        }
        
        public static bool CanHandleUrl(string url)
        {
            bool result;
            if (Conversions.ToBoolean(NewLateBinding.LateGet(RuntimeHelpers.GetObjectValue(Zenvitor.Net.Video.Utils.GetUrlHost(url, false)), null, "Contains", new object[] {
                        "nhk.or.jp"}, null, null, null)))
            {
                result = true;
            }
            else
            {
                result = false;
            }
            return result;
        }
        
        public virtual string[] GetExampleUrls()
        {
            return new string[0];
        }
        
        public virtual SpideredVideoInfo GetInfo(string webpageUrl)
        {
            SpideredVideoInfo Info = new SpideredVideoInfo();
            Info.WebpageUrl = webpageUrl;
            try
            {
                string title = CommUtilities.Utils.GetHtmlTitle(XWebClient.GetHtmlFromCache(webpageUrl, "shift-jis"));
                Uri u = new System.Uri(webpageUrl);
                string query = u.Query;
                string archive = System.Web.HttpUtility.ParseQueryString(query).@Get("f");
                string chapter = System.Web.HttpUtility.ParseQueryString(query).@Get("chapter");
                string title_q = CommUtilities.Utils.RemoveInvalidChars(System.Web.HttpUtility.UrlDecode(System.Web.HttpUtility.ParseQueryString(query).@Get("title")));
                if (!string.IsNullOrEmpty(title_q))
                {
                    Info.Title = title_q;
                }
                else
                {
                    Info.Title = title;
                }
                if (!string.IsNullOrEmpty(archive) && !string.IsNullOrEmpty(chapter))
                {
                    string strXML = XWebClient.GetHtmlFromCache((Zenvitor.Net.Video.Utils.GetParentUriString(u) + ("archive/" + archive)));
                    if (!string.IsNullOrEmpty(strXML))
                    {
                        string groupXML = CommUtilities.Utils.RegexGet(strXML, ("<group id=\"" + (chapter + "\".*")), true);
                        string rtmp = CommUtilities.Utils.RegexGet(groupXML, "rtmp=\".*?\"", true).Replace("rtmp=", "").Replace("\"", "").Trim();
                        string episode = CommUtilities.Utils.RegexGet(groupXML, "movie=\".*?\"", true).Replace("movie=", "").Replace("\"", "").Trim();
                        string RealUri = (rtmp + episode);
                        if (!string.IsNullOrEmpty(RealUri))
                        {
                            Info.ExtensionName = "mp4";
                            Info.ProtocolType = enumProtocolType.RTMP;
                            Info.VideoUrl = RealUri;
                        }
                        else
                        {
                            Info.ErrorMessage = "Sorry about that, the video you have requested Is Not available.";
                        }
                    }
                }
                else
                {
                    Info.ErrorMessage = "Error: the xml file or chapter id is empty";
                }
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                Exception ex2 = ex;
                Info.ErrorMessage = ("Excepion:" + ex2.Message);
                ProjectData.ClearProjectError();
            }
            return Info;
        }
    }
}
