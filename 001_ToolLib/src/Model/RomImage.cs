using ToolLib.Model.Expression;

namespace ToolLib.Model
{
    /// <summary>
    /// The sections of a ROM image that the caller hands to its widgets.
    /// </summary>
    public class RomImage
    {
        /// <summary>
        /// A section together with the assertion that tells whether it holds valid data.
        /// </summary>
        public class SectionClass
        {
            public RomImageSection Section { get; set; }

            public ExpressionHolder<bool> Assert { get; set; }
        }
    }
}
