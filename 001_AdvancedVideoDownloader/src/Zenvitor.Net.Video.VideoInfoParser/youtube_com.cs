namespace Zenvitor.Net.Video.VideoInfoParser
{
    
using Microsoft.VisualBasic;
    using Microsoft.VisualBasic.CompilerServices;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Runtime.CompilerServices;
    
    
    public class youtube_com : VideoInfoParserInterface
    {
        
        private class EncryptPair
        {
            
            private string _Length;
            
            private string _Pair;
            
            private string[] _Value;
            
            public EncryptPair()
            {
                this.Length = "";
                this.Pair = "";
                this.Value = null;
            }
            
            public string Length
            {
                get
                {
                    return this._Length;
                }
                set
                {
                    this._Length = value;
                }
            }
            
            public string Pair
            {
                get
                {
                    return this._Pair;
                }
                set
                {
                    this._Pair = value;
                }
            }
            
            public string[] Value
            {
                get
                {
                    return this._Value;
                }
                set
                {
                    this._Value = value;
                }
            }
        }
        
        private List<EncryptPair> YouTubeDecryptedPairs;
        
        public youtube_com()
        {
            this.YouTubeDecryptedPairs = null;
        }
        
        public static bool CanHandleUrl(string url)
        {
            bool result;
            object objUrlHost = RuntimeHelpers.GetObjectValue(Zenvitor.Net.Video.Utils.GetUrlHost(url, false));
            if (Conversions.ToBoolean((Conversions.ToBoolean(NewLateBinding.LateGet(objUrlHost, null, "Contains", new object[] {
                            "youtube.com"}, null, null, null)) || (Conversions.ToBoolean(NewLateBinding.LateGet(objUrlHost, null, "Contains", new object[] {
                            "youtu.be"}, null, null, null)) || Conversions.ToBoolean(NewLateBinding.LateGet(objUrlHost, null, "Contains", new object[] {
                            "m.youtube.com"}, null, null, null))))))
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
            return new string[] {
                    "https://www.youtube.com/watch?v=x4It0ND7Vuw",
                    "https://www.youtube.com/watch?v=v8sinYESj0E"};
        }
        
        public virtual SpideredVideoInfo GetInfo(string webpageUrl)
        {
            System.Collections.Generic.List<SpideredVideoFormatItem>.Enumerator formatEnumerator;
            SpideredVideoInfo Info = new SpideredVideoInfo();
            Info.WebpageUrl = webpageUrl;
            try
            {
                Uri u = new System.Uri(webpageUrl);
                string VideoID = this.GetVideoID(u);
                Info.VideoID = VideoID;
                string[] els = new string[] {
                        "&el=detailpage",
                        "&el=info",
                        "&el=embedded",
                        "&el=vevo",
                        ""};
                int I = 0;
                while (I < els.Length)
                {
                    string el = els[I];
                    System.Collections.Generic.Dictionary<object, object> dic = CommUtilities.Utils.ParseQueryStringToDictionary(CommUtilities.EasyHttp.@Get(string.Format("https://www.youtube.com/get_video_info?video_id={0}{1}&el=info&ps=default&eurl=&gl=US&hl=en", VideoID, el)).Html);
                    object status = RuntimeHelpers.GetObjectValue(CommUtilities.Utils.GetValueFromDictionary(dic, "status", null));
                    object reason = RuntimeHelpers.GetObjectValue(CommUtilities.Utils.GetValueFromDictionary(dic, "reason", null));
                    if ((Operators.ConditionalCompareObjectEqual(status, "fail", false) && !string.IsNullOrEmpty(Conversions.ToString(reason))))
                    {
                        Info.ErrorMessage = Conversions.ToString(reason);
                        return Info;
                    }
                    Info.Thumbnail = Zenvitor.Net.Video.Utils.UrlDecode(Conversions.ToString(CommUtilities.Utils.GetValueFromDictionary(dic, "thumbnail_url", null)));
                    Info.Title = Zenvitor.Net.Video.Utils.UrlDecode(Conversions.ToString(CommUtilities.Utils.GetValueFromDictionary(dic, "title", null))).Replace("+", " ").Trim();
                    object vit = RuntimeHelpers.GetObjectValue(dic["url_encoded_fmt_stream_map"]);
                    object vit2 = RuntimeHelpers.GetObjectValue(CommUtilities.Utils.GetValueFromDictionary(dic, "adaptive_fmts", null));
                    object vfs = RuntimeHelpers.GetObjectValue(NewLateBinding.LateGet(vit, null, "Split", new object[] {
                                "," }, null, null, null));
                    if (vit2 == null)
                    {
                        vit2 = "";
                    }
                    object oDownLoadURLFormatsF2 = RuntimeHelpers.GetObjectValue(NewLateBinding.LateGet(vit2, null, "Split", new object[] {
                                "," }, null, null, null));
                    string[] vifs = CommUtilities.Utils.MergerArray(((string[])(vfs)), ((string[])(oDownLoadURLFormatsF2)));
                    System.Collections.Generic.List<SpideredVideoFormatItem> Formats = new System.Collections.Generic.List<SpideredVideoFormatItem>();
                    string[] vifs2 = vifs;
                    int I2 = 0;
                    while (I2 < vifs2.Length)
                    {
                        string vif = vifs2[I2];
                        System.Collections.Generic.Dictionary<object, object> Pairs = CommUtilities.Utils.ParseQueryStringToDictionary(vif);
                        object vitag = RuntimeHelpers.GetObjectValue(CommUtilities.Utils.GetValueFromDictionary(Pairs, "itag", null));
                        string vifurl = Conversions.ToString(CommUtilities.Utils.GetValueFromDictionary(Pairs, "url", null));
                        string vifquality = Zenvitor.Net.Video.Utils.UrlDecode(Conversions.ToString(CommUtilities.Utils.GetValueFromDictionary(Pairs, "quality", null)));
                        object vifsig = RuntimeHelpers.GetObjectValue(CommUtilities.Utils.GetValueFromDictionary(Pairs, "s", null));
                        if (string.IsNullOrEmpty(vifquality))
                        {
                            vifquality = Conversions.ToString(CommUtilities.Utils.GetValueFromDictionary(Pairs, "quality_label", null));
                        }
                        if (string.IsNullOrEmpty(vifquality))
                        {
                            vifquality = Conversions.ToString(vitag);
                        }
                        if ((!string.IsNullOrEmpty(Conversions.ToString(vitag)) && !string.IsNullOrEmpty(vifurl)))
                        {
                            if ((!vifurl.Contains("signature") && !string.IsNullOrEmpty(Conversions.ToString(vifsig))))
                            {
                                string signature2 = this.GetDecrytpedSignature(Conversions.ToString(vifsig), VideoID);
                                if (!string.IsNullOrEmpty(signature2))
                                {
                                    vifurl = string.Format("{0}&signature={1}", vifurl, signature2);
                                }
                            }
                            if (vifurl.Contains("signature"))
                            {
                                SpideredVideoFormatItem VideoFormatItem = new SpideredVideoFormatItem();
                                VideoFormatItem.FormatID = Conversions.ToString(vitag);
                                VideoFormatItem.FormatName = vifquality;
                                VideoFormatItem.FormatNote = vifquality;
                                VideoFormatItem.VideoUrl = vifurl;
                                VideoFormatItem.ExtensionName = this.GetExtensionNameFromVideoUrl(VideoFormatItem.VideoUrl);
                                Formats.Add(VideoFormatItem);
                            }
                        }
                        I2 = (I2 + 1);
                    }
                    Info.Formats = Formats.ToArray();
                    string[] ITags = new string[] {
                            "37",
                            "46",
                            "22",
                            "45",
                            "18",
                            "35",
                            "34",
                            "6",
                            "5",
                            "46",
                            "45",
                            "44",
                            "43",
                            "85",
                            "84",
                            "102",
                            "83",
                            "101",
                            "82",
                            "100"};
                    int I3 = 0;
                    while (I3 < ITags.Length)
                    {
                        string ITag = ITags[I3];
                        formatEnumerator = Formats.GetEnumerator();
                        while (formatEnumerator.MoveNext())
                        {
                            SpideredVideoFormatItem Item = formatEnumerator.Current;
                            if ((Operators.CompareString(Item.FormatID, ITag, false) == 0))
                            {
                                Info.VideoUrl = Item.VideoUrl;
                                Info.ExtensionName = this.GetExtensionNameFromVideoUrl(Info.VideoUrl);
                                break;
                            }
                        }
                        if ((!string.IsNullOrEmpty(Info.VideoUrl)))
                        {
                            return Info;
                        }
                        I3 = (I3 + 1);
                    }
                    I = (I + 1);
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
        
        private string GetExtensionNameFromVideoUrl(string url)
        {
            string result;
            try
            {
                Uri u = new System.Uri(url);
                string vime = Conversions.ToString(CommUtilities.Utils.GetValueFromDictionary(CommUtilities.Utils.ParseQueryStringToDictionary(u.Query), "mime", null));
                if (!string.IsNullOrEmpty(vime) && vime.Contains("/"))
                {
                    return vime.Split('/')[1];
                }
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                Exception ex2 = ex;
                ProjectData.ClearProjectError();
            }
            result = "mp4";
            return result;
        }
        
        public string GetVideoID(Uri uri)
        {
            string result;
            string ID = string.Empty;
            System.Collections.Generic.Dictionary<object, object> dic = CommUtilities.Utils.ParseQueryStringToDictionary(uri.Query);
            string[] keys = new string[] {
                    "video_id",
                    "v"};
            int I = 0;
            while (I < keys.Length)
            {
                string key = keys[I];
                ID = Conversions.ToString(CommUtilities.Utils.GetValueFromDictionary(dic, key, null));
                if (!string.IsNullOrEmpty(ID))
                {
                    return ID;
                }
                I = (I + 1);
            }
            if (!(uri.Segments == null))
            {
                ID = uri.Segments[(uri.Segments.Count() - 1)];
            }
            result = ID;
            return result;
        }
        
        private string GetDecrytpedSignature(string signature, string video_id)
        {
            System.Collections.Generic.IEnumerator<Newtonsoft.Json.Linq.JToken> tokenEnumerator;
            System.Collections.Generic.List<EncryptPair>.Enumerator pairEnumerator;
            string result;
            try
            {
                char[] EncryptedSignature = signature.ToCharArray();
                int len = (signature.Length - 1);
                string[] signatures = signature.Split('.');
                string pair = (Conversions.ToString(signatures[0].Length) + ("." + Conversions.ToString(signatures[1].Length)));
                if ((this.YouTubeDecryptedPairs == null))
                {
                    System.Collections.Generic.Dictionary<object, object> jsonFromUriDic = CommUtilities.Utils.ParaseDictionaryFromJson(CommUtilities.EasyHttp.@Get(string.Format("{0}?type=15&name={1}&vid={2}&pair={3}&format=json", "https://support.example/api/client", VideoSpider.AppName, video_id, pair)).Html);
                    if ((jsonFromUriDic != null))
                    {
                        Newtonsoft.Json.Linq.JArray items = ((Newtonsoft.Json.Linq.JArray)(jsonFromUriDic["items"]));
                        tokenEnumerator = items.GetEnumerator();
                        while (tokenEnumerator.MoveNext())
                        {
                            Newtonsoft.Json.Linq.JToken token = tokenEnumerator.Current;
                            EncryptPair newPair = new EncryptPair();
                            newPair.Length = Conversions.ToString(CommUtilities.Utils.GetJsonValueFromKey(((Newtonsoft.Json.Linq.JObject)(token)), "length", ""));
                            newPair.Pair = Conversions.ToString(CommUtilities.Utils.GetJsonValueFromKey(((Newtonsoft.Json.Linq.JObject)(token)), "pair", ""));
                            newPair.Value = (CommUtilities.Utils.GetJsonValueFromKey(((Newtonsoft.Json.Linq.JObject)(token)), "value", "")).ToString().Split(',');
                            if ((this.YouTubeDecryptedPairs == null))
                            {
                                this.YouTubeDecryptedPairs = new System.Collections.Generic.List<EncryptPair>();
                            }
                            this.YouTubeDecryptedPairs.Add(newPair);
                        }
                    }
                }
                string[] positions = null;
                if ((this.YouTubeDecryptedPairs != null))
                {
                    pairEnumerator = this.YouTubeDecryptedPairs.GetEnumerator();
                    while (pairEnumerator.MoveNext())
                    {
                        EncryptPair item = pairEnumerator.Current;
                        if ((Conversions.ToDouble(item.Length) == len && (Operators.CompareString(item.Pair, pair, false) == 0)))
                        {
                            positions = item.Value;
                            break;
                        }
                    }
                }
                System.Text.StringBuilder decrypted = new System.Text.StringBuilder();
                string[] arr2_2 = positions;
                int I = 0;
                while (I < arr2_2.Length)
                {
                    string i = arr2_2[I];
                    decrypted.Append(EncryptedSignature[int.Parse(i)]);
                    I = (I + 1);
                }
                return decrypted.ToString();
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                Exception ex2 = ex;
                ProjectData.ClearProjectError();
            }
            result = string.Empty;
            return result;
        }
    }
}
