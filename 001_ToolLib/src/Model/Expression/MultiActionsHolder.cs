/*
 * Builds one ActionHolder for each node that ElementNodes yields, in that order, at construction.
 * Run then executes them in the same order, and each action's own condition decides whether it
 * fires.
 */
using System.Collections.Generic;
using System.Xml;
using Sprache;

namespace ToolLib.Model.Expression
{
    public class MultiActionsHolder
    {
        private IEnumerable<ActionHolder> actions;

        public MultiActionsHolder(XmlNode actionsNode, ExpressionParser parser)
        {
            // The list is filled eagerly, so every expression is parsed once here and not on each
            // Run.
            var temp = new List<ActionHolder>();
            foreach (XmlNode node in actionsNode.ElementNodes())
            {
                temp.Add(new ActionHolder(node, parser));
            }

            this.actions = temp;
        }

        public void Run()
        {
            foreach (var action in this.actions)
            {
                action.Run();
            }
        }
    }
}
