/*
 * Parses an expression string into a delegate once, at construction, and runs that delegate each
 * time Eval is called, accepting only a result of type T. Parse failures, run-time failures and
 * wrong result types all surface as ExpressionException, with the expression text in the message.
 */
using static ToolLib.Model.Expression.ExpressionParser;
using System;
using System.Xml;

namespace ToolLib.Model.Expression
{
    public class ExpressionHolder<T>
    {
        public readonly string Text;
        private Delegate dg;

        public ExpressionHolder(XmlNode expNode, ExpressionParser parser)
        {
            // For an attribute node, Value is the attribute's text, and that text is what gets
            // parsed.
            Text = expNode.Value;
            try
            {
                dg = parser.Parse(Text);
            }
            catch (Exception ex)
            {
                throw new ExpressionException(String.Format("Parse error {0}", Text), ex);
            }
        }

        public ExpressionHolder(string expression, ExpressionParser parser)
        {
            Text = expression;
            try
            {
                dg = parser.Parse(Text);
            }
            catch(Exception ex)
            {
                throw new ExpressionException(String.Format("Parse error {0}", Text), ex);
            }
        }

        public T Eval()
        {
            try
            {
                var rv = dg.DynamicInvoke();
                // A null result fails this type test even when T is a reference type, so null is
                // reported as a type error.
                if (rv is T)
                    return (T)rv;
                // The catch below also catches this exception and wraps it again, so callers see
                // the type error as the inner exception of an "Eval(running)" error.
                throw new ExpressionException(String.Format("Eval(type) error {0}", Text), null);
            }
            catch(Exception ex)
            {
                throw new ExpressionException(String.Format("Eval(running) error {0}", Text), ex);
            }
        }
    }
}
