/*
 * Wraps one XML action element. The required Action attribute is parsed into an object-typed
 * expression and the optional Condition attribute into a boolean one, both with the parser passed
 * in at construction. Run evaluates the action only when there is no condition or the condition
 * evaluates to true.
 */
using System.Xml;
using Sprache;

namespace ToolLib.Model.Expression
{
    public class ActionHolder
    {
        private ExpressionHolder<bool> condition;
        private ExpressionHolder<object> action;
        private ExpressionParser parser;

        public ActionHolder(XmlNode actionNode, ExpressionParser parser)
        {
            this.parser = parser;
            this.action = new ExpressionHolder<object>(actionNode.Attributes["Action"], parser);

            var con = actionNode.Attributes["Condition"];
            // Null means "no condition", which Run treats as always true.
            this.condition = null;

            if (con != null)
            {
                this.condition = new ExpressionHolder<bool>(con, parser);
            }
        }

        public void Run()
        {
            if (this.condition == null || this.condition.Eval())
            {
                this.action.Eval();
            }
        }
    }
}
