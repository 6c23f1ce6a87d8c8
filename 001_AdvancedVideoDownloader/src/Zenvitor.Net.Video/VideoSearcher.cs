namespace Zenvitor.Net.Video
{
using Microsoft.VisualBasic;
    using Microsoft.VisualBasic.CompilerServices;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    
    
    public class SearchedVideoInfo
    {
        
        private string _Title;
        
        private string _Thumbnail;
        
        private string _Duration;
        
        private string _Link;
        
        public SearchedVideoInfo()
        {
            this.Title = string.Empty;
            this.Thumbnail = string.Empty;
            this.Duration = string.Empty;
            this.Link = string.Empty;
        }
        
        public string Title
        {
            get
            {
                return this._Title;
            }
            set
            {
                this._Title = value;
            }
        }
        
        public string Thumbnail
        {
            get
            {
                return this._Thumbnail;
            }
            set
            {
                this._Thumbnail = value;
            }
        }
        
        public string Duration
        {
            get
            {
                return this._Duration;
            }
            set
            {
                this._Duration = value;
            }
        }
        
        public string Link
        {
            get
            {
                return this._Link;
            }
            set
            {
                this._Link = value;
            }
        }
    }
    
    public class VideoSearcher
    {
        
        public VideoSearcher()
        {
        }
        
        public static SearchedVideoInfo[] Search(string key, enumSearchWebsite from)
        {
            System.Collections.Generic.List<SearchedVideoInfo> VideoInfos = new System.Collections.Generic.List<SearchedVideoInfo>();
            try
            {
                if ((from == enumSearchWebsite.YouTube))
                {
                    string HTML = CommUtilities.EasyHttp.@Get(string.Format("https://www.youtube.com/results?filters=video&search_query={0}", System.Uri.EscapeDataString(key))).Html;
                    if (!string.IsNullOrEmpty(HTML))
                    {
                        foreach (System.Text.RegularExpressions.Match match in System.Text.RegularExpressions.Regex.Matches(HTML, "((?<=href=\")/watch[^\"]*)[\\w\\W]*?[\\w\\W]*?(\\d+:\\d+)[\\w\\W]*?<a.*?((?<=title=\")[^\"]*)", System.Text.RegularExpressions.RegexOptions.IgnoreCase))
                        {
                        System.Text.RegularExpressions.GroupCollection groups = match.Groups;
                        if (((!(groups == null) && (groups.Count >= 4))))
                        {
                            string url = groups[1].ToString();
                            string duration = groups[2].ToString();
                            string title = groups[3].ToString();
                            if ((!string.IsNullOrEmpty(url)))
                            {
                                url = ("https://www.youtube.com" + url);
                                System.Collections.Specialized.NameValueCollection queryDic = System.Web.HttpUtility.ParseQueryString(new System.Uri(url).Query);
                                string image = string.Format("https://i.ytimg.com/vi/{0}/mqdefault.jpg", queryDic["v"].ToString());
                                VideoInfos.Add(new SearchedVideoInfo() {
                                            Title = title,
                                            Link = url,
                                            Thumbnail = image,
                                            Duration = duration});
                            }
                        }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                Exception ex2 = ex;
                ProjectData.ClearProjectError();
            }
            return VideoInfos.ToArray();
        }
    }
}
