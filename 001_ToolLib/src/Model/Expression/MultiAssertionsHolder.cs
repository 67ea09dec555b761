/*
 * Builds one AssertionHolder for each node that ElementNodes yields and checks them together. The
 * overall result is true only if every assertion passes, and an empty set passes.
 */
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using Sprache;

namespace ToolLib.Model.Expression
{
    public class MultiAssertionsHolder
    {
        private IEnumerable<AssertionHolder> assertions;

        public MultiAssertionsHolder(XmlNode assertionsNode, ExpressionParser parser)
        {
            var temp = new List<AssertionHolder>();
            foreach (XmlNode node in assertionsNode.ElementNodes())
            {
                temp.Add(new AssertionHolder(node, parser));
            }

            this.assertions = temp;
        }

        public bool Run()
        {
            // All stops at the first false result, so only the first failing assertion reports its
            // message and later ones are not run.
            return this.assertions.All(assertion => assertion.Run());
        }
    }
}
