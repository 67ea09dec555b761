namespace VIDWriter.Models.Configs
{
    /// <summary>
    /// G011 register values that G011FW writes; the ROM addresses are in G011ParameterPos.Addresses.cs.
    /// </summary>
    public partial class G011ParameterPos : GenerateROM
    {
        //register(FW)
        //device_config_2
        protected ushort DEV_CONF2_SNK { get; } = 0x8800;
        protected ushort DEV_CONF2_SRC { get; } = 0xC800;

        //ControlConfig
        protected ushort CTRL_CONF_PDRP { get; } = 0x0103;
        /// <summary>
        /// Power-role values. G011FW ORs a data-role bit on top, so these must not share bits with
        /// CTRL_CONF_DFP or CTRL_CONF_UFP.
        /// </summary>
        protected ushort CTRL_CONF_PSRC { get; } = 0x2100;
        protected ushort CTRL_CONF_PSNK { get; } = 0x1100;
        //UFP / DFP
        protected ushort CTRL_CONF_DFP { get; } = 0x8000;
        protected ushort CTRL_CONF_UFP { get; } = 0x4000;
    }
}
