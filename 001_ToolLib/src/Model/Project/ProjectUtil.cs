using ToolLib.Model.Project;

namespace ToolLib.Model.Project
{
    public class ProjectUtil
    {
        public static void OverwriteSection(ref RomImageSection target, RomImageSection loadFile)
        {
            var size = target.Size;
            // Address is long, so this difference can be negative; it throws when the target
            // starts below the loaded section.
            if (target.Address - loadFile.Address < 0)
            {
                throw new System.IndexOutOfRangeException();
            }
            // The target's range is taken from the loaded file. If the file does not cover it,
            // Subsection returns null and Paste throws on it.
            target.Paste(loadFile.Subsection((uint)target.Address, (uint)size));
        }
    }
}
