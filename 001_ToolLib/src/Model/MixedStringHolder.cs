/*
 * The holder keeps a string, taken either from an XML node's inner text or passed in directly, and
 * Eval returns it unchanged. The property wraps a holder and copies Eval's result into Text, once
 * at construction and again on each Update call.
 */
using System.Xml;

namespace ToolLib.Model
{
    public class MixedStringHolder
    {
        private string mixedString;

        public MixedStringHolder(XmlNode element)
        {
            mixedString = element.InnerText;
        }

        public MixedStringHolder(string str)
        {
            mixedString = str;
        }

        public string Eval()
        {
            return mixedString;
        }
    }

    public class MixedStringProperty
    {
        MixedStringHolder mixedStr;

        public MixedStringProperty(XmlNode element)
        {
            mixedStr = new MixedStringHolder(element);
            Update();
        }

        public MixedStringProperty(string str)
        {
            mixedStr = new MixedStringHolder(str);
            Update();
        }

        /// <summary>
        /// Text changes only when Update runs; setting the holder alone does not refresh it.
        /// </summary>
        public void Update()
        {
            Text = mixedStr.Eval();
        }

        public string Text { get; private set; }
    }
}
