/*
 * Wraps a string so it can be shown with a localized label. ToString turns the fixed values
 * "Mono", "Stereo", "Quad" and "-1" into text looked up through Lang.Get, and returns any other
 * value unchanged. Equality and hashing use only the wrapped string, so two instances holding the
 * same text compare equal and hash alike.
 */
using System;

namespace Zenvitor.VideoDownloadCapture.Download
{
    public class DisplayString : IEquatable<DisplayString>
    {
        /// <summary>
        /// Set once by the constructor and may be null; a null Value falls to the default branch of
        /// ToString, hashes to 0 and equals another null Value.
        /// </summary>
        public readonly string Value;

        public DisplayString(string value)
        {
            Value = value;
        }

        public override string ToString()
        {
            // Matching is exact and case-sensitive, so "stereo" is not matched and is returned as
            // is.
            switch (Value)
            {
                case "Mono":
                    return Zenvitor.CommUtilities.Lang.Get("mono_channel");
                case "Stereo":
                    return Zenvitor.CommUtilities.Lang.Get("stereo_channel");

                case "Quad":
                    return Zenvitor.CommUtilities.Lang.Get("quad_channel");
                case "-1":
                    return Zenvitor.CommUtilities.Lang.Get("audio_lossless");

                default:
                    return Value;
            }
        }

        public override bool Equals(object obj)
        {
            if (obj == null)
                return false;

            if (object.ReferenceEquals(this, obj))
                return true;

            // Exact type check, so an instance of a derived type never equals a plain
            // DisplayString, even with the same Value.
            if (obj.GetType() != this.GetType())
                return false;

            return Equals((DisplayString)obj);
        }

        public override int GetHashCode()
        {
            if (Value == null)
                return 0;

            return Value.GetHashCode();
        }

        /// <summary>
        /// object.Equals returns true for two nulls and false when only one side is null, and
        /// otherwise calls the virtual Equals(object).
        /// </summary>
        public static bool operator ==(DisplayString left, DisplayString right)
        {
            return object.Equals(left, right);
        }
        public static bool operator !=(DisplayString left, DisplayString right)
        {
            return !object.Equals(left, right);
        }

        public bool Equals(DisplayString other)
        {
            // This == goes through the overloaded operator and object.Equals, which answers a null
            // other without calling back into this method.
            if (other == null)
                return false;

            if (object.ReferenceEquals(this, other))
                return true;

            // string.Equals compares ordinally and treats two null Values as equal.
            return string.Equals(Value, other.Value);
        }
    }
}
