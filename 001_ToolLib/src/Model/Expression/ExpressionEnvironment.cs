/*
 * Resolves identifiers used in expressions to either a ROM image field or a named property
 * container, using the two dictionaries given at construction. Both lookups return null for an
 * unknown name instead of throwing.
 */
using System.Collections.Generic;
using static ToolLib.Model.Expression.ExpressionParser;
using ToolLib.Model;

namespace ToolLib.Model.Expression
{
    public class ExpressionEnvironment : IEnvironment
    {
        RomImageFieldDictionary fieldDictionary;
        Dictionary<string, IPropertyContainer> propertyContainerDictionary;

        public ExpressionEnvironment(RomImageFieldDictionary fieldDictionary, Dictionary<string, IPropertyContainer> propertyContainerDictionary)
        {
            this.fieldDictionary = fieldDictionary;
            this.propertyContainerDictionary = propertyContainerDictionary;
        }

        /// <summary>
        /// Callers must check for null, because a name missing from the dictionary gives null
        /// rather than an exception.
        /// </summary>
        public IPropertyContainer AsPropertyContainer(string identifier)
        {
            IPropertyContainer value;
            if (propertyContainerDictionary.TryGetValue(identifier, out value))
            {
                return value;
            }
            return null;
        }

        public RomImageField AsRomImageField(string identifier)
        {
            RomImageField value;
            if (fieldDictionary.TryGetValue(identifier, out value))
            {
                return value;
            }
            return null;
        }
    }
}
