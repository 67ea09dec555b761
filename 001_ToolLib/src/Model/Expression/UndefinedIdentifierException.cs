/*
 * Sprache parse exception that can carry the name of the identifier that could not be resolved,
 * beside the usual message and inner exception.
 */
using System;
using Sprache;

namespace ToolLib.Model.Expression
{
    public class UndefinedIdentifierException : ParseException
    {
        /// <summary>
        /// Set only by the message-and-id constructor; the other two leave it null.
        /// </summary>
        public string Identifier;

        public UndefinedIdentifierException(string message)
            : base(message)
        { }

        public UndefinedIdentifierException(string message, Exception innerException)
            : base(message, innerException)
        { }

        public UndefinedIdentifierException(string message, string id)
            : base(message)
        {
            this.Identifier = id;
        }
    }
}
