/*
 * Reads and writes typed values in an INI file through the Windows profile-string functions in
 * kernel32. Every public Get and Write goes through the static IniFilePath, so it must be set
 * before any call. Each Get reads raw text through InnerIni.GetINI and parses it, returning the
 * caller's default when the text is empty or can't be parsed. Each Write turns its value into text
 * and hands it to InnerIni.WriteINI.
 */
using System;
using System.Drawing;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;

namespace Zenvitor.VideoDownloadCapture
{
    class Ini
    {
        public static string IniFilePath { get; set; }

        /// <summary>
        /// The value is trimmed, so a key holding only spaces yields defaultValue, just as a
        /// missing key or file does.
        /// </summary>
        public static string Get(string section, string keyName, string defaultValue)
        {
            string value = InnerIni.GetINI(section, keyName, defaultValue, IniFilePath).Trim();

            if (!string.IsNullOrEmpty(value))
            {
                return value;
            }
            else
            {
                return defaultValue;
            }
        }

        public static int Get(string section, string keyName, int defaultValue)
        {
            int output = 0;
            // GetINI returns "" when the file doesn't exist, and TryParse fails on that, so the
            // default is still returned.
            if (int.TryParse(InnerIni.GetINI(section, keyName, defaultValue.ToString(), IniFilePath), out output))
            {
                return output;
            }
            else
            {
                return defaultValue;
            }
        }

        public static float Get(string section, string keyName, float defaultValue)
        {
            float output = 0f;
            // Both this parse and the float Write use the current culture's number format.
            if (float.TryParse(InnerIni.GetINI(section, keyName, defaultValue.ToString(), IniFilePath), out output))
            {
                return output;
            }
            else
            {
                return defaultValue;
            }
        }

        public static bool Get(string section, string keyName, bool defaultValue)
        {
            // Lowercasing before the check means "True" and "TRUE" both read as true, and any
            // other non-empty text reads as false.
            string value = InnerIni.GetINI(section, keyName, defaultValue.ToString(), IniFilePath).ToLower().Trim();
            if (!string.IsNullOrEmpty(value))
            {
                return value == "true";
            }
            else
            {
                return defaultValue;
            }
        }

        public static Color Get(string section, string keyName, Color defaultValue)
        {
            // An empty lpDefault lets a missing key be told apart from a stored value.
            string value = InnerIni.GetINI(section, keyName, "", IniFilePath).Trim();
            if (string.IsNullOrEmpty(value))
            {
                return defaultValue;
            }

            int colorValue = 0;
            if (int.TryParse(value, out colorValue))
            {
                // The value was stored by the Color Write as a ToArgb integer, so FromArgb turns
                // it back into the same color.
                return Color.FromArgb(colorValue);
            }
            else
            {
                return defaultValue;
            }
        }

        public static void Write(string section, string keyName, string strValue)
        {
            InnerIni.WriteINI(section, keyName, strValue, IniFilePath);
        }

        public static void Write(string section, string keyName, bool boolValue)
        {
            InnerIni.WriteINI(section, keyName, boolValue.ToString(), IniFilePath);
        }

        public static void Write(string section, string keyName, int intValue)
        {
            InnerIni.WriteINI(section, keyName, intValue.ToString(), IniFilePath);
        }

        public static void Write(string section, string keyName, float floatValue)
        {
            InnerIni.WriteINI(section, keyName, floatValue.ToString(), IniFilePath);
        }

        public static void Write(string section, string keyName, Color colValue)
        {
            InnerIni.WriteINI(section, keyName, colValue.ToArgb().ToString(), IniFilePath);
        }

        private class InnerIni
        {
            [DllImport("kernel32", CharSet = CharSet.Unicode)]
            private static extern int GetPrivateProfileString(string lpApplicationName, string lpKeyName, string lpDefault,
              StringBuilder lpReturnedString, int nSize, string lpFileName);

            [DllImport("kernel32", CharSet = CharSet.Unicode)]
            private static extern int WritePrivateProfileString(string lpApplicationName, string lpKeyName, string lpString,
               string lpFileName);

            public static string GetINI(string Section, string Key, string Value, string FileName)
            {
                // A missing file short-circuits to "" without calling the API, so the default
                // passed in as Value isn't used here.
                if (File.Exists(FileName))
                {
                    try
                    {
                        StringBuilder temp = null;
                        int i = 0;
                        int _defaultLen = 1024;
                        do
                        {
                            // The first pass uses 2048 chars. The API returns nSize - 1 when it
                            // truncates, so the loop doubles until the result fits. Example: a
                            // 3000-char value returns 2047 at capacity 2048, then 3000 at 4096,
                            // which ends the loop.
                            _defaultLen *= 2;
                            temp = new StringBuilder(_defaultLen);
                            i = Convert.ToInt32(GetPrivateProfileString(Section, Key, Value, temp,
                          Convert.ToInt32(temp.Capacity), FileName));
                        }
                        while (i >= temp.Capacity - 1);
                        return temp.ToString();
                    }
                    catch
                    {
                    }
                }

                return "";
            }

            public static long WriteINI(string Section, string Key, string Value, string FileName)
            {
                try
                {
                    // Returns the API's int result as a long, or -1 if the call throws.
                    return Convert.ToInt64(WritePrivateProfileString(Section, Key, Value, FileName));
                }
                catch
                {
                }
                return -1;
            }
        }
    }
}
