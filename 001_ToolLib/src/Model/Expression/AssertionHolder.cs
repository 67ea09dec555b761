/*
 * Wraps one XML assertion element. The Assert attribute text is kept as the message and the
 * optional Condition attribute is parsed into a boolean expression. Run fails only when a
 * condition exists and evaluates false. It then sends the Assert text through the current model's
 * message output as an XmlAssertionError and returns false. Without a condition, Run always
 * passes.
 */
using System.Xml;
using Sprache;

namespace ToolLib.Model.Expression
{
    public class AssertionHolder
    {
        private ExpressionHolder<bool> condition;
        private string assertion;
        private ExpressionParser parser;

        public AssertionHolder(XmlNode assertionNode, ExpressionParser parser)
        {
            this.parser = parser;
            // The Assert attribute must be present: the attribute indexer returns null for a
            // missing name, and reading Value on it throws.
            this.assertion = assertionNode.Attributes["Assert"].Value;

            var con = assertionNode.Attributes["Condition"];
            this.condition = null;

            if (con != null)
            {
                this.condition = new ExpressionHolder<bool>(con, parser);
            }
        }

        public bool Run()
        {
            if (this.condition != null)
            {
                if (!this.condition.Eval())
                {
                    ModelHolderCore.Model.MessageOutputInvoke(this.assertion, MessageOutputType.XmlAssertionError);

                    return false;
                }
            }

            return true;
        }
    }
}
