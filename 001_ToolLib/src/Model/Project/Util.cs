using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using System.Xml;

namespace ToolLib.Model.Project
{
    public static class Util
    {
        /// <summary>
        /// Reads decimal, 0x-prefixed hex or 0b-prefixed binary text. A value out of range throws
        /// OverflowException.
        /// </summary>
        public static long ToInt64(string value)
        {
            value = value.Trim();
            if (value.StartsWith("0x", StringComparison.OrdinalIgnoreCase))
            {
                return Convert.ToInt64(value.Substring(2), 16);
            }
            if (value.StartsWith("0b", StringComparison.OrdinalIgnoreCase))
            {
                return Convert.ToInt64(value.Substring(2), 2);
            }
            return long.Parse(value, NumberStyles.AllowLeadingSign, CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// The same number forms as ToInt64, for an unsigned 32-bit value.
        /// </summary>
        public static uint ToUInt32(string value)
        {
            value = value.Trim();
            if (value.StartsWith("0x", StringComparison.OrdinalIgnoreCase))
            {
                return Convert.ToUInt32(value.Substring(2), 16);
            }
            if (value.StartsWith("0b", StringComparison.OrdinalIgnoreCase))
            {
                return Convert.ToUInt32(value.Substring(2), 2);
            }
            return uint.Parse(value, NumberStyles.None, CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Reads an xs:boolean: true, false, 1 or 0.
        /// </summary>
        public static bool ToBoolean(string value)
        {
            return XmlConvert.ToBoolean(value);
        }

        /// <summary>
        /// Registers a name; a name that is already registered throws with the name in the message.
        /// </summary>
        public static void Add<TKey, TValue>(IDictionary<TKey, TValue> dictionary, TKey key, TValue value)
        {
            if (dictionary.ContainsKey(key))
            {
                throw new ArgumentException($"'{key}' is defined more than once.");
            }
            dictionary.Add(key, value);
        }

        /// <summary>
        /// Looks a name up; an unknown name throws with the name in the message.
        /// </summary>
        public static TValue Get<TKey, TValue>(IDictionary<TKey, TValue> dictionary, TKey key)
        {
            TValue value;
            if (!dictionary.TryGetValue(key, out value))
            {
                throw new KeyNotFoundException($"'{key}' is not defined.");
            }
            return value;
        }

        /// <summary>
        /// Writes every empty element tag as a start tag and an end tag, so that
        /// &lt;X a="1"/&gt; becomes &lt;X a="1"&gt;&lt;/X&gt;. Comments are left as they are.
        /// </summary>
        public static string SeparateXmlAllNullTag(string xml)
        {
            return Regex.Replace(xml, @"<!--.*?-->|<([^\s/>!?]+)([^<>]*?)\s*/>",
                m => m.Groups[1].Success ? $"<{m.Groups[1].Value}{m.Groups[2].Value}></{m.Groups[1].Value}>" : m.Value,
                RegexOptions.Singleline);
        }

        /// <summary>
        /// A StringWriter that reports UTF-8, so that the XML declaration says utf-8.
        /// </summary>
        public class Utf8StringWriter : StringWriter
        {
            public override Encoding Encoding => Encoding.UTF8;
        }
    }
}
