/*
 * Assigns each named device setting a fixed address inside a parameter block, for the ROM
 * generation this class inherits from GenerateROM. The addresses run upward from 0xF800
 * (PRM_BL_MC1) to 0xFBFE (PARAM_CRC). The gap between one field and the next shows how many bytes
 * a value may take there before it overlaps its neighbour. Every field is a public static uint
 * that can be reassigned. CRCCalcSize is the only derived value, and it is worked out once, from
 * the two fields declared just above it, when the type is first initialised.
 */
namespace VIDWriter.Models.Configs
{
    public partial class G011ParameterPos : GenerateROM
    {
        /// <summary>
        /// The constructor does nothing. In this part of the class every address is static, so all
        /// instances share the same addresses.
        /// </summary>
        public G011ParameterPos()
        {
        }

        /// <summary>
        /// Holds the same address as PARAM_CRC below. They are two separate fields, so reassigning
        /// one does not move the other.
        /// </summary>
        public static uint CRC = 0xFBFE;
        /// <summary>
        /// Holds the same address as PRM_BL_MC1, the lowest address in this file.
        /// </summary>
        public static uint PosCRCCalcStart = 0xF800;
        /// <summary>
        /// 0xFBFE - 0xF800 = 0x3FE = 1022, the number of bytes from PosCRCCalcStart up to but not
        /// including CRC. Static initialisers within one file run in textual order, so CRC and
        /// PosCRCCalcStart must stay above this line. If CRC were declared later it would still be
        /// zero here, and the unsigned subtraction would wrap to a huge value. Reassigning CRC or
        /// PosCRCCalcStart at run time does not recompute this size.
        /// </summary>
        public static uint CRCCalcSize = CRC - PosCRCCalcStart;

        //User assign begin
        public static uint PRM_BL_MC1 = 0xF800;
        //Device setting
        public static uint PAR_VER = 0xF802;
        /// <summary>
        /// PAR_VER gets two bytes (0xF802 to 0xF803), while SPEC_REV and HW_VER get one byte each.
        /// That brings VENDOR_ID back to the even address 0xF806.
        /// </summary>
        public static uint SPEC_REV = 0xF804;
        public static uint HW_VER = 0xF805;
        public static uint VENDOR_ID = 0xF806;
        public static uint PRODUCT_ID = 0xF808;
        /// <summary>
        /// XID gets four bytes, 0xF80A to 0xF80D, before BCD_DEVICE.
        /// </summary>
        public static uint XID = 0xF80A;
        /// <summary>
        /// The next address, PORT_CONF at 0xF820, is 0x12 = 18 bytes further on.
        /// </summary>
        public static uint BCD_DEVICE = 0xF80E;
        public static uint PORT_CONF = 0xF820;

        /// <summary>
        /// From here the configuration words advance in steps of two bytes, from 0xF822 up to
        /// OPT_CONF at 0xF834.
        /// </summary>
        public static uint DEV_CONF1 = 0xF822;
        public static uint DEV_CONF2 = 0xF824;
        public static uint DEV_CONF3 = 0xF826;
        public static uint DEV_CONF4 = 0xF828;
        public static uint SPM_CONF = 0xF82A;
        public static uint CTRL_CONF = 0xF82C;
        public static uint AUTH_CONF1 = 0xF82E;
        public static uint AUTH_CONF2 = 0xF830;
        public static uint CTRL_CONF2 = 0xF832;
        public static uint OPT_CONF = 0xF834;
        /// <summary>
        /// SHARED_EN_CONF and LED_ERROR take one byte each. This puts TH_LVL_LED1 back on the even
        /// address 0xF838.
        /// </summary>
        public static uint SHARED_EN_CONF = 0xF836;
        public static uint LED_ERROR = 0xF837;
        /// <summary>
        /// The four LED levels are two bytes apart: 0xF838, 0xF83A, 0xF83C and 0xF83E.
        /// </summary>
        public static uint TH_LVL_LED1 = 0xF838;
        public static uint TH_LVL_LED2 = 0xF83A;
        public static uint TH_LVL_LED3 = 0xF83C;
        public static uint TH_LVL_LED4 = 0xF83E;

        //Subdevice setting
        public static uint SMBS_CONF = 0xF840;
        /// <summary>
        /// SMBS_CONF at 0xF840 is 16 bytes before this address, so it has room for up to 16 bytes.
        /// </summary>
        public static uint SUBDEV_FUNC = 0xF850;
        /// <summary>
        /// SMBM_CONF1 to SMBM_CONF8 step by two bytes. Number n sits at 0xF852 + (n-1)*2; for
        /// example, n = 8 gives 0xF860.
        /// </summary>
        public static uint SMBM_CONF1 = 0xF852;
        public static uint SMBM_CONF2 = 0xF854;
        public static uint SMBM_CONF3 = 0xF856;
        public static uint SMBM_CONF4 = 0xF858;
        public static uint SMBM_CONF5 = 0xF85A;
        public static uint SMBM_CONF6 = 0xF85C;
        public static uint SMBM_CONF7 = 0xF85E;
        public static uint SMBM_CONF8 = 0xF860;

        //Battery charger setting
        public static uint PPS_PB_VOL = 0xF862;
        /// <summary>
        /// PPS_PB_VOL at 0xF862 and PPS_PB_CUR at 0xF863 take one byte each, so SNK_OUT_VOLT starts
        /// on 0xF864.
        /// </summary>
        public static uint PPS_PB_CUR = 0xF863;
        public static uint SNK_OUT_VOLT = 0xF864;
        public static uint SNK_OUT_CUR = 0xF866;
        public static uint BB_CONF1 = 0xF868;
        /// <summary>
        /// The next four fields (gain, offset, BB_RS1 and BB_IC_MODE) take one byte each, 0xF86A to
        /// 0xF86D.
        /// </summary>
        public static uint BB_OUT_VOLT_GAIN = 0xF86A;
        public static uint BB_OUT_VOLT_OFFSET = 0xF86B;
        public static uint BB_RS1 = 0xF86C;
        public static uint BB_IC_MODE = 0xF86D;
        public static uint ATTSNK_EXIT = 0xF86E;
        public static uint SNK_PDO_CONF = 0xF870;
        public static uint SNK_PDO_CONF2 = 0xF872;
        public static uint SNK_SUP_MODE = 0xF874;
        /// <summary>
        /// Each sink PDO from 2 to 7 takes four bytes: voltage at 0xF876 + (n-2)*4, with current
        /// two bytes after it. For PDO 5 that gives 0xF882 and 0xF884.
        /// </summary>
        public static uint SNK_PDO2_VOLT = 0xF876;
        public static uint SNK_PDO2_CUR = 0xF878;
        public static uint SNK_PDO3_VOLT = 0xF87A;
        public static uint SNK_PDO3_CUR = 0xF87C;
        public static uint SNK_PDO4_VOLT = 0xF87E;
        public static uint SNK_PDO4_CUR = 0xF880;
        public static uint SNK_PDO5_VOLT = 0xF882;
        public static uint SNK_PDO5_CUR = 0xF884;
        public static uint SNK_PDO6_VOLT = 0xF886;
        public static uint SNK_PDO6_CUR = 0xF888;
        public static uint SNK_PDO7_VOLT = 0xF88A;
        public static uint SNK_PDO7_CUR = 0xF88C;
        public static uint SNK_VAR_VOLT_MIN = 0xF88E;
        public static uint SNK_BAT_VOLT_MIN = 0xF890;
        /// <summary>
        /// SNK_PPS_VOLT_MIN takes a single byte, unlike the two-byte minimums before it.
        /// </summary>
        public static uint SNK_PPS_VOLT_MIN = 0xF892;
        /// <summary>
        /// SNK_EX_LOAD_STEP takes one byte and SNK_EX_LOAD_CHAR two (0xF894 to 0xF895). The
        /// remaining SNK_EX fields take one byte each up to 0xF89B.
        /// </summary>
        public static uint SNK_EX_LOAD_STEP = 0xF893;
        public static uint SNK_EX_LOAD_CHAR = 0xF894;
        public static uint SNK_EX_COMPLIANCE = 0xF896;
        public static uint SNK_EX_TOURCH_TEMP = 0xF897;
        public static uint SNK_EX_MODE = 0xF898;
        public static uint SNK_EX_MIN_PDP = 0xF899;
        public static uint SNK_EX_OPE_PDP = 0xF89A;
        public static uint SNK_EX_MAX_PDP = 0xF89B;

        //USB source function setting
        public static uint SRC_PDO_CONF = 0xF8A0;
        /// <summary>
        /// Source PDO maximum voltages step by two bytes. PDO n sits at 0xF8A2 + (n-2)*2, so PDO 7
        /// is at 0xF8AC.
        /// </summary>
        public static uint SRC_PDO2_VOLT_MAX = 0xF8A2;
        public static uint SRC_PDO3_VOLT_MAX = 0xF8A4;
        public static uint SRC_PDO4_VOLT_MAX = 0xF8A6;
        public static uint SRC_PDO5_VOLT_MAX = 0xF8A8;
        public static uint SRC_PDO6_VOLT_MAX = 0xF8AA;
        public static uint SRC_PDO7_VOLT_MAX = 0xF8AC;
        public static uint SRC_VAR_VOLT_MAX = 0xF8AE;
        public static uint SRC_VAR_VOLT_MIN = 0xF8B0;
        public static uint SRC_BAT_VOLT_MAX = 0xF8B2;
        public static uint SRC_BAT_VOLT_MIN = 0xF8B4;
        /// <summary>
        /// Each source APDO takes three one-byte fields: maximum current, then minimum and maximum
        /// voltage. APDO k starts at 0xF8B6 + (k-1)*3; for example, k = 3 gives 0xF8BC.
        /// </summary>
        public static uint SRC_APDO1_CUR_MAX = 0xF8B6;
        public static uint SRC_APDO1_VOLT_MIN = 0xF8B7;
        public static uint SRC_APDO1_VOLT_MAX = 0xF8B8;
        public static uint SRC_APDO2_CUR_MAX = 0xF8B9;
        public static uint SRC_APDO2_VOLT_MIN = 0xF8BA;
        public static uint SRC_APDO2_VOLT_MAX = 0xF8BB;
        public static uint SRC_APDO3_CUR_MAX = 0xF8BC;
        public static uint SRC_APDO3_VOLT_MIN = 0xF8BD;
        public static uint SRC_APDO3_VOLT_MAX = 0xF8BE;
        /// <summary>
        /// SRC_EX_VOLT_REG starts at 0xF8C0, one byte after APDO3's last field at 0xF8BE.
        /// </summary>
        public static uint SRC_EX_VOLT_REG = 0xF8C0;
        public static uint SRC_EX_HOLDUP_TIME = 0xF8C1;
        public static uint SRC_EX_COMPLIANCE = 0xF8C2;
        public static uint SRC_EX_TOUCH_CUR = 0xF8C3;
        /// <summary>
        /// The three SRC_EX_PCUR values take two bytes each, 0xF8C4 to 0xF8C9, before
        /// SRC_EX_TOUCH_TEMP.
        /// </summary>
        public static uint SRC_EX_PCUR1 = 0xF8C4;
        public static uint SRC_EX_PCUR2 = 0xF8C6;
        public static uint SRC_EX_PCUR3 = 0xF8C8;
        public static uint SRC_EX_TOUCH_TEMP = 0xF8CA;

        //Timer
        public static uint TM_CNT_BMON_RAP = 0xF8E2;
        /// <summary>
        /// The first timer counts step by two bytes, from 0xF8E2 up to TM_CNT_TRY_TIMEOUT at
        /// 0xF8EE.
        /// </summary>
        public static uint TM_CNT_ROLE_SW_DEB = 0xF8E4;
        public static uint TM_CNT_BAT_STAT_RAP = 0xF8E6;
        public static uint TM_CNT_ENTR_SLEEP = 0xF8E8;
        public static uint TM_CNT_SCUR_RAP = 0xF8EA;
        public static uint TM_CNT_THEM_RAP = 0xF8EC;
        public static uint TM_CNT_TRY_TIMEOUT = 0xF8EE;
        /// <summary>
        /// TM_CNT_SRC_DT_FALL and TM_CNT_SRC_DT_RISE take one byte each.
        /// </summary>
        public static uint TM_CNT_SRC_DT_FALL = 0xF8F0;
        public static uint TM_CNT_SRC_DT_RISE = 0xF8F1;
        public static uint TM_CNT_BRL_GAP = 0xF8F4;
        /// <summary>
        /// From TM_CNT_OCI_DEB onward every timer takes one byte, ending with
        /// TM_CNT_UNLIMITED_CHG_DEB at 0xF8FF.
        /// </summary>
        public static uint TM_CNT_OCI_DEB = 0xF8F6;
        public static uint TM_CNT_BRLDET_DEB = 0xF8F7;
        public static uint TM_CNT_OTI_DEB = 0xF8F8;
        public static uint TM_CNT_OVI_DEB = 0xF8F9;
        public static uint TM_CNT_VC_RDY_DELAY = 0xF8FA;
        public static uint TM_CNT_LED_H = 0xF8FB;
        public static uint TM_CNT_LED_L = 0xF8FC;
        public static uint TM_CNT_ROLE_SW_RCVR = 0xF8FD;
        public static uint TM_CNT_LLED_ON = 0xF8FE;
        public static uint TM_CNT_UNLIMITED_CHG_DEB = 0xF8FF;

        //Threshold
        public static uint THRE_OVP = 0xF910;
        /// <summary>
        /// THRE_OVP and THRE_VSAFE0V take two bytes each.
        /// </summary>
        public static uint THRE_VSAFE0V = 0xF912;
        public static uint THRE_OTP_H = 0xF914;
        public static uint THRE_OTP_M = 0xF916;
        public static uint THRE_OTP_L = 0xF918;
        /// <summary>
        /// Each protection group is high, middle and low thresholds plus a count, two bytes apiece,
        /// so a group spans eight bytes. The OTP group starts at 0xF914 and the OCP group at
        /// 0xF91C.
        /// </summary>
        public static uint THRE_CNT_OTP = 0xF91A;
        public static uint THRE_OCP_H = 0xF91C;
        public static uint THRE_OCP_M = 0xF91E;
        public static uint THRE_OCP_L = 0xF920;
        public static uint THRE_CNT_OCP = 0xF922;
        public static uint THRE_TMP_RED = 0xF924;
        public static uint THRE_TMP_ORG = 0xF926;
        /// <summary>
        /// THRE_CNT_SLEEP takes two bytes, while THRE_CNT_LED_TGL and THRE_LOW_CUR take one byte
        /// each before THRE_CNT_LOW_CUR.
        /// </summary>
        public static uint THRE_CNT_SLEEP = 0xF928;
        public static uint THRE_CNT_LED_TGL = 0xF92A;
        public static uint THRE_LOW_CUR = 0xF92B;
        public static uint THRE_CNT_LOW_CUR = 0xF92C;

        //Terminal
        public static uint PORT_ADDR_SRC_DRV = 0xF930;
        /// <summary>
        /// Each PORT_ADDR field takes two bytes. Thirty-two of them run from 0xF930 to 0xF96E in
        /// the same name order that the PORT_VAL fields use.
        /// </summary>
        public static uint PORT_ADDR_SRC1 = 0xF932;
        public static uint PORT_ADDR_SRC2 = 0xF934;
        public static uint PORT_ADDR_SRC3 = 0xF936;
        public static uint PORT_ADDR_SRC4 = 0xF938;
        public static uint PORT_ADDR_SRC5 = 0xF93A;
        public static uint PORT_ADDR_SRC6 = 0xF93C;
        public static uint PORT_ADDR_SRC7 = 0xF93E;
        public static uint PORT_ADDR_DISCHG = 0xF940;
        public static uint PORT_ADDR_BRL_DRV = 0xF942;
        public static uint PORT_ADDR_SNK_DRV = 0xF944;
        public static uint PORT_ADDR_LLED1 = 0xF946;
        public static uint PORT_ADDR_LLED2 = 0xF948;
        public static uint PORT_ADDR_LLED3 = 0xF94A;
        public static uint PORT_ADDR_LLED4 = 0xF94C;
        public static uint PORT_ADDR_CC_SEL = 0xF94E;
        public static uint PORT_ADDR_SHARED_EN = 0xF950;
        public static uint PORT_ADDR_CON = 0xF952;
        public static uint PORT_ADDR_ACTIVE = 0xF954;
        public static uint PORT_ADDR_ROUT = 0xF956;
        public static uint PORT_ADDR_UFP_CON = 0xF958;
        public static uint PORT_ADDR_VC_DRV1 = 0xF95A;
        public static uint PORT_ADDR_VC_DRV2 = 0xF95C;
        public static uint PORT_ADDR_GATE = 0xF95E;
        public static uint PORT_ADDR_UVS_EN = 0xF960;
        public static uint PORT_ADDR_DCP_EN = 0xF962;
        public static uint PORT_ADDR_LED_CTRL = 0xF964;
        public static uint PORT_ADDR_AGATE = 0xF966;
        /// <summary>
        /// The RSRV entries still take their slots, so the positions of MON_EN in both tables
        /// depend on them staying in place.
        /// </summary>
        public static uint PORT_ADDR_RSRV09 = 0xF968;
        public static uint PORT_ADDR_RSRV10 = 0xF96A;
        public static uint PORT_ADDR_RSRV11 = 0xF96C;
        public static uint PORT_ADDR_MON_EN = 0xF96E;
        /// <summary>
        /// Each PORT_VAL field takes one byte. A port at PORT_ADDR 0xF930 + 2k has its value at
        /// 0xF970 + k. For CC_SEL, (0xF94E - 0xF930) / 2 = 15, and 0xF970 + 15 = 0xF97F.
        /// </summary>
        public static uint PORT_VAL_SRC_DRV = 0xF970;
        public static uint PORT_VAL_SRC1 = 0xF971;
        public static uint PORT_VAL_SRC2 = 0xF972;
        public static uint PORT_VAL_SRC3 = 0xF973;
        public static uint PORT_VAL_SRC4 = 0xF974;
        public static uint PORT_VAL_SRC5 = 0xF975;
        public static uint PORT_VAL_SRC6 = 0xF976;
        public static uint PORT_VAL_SRC7 = 0xF977;
        public static uint PORT_VAL_DISCHG = 0xF978;
        public static uint PORT_VAL_BRL_DRV = 0xF979;
        public static uint PORT_VAL_SNK_DRV = 0xF97A;
        public static uint PORT_VAL_LLED1 = 0xF97B;
        public static uint PORT_VAL_LLED2 = 0xF97C;
        public static uint PORT_VAL_LLED3 = 0xF97D;
        public static uint PORT_VAL_LLED4 = 0xF97E;
        public static uint PORT_VAL_CC_SEL = 0xF97F;
        public static uint PORT_VAL_SHARED_EN = 0xF980;
        public static uint PORT_VAL_CON = 0xF981;
        public static uint PORT_VAL_ACTIVE = 0xF982;
        public static uint PORT_VAL_ROUT = 0xF983;
        public static uint PORT_VAL_UFP_CON = 0xF984;
        public static uint PORT_VAL_VC_DRV1 = 0xF985;
        public static uint PORT_VAL_VC_DRV2 = 0xF986;
        public static uint PORT_VAL_GATE = 0xF987;
        public static uint PORT_VAL_UVS_EN = 0xF988;
        public static uint PORT_VAL_DCP_EN = 0xF989;
        public static uint PORT_VAL_LED_CTRL = 0xF98A;
        public static uint PORT_VAL_AGATE = 0xF98B;
        public static uint PORT_VAL_RSRV09 = 0xF98C;
        public static uint PORT_VAL_RSRV10 = 0xF98D;
        public static uint PORT_VAL_RSRV11 = 0xF98E;
        public static uint PORT_VAL_MON_EN = 0xF98F;
        /// <summary>
        /// The twelve INTR_ADDR fields take one byte each, 0xF990 to 0xF99B. The five AN_ADDR
        /// fields follow, 0xF99C to 0xF9A0.
        /// </summary>
        public static uint INTR_ADDR_OCI = 0xF990;
        public static uint INTR_ADDR_BRL_DET = 0xF991;
        public static uint INTR_ADDR_ROLE_SW = 0xF992;
        public static uint INTR_ADDR_OVI = 0xF993;
        public static uint INTR_ADDR_OTI = 0xF994;
        public static uint INTR_ADDR_WAKEUP = 0xF995;
        public static uint INTR_ADDR_UL_CHG = 0xF996;
        public static uint INTR_ADDR_RSRV04 = 0xF997;
        public static uint INTR_ADDR_RSRV05 = 0xF998;
        public static uint INTR_ADDR_RSRV06 = 0xF999;
        public static uint INTR_ADDR_RSRV07 = 0xF99A;
        public static uint INTR_ADDR_RSRV08 = 0xF99B;
        public static uint AN_ADDR_THERM = 0xF99C;
        public static uint AN_ADDR_SCUR = 0xF99D;
        public static uint AN_ADDR_BMON = 0xF99E;
        public static uint AN_ADDR_CUR_SW = 0xF99F;
        public static uint AN_ADDR_VOLT_SW = 0xF9A0;

        //Power supply CC
        public static uint PM1_VAL = 0xF9A8;
        /// <summary>
        /// PM1_VAL to PM8_VAL take one byte each, 0xF9A8 to 0xF9AF, with PMC2_VAL at 0xF9B0.
        /// </summary>
        public static uint PM2_VAL = 0xF9A9;
        public static uint PM3_VAL = 0xF9AA;
        public static uint PM4_VAL = 0xF9AB;
        public static uint PM5_VAL = 0xF9AC;
        public static uint PM6_VAL = 0xF9AD;
        public static uint PM7_VAL = 0xF9AE;
        public static uint PM8_VAL = 0xF9AF;
        public static uint PMC2_VAL = 0xF9B0;

        //Temp reg
        public static uint ITMC_CNT = 0xF9B2;

        //Error
        public static uint EGP_VAL = 0xF9B8;
        /// <summary>
        /// EGP_VAL and EGN_VAL take one byte each. The two ADVBUSM fields that follow take two
        /// bytes each.
        /// </summary>
        public static uint EGN_VAL = 0xF9B9;

        //AD > Voltage value
        public static uint ADVBUSM_LSB_NUM = 0xF9BA;
        /// <summary>
        /// ADVBUSM_LSB_DEN ends at 0xF9BD, just before PB_BATTVOLMIN.
        /// </summary>
        public static uint ADVBUSM_LSB_DEN = 0xF9BC;

        //USB Power Delivery
        public static uint PB_BATTVOLMIN = 0xF9BE;
        /// <summary>
        /// The PB voltage, current-limit and capacity fields step by two bytes, from 0xF9BE up to
        /// PB_BATTCAP at 0xF9C6.
        /// </summary>
        public static uint PB_BATTVOLMAX = 0xF9C0;
        public static uint PB_LOWBATTVOLTH = 0xF9C2;
        public static uint PB_CCLIM = 0xF9C4;
        public static uint PB_BATTCAP = 0xF9C6;
        public static uint PB_CHGEFF = 0xF9C8;
        /// <summary>
        /// PB_CHGEFF, PB_MULTIPLY, PB_OFFSET and PB_CHGCUR take one byte each, 0xF9C8 to 0xF9CB, so
        /// VID_BAT lands on 0xF9CC.
        /// </summary>
        public static uint PB_MULTIPLY = 0xF9C9;
        public static uint PB_OFFSET = 0xF9CA;
        public static uint PB_CHGCUR = 0xF9CB;
        public static uint VID_BAT = 0xF9CC;
        public static uint PID_BAT = 0xF9CE;
        public static uint PB_FULLCHGBATTVOLTH = 0xF9D0;
        public static uint PB_FORCE_SNK = 0xF9D2;
        /// <summary>
        /// BAT_SLOT, PB_RS1 and PB_IC_MODE take one byte each, 0xF9D4 to 0xF9D6.
        /// </summary>
        public static uint BAT_SLOT = 0xF9D4;
        public static uint PB_RS1 = 0xF9D5;
        public static uint PB_IC_MODE = 0xF9D6;

        //PMIC
        public static uint PB_UL_ADPCL = 0xF9D8;
        // Vendor Defined Objects
        public static uint ID_HEADER_VDO = 0xF9E0;
        /// <summary>
        /// The VDO fields are four bytes apart: 0xF9E0, 0xF9E4 and 0xF9E8. DFP_VDO has eight bytes
        /// before MANU_STR_DEV_LEN.
        /// </summary>
        public static uint UFP_VDO = 0xF9E4;
        public static uint DFP_VDO = 0xF9E8;
        /// <summary>
        /// The length takes two bytes, then 22 one-byte slots run from 0xF9F2 to 0xFA07. Slot n is
        /// at 0xF9F1 + n; for example, slot 15 is 0xFA00.
        /// </summary>
        public static uint MANU_STR_DEV_LEN = 0xF9F0;
        public static uint MANU_STR_DEV_01 = 0xF9F2;
        public static uint MANU_STR_DEV_02 = 0xF9F3;
        public static uint MANU_STR_DEV_03 = 0xF9F4;
        public static uint MANU_STR_DEV_04 = 0xF9F5;
        public static uint MANU_STR_DEV_05 = 0xF9F6;
        public static uint MANU_STR_DEV_06 = 0xF9F7;
        public static uint MANU_STR_DEV_07 = 0xF9F8;
        public static uint MANU_STR_DEV_08 = 0xF9F9;
        public static uint MANU_STR_DEV_09 = 0xF9FA;
        public static uint MANU_STR_DEV_10 = 0xF9FB;
        public static uint MANU_STR_DEV_11 = 0xF9FC;
        public static uint MANU_STR_DEV_12 = 0xF9FD;
        public static uint MANU_STR_DEV_13 = 0xF9FE;
        public static uint MANU_STR_DEV_14 = 0xF9FF;
        public static uint MANU_STR_DEV_15 = 0xFA00;
        public static uint MANU_STR_DEV_16 = 0xFA01;
        public static uint MANU_STR_DEV_17 = 0xFA02;
        public static uint MANU_STR_DEV_18 = 0xFA03;
        public static uint MANU_STR_DEV_19 = 0xFA04;
        public static uint MANU_STR_DEV_20 = 0xFA05;
        public static uint MANU_STR_DEV_21 = 0xFA06;
        public static uint MANU_STR_DEV_22 = 0xFA07;

        //Temperature conversion
        public static uint TEMP_CONV_TEMP0 = 0xFA08;
        /// <summary>
        /// The conversion table pairs eight one-byte temperatures with eight two-byte voltages.
        /// Entry k has its temperature at 0xFA08 + k and its voltage at 0xFA10 + 2k; for k = 5
        /// these are 0xFA0D and 0xFA1A.
        /// </summary>
        public static uint TEMP_CONV_TEMP1 = 0xFA09;
        public static uint TEMP_CONV_TEMP2 = 0xFA0A;
        public static uint TEMP_CONV_TEMP3 = 0xFA0B;
        public static uint TEMP_CONV_TEMP4 = 0xFA0C;
        public static uint TEMP_CONV_TEMP5 = 0xFA0D;
        public static uint TEMP_CONV_TEMP6 = 0xFA0E;
        public static uint TEMP_CONV_TEMP7 = 0xFA0F;
        public static uint TEMP_CONV_VOLT0 = 0xFA10;
        public static uint TEMP_CONV_VOLT1 = 0xFA12;
        public static uint TEMP_CONV_VOLT2 = 0xFA14;
        public static uint TEMP_CONV_VOLT3 = 0xFA16;
        public static uint TEMP_CONV_VOLT4 = 0xFA18;
        public static uint TEMP_CONV_VOLT5 = 0xFA1A;
        public static uint TEMP_CONV_VOLT6 = 0xFA1C;
        public static uint TEMP_CONV_VOLT7 = 0xFA1E;

        //Authentication List
        public static uint AUTH_LST_CNT = 0xFA20;

        /// <summary>
        /// Each list entry takes eight bytes: a four-byte VID, then a four-byte XID. Entry n starts
        /// at 0xFA22 + (n-1)*8; for example, entry 5 gives VID at 0xFA42 and XID at 0xFA46.
        /// AUTH_LST_CNT sits two bytes before the first entry.
        /// </summary>
        public static uint AUTH_LST_VID1 = 0xFA22;
        public static uint AUTH_LST_XID1 = 0xFA26;
        public static uint AUTH_LST_VID2 = 0xFA2A;
        public static uint AUTH_LST_XID2 = 0xFA2E;
        public static uint AUTH_LST_VID3 = 0xFA32;
        public static uint AUTH_LST_XID3 = 0xFA36;
        public static uint AUTH_LST_VID4 = 0xFA3A;
        public static uint AUTH_LST_XID4 = 0xFA3E;
        public static uint AUTH_LST_VID5 = 0xFA42;
        public static uint AUTH_LST_XID5 = 0xFA46;
        public static uint AUTH_LST_VID6 = 0xFA4A;
        public static uint AUTH_LST_XID6 = 0xFA4E;
        public static uint AUTH_LST_VID7 = 0xFA52;
        public static uint AUTH_LST_XID7 = 0xFA56;
        public static uint AUTH_LST_VID8 = 0xFA5A;
        public static uint AUTH_LST_XID8 = 0xFA5E;
        public static uint AUTH_LST_VID9 = 0xFA62;
        public static uint AUTH_LST_XID9 = 0xFA66;
        public static uint AUTH_LST_VID10 = 0xFA6A;
        public static uint AUTH_LST_XID10 = 0xFA6E;
        public static uint AUTH_LST_VID11 = 0xFA72;
        public static uint AUTH_LST_XID11 = 0xFA76;
        public static uint AUTH_LST_VID12 = 0xFA7A;
        public static uint AUTH_LST_XID12 = 0xFA7E;
        public static uint AUTH_LST_VID13 = 0xFA82;
        public static uint AUTH_LST_XID13 = 0xFA86;
        public static uint AUTH_LST_VID14 = 0xFA8A;
        public static uint AUTH_LST_XID14 = 0xFA8E;
        public static uint AUTH_LST_VID15 = 0xFA92;
        public static uint AUTH_LST_XID15 = 0xFA96;
        public static uint AUTH_LST_VID16 = 0xFA9A;
        public static uint AUTH_LST_XID16 = 0xFA9E;
        public static uint AUTH_LST_VID17 = 0xFAA2;
        public static uint AUTH_LST_XID17 = 0xFAA6;
        public static uint AUTH_LST_VID18 = 0xFAAA;
        public static uint AUTH_LST_XID18 = 0xFAAE;
        public static uint AUTH_LST_VID19 = 0xFAB2;
        public static uint AUTH_LST_XID19 = 0xFAB6;
        public static uint AUTH_LST_VID20 = 0xFABA;
        /// <summary>
        /// The twentieth entry ends at 0xFAC1, so the twenty entries fill exactly 160 bytes up to
        /// ADSW_THRE_01.
        /// </summary>
        public static uint AUTH_LST_XID20 = 0xFABE;

        //AD switch threshold
        public static uint ADSW_THRE_01 = 0xFAC2;
        /// <summary>
        /// Seven two-byte thresholds run from 0xFAC2 to 0xFACE, followed by two tables of eight
        /// two-byte values each.
        /// </summary>
        public static uint ADSW_THRE_02 = 0xFAC4;
        public static uint ADSW_THRE_03 = 0xFAC6;
        public static uint ADSW_THRE_04 = 0xFAC8;
        public static uint ADSW_THRE_05 = 0xFACA;
        public static uint ADSW_THRE_06 = 0xFACC;
        public static uint ADSW_THRE_07 = 0xFACE;
        /// <summary>
        /// CUR_SW_VAL_n sits at 0xFAD0 + 2n, so CUR_SW_VAL_07 is at 0xFADE.
        /// </summary>
        public static uint CUR_SW_VAL_00 = 0xFAD0; //Volatge -> Current value switch
        public static uint CUR_SW_VAL_01 = 0xFAD2;
        public static uint CUR_SW_VAL_02 = 0xFAD4;
        public static uint CUR_SW_VAL_03 = 0xFAD6;
        public static uint CUR_SW_VAL_04 = 0xFAD8;
        public static uint CUR_SW_VAL_05 = 0xFADA;
        public static uint CUR_SW_VAL_06 = 0xFADC;
        public static uint CUR_SW_VAL_07 = 0xFADE;
        /// <summary>
        /// VOLT_SW_VAL_n sits at 0xFAE0 + 2n, ending at 0xFAEE, just before BB_VR_EFF at 0xFAF0.
        /// </summary>
        public static uint VOLT_SW_VAL_00 = 0xFAE0; //Current -> Voltage value switch
        public static uint VOLT_SW_VAL_01 = 0xFAE2;
        public static uint VOLT_SW_VAL_02 = 0xFAE4;
        public static uint VOLT_SW_VAL_03 = 0xFAE6;
        public static uint VOLT_SW_VAL_04 = 0xFAE8;
        public static uint VOLT_SW_VAL_05 = 0xFAEA;
        public static uint VOLT_SW_VAL_06 = 0xFAEC;
        public static uint VOLT_SW_VAL_07 = 0xFAEE;

        //Option
        public static uint BB_VR_EFF = 0xFAF0;

        //EXTERNAL REGISTER
        public static uint EXT_REG_WORD_CNT = 0xFB40;

        /// <summary>
        /// Each external register entry is a two-byte address followed by two-byte data, four bytes
        /// in all. Entry n has its address at 0xFB42 + (n-1)*4; for example, entry 8 gives 0xFB5E
        /// with data at 0xFB60. EXT_REG_WORD_CNT sits just before the first entry.
        /// </summary>
        public static uint EXT_REG_WORD_ADDR1 = 0xFB42;
        public static uint EXT_REG_WORD_DATA1 = 0xFB44;
        public static uint EXT_REG_WORD_ADDR2 = 0xFB46;
        public static uint EXT_REG_WORD_DATA2 = 0xFB48;
        public static uint EXT_REG_WORD_ADDR3 = 0xFB4A;
        public static uint EXT_REG_WORD_DATA3 = 0xFB4C;
        public static uint EXT_REG_WORD_ADDR4 = 0xFB4E;
        public static uint EXT_REG_WORD_DATA4 = 0xFB50;
        public static uint EXT_REG_WORD_ADDR5 = 0xFB52;
        public static uint EXT_REG_WORD_DATA5 = 0xFB54;
        public static uint EXT_REG_WORD_ADDR6 = 0xFB56;
        public static uint EXT_REG_WORD_DATA6 = 0xFB58;
        public static uint EXT_REG_WORD_ADDR7 = 0xFB5A;
        public static uint EXT_REG_WORD_DATA7 = 0xFB5C;
        public static uint EXT_REG_WORD_ADDR8 = 0xFB5E;
        /// <summary>
        /// The last data word ends at 0xFB61.
        /// </summary>
        public static uint EXT_REG_WORD_DATA8 = 0xFB60;

        //User assign end

        public static uint PRM_BL_MC2 = 0xFBFC;
        /// <summary>
        /// PARAM_CRC holds the same address as CRC, and PRM_BL_MC2 sits two bytes below it. Both
        /// lie inside the range covered by CRC and CRCCalcSize: PRM_BL_MC2 inside the 1022-byte
        /// span, PARAM_CRC at its upper bound.
        /// </summary>
        public static uint PARAM_CRC = 0xFBFE;
    }
}
