/*
 * Holds the request details found for one detected video: its address, the user agent, cookie and
 * referer to send with it, the protocol, a suggested file extension and a flag that callers can
 * set when the page must be fetched again. Every member is a plain field-backed property with no
 * checks.
 */
using Zenvitor.CommUtilities;
using Microsoft.VisualBasic.CompilerServices;
using System.Web;

namespace Zenvitor.Net.Video
{
    public class DetectedVideoInfo
    {
        private string _Url;

        private string _UserAgent;

        private string _Cookie;

        private string _Referer;

        private enumProtocolType _VideoType;

        private string _SuggestedExtensionName;

        private bool _NeedSpideAgain;

        /// <summary>
        /// Every string starts as empty rather than null, so callers can read Url, UserAgent,
        /// Cookie and Referer without null checks. The protocol defaults to HTTP, the extension to
        /// mp4 and the re-fetch flag to false.
        /// </summary>
        public DetectedVideoInfo()
        {
            Url = string.Empty;
            UserAgent = string.Empty;
            Cookie = string.Empty;
            Referer = string.Empty;
            VideoType = enumProtocolType.HTTP;
            SuggestedExtensionName = "mp4";
            NeedSpideAgain = false;
        }

        public string Url
        {
            get
            {
                return _Url;
            }
            set
            {
                _Url = value;
            }
        }

        public string UserAgent
        {
            get
            {
                return _UserAgent;
            }
            set
            {
                _UserAgent = value;
            }
        }

        public string Cookie
        {
            get
            {
                return _Cookie;
            }
            set
            {
                _Cookie = value;
            }
        }

        public string Referer
        {
            get
            {
                return _Referer;
            }
            set
            {
                _Referer = value;
            }
        }

        public enumProtocolType VideoType
        {
            get
            {
                return _VideoType;
            }
            set
            {
                _VideoType = value;
            }
        }

        /// <summary>
        /// The default is stored without a leading dot, and nothing here normalises a value that
        /// includes one.
        /// </summary>
        public string SuggestedExtensionName
        {
            get
            {
                return _SuggestedExtensionName;
            }
            set
            {
                _SuggestedExtensionName = value;
            }
        }

        public bool NeedSpideAgain
        {
            get
            {
                return _NeedSpideAgain;
            }
            set
            {
                _NeedSpideAgain = value;
            }
        }
    }
}
