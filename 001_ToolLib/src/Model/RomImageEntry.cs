/*
 * ROM image file formats (hex, binary, PDFU) and section kinds (main, parameter, boot).
 */
namespace ToolLib.Model
{
    public enum RomImageFileType
    {
        Hex,
        Binary,
        Pdfu
    }

    public enum RomImageSectionType
    {
        MainFw,
        Parameter,
        BootFw
    }
}
