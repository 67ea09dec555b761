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
            // The address and size are cut to 16 bits, so values above 0xFFFF wrap. If Subsection
            // returns null, Paste throws on it.
            target.Paste(loadFile.Subsection((ushort)loadFile.Address, (ushort)size));
        }
    }
}
