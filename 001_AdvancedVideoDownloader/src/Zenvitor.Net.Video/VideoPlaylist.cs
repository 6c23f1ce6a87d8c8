namespace Zenvitor.Net.Video
{
    
using Microsoft.VisualBasic;
    using Microsoft.VisualBasic.CompilerServices;
    using System;
    using System.Linq;
    
    
    public class VideoPlaylist
    {
        
        public VideoPlaylist()
        {
        }
        
        private static enumVideoPlaylistWebsite GetDomainFromUrl(string Url)
        {
            enumVideoPlaylistWebsite result;
            try
            {
                Uri u = new System.Uri(Url);
                string host = u.Host.ToLower();
                if (((host.Contains("youtube.com") && new PlaylistParser.YouTube().IsPlaylist(u))))
                {
                    return enumVideoPlaylistWebsite.YouTube;
                }
                if (((host.Contains("lynda.com") && new PlaylistParser.Lynda().IsPlaylist(u))))
                {
                    return enumVideoPlaylistWebsite.Lynda;
                }
                if (((host.Contains("vevo.com") && new PlaylistParser.Vevo().IsPlaylist(u))))
                {
                    return enumVideoPlaylistWebsite.Vevo;
                }
                if (((host.Contains("tudou.com") && new PlaylistParser.Tudou().IsPlaylist(u))))
                {
                    return enumVideoPlaylistWebsite.Tudou;
                }
                if ((host.Contains(".le.com") && new PlaylistParser.LeTV().IsPlaylist(u)))
                {
                    return enumVideoPlaylistWebsite.LeTv;
                }
                if ((host.Contains("nhk.or.jp") && new PlaylistParser.NHKOrJP().IsPlaylist(u)))
                {
                    return enumVideoPlaylistWebsite.NHK;
                }
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                Exception ex2 = ex;
                ProjectData.ClearProjectError();
            }
            result = enumVideoPlaylistWebsite.Unknown;
            return result;
        }
        
        public static string[] GetColumns(string Url)
        {
            switch (VideoPlaylist.GetDomainFromUrl(Url))
            {
                case enumVideoPlaylistWebsite.YouTube:
                    
                    return (new PlaylistParser.YouTube().Columns);
                case enumVideoPlaylistWebsite.Vevo:
                    
                    return (new PlaylistParser.Vevo().Columns);
                case enumVideoPlaylistWebsite.Lynda:
                    
                    return (new PlaylistParser.Lynda().Columns);
                case enumVideoPlaylistWebsite.Tudou:
                    
                    return (new PlaylistParser.Tudou().Columns);
                case enumVideoPlaylistWebsite.LeTv:
                    
                    return (new PlaylistParser.LeTV().Columns);
                case enumVideoPlaylistWebsite.NHK:
                    
                    return (new PlaylistParser.NHKOrJP().Columns);
                default:
                    return (Extend.VideoPlaylist.GetColumns(Url));
            }
        }
        
        public static PlaylistVideoInfo GetList(string Url, int Page = 1)
        {
            if ((Page < 1))
            {
                Page = 1;
            }
            Logger.Log.i(string.Format("Page: {0} # {1}", Page, Url));
            enumVideoPlaylistWebsite PlaylistSite = VideoPlaylist.GetDomainFromUrl(Url);
            PlaylistVideoInfo Info = new PlaylistVideoInfo();
            switch (PlaylistSite)
            {
                case enumVideoPlaylistWebsite.YouTube:
                    
                    Info = (new PlaylistParser.YouTube().GetList(Url, Page));
                    break;
                case enumVideoPlaylistWebsite.Vevo:
                    
                    Info = new PlaylistParser.Vevo().GetList(Url, Page);
                    break;
                case enumVideoPlaylistWebsite.Lynda:
                    
                    Info = new PlaylistParser.Lynda().GetList(Url, Page);
                    break;
                case enumVideoPlaylistWebsite.Tudou:
                    
                    Info = new PlaylistParser.Tudou().GetList(Url, Page);
                    break;
                case enumVideoPlaylistWebsite.LeTv:
                    
                    Info = new PlaylistParser.LeTV().GetList(Url, Page);
                    break;
                case enumVideoPlaylistWebsite.NHK:
                    
                    Info = new PlaylistParser.NHKOrJP().GetList(Url, Page);
                    break;
                default:
                    
                    Info = Extend.VideoPlaylist.GetList(Url, Page);
                    break;
            }
            if ((Info != null))
            {
                if (!string.IsNullOrEmpty(Info.ErrorMessage))
                {
                    Logger.Log.e(Info.ErrorMessage);
                }
                else
                {
                    Logger.Log.i(string.Format("Title: {0}, Total Count: {1}, Items Count: {2}", Info.Title, Info.TotalCount, Info.Items.Count()));
                }
            }
            else
            {
                Logger.Log.e("Null");
            }
            return Info;
        }
    }
}
