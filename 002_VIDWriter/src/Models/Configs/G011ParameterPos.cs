namespace VIDWriter.Models.Configs
{
    /// <summary>
    /// G011 ROM addresses plus the register values that G011FW writes into them.
    /// </summary>
    public class G011ParameterPos : GenerateROM
    {
        //ROM Address
        public static uint VENDOR_ID { get; } = 0x00C2FE;      // VENDOR_ID
        public static uint PRODUCT_ID { get; } = 0x00C300;     // PRODUCT_ID
        public static uint DEV_CONF2 { get; } = 0x00C238;      // DEV_CONF2
        public static uint CTRL_CONF { get; } = 0x00C242;      // CTRL_CONF
        public static uint CTRL_CONF2 { get; } = 0x00C24E;     // CTRL_CONF2
        public static uint PB_BATTVOLMIN { get; } = 0x00C2FC;      // PB_BATTVOLMIN XA  min sys voltage
        public static uint PB_BATTVOLMAX { get; } = 0x00C2FA;      // PB_BATTVOLMAX XB  max sys voltage <- PB_BATV_FULL
        public static uint PB_CCLIM { get; } = 0x00C2F8;           // PB_CCLIM      XD  CC limit <- PRM_OCP_CHG
        public static uint ID_HEADER_VDO { get; } = 0x00C239;   // ID_HEADER_VDO

        public static uint CRC { get; } = 0x00C2F6;                    // CRC XE2 CRC for DATA Flash
        public static uint PosCRCCalcStart { get; } = 0x00C238;
        public static uint PosCRCCalcEnd { get; } = 0x00c2f7;
        /// <summary>
        /// Inclusive length: 0xC2F7 − 0xC238 + 1 = 192 bytes. VENDOR_ID and PRODUCT_ID lie past the
        /// end.
        /// </summary>
        public static uint CRCCalcSize { get; } = PosCRCCalcEnd - PosCRCCalcStart + 0x1;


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
