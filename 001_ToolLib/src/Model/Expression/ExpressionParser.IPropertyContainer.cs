namespace ToolLib.Model.Expression
{
    public partial class ExpressionParser
    {
        /// <summary>
        /// Marks an object that an expression may name: a ROM section, a tab, a category, a widget
        /// or the configuration. Its members are reached only through ExpressionAttribute.
        /// </summary>
        public interface IPropertyContainer
        {
        }
    }
}
