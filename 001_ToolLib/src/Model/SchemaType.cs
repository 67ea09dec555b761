/*
 * Names the schema kinds the tool distinguishes, from device and project to comparison rules.
 */
namespace ToolLib.Model
{
    public enum SchemaType
    {
        Device,
        DeviceList,
        Form,
        PinInfo,
        Project,
        RomImage,
        Config,
        DefGenCompareRule
    }
}
