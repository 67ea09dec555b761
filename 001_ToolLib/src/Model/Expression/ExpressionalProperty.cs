/*
 * Holds the last value of an expression, starting from a default until Update runs the expression.
 * Modified becomes true on any change and stays true until ClearModified is called, so several
 * updates between clears still read as one change.
 */
using System;
using System.Xml;
using static ToolLib.Model.Expression.ExpressionParser;

namespace ToolLib.Model.Expression
{
    public class ExpressionalProperty<T> where T : IComparable
    {
        public T Value { get; private set; }
        public bool Modified { get; private set; }

        private ExpressionHolder<T> expression;

        public ExpressionalProperty(XmlNode expNode, T defValue, ExpressionParser parser)
        {
            expression = new ExpressionHolder<T>(expNode, parser);
            // The default is never compared with the expression when the property is built. For
            // example, a default of true and a first result of true leave Modified false.
            Value = defValue;
        }

        public ExpressionalProperty(string expression, T defValue, ExpressionParser parser)
        {
            this.expression = new ExpressionHolder<T>(expression, parser);
            Value = defValue;
        }

        public void Update()
        {
            var newValue = expression.Eval();
            if (Value.CompareTo(newValue) != 0)
            {
                Modified = true;
                Value = newValue;
            }
        }

        public void ClearModified()
        {
            Modified = false;
        }
    }
}
