/*
 * Reports expression failures by putting a fixed "Expression error." prefix before the given
 * message and keeping the cause as the inner exception.
 */
using System;

namespace ToolLib.Model.Expression
{
    public class ExpressionException : Exception
    {
        private const string ExpressionExceptionMessage = "Expression error.";

        public ExpressionException(string message, Exception innerException) : base(string.Format("{0} - {1}", ExpressionExceptionMessage, message), innerException)
        {

        }
    }
}
