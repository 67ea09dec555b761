namespace VIDWriter.Models.Configs
{
    /// <summary>
    /// Absolute ROM addresses. Callers subtract RawFWFile.Address to get image offsets.
    /// </summary>
    public class G015ParameterPos : GenerateROM
    {
        /// <summary>
        /// VID and PID are adjacent 2-byte fields. VID is also the first byte of the checksum
        /// range.
        /// </summary>
        public static uint PD_VID { get; } = 0x0500CD8;
        public static uint PD_PID { get; } = 0x0500CDA;
        public static uint PRM_MIN_VOLT { get; } = 0x0500CE3;     // MIN_VOLT   XA  min sys voltage
        public static uint PRM_MAX_VOLT { get; } = 0x0500CE5;     // MAX_VOLT   XB  max sys voltage <- PB_BATV_FULL
        public static uint PRM_CCLIMT { get; } = 0x0500CE7;       // CCLIMT     XD  CC limit <- PRM_OCP_CHG
        public static uint P0_SYS_CONF { get; } = 0x0500CDD;       // P0_SYS_CONF XE  Port0 system Configuration 1 (bit 12: enable / disable bq2589x)
        public static uint P1_SYS_CONF { get; } = 0x0500CDF;
        public static uint P0_SRC_CONF { get; } = 0x0500CF0;       // P0_SRC_CONF XFXFYXP
        public static uint P1_SRC_CONF { get; } = 0x0500CF4;
        public static uint P0_SRC_CONF2 { get; } = 0x0500CF8;      // P0_SRC2_CONF XFXFYXP : bit 0 to 11
        public static uint P1_SRC_CONF2 { get; } = 0x0500CFA;
        /// <summary>
        /// Port strides: P1 − P0 is 0x10, and consecutive PDOs are 4 bytes apart.
        /// </summary>
        public static uint P0_SRC_PDO2 { get; } = 0x0500D04;
        public static uint P1_SRC_PDO2 { get; } = 0x0500D14;
        public static uint P0_SRC_PDO3 { get; } = 0x0500D18;
        public static uint P0_SRC_EPDO1 { get; } = 0x0500D58;
        public static uint P1_SRC_EPDO1 { get; } = 0x0500D68;
        public static uint P0_SRC_EPDO2 { get; } = 0x0500D70;
        public static uint SYS_POWER { get; } = 0x0500D78;

        public static uint CRC { get; } = 0x0500CD6;                    // CRC XE2 CRC for DATA Flash
        public static uint PosCRCCalcStart { get; } = 0x0500CD8;
        public static uint PosCRCCalcEnd { get; } = 0x500D7B;
        /// <summary>
        /// Inclusive length: 0x500D7B − 0x500CD8 + 1 = 164 bytes, ending at the last byte of
        /// SYS_POWER.
        /// </summary>
        public static uint CRCCalcSize { get; } = PosCRCCalcEnd - PosCRCCalcStart + 0x1;


        public G015ParameterPos()
        {
        }
    }
}
