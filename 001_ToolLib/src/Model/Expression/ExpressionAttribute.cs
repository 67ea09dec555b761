/*
 * Defines an attribute that attaches a name string to a field or property; one member may carry
 * several, and overriding members don't inherit them.
 */
using System;
using System.CodeDom;
using System.ComponentModel.Design;
using System.ComponentModel.Design.Serialization;
using Sprache;
using System.Runtime.CompilerServices;

namespace ToolLib.Model.Expression {
    [AttributeUsage(AttributeTargets.Field | AttributeTargets.Property, AllowMultiple = true, Inherited = false)]
    public class ExpressionAttribute : Attribute {
        public ExpressionAttribute(string name) {
            this.Name = name;
        }
        /// <summary>
        /// Only the constructor assigns Name, so it stays fixed after construction.
        /// </summary>
        public string Name { get; private set; }
    }
}
