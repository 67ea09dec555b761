/*
 * Maps named parameters to byte positions in a G015 image. Each position is held in a public
 * static UInt32 that the type initializer fills once, in declaration order. A caller reads a field
 * such as P0_SRC_PDO2 and gets the absolute position directly, here 2840 + 0x1F000 = 0x1FB18, with
 * no method call or lookup. The area holds four identical 512-byte port blocks. After them come
 * global tables for register init pairs, bus setup, CCDB and CIDB entries, BCDB groups, battery
 * string tables, and version and ID fields. The fields are shared mutable state: a write to one is
 * seen by every later reader, and no other field changes.
 */
using System;
using System.Security.Cryptography;

namespace VIDWriter.Models.Configs
{
    /// <summary>
    /// Byte offsets of every parameter in the G015 firmware image, held as public static UInt32
    /// fields. Every field except CRC and PosCRCCalcStart is a small relative offset added to
    /// Param_Start_Pos. The named offsets run from 0x1F50C (P3_PORT_ROLE) to 0x1FFFA (PRM_VER).
    /// None of the fields is const or readonly. Each is computed once when the type is initialized,
    /// and any code can reassign it afterwards. Reassigning one never recomputes any other.
    /// </summary>
    public partial class G015ParameterPos : GenerateROM
    {
        /// <summary>
        /// Base of the parameter area, 0x1F000 (126976). It must stay the first field declared. C#
        /// runs static field initializers in textual order, and a field listed below that read it
        /// before assignment would see 0: P3_PORT_ROLE would then be 1292 instead of 0x1F50C.
        /// Editing the literal here shifts every relative offset in the class together. Assigning
        /// Param_Start_Pos at run time does not, because the derived fields were already computed.
        /// The sums stay far below the UInt32 limit; the largest is 0x1F000 + 4090.
        /// </summary>
        public static UInt32 Param_Start_Pos = 0x00001F000;

        /// <summary>
        /// Absolute offset of the checksum, not its value. 0x1FFFE is Param_Start_Pos + 4094: four
        /// bytes past PRM_VER at +4090 and two bytes short of 0x20000. It is written as an absolute
        /// number, so changing Param_Start_Pos does not move it.
        /// </summary>
        public static UInt32 CRC = 0x00001FFFE;

        /// <summary>
        /// Absolute offset of the first byte the checksum range covers, 0x4000. Like CRC it does
        /// not follow Param_Start_Pos. Bytes below 0x4000 lie outside the range these fields
        /// describe.
        /// </summary>
        public static UInt32 PosCRCCalcStart = 0x00000 + 0x004000;
        /// <summary>
        /// Length in bytes of the covered range, derived from the two fields above. Both must stay
        /// declared before it, for the same initializer-order reason as Param_Start_Pos. Worked:
        /// 0x1FFFE - 0x4000 - 2 = 0x1BFFC (114684). The range therefore runs from 0x4000 through
        /// 0x1FFFB inclusive and stops two bytes before CRC. It leaves out 0x1FFFC and 0x1FFFD as
        /// well as the checksum position itself. Every parameter offset in this class lies inside
        /// the range, so any parameter write changes covered bytes. The subtraction is unsigned. If
        /// CRC were ever set below PosCRCCalcStart + 2, the default unchecked context would wrap
        /// the result to a value near 4 GiB instead of going negative.
        /// </summary>
        public static UInt32 CRCCalcSize = CRC - PosCRCCalcStart - 2;

        /// <summary>
        /// The four per-port blocks come in the order P3, P2, P1, P0, each 512 (0x200) bytes after
        /// the previous one. They start at 1292, 1804, 2316 and 2828. Every per-port field keeps
        /// the same offset within its block, so a P0 field equals its P3 counterpart plus 1536:
        /// P0_SRC_PDO2 is 1304 + 1536 = 2840. That stride holds only while all four blocks keep the
        /// same field order and spacing. This field's absolute position is 0x1F000 + 1292 =
        /// 0x1F50C.
        /// </summary>
        public static UInt32 P3_PORT_ROLE = 1292 + Param_Start_Pos;
        /// <summary>
        /// Block offset 1 (1293 - 1292), directly after PORT_ROLE, absolute 0x1F50D. The other
        /// ports keep the same offset: P2_TYPEC_FUNC is 1805, P1 is 2317 and P0 is 2829.
        /// </summary>
        public static UInt32 P3_TYPEC_FUNC = 1293 + Param_Start_Pos;
        /// <summary>
        /// PORT_ROLE and TYPEC_FUNC have one byte of room each. After them the spacing grows:
        /// PORT_CONF 2, SYS_CONF 2, SRC_CONF 4, SRC_CONF2 2. Here spacing means the distance to the
        /// next named offset.
        /// </summary>
        public static UInt32 P3_PORT_CONF = 1294 + Param_Start_Pos;
        /// <summary>
        /// SYS_CONF sits at block offset 4, absolute 0x1F510. PORT_CONF before it has two bytes, so
        /// SYS_CONF lands on an even position. Every field from here through SRC_EPDO4 keeps an
        /// even offset.
        /// </summary>
        public static UInt32 P3_SYS_CONF = 1296 + Param_Start_Pos;
        /// <summary>
        /// Block offset 6 (1298 - 1292). Its four bytes end at 1301, so SRC_CONF2 starts at 1302,
        /// and the PDO slots after it begin at block offset 12.
        /// </summary>
        public static UInt32 P3_SRC_CONF = 1298 + Param_Start_Pos;
        /// <summary>
        /// SRC_CONF2 ends at 1303. Each later literal is written out by hand, not computed from
        /// this one. Giving SRC_CONF2 more room would therefore mean rewriting every following
        /// literal in all four port blocks to keep the 512-byte stride.
        /// </summary>
        public static UInt32 P3_SRC_CONF2 = 1302 + Param_Start_Pos;
        /// <summary>
        /// Six source PDO slots, numbered 2 through 7, sit 4 bytes apart: SRC_PDOn = 1304 + 4(n -
        /// 2), so SRC_PDO5 is at 1316. The four SRC_EPDO slots follow directly at 1328 with the
        /// same 4-byte spacing, ending with SRC_EPDO4 at 1340.
        /// </summary>
        public static UInt32 P3_SRC_PDO2 = 1304 + Param_Start_Pos;
        /// <summary>
        /// Worked: 1308 + 126976 = 128284, or 0x1F51C, one 4-byte slot after SRC_PDO2 at 0x1F518.
        /// </summary>
        public static UInt32 P3_SRC_PDO3 = 1308 + Param_Start_Pos;
        public static UInt32 P3_SRC_PDO4 = 1312 + Param_Start_Pos;
        public static UInt32 P3_SRC_PDO5 = 1316 + Param_Start_Pos;
        public static UInt32 P3_SRC_PDO6 = 1320 + Param_Start_Pos;
        /// <summary>
        /// SRC_PDO7 at 1324 is the last of the six numbered source slots. Its four bytes end at
        /// 1327, the byte before SRC_EPDO1.
        /// </summary>
        public static UInt32 P3_SRC_PDO7 = 1324 + Param_Start_Pos;
        /// <summary>
        /// SRC_EPDO1 = 1304 + 24, that is six PDO slots times 4 bytes, so SRC_EPDOm = 1328 + 4(m -
        /// 1). It sits at block offset 36 (1328 - 1292).
        /// </summary>
        public static UInt32 P3_SRC_EPDO1 = 1328 + Param_Start_Pos;
        public static UInt32 P3_SRC_EPDO2 = 1332 + Param_Start_Pos;
        public static UInt32 P3_SRC_EPDO3 = 1336 + Param_Start_Pos;
        /// <summary>
        /// SRC_EPDO4 ends at 1343, directly before SCEDB_VOLT_REG at 1344. From SRC_PDO2 to here
        /// the ten slots fill 40 contiguous bytes, 1304 to 1343, with no unnamed byte between them.
        /// </summary>
        public static UInt32 P3_SRC_EPDO4 = 1340 + Param_Start_Pos;
        /// <summary>
        /// The SCEDB group packs four one-byte fields at 1344 through 1347. Three PEAK_CUR fields
        /// follow, two bytes apart, at 1348, 1350 and 1352. TOUCH_TEMP then sits at 1354, with two
        /// bytes before SNK_CONF.
        /// </summary>
        public static UInt32 P3_SCEDB_VOLT_REG = 1344 + Param_Start_Pos;
        /// <summary>
        /// SCEDB_VOLT_REG sits at block offset 52 (1344 - 1292), absolute 0x1F540. HOLDUP_TIME is
        /// the next byte, 0x1F541, which makes it the first odd-positioned field in the block after
        /// TYPEC_FUNC.
        /// </summary>
        public static UInt32 P3_SCEDB_HOLDUP_TIME = 1345 + Param_Start_Pos;
        public static UInt32 P3_SCEDB_COMPLIANCE = 1346 + Param_Start_Pos;
        public static UInt32 P3_SCEDB_TOUCH_CUR = 1347 + Param_Start_Pos;
        /// <summary>
        /// PEAK_CUR1 starts the only two-byte run inside the SCEDB group. PEAK_CURk = 1348 + 2(k -
        /// 1), so PEAK_CUR3 is 1352 and ends at 1353.
        /// </summary>
        public static UInt32 P3_SCEDB_PEAK_CUR1 = 1348 + Param_Start_Pos;
        public static UInt32 P3_SCEDB_PEAK_CUR2 = 1350 + Param_Start_Pos;
        public static UInt32 P3_SCEDB_PEAK_CUR3 = 1352 + Param_Start_Pos;
        /// <summary>
        /// This source-side TOUCH_TEMP at 1354 and the sink-side SKEDB_TOUCH_TEMP at 1412 are
        /// separate positions, 58 bytes apart. Writing one leaves the other unchanged.
        /// </summary>
        public static UInt32 P3_SCEDB_TOUCH_TEMP = 1354 + Param_Start_Pos;
        /// <summary>
        /// SNK_CONF has 4 bytes of room. SNK_CONF2 also has 4, not the 2 that SRC_CONF2 has, so the
        /// sink PDO slots start at 1364 instead of 1360. SNK_PDOn = 1364 + 4(n - 2), and SNK_EPDO1
        /// follows at 1388.
        /// </summary>
        public static UInt32 P3_SNK_CONF = 1356 + Param_Start_Pos;
        /// <summary>
        /// SNK_CONF sits at block offset 64, absolute 0x1F54C. SNK_CONF2 at 1360 runs through 1363,
        /// the byte before SNK_PDO2.
        /// </summary>
        public static UInt32 P3_SNK_CONF2 = 1360 + Param_Start_Pos;
        public static UInt32 P3_SNK_PDO2 = 1364 + Param_Start_Pos;
        public static UInt32 P3_SNK_PDO3 = 1368 + Param_Start_Pos;
        public static UInt32 P3_SNK_PDO4 = 1372 + Param_Start_Pos;
        public static UInt32 P3_SNK_PDO5 = 1376 + Param_Start_Pos;
        public static UInt32 P3_SNK_PDO6 = 1380 + Param_Start_Pos;
        public static UInt32 P3_SNK_PDO7 = 1384 + Param_Start_Pos;
        /// <summary>
        /// SNK_EPDO1 = 1364 + 24, so SNK_EPDOm = 1388 + 4(m - 1). Every sink slot is 60 bytes after
        /// its source counterpart: SNK_PDO2 1364 = SRC_PDO2 1304 + 60, and SNK_EPDO1 1388 =
        /// SRC_EPDO1 1328 + 60.
        /// </summary>
        public static UInt32 P3_SNK_EPDO1 = 1388 + Param_Start_Pos;
        public static UInt32 P3_SNK_EPDO2 = 1392 + Param_Start_Pos;
        public static UInt32 P3_SNK_EPDO3 = 1396 + Param_Start_Pos;
        /// <summary>
        /// SNK_EPDO4 ends at 1403. The sink section from SNK_CONF through here spans 48 bytes, 1356
        /// to 1403. That is two more than the 46-byte source section, 1298 to 1343, because
        /// SNK_CONF2 has the extra two bytes.
        /// </summary>
        public static UInt32 P3_SNK_EPDO4 = 1400 + Param_Start_Pos;
        /// <summary>
        /// LOAD_CHARA has two bytes of room. Every SKEDB field after it, through EPR_SNK_MAX_PDP at
        /// 1415, has one byte.
        /// </summary>
        public static UInt32 P3_SKEDB_LOAD_CHARA = 1404 + Param_Start_Pos;
        /// <summary>
        /// SKEDB_LOAD_CHARA sits at block offset 112 (1404 - 1292), absolute 0x1F57C, and ends at
        /// 1405. LOAD_STEP is therefore the first of ten consecutive one-byte fields, 1406 through
        /// 1415.
        /// </summary>
        public static UInt32 P3_SKEDB_LOAD_STEP = 1406 + Param_Start_Pos;
        public static UInt32 P3_SKEDB_COMPLIANCE = 1407 + Param_Start_Pos;
        public static UInt32 P3_SKEDB_SNK_MODES = 1408 + Param_Start_Pos;
        /// <summary>
        /// The three non-EPR PDP bytes are 1409, 1410 and 1411, in MIN, OPE, MAX order. The EPR
        /// bytes at 1413 to 1415 keep that order, each four above its counterpart: EPR_SNK_MIN_PDP
        /// 1413 = 1409 + 4.
        /// </summary>
        public static UInt32 P3_SKEDB_SNK_MIN_PDP = 1409 + Param_Start_Pos;
        public static UInt32 P3_SKEDB_SNK_OPE_PDP = 1410 + Param_Start_Pos;
        public static UInt32 P3_SKEDB_SNK_MAX_PDP = 1411 + Param_Start_Pos;
        /// <summary>
        /// TOUCH_TEMP splits the two PDP triples. Six consecutive bytes taken from SNK_MIN_PDP at
        /// 1409 would include this byte at 1412 as the fourth, not EPR_SNK_MIN_PDP.
        /// </summary>
        public static UInt32 P3_SKEDB_TOUCH_TEMP = 1412 + Param_Start_Pos;
        public static UInt32 P3_SKEDB_EPR_SNK_MIN_PDP = 1413 + Param_Start_Pos;
        public static UInt32 P3_SKEDB_EPR_SNK_OPE_PDP = 1414 + Param_Start_Pos;
        public static UInt32 P3_SKEDB_EPR_SNK_MAX_PDP = 1415 + Param_Start_Pos;
        /// <summary>
        /// The country code count and start index are single bytes at 1416 and 1417.
        /// </summary>
        public static UInt32 P3_NUM_OF_CNTRY_CODES = 1416 + Param_Start_Pos;
        /// <summary>
        /// NUM_OF_CNTRY_CODES is at block offset 124 and START_INDEX at 125. No named table of
        /// codes follows them inside the block: NUM_OF_MFI_STR takes the very next byte, 1418.
        /// </summary>
        public static UInt32 P3_CNTRY_CODES_START_INDEX = 1417 + Param_Start_Pos;
        /// <summary>
        /// A one-byte count, followed by 22 one-byte slots MFI_STR_01 through MFI_STR_22 at 1419
        /// through 1440. The byte after MFI_STR_22 is NUM_OF_PRODUCT_TYPE_VDO, so a 23rd byte
        /// written from MFI_STR_01 onward would land on that count.
        /// </summary>
        public static UInt32 P3_NUM_OF_MFI_STR = 1418 + Param_Start_Pos;
        /// <summary>
        /// MFI_STR_nn = 1418 + nn, so each slot number equals its distance from the count byte:
        /// MFI_STR_10 is 1428. MFI_STR_01 is absolute 0x1F58B, an odd position.
        /// </summary>
        public static UInt32 P3_MFI_STR_01 = 1419 + Param_Start_Pos;
        public static UInt32 P3_MFI_STR_02 = 1420 + Param_Start_Pos;
        public static UInt32 P3_MFI_STR_03 = 1421 + Param_Start_Pos;
        public static UInt32 P3_MFI_STR_04 = 1422 + Param_Start_Pos;
        public static UInt32 P3_MFI_STR_05 = 1423 + Param_Start_Pos;
        public static UInt32 P3_MFI_STR_06 = 1424 + Param_Start_Pos;
        public static UInt32 P3_MFI_STR_07 = 1425 + Param_Start_Pos;
        public static UInt32 P3_MFI_STR_08 = 1426 + Param_Start_Pos;
        public static UInt32 P3_MFI_STR_09 = 1427 + Param_Start_Pos;
        public static UInt32 P3_MFI_STR_10 = 1428 + Param_Start_Pos;
        public static UInt32 P3_MFI_STR_11 = 1429 + Param_Start_Pos;
        public static UInt32 P3_MFI_STR_12 = 1430 + Param_Start_Pos;
        public static UInt32 P3_MFI_STR_13 = 1431 + Param_Start_Pos;
        public static UInt32 P3_MFI_STR_14 = 1432 + Param_Start_Pos;
        public static UInt32 P3_MFI_STR_15 = 1433 + Param_Start_Pos;
        public static UInt32 P3_MFI_STR_16 = 1434 + Param_Start_Pos;
        public static UInt32 P3_MFI_STR_17 = 1435 + Param_Start_Pos;
        public static UInt32 P3_MFI_STR_18 = 1436 + Param_Start_Pos;
        public static UInt32 P3_MFI_STR_19 = 1437 + Param_Start_Pos;
        public static UInt32 P3_MFI_STR_20 = 1438 + Param_Start_Pos;
        public static UInt32 P3_MFI_STR_21 = 1439 + Param_Start_Pos;
        /// <summary>
        /// MFI_STR_22 at 1440 is 148 bytes into the block (1440 - 1292). The count and its 22 slots
        /// fill 23 contiguous bytes, 1418 to 1440.
        /// </summary>
        public static UInt32 P3_MFI_STR_22 = 1440 + Param_Start_Pos;
        /// <summary>
        /// A one-byte count, then three 4-byte slots at 1442, 1446 and 1450. The byte after the
        /// third slot is ALT_MODE_CONF.
        /// </summary>
        public static UInt32 P3_NUM_OF_PRODUCT_TYPE_VDO = 1441 + Param_Start_Pos;
        /// <summary>
        /// PRODUCT_TYPE_VDOk = 1442 + 4(k - 1). VDO1 is absolute 0x1F5A2, and its count byte at
        /// 1441 sits directly before it.
        /// </summary>
        public static UInt32 P3_PRODUCT_TYPE_VDO1 = 1442 + Param_Start_Pos;
        public static UInt32 P3_PRODUCT_TYPE_VDO2 = 1446 + Param_Start_Pos;
        /// <summary>
        /// VDO3 covers 1450 through 1453, ending the byte before ALT_MODE_CONF at 1454. The count
        /// plus three slots take 13 bytes, 1441 to 1453.
        /// </summary>
        public static UInt32 P3_PRODUCT_TYPE_VDO3 = 1450 + Param_Start_Pos;
        /// <summary>
        /// ALT_MODE_CONF, the SVID count and the six per-group MDO counts are single bytes from
        /// 1454 through 1461. DP_CAPA and TBT3_VDO then take 4 bytes each, at 1462 and 1466.
        /// </summary>
        public static UInt32 P3_ALT_MODE_CONF = 1454 + Param_Start_Pos;
        /// <summary>
        /// OPT_ALT_NUM_OF_SVID at 1455 is one byte after ALT_MODE_CONF. The per-group MDO counts
        /// follow as OPT_ALTk_NUM_OF_MDO = 1455 + k, so the k in each name is also its distance
        /// from the SVID count.
        /// </summary>
        public static UInt32 P3_OPT_ALT_NUM_OF_SVID = 1455 + Param_Start_Pos;
        public static UInt32 P3_OPT_ALT1_NUM_OF_MDO = 1456 + Param_Start_Pos;
        public static UInt32 P3_OPT_ALT2_NUM_OF_MDO = 1457 + Param_Start_Pos;
        public static UInt32 P3_OPT_ALT3_NUM_OF_MDO = 1458 + Param_Start_Pos;
        public static UInt32 P3_OPT_ALT4_NUM_OF_MDO = 1459 + Param_Start_Pos;
        public static UInt32 P3_OPT_ALT5_NUM_OF_MDO = 1460 + Param_Start_Pos;
        public static UInt32 P3_OPT_ALT6_NUM_OF_MDO = 1461 + Param_Start_Pos;
        /// <summary>
        /// DP_CAPA at 1462 is block offset 170, absolute 0x1F5B6. Its four bytes end at 1465, the
        /// byte before TBT3_VDO.
        /// </summary>
        public static UInt32 P3_DP_CAPA = 1462 + Param_Start_Pos;
        public static UInt32 P3_TBT3_VDO = 1466 + Param_Start_Pos;
        /// <summary>
        /// Six SVID slots sit 2 bytes apart: ALTk_MODE_SVID = 1470 + 2(k - 1), the last at 1480.
        /// </summary>
        public static UInt32 P3_OPT_ALT1_MODE_SVID = 1470 + Param_Start_Pos;
        /// <summary>
        /// Worked from the SVID formula: ALT2 is 1470 + 2 = 1472. ALT6 at 1480 ends at 1481, so the
        /// MDO table at 1482 follows with no gap.
        /// </summary>
        public static UInt32 P3_OPT_ALT2_MODE_SVID = 1472 + Param_Start_Pos;
        public static UInt32 P3_OPT_ALT3_MODE_SVID = 1474 + Param_Start_Pos;
        public static UInt32 P3_OPT_ALT4_MODE_SVID = 1476 + Param_Start_Pos;
        public static UInt32 P3_OPT_ALT5_MODE_SVID = 1478 + Param_Start_Pos;
        public static UInt32 P3_OPT_ALT6_MODE_SVID = 1480 + Param_Start_Pos;
        /// <summary>
        /// The MDO table holds six ALT groups of six 4-byte entries: 24 bytes per group, 144 bytes
        /// from 1482 to 1625. ALTk_MODE_MDOj = 1482 + 24(k - 1) + 4(j - 1). For example,
        /// ALT3_MODE_MDO2 is 1482 + 48 + 4 = 1534.
        /// </summary>
        public static UInt32 P3_OPT_ALT1_MODE_MDO1 = 1482 + Param_Start_Pos;
        /// <summary>
        /// Each step of 4 moves to the next MDO in the same ALT group. The groups sit back to back,
        /// so after MDO6 the step into the next group's MDO1 is also 4.
        /// </summary>
        public static UInt32 P3_OPT_ALT1_MODE_MDO2 = 1486 + Param_Start_Pos;
        public static UInt32 P3_OPT_ALT1_MODE_MDO3 = 1490 + Param_Start_Pos;
        public static UInt32 P3_OPT_ALT1_MODE_MDO4 = 1494 + Param_Start_Pos;
        public static UInt32 P3_OPT_ALT1_MODE_MDO5 = 1498 + Param_Start_Pos;
        public static UInt32 P3_OPT_ALT1_MODE_MDO6 = 1502 + Param_Start_Pos;
        /// <summary>
        /// The ALT2 group starts 24 bytes after ALT1: 1482 + 24 = 1506.
        /// </summary>
        public static UInt32 P3_OPT_ALT2_MODE_MDO1 = 1506 + Param_Start_Pos;
        public static UInt32 P3_OPT_ALT2_MODE_MDO2 = 1510 + Param_Start_Pos;
        public static UInt32 P3_OPT_ALT2_MODE_MDO3 = 1514 + Param_Start_Pos;
        public static UInt32 P3_OPT_ALT2_MODE_MDO4 = 1518 + Param_Start_Pos;
        public static UInt32 P3_OPT_ALT2_MODE_MDO5 = 1522 + Param_Start_Pos;
        public static UInt32 P3_OPT_ALT2_MODE_MDO6 = 1526 + Param_Start_Pos;
        public static UInt32 P3_OPT_ALT3_MODE_MDO1 = 1530 + Param_Start_Pos;
        public static UInt32 P3_OPT_ALT3_MODE_MDO2 = 1534 + Param_Start_Pos;
        public static UInt32 P3_OPT_ALT3_MODE_MDO3 = 1538 + Param_Start_Pos;
        public static UInt32 P3_OPT_ALT3_MODE_MDO4 = 1542 + Param_Start_Pos;
        public static UInt32 P3_OPT_ALT3_MODE_MDO5 = 1546 + Param_Start_Pos;
        public static UInt32 P3_OPT_ALT3_MODE_MDO6 = 1550 + Param_Start_Pos;
        /// <summary>
        /// ALT4_MODE_MDO1 = 1482 + 24 * 3 = 1554, exactly halfway through the 144-byte table.
        /// </summary>
        public static UInt32 P3_OPT_ALT4_MODE_MDO1 = 1554 + Param_Start_Pos;
        public static UInt32 P3_OPT_ALT4_MODE_MDO2 = 1558 + Param_Start_Pos;
        public static UInt32 P3_OPT_ALT4_MODE_MDO3 = 1562 + Param_Start_Pos;
        public static UInt32 P3_OPT_ALT4_MODE_MDO4 = 1566 + Param_Start_Pos;
        public static UInt32 P3_OPT_ALT4_MODE_MDO5 = 1570 + Param_Start_Pos;
        public static UInt32 P3_OPT_ALT4_MODE_MDO6 = 1574 + Param_Start_Pos;
        public static UInt32 P3_OPT_ALT5_MODE_MDO1 = 1578 + Param_Start_Pos;
        public static UInt32 P3_OPT_ALT5_MODE_MDO2 = 1582 + Param_Start_Pos;
        public static UInt32 P3_OPT_ALT5_MODE_MDO3 = 1586 + Param_Start_Pos;
        public static UInt32 P3_OPT_ALT5_MODE_MDO4 = 1590 + Param_Start_Pos;
        public static UInt32 P3_OPT_ALT5_MODE_MDO5 = 1594 + Param_Start_Pos;
        public static UInt32 P3_OPT_ALT5_MODE_MDO6 = 1598 + Param_Start_Pos;
        /// <summary>
        /// The ALT6 group starts at 1482 + 24 * 5 = 1602.
        /// </summary>
        public static UInt32 P3_OPT_ALT6_MODE_MDO1 = 1602 + Param_Start_Pos;
        public static UInt32 P3_OPT_ALT6_MODE_MDO2 = 1606 + Param_Start_Pos;
        public static UInt32 P3_OPT_ALT6_MODE_MDO3 = 1610 + Param_Start_Pos;
        public static UInt32 P3_OPT_ALT6_MODE_MDO4 = 1614 + Param_Start_Pos;
        public static UInt32 P3_OPT_ALT6_MODE_MDO5 = 1618 + Param_Start_Pos;
        /// <summary>
        /// ALT6_MODE_MDO6 = 1482 + 120 + 20 = 1622. Its four bytes end at 1625, the last byte of
        /// the MDO table.
        /// </summary>
        public static UInt32 P3_OPT_ALT6_MODE_MDO6 = 1622 + Param_Start_Pos;
        /// <summary>
        /// Four one-byte AUTO_SEQ entries sit at 1626 through 1629. The next named offset is
        /// TM_WAI_RDY_IDLE_P3 at 1662, so no field here names 1630 through 1661.
        /// </summary>
        public static UInt32 P3_ALT_AUTO_SEQ1 = 1626 + Param_Start_Pos;
        /// <summary>
        /// AUTO_SEQn = 1625 + n, so the four bytes run from 1626 to 1629 at block offsets 334
        /// through 337.
        /// </summary>
        public static UInt32 P3_ALT_AUTO_SEQ2 = 1627 + Param_Start_Pos;
        public static UInt32 P3_ALT_AUTO_SEQ3 = 1628 + Param_Start_Pos;
        public static UInt32 P3_ALT_AUTO_SEQ4 = 1629 + Param_Start_Pos;
        /// <summary>
        /// Port 3 timer table: 57 entries, 2 bytes apart, from 1662 through 1774 (absolute 0x1F67E
        /// onward). Timer names carry the port as a suffix, not a prefix. The table starts 370
        /// bytes into its port block (1662 - 1292), and every port keeps that distance:
        /// TM_WAI_RDY_IDLE_P0 is 2828 + 370 = 3198.
        /// </summary>
        public static UInt32 TM_WAI_RDY_IDLE_P3 = 1662 + Param_Start_Pos;
        /// <summary>
        /// Each timer entry has 2 bytes, and its index in the table is (offset - 1662) / 2.
        /// TM_WAI_SRC_OFF_P3 is index 1, and the last entry, at 1774, is index 56.
        /// </summary>
        public static UInt32 TM_WAI_SRC_OFF_P3 = 1664 + Param_Start_Pos;
        public static UInt32 TM_WAI_SRC_ON_P3 = 1666 + Param_Start_Pos;
        public static UInt32 TM_WAI_SRC_CHG_P3 = 1668 + Param_Start_Pos;
        public static UInt32 TM_WAI_SRC_ON_START_P3 = 1670 + Param_Start_Pos;
        public static UInt32 TM_WAI_SRC_TRANS_P3 = 1672 + Param_Start_Pos;
        public static UInt32 TM_WAI_SND_CAP_P3 = 1674 + Param_Start_Pos;
        public static UInt32 TM_WAI_CP_WAKEUP_P3 = 1676 + Param_Start_Pos;
        public static UInt32 TM_WAI_SND_MSG_P3 = 1678 + Param_Start_Pos;
        public static UInt32 TM_WAI_START_HR_P3 = 1680 + Param_Start_Pos;
        public static UInt32 TM_WAI_SRC_RCVR_P3 = 1682 + Param_Start_Pos;
        public static UInt32 TM_WAI_RESND_SWAP_P3 = 1684 + Param_Start_Pos;
        public static UInt32 TM_WAI_RESND_REQ_P3 = 1686 + Param_Start_Pos;
        /// <summary>
        /// Worked: (1688 - 1662) / 2 = 13, so TM_TO_RCV_CAP is the fourteenth timer. Its P0 twin,
        /// TM_TO_RCV_CAP_P0, is 1688 + 1536 = 3224.
        /// </summary>
        public static UInt32 TM_TO_RCV_CAP_P3 = 1688 + Param_Start_Pos;
        public static UInt32 TM_TO_NO_RESP_P3 = 1690 + Param_Start_Pos;
        public static UInt32 TM_TO_SNDR_RSP_P3 = 1692 + Param_Start_Pos;
        public static UInt32 TM_TO_RCV_OFF_RDY_P3 = 1694 + Param_Start_Pos;
        public static UInt32 TM_TO_RCV_ON_RDY_P3 = 1696 + Param_Start_Pos;
        public static UInt32 TM_TO_RCV_CHG_RDY_P3 = 1698 + Param_Start_Pos;
        public static UInt32 TM_TO_RCV_VC_RDY_P3 = 1700 + Param_Start_Pos;
        public static UInt32 TM_TO_SET_RESP_P3 = 1702 + Param_Start_Pos;
        public static UInt32 TM_TO_RCV_RESP_P3 = 1704 + Param_Start_Pos;
        public static UInt32 TM_TO_SET_VDM_MODE_P3 = 1706 + Param_Start_Pos;
        public static UInt32 TM_TO_RCV_VDM_MODE_P3 = 1708 + Param_Start_Pos;
        public static UInt32 TM_TO_HR_RCVR_P3 = 1710 + Param_Start_Pos;
        public static UInt32 TM_TO_VSAFE0V_P3 = 1712 + Param_Start_Pos;
        public static UInt32 TM_LP_SND_CAP_P3 = 1714 + Param_Start_Pos;
        public static UInt32 TM_LP_SND_DI_CP_P3 = 1716 + Param_Start_Pos;
        public static UInt32 TM_WAI_RESND_DP_P3 = 1718 + Param_Start_Pos;
        public static UInt32 TM_WAT_HPD_WAIT_P3 = 1720 + Param_Start_Pos;
        /// <summary>
        /// TM_TYPEC_CC_DEB_P3 at 1722 is index 30. The eight TM_TYPEC_ timers run from 1722 through
        /// 1736, ending with TM_TYPEC_VCONN_DISCHG.
        /// </summary>
        public static UInt32 TM_TYPEC_CC_DEB_P3 = 1722 + Param_Start_Pos;
        public static UInt32 TM_TYPEC_PD_DEB_P3 = 1724 + Param_Start_Pos;
        public static UInt32 TM_TYPEC_TRY_CC_DEB_P3 = 1726 + Param_Start_Pos;
        public static UInt32 TM_TYPEC_ERR_RCVR_P3 = 1728 + Param_Start_Pos;
        public static UInt32 TM_TYPEC_DRP_TRY_P3 = 1730 + Param_Start_Pos;
        public static UInt32 TM_TYPEC_DRP_TRY_WAIT_P3 = 1732 + Param_Start_Pos;
        public static UInt32 TM_TYPEC_TRY_TO_P3 = 1734 + Param_Start_Pos;
        public static UInt32 TM_TYPEC_VCONN_DISCHG_P3 = 1736 + Param_Start_Pos;
        public static UInt32 TM_TO_SRC_HOLDS_BUS_P3 = 1738 + Param_Start_Pos;
        public static UInt32 TM_WAI_VDM_BUSY_P3 = 1740 + Param_Start_Pos;
        public static UInt32 TM_WAI_VSRC_CHG_PUMP_P3 = 1742 + Param_Start_Pos;
        public static UInt32 TM_WAI_VC_ON_P3 = 1744 + Param_Start_Pos;
        public static UInt32 TM_WAI_VC_OFF_P3 = 1746 + Param_Start_Pos;
        public static UInt32 TM_WAI_DATA_RESET_FAIL_P3 = 1748 + Param_Start_Pos;
        public static UInt32 TM_WAI_DATA_RESET_P3 = 1750 + Param_Start_Pos;
        public static UInt32 TM_WAI_ENTER_USB_P3 = 1752 + Param_Start_Pos;
        public static UInt32 TM_WAI_VCONN_SRC_DISCHG_P3 = 1754 + Param_Start_Pos;
        /// <summary>
        /// The EPR timers start at index 47, since (1756 - 1662) / 2 = 47. TM_TO_RCV_OFF_RDY_EPR_P3
        /// sits 62 bytes after the non-EPR TM_TO_RCV_OFF_RDY_P3 at 1694. The ON and CHG pairs keep
        /// the same 62-byte distance: 1696 and 1758, 1698 and 1760.
        /// </summary>
        public static UInt32 TM_TO_RCV_OFF_RDY_EPR_P3 = 1756 + Param_Start_Pos;
        public static UInt32 TM_TO_RCV_ON_RDY_EPR_P3 = 1758 + Param_Start_Pos;
        public static UInt32 TM_TO_RCV_CHG_RDY_EPR_P3 = 1760 + Param_Start_Pos;
        public static UInt32 TM_WAI_ENTER_EPR_P3 = 1762 + Param_Start_Pos;
        public static UInt32 TM_TO_SRC_EPR_KEEP_ALIVE_P3 = 1764 + Param_Start_Pos;
        public static UInt32 TM_TO_SNK_EPR_KEEP_ALIVE_P3 = 1766 + Param_Start_Pos;
        public static UInt32 TM_WAI_SRC_CHG_EPR_P3 = 1768 + Param_Start_Pos;
        public static UInt32 TM_WAI_SRC_RCVR_EPR_P3 = 1770 + Param_Start_Pos;
        public static UInt32 TM_WAI_SRC_GATE_ON_P3 = 1772 + Param_Start_Pos;
        /// <summary>
        /// The last P3 timer is at absolute 0x1F6EE, and its two bytes end at 1775. The table spans
        /// 114 bytes, 57 entries times 2.
        /// </summary>
        public static UInt32 TM_WAI_DATA_RESET_FAIL_UFP_P3 = 1774 + Param_Start_Pos;
        /// <summary>
        /// Port 2 block, 512 bytes after P3 at 1804 (0x1F70C), with field order and spacing
        /// identical to P3. The last P3 timer sits 30 bytes earlier, at 1774.
        /// </summary>
        public static UInt32 P2_PORT_ROLE = 1804 + Param_Start_Pos;
        /// <summary>
        /// P2_TYPEC_FUNC = P3_TYPEC_FUNC + 512 = 1805. Every P2 field in this run is its P3
        /// counterpart plus 512, so any P2 literal can be checked by subtracting 512.
        /// </summary>
        public static UInt32 P2_TYPEC_FUNC = 1805 + Param_Start_Pos;
        public static UInt32 P2_PORT_CONF = 1806 + Param_Start_Pos;
        public static UInt32 P2_SYS_CONF = 1808 + Param_Start_Pos;
        public static UInt32 P2_SRC_CONF = 1810 + Param_Start_Pos;
        public static UInt32 P2_SRC_CONF2 = 1814 + Param_Start_Pos;
        /// <summary>
        /// P2_SRC_PDO2 = 1304 + 512 = 1816, absolute 0x1F718, at block offset 12 as in P3.
        /// </summary>
        public static UInt32 P2_SRC_PDO2 = 1816 + Param_Start_Pos;
        public static UInt32 P2_SRC_PDO3 = 1820 + Param_Start_Pos;
        public static UInt32 P2_SRC_PDO4 = 1824 + Param_Start_Pos;
        public static UInt32 P2_SRC_PDO5 = 1828 + Param_Start_Pos;
        public static UInt32 P2_SRC_PDO6 = 1832 + Param_Start_Pos;
        public static UInt32 P2_SRC_PDO7 = 1836 + Param_Start_Pos;
        public static UInt32 P2_SRC_EPDO1 = 1840 + Param_Start_Pos;
        public static UInt32 P2_SRC_EPDO2 = 1844 + Param_Start_Pos;
        public static UInt32 P2_SRC_EPDO3 = 1848 + Param_Start_Pos;
        public static UInt32 P2_SRC_EPDO4 = 1852 + Param_Start_Pos;
        /// <summary>
        /// The P2 SCEDB group starts at 1344 + 512 = 1856, block offset 52, and ends at 1867.
        /// </summary>
        public static UInt32 P2_SCEDB_VOLT_REG = 1856 + Param_Start_Pos;
        public static UInt32 P2_SCEDB_HOLDUP_TIME = 1857 + Param_Start_Pos;
        public static UInt32 P2_SCEDB_COMPLIANCE = 1858 + Param_Start_Pos;
        public static UInt32 P2_SCEDB_TOUCH_CUR = 1859 + Param_Start_Pos;
        public static UInt32 P2_SCEDB_PEAK_CUR1 = 1860 + Param_Start_Pos;
        public static UInt32 P2_SCEDB_PEAK_CUR2 = 1862 + Param_Start_Pos;
        public static UInt32 P2_SCEDB_PEAK_CUR3 = 1864 + Param_Start_Pos;
        public static UInt32 P2_SCEDB_TOUCH_TEMP = 1866 + Param_Start_Pos;
        /// <summary>
        /// P2_SNK_CONF = 1356 + 512 = 1868. The P2 sink PDO slots then start at 1876, which is
        /// SNK_PDO2 plus 512.
        /// </summary>
        public static UInt32 P2_SNK_CONF = 1868 + Param_Start_Pos;
        public static UInt32 P2_SNK_CONF2 = 1872 + Param_Start_Pos;
        public static UInt32 P2_SNK_PDO2 = 1876 + Param_Start_Pos;
        public static UInt32 P2_SNK_PDO3 = 1880 + Param_Start_Pos;
        public static UInt32 P2_SNK_PDO4 = 1884 + Param_Start_Pos;
        public static UInt32 P2_SNK_PDO5 = 1888 + Param_Start_Pos;
        public static UInt32 P2_SNK_PDO6 = 1892 + Param_Start_Pos;
        public static UInt32 P2_SNK_PDO7 = 1896 + Param_Start_Pos;
        public static UInt32 P2_SNK_EPDO1 = 1900 + Param_Start_Pos;
        public static UInt32 P2_SNK_EPDO2 = 1904 + Param_Start_Pos;
        public static UInt32 P2_SNK_EPDO3 = 1908 + Param_Start_Pos;
        public static UInt32 P2_SNK_EPDO4 = 1912 + Param_Start_Pos;
        /// <summary>
        /// The P2 SKEDB group runs from 1916 through 1927, the P3 range 1404 to 1415 shifted by
        /// 512.
        /// </summary>
        public static UInt32 P2_SKEDB_LOAD_CHARA = 1916 + Param_Start_Pos;
        public static UInt32 P2_SKEDB_LOAD_STEP = 1918 + Param_Start_Pos;
        public static UInt32 P2_SKEDB_COMPLIANCE = 1919 + Param_Start_Pos;
        public static UInt32 P2_SKEDB_SNK_MODES = 1920 + Param_Start_Pos;
        public static UInt32 P2_SKEDB_SNK_MIN_PDP = 1921 + Param_Start_Pos;
        public static UInt32 P2_SKEDB_SNK_OPE_PDP = 1922 + Param_Start_Pos;
        public static UInt32 P2_SKEDB_SNK_MAX_PDP = 1923 + Param_Start_Pos;
        public static UInt32 P2_SKEDB_TOUCH_TEMP = 1924 + Param_Start_Pos;
        public static UInt32 P2_SKEDB_EPR_SNK_MIN_PDP = 1925 + Param_Start_Pos;
        public static UInt32 P2_SKEDB_EPR_SNK_OPE_PDP = 1926 + Param_Start_Pos;
        public static UInt32 P2_SKEDB_EPR_SNK_MAX_PDP = 1927 + Param_Start_Pos;
        public static UInt32 P2_NUM_OF_CNTRY_CODES = 1928 + Param_Start_Pos;
        public static UInt32 P2_CNTRY_CODES_START_INDEX = 1929 + Param_Start_Pos;
        /// <summary>
        /// The P2 MFI count is at 1930, with slots 1931 to 1952: P2_MFI_STR_nn = 1930 + nn.
        /// </summary>
        public static UInt32 P2_NUM_OF_MFI_STR = 1930 + Param_Start_Pos;
        public static UInt32 P2_MFI_STR_01 = 1931 + Param_Start_Pos;
        public static UInt32 P2_MFI_STR_02 = 1932 + Param_Start_Pos;
        public static UInt32 P2_MFI_STR_03 = 1933 + Param_Start_Pos;
        public static UInt32 P2_MFI_STR_04 = 1934 + Param_Start_Pos;
        public static UInt32 P2_MFI_STR_05 = 1935 + Param_Start_Pos;
        public static UInt32 P2_MFI_STR_06 = 1936 + Param_Start_Pos;
        public static UInt32 P2_MFI_STR_07 = 1937 + Param_Start_Pos;
        public static UInt32 P2_MFI_STR_08 = 1938 + Param_Start_Pos;
        public static UInt32 P2_MFI_STR_09 = 1939 + Param_Start_Pos;
        public static UInt32 P2_MFI_STR_10 = 1940 + Param_Start_Pos;
        public static UInt32 P2_MFI_STR_11 = 1941 + Param_Start_Pos;
        public static UInt32 P2_MFI_STR_12 = 1942 + Param_Start_Pos;
        public static UInt32 P2_MFI_STR_13 = 1943 + Param_Start_Pos;
        public static UInt32 P2_MFI_STR_14 = 1944 + Param_Start_Pos;
        public static UInt32 P2_MFI_STR_15 = 1945 + Param_Start_Pos;
        public static UInt32 P2_MFI_STR_16 = 1946 + Param_Start_Pos;
        public static UInt32 P2_MFI_STR_17 = 1947 + Param_Start_Pos;
        public static UInt32 P2_MFI_STR_18 = 1948 + Param_Start_Pos;
        public static UInt32 P2_MFI_STR_19 = 1949 + Param_Start_Pos;
        public static UInt32 P2_MFI_STR_20 = 1950 + Param_Start_Pos;
        public static UInt32 P2_MFI_STR_21 = 1951 + Param_Start_Pos;
        public static UInt32 P2_MFI_STR_22 = 1952 + Param_Start_Pos;
        /// <summary>
        /// The P2 product-type count is at 1953, with VDO slots at 1954, 1958 and 1962.
        /// </summary>
        public static UInt32 P2_NUM_OF_PRODUCT_TYPE_VDO = 1953 + Param_Start_Pos;
        public static UInt32 P2_PRODUCT_TYPE_VDO1 = 1954 + Param_Start_Pos;
        public static UInt32 P2_PRODUCT_TYPE_VDO2 = 1958 + Param_Start_Pos;
        public static UInt32 P2_PRODUCT_TYPE_VDO3 = 1962 + Param_Start_Pos;
        /// <summary>
        /// P2 ALT_MODE_CONF is at 1966, and P2_OPT_ALTk_NUM_OF_MDO = 1967 + k, so ALT1 is 1968 and
        /// ALT6 is 1973.
        /// </summary>
        public static UInt32 P2_ALT_MODE_CONF = 1966 + Param_Start_Pos;
        public static UInt32 P2_OPT_ALT_NUM_OF_SVID = 1967 + Param_Start_Pos;
        public static UInt32 P2_OPT_ALT1_NUM_OF_MDO = 1968 + Param_Start_Pos;
        public static UInt32 P2_OPT_ALT2_NUM_OF_MDO = 1969 + Param_Start_Pos;
        public static UInt32 P2_OPT_ALT3_NUM_OF_MDO = 1970 + Param_Start_Pos;
        public static UInt32 P2_OPT_ALT4_NUM_OF_MDO = 1971 + Param_Start_Pos;
        public static UInt32 P2_OPT_ALT5_NUM_OF_MDO = 1972 + Param_Start_Pos;
        public static UInt32 P2_OPT_ALT6_NUM_OF_MDO = 1973 + Param_Start_Pos;
        public static UInt32 P2_DP_CAPA = 1974 + Param_Start_Pos;
        public static UInt32 P2_TBT3_VDO = 1978 + Param_Start_Pos;
        /// <summary>
        /// P2 SVIDs: P2_OPT_ALTk_MODE_SVID = 1982 + 2(k - 1), the last at 1992.
        /// </summary>
        public static UInt32 P2_OPT_ALT1_MODE_SVID = 1982 + Param_Start_Pos;
        public static UInt32 P2_OPT_ALT2_MODE_SVID = 1984 + Param_Start_Pos;
        public static UInt32 P2_OPT_ALT3_MODE_SVID = 1986 + Param_Start_Pos;
        public static UInt32 P2_OPT_ALT4_MODE_SVID = 1988 + Param_Start_Pos;
        public static UInt32 P2_OPT_ALT5_MODE_SVID = 1990 + Param_Start_Pos;
        public static UInt32 P2_OPT_ALT6_MODE_SVID = 1992 + Param_Start_Pos;
        /// <summary>
        /// The P2 MDO table runs from 1994 to 2137, with P2_OPT_ALTk_MODE_MDOj = 1994 + 24(k - 1) +
        /// 4(j - 1). Worked: ALT3_MODE_MDO2 is 1994 + 48 + 4 = 2046.
        /// </summary>
        public static UInt32 P2_OPT_ALT1_MODE_MDO1 = 1994 + Param_Start_Pos;
        public static UInt32 P2_OPT_ALT1_MODE_MDO2 = 1998 + Param_Start_Pos;
        public static UInt32 P2_OPT_ALT1_MODE_MDO3 = 2002 + Param_Start_Pos;
        public static UInt32 P2_OPT_ALT1_MODE_MDO4 = 2006 + Param_Start_Pos;
        public static UInt32 P2_OPT_ALT1_MODE_MDO5 = 2010 + Param_Start_Pos;
        public static UInt32 P2_OPT_ALT1_MODE_MDO6 = 2014 + Param_Start_Pos;
        public static UInt32 P2_OPT_ALT2_MODE_MDO1 = 2018 + Param_Start_Pos;
        public static UInt32 P2_OPT_ALT2_MODE_MDO2 = 2022 + Param_Start_Pos;
        public static UInt32 P2_OPT_ALT2_MODE_MDO3 = 2026 + Param_Start_Pos;
        public static UInt32 P2_OPT_ALT2_MODE_MDO4 = 2030 + Param_Start_Pos;
        public static UInt32 P2_OPT_ALT2_MODE_MDO5 = 2034 + Param_Start_Pos;
        public static UInt32 P2_OPT_ALT2_MODE_MDO6 = 2038 + Param_Start_Pos;
        public static UInt32 P2_OPT_ALT3_MODE_MDO1 = 2042 + Param_Start_Pos;
        public static UInt32 P2_OPT_ALT3_MODE_MDO2 = 2046 + Param_Start_Pos;
        public static UInt32 P2_OPT_ALT3_MODE_MDO3 = 2050 + Param_Start_Pos;
        public static UInt32 P2_OPT_ALT3_MODE_MDO4 = 2054 + Param_Start_Pos;
        public static UInt32 P2_OPT_ALT3_MODE_MDO5 = 2058 + Param_Start_Pos;
        public static UInt32 P2_OPT_ALT3_MODE_MDO6 = 2062 + Param_Start_Pos;
        public static UInt32 P2_OPT_ALT4_MODE_MDO1 = 2066 + Param_Start_Pos;
        public static UInt32 P2_OPT_ALT4_MODE_MDO2 = 2070 + Param_Start_Pos;
        public static UInt32 P2_OPT_ALT4_MODE_MDO3 = 2074 + Param_Start_Pos;
        public static UInt32 P2_OPT_ALT4_MODE_MDO4 = 2078 + Param_Start_Pos;
        public static UInt32 P2_OPT_ALT4_MODE_MDO5 = 2082 + Param_Start_Pos;
        public static UInt32 P2_OPT_ALT4_MODE_MDO6 = 2086 + Param_Start_Pos;
        public static UInt32 P2_OPT_ALT5_MODE_MDO1 = 2090 + Param_Start_Pos;
        public static UInt32 P2_OPT_ALT5_MODE_MDO2 = 2094 + Param_Start_Pos;
        public static UInt32 P2_OPT_ALT5_MODE_MDO3 = 2098 + Param_Start_Pos;
        public static UInt32 P2_OPT_ALT5_MODE_MDO4 = 2102 + Param_Start_Pos;
        public static UInt32 P2_OPT_ALT5_MODE_MDO5 = 2106 + Param_Start_Pos;
        public static UInt32 P2_OPT_ALT5_MODE_MDO6 = 2110 + Param_Start_Pos;
        public static UInt32 P2_OPT_ALT6_MODE_MDO1 = 2114 + Param_Start_Pos;
        public static UInt32 P2_OPT_ALT6_MODE_MDO2 = 2118 + Param_Start_Pos;
        public static UInt32 P2_OPT_ALT6_MODE_MDO3 = 2122 + Param_Start_Pos;
        public static UInt32 P2_OPT_ALT6_MODE_MDO4 = 2126 + Param_Start_Pos;
        public static UInt32 P2_OPT_ALT6_MODE_MDO5 = 2130 + Param_Start_Pos;
        public static UInt32 P2_OPT_ALT6_MODE_MDO6 = 2134 + Param_Start_Pos;
        /// <summary>
        /// The P2 AUTO_SEQ bytes are at 2138 to 2141. No named offset falls in the 32 bytes 2142
        /// through 2173 before the P2 timer table.
        /// </summary>
        public static UInt32 P2_ALT_AUTO_SEQ1 = 2138 + Param_Start_Pos;
        public static UInt32 P2_ALT_AUTO_SEQ2 = 2139 + Param_Start_Pos;
        public static UInt32 P2_ALT_AUTO_SEQ3 = 2140 + Param_Start_Pos;
        public static UInt32 P2_ALT_AUTO_SEQ4 = 2141 + Param_Start_Pos;
        /// <summary>
        /// Port 2 timer table at 1804 + 370 = 2174, same order as the P3 table.
        /// </summary>
        public static UInt32 TM_WAI_RDY_IDLE_P2 = 2174 + Param_Start_Pos;
        /// <summary>
        /// For P2 the timer index is (offset - 2174) / 2. TM_WAI_SRC_OFF_P2 is index 1, and each P2
        /// timer is its P3 twin plus 512.
        /// </summary>
        public static UInt32 TM_WAI_SRC_OFF_P2 = 2176 + Param_Start_Pos;
        public static UInt32 TM_WAI_SRC_ON_P2 = 2178 + Param_Start_Pos;
        public static UInt32 TM_WAI_SRC_CHG_P2 = 2180 + Param_Start_Pos;
        public static UInt32 TM_WAI_SRC_ON_START_P2 = 2182 + Param_Start_Pos;
        public static UInt32 TM_WAI_SRC_TRANS_P2 = 2184 + Param_Start_Pos;
        public static UInt32 TM_WAI_SND_CAP_P2 = 2186 + Param_Start_Pos;
        public static UInt32 TM_WAI_CP_WAKEUP_P2 = 2188 + Param_Start_Pos;
        public static UInt32 TM_WAI_SND_MSG_P2 = 2190 + Param_Start_Pos;
        public static UInt32 TM_WAI_START_HR_P2 = 2192 + Param_Start_Pos;
        public static UInt32 TM_WAI_SRC_RCVR_P2 = 2194 + Param_Start_Pos;
        public static UInt32 TM_WAI_RESND_SWAP_P2 = 2196 + Param_Start_Pos;
        public static UInt32 TM_WAI_RESND_REQ_P2 = 2198 + Param_Start_Pos;
        public static UInt32 TM_TO_RCV_CAP_P2 = 2200 + Param_Start_Pos;
        public static UInt32 TM_TO_NO_RESP_P2 = 2202 + Param_Start_Pos;
        public static UInt32 TM_TO_SNDR_RSP_P2 = 2204 + Param_Start_Pos;
        public static UInt32 TM_TO_RCV_OFF_RDY_P2 = 2206 + Param_Start_Pos;
        public static UInt32 TM_TO_RCV_ON_RDY_P2 = 2208 + Param_Start_Pos;
        public static UInt32 TM_TO_RCV_CHG_RDY_P2 = 2210 + Param_Start_Pos;
        public static UInt32 TM_TO_RCV_VC_RDY_P2 = 2212 + Param_Start_Pos;
        public static UInt32 TM_TO_SET_RESP_P2 = 2214 + Param_Start_Pos;
        public static UInt32 TM_TO_RCV_RESP_P2 = 2216 + Param_Start_Pos;
        public static UInt32 TM_TO_SET_VDM_MODE_P2 = 2218 + Param_Start_Pos;
        public static UInt32 TM_TO_RCV_VDM_MODE_P2 = 2220 + Param_Start_Pos;
        public static UInt32 TM_TO_HR_RCVR_P2 = 2222 + Param_Start_Pos;
        public static UInt32 TM_TO_VSAFE0V_P2 = 2224 + Param_Start_Pos;
        public static UInt32 TM_LP_SND_CAP_P2 = 2226 + Param_Start_Pos;
        public static UInt32 TM_LP_SND_DI_CP_P2 = 2228 + Param_Start_Pos;
        public static UInt32 TM_WAI_RESND_DP_P2 = 2230 + Param_Start_Pos;
        public static UInt32 TM_WAT_HPD_WAIT_P2 = 2232 + Param_Start_Pos;
        public static UInt32 TM_TYPEC_CC_DEB_P2 = 2234 + Param_Start_Pos;
        public static UInt32 TM_TYPEC_PD_DEB_P2 = 2236 + Param_Start_Pos;
        public static UInt32 TM_TYPEC_TRY_CC_DEB_P2 = 2238 + Param_Start_Pos;
        public static UInt32 TM_TYPEC_ERR_RCVR_P2 = 2240 + Param_Start_Pos;
        public static UInt32 TM_TYPEC_DRP_TRY_P2 = 2242 + Param_Start_Pos;
        public static UInt32 TM_TYPEC_DRP_TRY_WAIT_P2 = 2244 + Param_Start_Pos;
        public static UInt32 TM_TYPEC_TRY_TO_P2 = 2246 + Param_Start_Pos;
        public static UInt32 TM_TYPEC_VCONN_DISCHG_P2 = 2248 + Param_Start_Pos;
        public static UInt32 TM_TO_SRC_HOLDS_BUS_P2 = 2250 + Param_Start_Pos;
        public static UInt32 TM_WAI_VDM_BUSY_P2 = 2252 + Param_Start_Pos;
        public static UInt32 TM_WAI_VSRC_CHG_PUMP_P2 = 2254 + Param_Start_Pos;
        public static UInt32 TM_WAI_VC_ON_P2 = 2256 + Param_Start_Pos;
        public static UInt32 TM_WAI_VC_OFF_P2 = 2258 + Param_Start_Pos;
        public static UInt32 TM_WAI_DATA_RESET_FAIL_P2 = 2260 + Param_Start_Pos;
        public static UInt32 TM_WAI_DATA_RESET_P2 = 2262 + Param_Start_Pos;
        public static UInt32 TM_WAI_ENTER_USB_P2 = 2264 + Param_Start_Pos;
        public static UInt32 TM_WAI_VCONN_SRC_DISCHG_P2 = 2266 + Param_Start_Pos;
        public static UInt32 TM_TO_RCV_OFF_RDY_EPR_P2 = 2268 + Param_Start_Pos;
        public static UInt32 TM_TO_RCV_ON_RDY_EPR_P2 = 2270 + Param_Start_Pos;
        public static UInt32 TM_TO_RCV_CHG_RDY_EPR_P2 = 2272 + Param_Start_Pos;
        public static UInt32 TM_WAI_ENTER_EPR_P2 = 2274 + Param_Start_Pos;
        public static UInt32 TM_TO_SRC_EPR_KEEP_ALIVE_P2 = 2276 + Param_Start_Pos;
        public static UInt32 TM_TO_SNK_EPR_KEEP_ALIVE_P2 = 2278 + Param_Start_Pos;
        public static UInt32 TM_WAI_SRC_CHG_EPR_P2 = 2280 + Param_Start_Pos;
        public static UInt32 TM_WAI_SRC_RCVR_EPR_P2 = 2282 + Param_Start_Pos;
        public static UInt32 TM_WAI_SRC_GATE_ON_P2 = 2284 + Param_Start_Pos;
        /// <summary>
        /// The last P2 timer is at 2286, index 56, and ends at 2287. No named offset falls in the
        /// 28 bytes 2288 through 2315 before P1_PORT_ROLE.
        /// </summary>
        public static UInt32 TM_WAI_DATA_RESET_FAIL_UFP_P2 = 2286 + Param_Start_Pos;
        /// <summary>
        /// Port 1 block at 1804 + 512 = 2316 (0x1F90C), laid out like P3.
        /// </summary>
        public static UInt32 P1_PORT_ROLE = 2316 + Param_Start_Pos;
        /// <summary>
        /// P1_TYPEC_FUNC = 1293 + 1024 = 2317, two block strides after P3.
        /// </summary>
        public static UInt32 P1_TYPEC_FUNC = 2317 + Param_Start_Pos;
        public static UInt32 P1_PORT_CONF = 2318 + Param_Start_Pos;
        public static UInt32 P1_SYS_CONF = 2320 + Param_Start_Pos;
        public static UInt32 P1_SRC_CONF = 2322 + Param_Start_Pos;
        public static UInt32 P1_SRC_CONF2 = 2326 + Param_Start_Pos;
        /// <summary>
        /// P1_SRC_PDO2 = 2328, absolute 0x1F918, again at block offset 12.
        /// </summary>
        public static UInt32 P1_SRC_PDO2 = 2328 + Param_Start_Pos;
        public static UInt32 P1_SRC_PDO3 = 2332 + Param_Start_Pos;
        public static UInt32 P1_SRC_PDO4 = 2336 + Param_Start_Pos;
        public static UInt32 P1_SRC_PDO5 = 2340 + Param_Start_Pos;
        public static UInt32 P1_SRC_PDO6 = 2344 + Param_Start_Pos;
        public static UInt32 P1_SRC_PDO7 = 2348 + Param_Start_Pos;
        public static UInt32 P1_SRC_EPDO1 = 2352 + Param_Start_Pos;
        public static UInt32 P1_SRC_EPDO2 = 2356 + Param_Start_Pos;
        public static UInt32 P1_SRC_EPDO3 = 2360 + Param_Start_Pos;
        public static UInt32 P1_SRC_EPDO4 = 2364 + Param_Start_Pos;
        public static UInt32 P1_SCEDB_VOLT_REG = 2368 + Param_Start_Pos;
        public static UInt32 P1_SCEDB_HOLDUP_TIME = 2369 + Param_Start_Pos;
        public static UInt32 P1_SCEDB_COMPLIANCE = 2370 + Param_Start_Pos;
        public static UInt32 P1_SCEDB_TOUCH_CUR = 2371 + Param_Start_Pos;
        public static UInt32 P1_SCEDB_PEAK_CUR1 = 2372 + Param_Start_Pos;
        public static UInt32 P1_SCEDB_PEAK_CUR2 = 2374 + Param_Start_Pos;
        public static UInt32 P1_SCEDB_PEAK_CUR3 = 2376 + Param_Start_Pos;
        public static UInt32 P1_SCEDB_TOUCH_TEMP = 2378 + Param_Start_Pos;
        /// <summary>
        /// P1_SNK_CONF = 1356 + 1024 = 2380, with the P1 sink PDO slots starting at 2388.
        /// </summary>
        public static UInt32 P1_SNK_CONF = 2380 + Param_Start_Pos;
        public static UInt32 P1_SNK_CONF2 = 2384 + Param_Start_Pos;
        public static UInt32 P1_SNK_PDO2 = 2388 + Param_Start_Pos;
        public static UInt32 P1_SNK_PDO3 = 2392 + Param_Start_Pos;
        public static UInt32 P1_SNK_PDO4 = 2396 + Param_Start_Pos;
        public static UInt32 P1_SNK_PDO5 = 2400 + Param_Start_Pos;
        public static UInt32 P1_SNK_PDO6 = 2404 + Param_Start_Pos;
        public static UInt32 P1_SNK_PDO7 = 2408 + Param_Start_Pos;
        public static UInt32 P1_SNK_EPDO1 = 2412 + Param_Start_Pos;
        public static UInt32 P1_SNK_EPDO2 = 2416 + Param_Start_Pos;
        public static UInt32 P1_SNK_EPDO3 = 2420 + Param_Start_Pos;
        public static UInt32 P1_SNK_EPDO4 = 2424 + Param_Start_Pos;
        /// <summary>
        /// The P1 SKEDB group runs from 2428 to 2439; LOAD_CHARA takes 2428 and 2429.
        /// </summary>
        public static UInt32 P1_SKEDB_LOAD_CHARA = 2428 + Param_Start_Pos;
        public static UInt32 P1_SKEDB_LOAD_STEP = 2430 + Param_Start_Pos;
        public static UInt32 P1_SKEDB_COMPLIANCE = 2431 + Param_Start_Pos;
        public static UInt32 P1_SKEDB_SNK_MODES = 2432 + Param_Start_Pos;
        public static UInt32 P1_SKEDB_SNK_MIN_PDP = 2433 + Param_Start_Pos;
        public static UInt32 P1_SKEDB_SNK_OPE_PDP = 2434 + Param_Start_Pos;
        public static UInt32 P1_SKEDB_SNK_MAX_PDP = 2435 + Param_Start_Pos;
        public static UInt32 P1_SKEDB_TOUCH_TEMP = 2436 + Param_Start_Pos;
        public static UInt32 P1_SKEDB_EPR_SNK_MIN_PDP = 2437 + Param_Start_Pos;
        public static UInt32 P1_SKEDB_EPR_SNK_OPE_PDP = 2438 + Param_Start_Pos;
        public static UInt32 P1_SKEDB_EPR_SNK_MAX_PDP = 2439 + Param_Start_Pos;
        public static UInt32 P1_NUM_OF_CNTRY_CODES = 2440 + Param_Start_Pos;
        public static UInt32 P1_CNTRY_CODES_START_INDEX = 2441 + Param_Start_Pos;
        /// <summary>
        /// The P1 MFI count is at 2442. P1_MFI_STR_nn = 2442 + nn, ending at 2464.
        /// </summary>
        public static UInt32 P1_NUM_OF_MFI_STR = 2442 + Param_Start_Pos;
        public static UInt32 P1_MFI_STR_01 = 2443 + Param_Start_Pos;
        public static UInt32 P1_MFI_STR_02 = 2444 + Param_Start_Pos;
        public static UInt32 P1_MFI_STR_03 = 2445 + Param_Start_Pos;
        public static UInt32 P1_MFI_STR_04 = 2446 + Param_Start_Pos;
        public static UInt32 P1_MFI_STR_05 = 2447 + Param_Start_Pos;
        public static UInt32 P1_MFI_STR_06 = 2448 + Param_Start_Pos;
        public static UInt32 P1_MFI_STR_07 = 2449 + Param_Start_Pos;
        public static UInt32 P1_MFI_STR_08 = 2450 + Param_Start_Pos;
        public static UInt32 P1_MFI_STR_09 = 2451 + Param_Start_Pos;
        public static UInt32 P1_MFI_STR_10 = 2452 + Param_Start_Pos;
        public static UInt32 P1_MFI_STR_11 = 2453 + Param_Start_Pos;
        public static UInt32 P1_MFI_STR_12 = 2454 + Param_Start_Pos;
        public static UInt32 P1_MFI_STR_13 = 2455 + Param_Start_Pos;
        public static UInt32 P1_MFI_STR_14 = 2456 + Param_Start_Pos;
        public static UInt32 P1_MFI_STR_15 = 2457 + Param_Start_Pos;
        public static UInt32 P1_MFI_STR_16 = 2458 + Param_Start_Pos;
        public static UInt32 P1_MFI_STR_17 = 2459 + Param_Start_Pos;
        public static UInt32 P1_MFI_STR_18 = 2460 + Param_Start_Pos;
        public static UInt32 P1_MFI_STR_19 = 2461 + Param_Start_Pos;
        public static UInt32 P1_MFI_STR_20 = 2462 + Param_Start_Pos;
        public static UInt32 P1_MFI_STR_21 = 2463 + Param_Start_Pos;
        public static UInt32 P1_MFI_STR_22 = 2464 + Param_Start_Pos;
        /// <summary>
        /// The P1 product-type count is at 2465, and VDOk = 2466 + 4(k - 1).
        /// </summary>
        public static UInt32 P1_NUM_OF_PRODUCT_TYPE_VDO = 2465 + Param_Start_Pos;
        public static UInt32 P1_PRODUCT_TYPE_VDO1 = 2466 + Param_Start_Pos;
        public static UInt32 P1_PRODUCT_TYPE_VDO2 = 2470 + Param_Start_Pos;
        public static UInt32 P1_PRODUCT_TYPE_VDO3 = 2474 + Param_Start_Pos;
        /// <summary>
        /// P1 ALT_MODE_CONF is at 2478, the SVID count at 2479, and the six MDO counts at 2480
        /// through 2485.
        /// </summary>
        public static UInt32 P1_ALT_MODE_CONF = 2478 + Param_Start_Pos;
        public static UInt32 P1_OPT_ALT_NUM_OF_SVID = 2479 + Param_Start_Pos;
        public static UInt32 P1_OPT_ALT1_NUM_OF_MDO = 2480 + Param_Start_Pos;
        public static UInt32 P1_OPT_ALT2_NUM_OF_MDO = 2481 + Param_Start_Pos;
        public static UInt32 P1_OPT_ALT3_NUM_OF_MDO = 2482 + Param_Start_Pos;
        public static UInt32 P1_OPT_ALT4_NUM_OF_MDO = 2483 + Param_Start_Pos;
        public static UInt32 P1_OPT_ALT5_NUM_OF_MDO = 2484 + Param_Start_Pos;
        public static UInt32 P1_OPT_ALT6_NUM_OF_MDO = 2485 + Param_Start_Pos;
        public static UInt32 P1_DP_CAPA = 2486 + Param_Start_Pos;
        public static UInt32 P1_TBT3_VDO = 2490 + Param_Start_Pos;
        /// <summary>
        /// P1 SVIDs: 2494 + 2(k - 1), the last at 2504.
        /// </summary>
        public static UInt32 P1_OPT_ALT1_MODE_SVID = 2494 + Param_Start_Pos;
        public static UInt32 P1_OPT_ALT2_MODE_SVID = 2496 + Param_Start_Pos;
        public static UInt32 P1_OPT_ALT3_MODE_SVID = 2498 + Param_Start_Pos;
        public static UInt32 P1_OPT_ALT4_MODE_SVID = 2500 + Param_Start_Pos;
        public static UInt32 P1_OPT_ALT5_MODE_SVID = 2502 + Param_Start_Pos;
        public static UInt32 P1_OPT_ALT6_MODE_SVID = 2504 + Param_Start_Pos;
        /// <summary>
        /// The P1 MDO table runs from 2506 to 2649, with P1_OPT_ALTk_MODE_MDOj = 2506 + 24(k - 1) +
        /// 4(j - 1). ALT6_MODE_MDO6 is 2506 + 120 + 20 = 2646.
        /// </summary>
        public static UInt32 P1_OPT_ALT1_MODE_MDO1 = 2506 + Param_Start_Pos;
        public static UInt32 P1_OPT_ALT1_MODE_MDO2 = 2510 + Param_Start_Pos;
        public static UInt32 P1_OPT_ALT1_MODE_MDO3 = 2514 + Param_Start_Pos;
        public static UInt32 P1_OPT_ALT1_MODE_MDO4 = 2518 + Param_Start_Pos;
        public static UInt32 P1_OPT_ALT1_MODE_MDO5 = 2522 + Param_Start_Pos;
        public static UInt32 P1_OPT_ALT1_MODE_MDO6 = 2526 + Param_Start_Pos;
        public static UInt32 P1_OPT_ALT2_MODE_MDO1 = 2530 + Param_Start_Pos;
        public static UInt32 P1_OPT_ALT2_MODE_MDO2 = 2534 + Param_Start_Pos;
        public static UInt32 P1_OPT_ALT2_MODE_MDO3 = 2538 + Param_Start_Pos;
        public static UInt32 P1_OPT_ALT2_MODE_MDO4 = 2542 + Param_Start_Pos;
        public static UInt32 P1_OPT_ALT2_MODE_MDO5 = 2546 + Param_Start_Pos;
        public static UInt32 P1_OPT_ALT2_MODE_MDO6 = 2550 + Param_Start_Pos;
        public static UInt32 P1_OPT_ALT3_MODE_MDO1 = 2554 + Param_Start_Pos;
        public static UInt32 P1_OPT_ALT3_MODE_MDO2 = 2558 + Param_Start_Pos;
        public static UInt32 P1_OPT_ALT3_MODE_MDO3 = 2562 + Param_Start_Pos;
        public static UInt32 P1_OPT_ALT3_MODE_MDO4 = 2566 + Param_Start_Pos;
        public static UInt32 P1_OPT_ALT3_MODE_MDO5 = 2570 + Param_Start_Pos;
        public static UInt32 P1_OPT_ALT3_MODE_MDO6 = 2574 + Param_Start_Pos;
        public static UInt32 P1_OPT_ALT4_MODE_MDO1 = 2578 + Param_Start_Pos;
        public static UInt32 P1_OPT_ALT4_MODE_MDO2 = 2582 + Param_Start_Pos;
        public static UInt32 P1_OPT_ALT4_MODE_MDO3 = 2586 + Param_Start_Pos;
        public static UInt32 P1_OPT_ALT4_MODE_MDO4 = 2590 + Param_Start_Pos;
        public static UInt32 P1_OPT_ALT4_MODE_MDO5 = 2594 + Param_Start_Pos;
        public static UInt32 P1_OPT_ALT4_MODE_MDO6 = 2598 + Param_Start_Pos;
        public static UInt32 P1_OPT_ALT5_MODE_MDO1 = 2602 + Param_Start_Pos;
        public static UInt32 P1_OPT_ALT5_MODE_MDO2 = 2606 + Param_Start_Pos;
        public static UInt32 P1_OPT_ALT5_MODE_MDO3 = 2610 + Param_Start_Pos;
        public static UInt32 P1_OPT_ALT5_MODE_MDO4 = 2614 + Param_Start_Pos;
        public static UInt32 P1_OPT_ALT5_MODE_MDO5 = 2618 + Param_Start_Pos;
        public static UInt32 P1_OPT_ALT5_MODE_MDO6 = 2622 + Param_Start_Pos;
        public static UInt32 P1_OPT_ALT6_MODE_MDO1 = 2626 + Param_Start_Pos;
        public static UInt32 P1_OPT_ALT6_MODE_MDO2 = 2630 + Param_Start_Pos;
        public static UInt32 P1_OPT_ALT6_MODE_MDO3 = 2634 + Param_Start_Pos;
        public static UInt32 P1_OPT_ALT6_MODE_MDO4 = 2638 + Param_Start_Pos;
        public static UInt32 P1_OPT_ALT6_MODE_MDO5 = 2642 + Param_Start_Pos;
        public static UInt32 P1_OPT_ALT6_MODE_MDO6 = 2646 + Param_Start_Pos;
        /// <summary>
        /// The P1 AUTO_SEQ bytes are at 2650 to 2653. After them come 32 unnamed bytes, up to the
        /// P1 timer table at 2686.
        /// </summary>
        public static UInt32 P1_ALT_AUTO_SEQ1 = 2650 + Param_Start_Pos;
        public static UInt32 P1_ALT_AUTO_SEQ2 = 2651 + Param_Start_Pos;
        public static UInt32 P1_ALT_AUTO_SEQ3 = 2652 + Param_Start_Pos;
        public static UInt32 P1_ALT_AUTO_SEQ4 = 2653 + Param_Start_Pos;
        /// <summary>
        /// Port 1 timer table at 2316 + 370 = 2686.
        /// </summary>
        public static UInt32 TM_WAI_RDY_IDLE_P1 = 2686 + Param_Start_Pos;
        /// <summary>
        /// For P1 the timer index is (offset - 2686) / 2, and each P1 timer is its P3 twin plus
        /// 1024.
        /// </summary>
        public static UInt32 TM_WAI_SRC_OFF_P1 = 2688 + Param_Start_Pos;
        public static UInt32 TM_WAI_SRC_ON_P1 = 2690 + Param_Start_Pos;
        public static UInt32 TM_WAI_SRC_CHG_P1 = 2692 + Param_Start_Pos;
        public static UInt32 TM_WAI_SRC_ON_START_P1 = 2694 + Param_Start_Pos;
        public static UInt32 TM_WAI_SRC_TRANS_P1 = 2696 + Param_Start_Pos;
        public static UInt32 TM_WAI_SND_CAP_P1 = 2698 + Param_Start_Pos;
        public static UInt32 TM_WAI_CP_WAKEUP_P1 = 2700 + Param_Start_Pos;
        public static UInt32 TM_WAI_SND_MSG_P1 = 2702 + Param_Start_Pos;
        public static UInt32 TM_WAI_START_HR_P1 = 2704 + Param_Start_Pos;
        public static UInt32 TM_WAI_SRC_RCVR_P1 = 2706 + Param_Start_Pos;
        public static UInt32 TM_WAI_RESND_SWAP_P1 = 2708 + Param_Start_Pos;
        public static UInt32 TM_WAI_RESND_REQ_P1 = 2710 + Param_Start_Pos;
        public static UInt32 TM_TO_RCV_CAP_P1 = 2712 + Param_Start_Pos;
        public static UInt32 TM_TO_NO_RESP_P1 = 2714 + Param_Start_Pos;
        public static UInt32 TM_TO_SNDR_RSP_P1 = 2716 + Param_Start_Pos;
        public static UInt32 TM_TO_RCV_OFF_RDY_P1 = 2718 + Param_Start_Pos;
        public static UInt32 TM_TO_RCV_ON_RDY_P1 = 2720 + Param_Start_Pos;
        public static UInt32 TM_TO_RCV_CHG_RDY_P1 = 2722 + Param_Start_Pos;
        public static UInt32 TM_TO_RCV_VC_RDY_P1 = 2724 + Param_Start_Pos;
        public static UInt32 TM_TO_SET_RESP_P1 = 2726 + Param_Start_Pos;
        public static UInt32 TM_TO_RCV_RESP_P1 = 2728 + Param_Start_Pos;
        public static UInt32 TM_TO_SET_VDM_MODE_P1 = 2730 + Param_Start_Pos;
        public static UInt32 TM_TO_RCV_VDM_MODE_P1 = 2732 + Param_Start_Pos;
        public static UInt32 TM_TO_HR_RCVR_P1 = 2734 + Param_Start_Pos;
        public static UInt32 TM_TO_VSAFE0V_P1 = 2736 + Param_Start_Pos;
        public static UInt32 TM_LP_SND_CAP_P1 = 2738 + Param_Start_Pos;
        public static UInt32 TM_LP_SND_DI_CP_P1 = 2740 + Param_Start_Pos;
        public static UInt32 TM_WAI_RESND_DP_P1 = 2742 + Param_Start_Pos;
        public static UInt32 TM_WAT_HPD_WAIT_P1 = 2744 + Param_Start_Pos;
        public static UInt32 TM_TYPEC_CC_DEB_P1 = 2746 + Param_Start_Pos;
        public static UInt32 TM_TYPEC_PD_DEB_P1 = 2748 + Param_Start_Pos;
        public static UInt32 TM_TYPEC_TRY_CC_DEB_P1 = 2750 + Param_Start_Pos;
        public static UInt32 TM_TYPEC_ERR_RCVR_P1 = 2752 + Param_Start_Pos;
        public static UInt32 TM_TYPEC_DRP_TRY_P1 = 2754 + Param_Start_Pos;
        public static UInt32 TM_TYPEC_DRP_TRY_WAIT_P1 = 2756 + Param_Start_Pos;
        public static UInt32 TM_TYPEC_TRY_TO_P1 = 2758 + Param_Start_Pos;
        public static UInt32 TM_TYPEC_VCONN_DISCHG_P1 = 2760 + Param_Start_Pos;
        public static UInt32 TM_TO_SRC_HOLDS_BUS_P1 = 2762 + Param_Start_Pos;
        public static UInt32 TM_WAI_VDM_BUSY_P1 = 2764 + Param_Start_Pos;
        public static UInt32 TM_WAI_VSRC_CHG_PUMP_P1 = 2766 + Param_Start_Pos;
        public static UInt32 TM_WAI_VC_ON_P1 = 2768 + Param_Start_Pos;
        public static UInt32 TM_WAI_VC_OFF_P1 = 2770 + Param_Start_Pos;
        public static UInt32 TM_WAI_DATA_RESET_FAIL_P1 = 2772 + Param_Start_Pos;
        public static UInt32 TM_WAI_DATA_RESET_P1 = 2774 + Param_Start_Pos;
        public static UInt32 TM_WAI_ENTER_USB_P1 = 2776 + Param_Start_Pos;
        public static UInt32 TM_WAI_VCONN_SRC_DISCHG_P1 = 2778 + Param_Start_Pos;
        public static UInt32 TM_TO_RCV_OFF_RDY_EPR_P1 = 2780 + Param_Start_Pos;
        public static UInt32 TM_TO_RCV_ON_RDY_EPR_P1 = 2782 + Param_Start_Pos;
        public static UInt32 TM_TO_RCV_CHG_RDY_EPR_P1 = 2784 + Param_Start_Pos;
        public static UInt32 TM_WAI_ENTER_EPR_P1 = 2786 + Param_Start_Pos;
        public static UInt32 TM_TO_SRC_EPR_KEEP_ALIVE_P1 = 2788 + Param_Start_Pos;
        public static UInt32 TM_TO_SNK_EPR_KEEP_ALIVE_P1 = 2790 + Param_Start_Pos;
        public static UInt32 TM_WAI_SRC_CHG_EPR_P1 = 2792 + Param_Start_Pos;
        public static UInt32 TM_WAI_SRC_RCVR_EPR_P1 = 2794 + Param_Start_Pos;
        public static UInt32 TM_WAI_SRC_GATE_ON_P1 = 2796 + Param_Start_Pos;
        /// <summary>
        /// The last P1 timer is at 2798 and ends at 2799. P0_PORT_ROLE follows 28 bytes later, at
        /// 2828.
        /// </summary>
        public static UInt32 TM_WAI_DATA_RESET_FAIL_UFP_P1 = 2798 + Param_Start_Pos;
        /// <summary>
        /// Port 0 block at 2316 + 512 = 2828 (0x1FB0C), the last of the four.
        /// </summary>
        public static UInt32 P0_PORT_ROLE = 2828 + Param_Start_Pos;
        /// <summary>
        /// P0_TYPEC_FUNC = 1293 + 1536 = 2829, three block strides after P3.
        /// </summary>
        public static UInt32 P0_TYPEC_FUNC = 2829 + Param_Start_Pos;
        public static UInt32 P0_PORT_CONF = 2830 + Param_Start_Pos;
        public static UInt32 P0_SYS_CONF = 2832 + Param_Start_Pos;
        public static UInt32 P0_SRC_CONF = 2834 + Param_Start_Pos;
        public static UInt32 P0_SRC_CONF2 = 2838 + Param_Start_Pos;
        /// <summary>
        /// P0 source slots: SRC_PDOn = 2840 + 4(n - 2) and SRC_EPDOm = 2864 + 4(m - 1), so
        /// P0_SRC_EPDO4 ends at 2879.
        /// </summary>
        public static UInt32 P0_SRC_PDO2 = 2840 + Param_Start_Pos;
        public static UInt32 P0_SRC_PDO3 = 2844 + Param_Start_Pos;
        public static UInt32 P0_SRC_PDO4 = 2848 + Param_Start_Pos;
        public static UInt32 P0_SRC_PDO5 = 2852 + Param_Start_Pos;
        public static UInt32 P0_SRC_PDO6 = 2856 + Param_Start_Pos;
        public static UInt32 P0_SRC_PDO7 = 2860 + Param_Start_Pos;
        public static UInt32 P0_SRC_EPDO1 = 2864 + Param_Start_Pos;
        public static UInt32 P0_SRC_EPDO2 = 2868 + Param_Start_Pos;
        public static UInt32 P0_SRC_EPDO3 = 2872 + Param_Start_Pos;
        public static UInt32 P0_SRC_EPDO4 = 2876 + Param_Start_Pos;
        /// <summary>
        /// The P0 SCEDB group runs from 2880 to 2891, at block offset 52 as in every port.
        /// </summary>
        public static UInt32 P0_SCEDB_VOLT_REG = 2880 + Param_Start_Pos;
        public static UInt32 P0_SCEDB_HOLDUP_TIME = 2881 + Param_Start_Pos;
        public static UInt32 P0_SCEDB_COMPLIANCE = 2882 + Param_Start_Pos;
        public static UInt32 P0_SCEDB_TOUCH_CUR = 2883 + Param_Start_Pos;
        public static UInt32 P0_SCEDB_PEAK_CUR1 = 2884 + Param_Start_Pos;
        public static UInt32 P0_SCEDB_PEAK_CUR2 = 2886 + Param_Start_Pos;
        public static UInt32 P0_SCEDB_PEAK_CUR3 = 2888 + Param_Start_Pos;
        public static UInt32 P0_SCEDB_TOUCH_TEMP = 2890 + Param_Start_Pos;
        /// <summary>
        /// P0_SNK_CONF is at 2892, absolute 0x1FB4C. The sink slots follow as SNK_PDOn = 2900 + 4(n
        /// - 2).
        /// </summary>
        public static UInt32 P0_SNK_CONF = 2892 + Param_Start_Pos;
        public static UInt32 P0_SNK_CONF2 = 2896 + Param_Start_Pos;
        public static UInt32 P0_SNK_PDO2 = 2900 + Param_Start_Pos;
        public static UInt32 P0_SNK_PDO3 = 2904 + Param_Start_Pos;
        public static UInt32 P0_SNK_PDO4 = 2908 + Param_Start_Pos;
        public static UInt32 P0_SNK_PDO5 = 2912 + Param_Start_Pos;
        public static UInt32 P0_SNK_PDO6 = 2916 + Param_Start_Pos;
        public static UInt32 P0_SNK_PDO7 = 2920 + Param_Start_Pos;
        public static UInt32 P0_SNK_EPDO1 = 2924 + Param_Start_Pos;
        public static UInt32 P0_SNK_EPDO2 = 2928 + Param_Start_Pos;
        public static UInt32 P0_SNK_EPDO3 = 2932 + Param_Start_Pos;
        public static UInt32 P0_SNK_EPDO4 = 2936 + Param_Start_Pos;
        /// <summary>
        /// The P0 SKEDB group runs from 2940 to 2951.
        /// </summary>
        public static UInt32 P0_SKEDB_LOAD_CHARA = 2940 + Param_Start_Pos;
        public static UInt32 P0_SKEDB_LOAD_STEP = 2942 + Param_Start_Pos;
        public static UInt32 P0_SKEDB_COMPLIANCE = 2943 + Param_Start_Pos;
        public static UInt32 P0_SKEDB_SNK_MODES = 2944 + Param_Start_Pos;
        public static UInt32 P0_SKEDB_SNK_MIN_PDP = 2945 + Param_Start_Pos;
        public static UInt32 P0_SKEDB_SNK_OPE_PDP = 2946 + Param_Start_Pos;
        public static UInt32 P0_SKEDB_SNK_MAX_PDP = 2947 + Param_Start_Pos;
        public static UInt32 P0_SKEDB_TOUCH_TEMP = 2948 + Param_Start_Pos;
        public static UInt32 P0_SKEDB_EPR_SNK_MIN_PDP = 2949 + Param_Start_Pos;
        public static UInt32 P0_SKEDB_EPR_SNK_OPE_PDP = 2950 + Param_Start_Pos;
        public static UInt32 P0_SKEDB_EPR_SNK_MAX_PDP = 2951 + Param_Start_Pos;
        public static UInt32 P0_NUM_OF_CNTRY_CODES = 2952 + Param_Start_Pos;
        public static UInt32 P0_CNTRY_CODES_START_INDEX = 2953 + Param_Start_Pos;
        /// <summary>
        /// The P0 MFI count is at 2954. P0_MFI_STR_nn = 2954 + nn, ending at 2976.
        /// </summary>
        public static UInt32 P0_NUM_OF_MFI_STR = 2954 + Param_Start_Pos;
        public static UInt32 P0_MFI_STR_01 = 2955 + Param_Start_Pos;
        public static UInt32 P0_MFI_STR_02 = 2956 + Param_Start_Pos;
        public static UInt32 P0_MFI_STR_03 = 2957 + Param_Start_Pos;
        public static UInt32 P0_MFI_STR_04 = 2958 + Param_Start_Pos;
        public static UInt32 P0_MFI_STR_05 = 2959 + Param_Start_Pos;
        public static UInt32 P0_MFI_STR_06 = 2960 + Param_Start_Pos;
        public static UInt32 P0_MFI_STR_07 = 2961 + Param_Start_Pos;
        public static UInt32 P0_MFI_STR_08 = 2962 + Param_Start_Pos;
        public static UInt32 P0_MFI_STR_09 = 2963 + Param_Start_Pos;
        public static UInt32 P0_MFI_STR_10 = 2964 + Param_Start_Pos;
        public static UInt32 P0_MFI_STR_11 = 2965 + Param_Start_Pos;
        public static UInt32 P0_MFI_STR_12 = 2966 + Param_Start_Pos;
        public static UInt32 P0_MFI_STR_13 = 2967 + Param_Start_Pos;
        public static UInt32 P0_MFI_STR_14 = 2968 + Param_Start_Pos;
        public static UInt32 P0_MFI_STR_15 = 2969 + Param_Start_Pos;
        public static UInt32 P0_MFI_STR_16 = 2970 + Param_Start_Pos;
        public static UInt32 P0_MFI_STR_17 = 2971 + Param_Start_Pos;
        public static UInt32 P0_MFI_STR_18 = 2972 + Param_Start_Pos;
        public static UInt32 P0_MFI_STR_19 = 2973 + Param_Start_Pos;
        public static UInt32 P0_MFI_STR_20 = 2974 + Param_Start_Pos;
        public static UInt32 P0_MFI_STR_21 = 2975 + Param_Start_Pos;
        public static UInt32 P0_MFI_STR_22 = 2976 + Param_Start_Pos;
        /// <summary>
        /// The P0 product-type count is at 2977, and VDOk = 2978 + 4(k - 1).
        /// </summary>
        public static UInt32 P0_NUM_OF_PRODUCT_TYPE_VDO = 2977 + Param_Start_Pos;
        public static UInt32 P0_PRODUCT_TYPE_VDO1 = 2978 + Param_Start_Pos;
        public static UInt32 P0_PRODUCT_TYPE_VDO2 = 2982 + Param_Start_Pos;
        public static UInt32 P0_PRODUCT_TYPE_VDO3 = 2986 + Param_Start_Pos;
        /// <summary>
        /// P0 ALT_MODE_CONF is at 2990, and P0_OPT_ALTk_NUM_OF_MDO = 2991 + k.
        /// </summary>
        public static UInt32 P0_ALT_MODE_CONF = 2990 + Param_Start_Pos;
        public static UInt32 P0_OPT_ALT_NUM_OF_SVID = 2991 + Param_Start_Pos;
        public static UInt32 P0_OPT_ALT1_NUM_OF_MDO = 2992 + Param_Start_Pos;
        public static UInt32 P0_OPT_ALT2_NUM_OF_MDO = 2993 + Param_Start_Pos;
        public static UInt32 P0_OPT_ALT3_NUM_OF_MDO = 2994 + Param_Start_Pos;
        public static UInt32 P0_OPT_ALT4_NUM_OF_MDO = 2995 + Param_Start_Pos;
        public static UInt32 P0_OPT_ALT5_NUM_OF_MDO = 2996 + Param_Start_Pos;
        public static UInt32 P0_OPT_ALT6_NUM_OF_MDO = 2997 + Param_Start_Pos;
        public static UInt32 P0_DP_CAPA = 2998 + Param_Start_Pos;
        public static UInt32 P0_TBT3_VDO = 3002 + Param_Start_Pos;
        /// <summary>
        /// P0 SVIDs: 3006 + 2(k - 1), the last at 3016.
        /// </summary>
        public static UInt32 P0_OPT_ALT1_MODE_SVID = 3006 + Param_Start_Pos;
        public static UInt32 P0_OPT_ALT2_MODE_SVID = 3008 + Param_Start_Pos;
        public static UInt32 P0_OPT_ALT3_MODE_SVID = 3010 + Param_Start_Pos;
        public static UInt32 P0_OPT_ALT4_MODE_SVID = 3012 + Param_Start_Pos;
        public static UInt32 P0_OPT_ALT5_MODE_SVID = 3014 + Param_Start_Pos;
        public static UInt32 P0_OPT_ALT6_MODE_SVID = 3016 + Param_Start_Pos;
        /// <summary>
        /// The P0 MDO table runs from 3018 to 3161, with P0_OPT_ALTk_MODE_MDOj = 3018 + 24(k - 1) +
        /// 4(j - 1). Worked: ALT5_MODE_MDO4 is 3018 + 96 + 12 = 3126.
        /// </summary>
        public static UInt32 P0_OPT_ALT1_MODE_MDO1 = 3018 + Param_Start_Pos;
        public static UInt32 P0_OPT_ALT1_MODE_MDO2 = 3022 + Param_Start_Pos;
        public static UInt32 P0_OPT_ALT1_MODE_MDO3 = 3026 + Param_Start_Pos;
        public static UInt32 P0_OPT_ALT1_MODE_MDO4 = 3030 + Param_Start_Pos;
        public static UInt32 P0_OPT_ALT1_MODE_MDO5 = 3034 + Param_Start_Pos;
        public static UInt32 P0_OPT_ALT1_MODE_MDO6 = 3038 + Param_Start_Pos;
        public static UInt32 P0_OPT_ALT2_MODE_MDO1 = 3042 + Param_Start_Pos;
        public static UInt32 P0_OPT_ALT2_MODE_MDO2 = 3046 + Param_Start_Pos;
        public static UInt32 P0_OPT_ALT2_MODE_MDO3 = 3050 + Param_Start_Pos;
        public static UInt32 P0_OPT_ALT2_MODE_MDO4 = 3054 + Param_Start_Pos;
        public static UInt32 P0_OPT_ALT2_MODE_MDO5 = 3058 + Param_Start_Pos;
        public static UInt32 P0_OPT_ALT2_MODE_MDO6 = 3062 + Param_Start_Pos;
        public static UInt32 P0_OPT_ALT3_MODE_MDO1 = 3066 + Param_Start_Pos;
        public static UInt32 P0_OPT_ALT3_MODE_MDO2 = 3070 + Param_Start_Pos;
        public static UInt32 P0_OPT_ALT3_MODE_MDO3 = 3074 + Param_Start_Pos;
        public static UInt32 P0_OPT_ALT3_MODE_MDO4 = 3078 + Param_Start_Pos;
        public static UInt32 P0_OPT_ALT3_MODE_MDO5 = 3082 + Param_Start_Pos;
        public static UInt32 P0_OPT_ALT3_MODE_MDO6 = 3086 + Param_Start_Pos;
        public static UInt32 P0_OPT_ALT4_MODE_MDO1 = 3090 + Param_Start_Pos;
        public static UInt32 P0_OPT_ALT4_MODE_MDO2 = 3094 + Param_Start_Pos;
        public static UInt32 P0_OPT_ALT4_MODE_MDO3 = 3098 + Param_Start_Pos;
        public static UInt32 P0_OPT_ALT4_MODE_MDO4 = 3102 + Param_Start_Pos;
        public static UInt32 P0_OPT_ALT4_MODE_MDO5 = 3106 + Param_Start_Pos;
        public static UInt32 P0_OPT_ALT4_MODE_MDO6 = 3110 + Param_Start_Pos;
        public static UInt32 P0_OPT_ALT5_MODE_MDO1 = 3114 + Param_Start_Pos;
        public static UInt32 P0_OPT_ALT5_MODE_MDO2 = 3118 + Param_Start_Pos;
        public static UInt32 P0_OPT_ALT5_MODE_MDO3 = 3122 + Param_Start_Pos;
        public static UInt32 P0_OPT_ALT5_MODE_MDO4 = 3126 + Param_Start_Pos;
        public static UInt32 P0_OPT_ALT5_MODE_MDO5 = 3130 + Param_Start_Pos;
        public static UInt32 P0_OPT_ALT5_MODE_MDO6 = 3134 + Param_Start_Pos;
        public static UInt32 P0_OPT_ALT6_MODE_MDO1 = 3138 + Param_Start_Pos;
        public static UInt32 P0_OPT_ALT6_MODE_MDO2 = 3142 + Param_Start_Pos;
        public static UInt32 P0_OPT_ALT6_MODE_MDO3 = 3146 + Param_Start_Pos;
        public static UInt32 P0_OPT_ALT6_MODE_MDO4 = 3150 + Param_Start_Pos;
        public static UInt32 P0_OPT_ALT6_MODE_MDO5 = 3154 + Param_Start_Pos;
        public static UInt32 P0_OPT_ALT6_MODE_MDO6 = 3158 + Param_Start_Pos;
        /// <summary>
        /// The P0 AUTO_SEQ bytes are at 3162 to 3165, followed by 32 unnamed bytes before the P0
        /// timer table.
        /// </summary>
        public static UInt32 P0_ALT_AUTO_SEQ1 = 3162 + Param_Start_Pos;
        public static UInt32 P0_ALT_AUTO_SEQ2 = 3163 + Param_Start_Pos;
        public static UInt32 P0_ALT_AUTO_SEQ3 = 3164 + Param_Start_Pos;
        public static UInt32 P0_ALT_AUTO_SEQ4 = 3165 + Param_Start_Pos;
        /// <summary>
        /// Port 0 timer table at 2828 + 370 = 3198. Its last entry is at 3310; the next named
        /// offset is NUM_OF_INIT_REG1 at 3340.
        /// </summary>
        public static UInt32 TM_WAI_RDY_IDLE_P0 = 3198 + Param_Start_Pos;
        /// <summary>
        /// For P0 the timer index is (offset - 3198) / 2, and each P0 timer is its P3 twin plus
        /// 1536.
        /// </summary>
        public static UInt32 TM_WAI_SRC_OFF_P0 = 3200 + Param_Start_Pos;
        public static UInt32 TM_WAI_SRC_ON_P0 = 3202 + Param_Start_Pos;
        public static UInt32 TM_WAI_SRC_CHG_P0 = 3204 + Param_Start_Pos;
        public static UInt32 TM_WAI_SRC_ON_START_P0 = 3206 + Param_Start_Pos;
        public static UInt32 TM_WAI_SRC_TRANS_P0 = 3208 + Param_Start_Pos;
        public static UInt32 TM_WAI_SND_CAP_P0 = 3210 + Param_Start_Pos;
        public static UInt32 TM_WAI_CP_WAKEUP_P0 = 3212 + Param_Start_Pos;
        public static UInt32 TM_WAI_SND_MSG_P0 = 3214 + Param_Start_Pos;
        public static UInt32 TM_WAI_START_HR_P0 = 3216 + Param_Start_Pos;
        public static UInt32 TM_WAI_SRC_RCVR_P0 = 3218 + Param_Start_Pos;
        public static UInt32 TM_WAI_RESND_SWAP_P0 = 3220 + Param_Start_Pos;
        public static UInt32 TM_WAI_RESND_REQ_P0 = 3222 + Param_Start_Pos;
        public static UInt32 TM_TO_RCV_CAP_P0 = 3224 + Param_Start_Pos;
        public static UInt32 TM_TO_NO_RESP_P0 = 3226 + Param_Start_Pos;
        public static UInt32 TM_TO_SNDR_RSP_P0 = 3228 + Param_Start_Pos;
        public static UInt32 TM_TO_RCV_OFF_RDY_P0 = 3230 + Param_Start_Pos;
        public static UInt32 TM_TO_RCV_ON_RDY_P0 = 3232 + Param_Start_Pos;
        public static UInt32 TM_TO_RCV_CHG_RDY_P0 = 3234 + Param_Start_Pos;
        public static UInt32 TM_TO_RCV_VC_RDY_P0 = 3236 + Param_Start_Pos;
        public static UInt32 TM_TO_SET_RESP_P0 = 3238 + Param_Start_Pos;
        public static UInt32 TM_TO_RCV_RESP_P0 = 3240 + Param_Start_Pos;
        public static UInt32 TM_TO_SET_VDM_MODE_P0 = 3242 + Param_Start_Pos;
        public static UInt32 TM_TO_RCV_VDM_MODE_P0 = 3244 + Param_Start_Pos;
        public static UInt32 TM_TO_HR_RCVR_P0 = 3246 + Param_Start_Pos;
        public static UInt32 TM_TO_VSAFE0V_P0 = 3248 + Param_Start_Pos;
        public static UInt32 TM_LP_SND_CAP_P0 = 3250 + Param_Start_Pos;
        public static UInt32 TM_LP_SND_DI_CP_P0 = 3252 + Param_Start_Pos;
        public static UInt32 TM_WAI_RESND_DP_P0 = 3254 + Param_Start_Pos;
        public static UInt32 TM_WAT_HPD_WAIT_P0 = 3256 + Param_Start_Pos;
        public static UInt32 TM_TYPEC_CC_DEB_P0 = 3258 + Param_Start_Pos;
        public static UInt32 TM_TYPEC_PD_DEB_P0 = 3260 + Param_Start_Pos;
        public static UInt32 TM_TYPEC_TRY_CC_DEB_P0 = 3262 + Param_Start_Pos;
        public static UInt32 TM_TYPEC_ERR_RCVR_P0 = 3264 + Param_Start_Pos;
        public static UInt32 TM_TYPEC_DRP_TRY_P0 = 3266 + Param_Start_Pos;
        public static UInt32 TM_TYPEC_DRP_TRY_WAIT_P0 = 3268 + Param_Start_Pos;
        public static UInt32 TM_TYPEC_TRY_TO_P0 = 3270 + Param_Start_Pos;
        public static UInt32 TM_TYPEC_VCONN_DISCHG_P0 = 3272 + Param_Start_Pos;
        public static UInt32 TM_TO_SRC_HOLDS_BUS_P0 = 3274 + Param_Start_Pos;
        public static UInt32 TM_WAI_VDM_BUSY_P0 = 3276 + Param_Start_Pos;
        public static UInt32 TM_WAI_VSRC_CHG_PUMP_P0 = 3278 + Param_Start_Pos;
        public static UInt32 TM_WAI_VC_ON_P0 = 3280 + Param_Start_Pos;
        public static UInt32 TM_WAI_VC_OFF_P0 = 3282 + Param_Start_Pos;
        public static UInt32 TM_WAI_DATA_RESET_FAIL_P0 = 3284 + Param_Start_Pos;
        public static UInt32 TM_WAI_DATA_RESET_P0 = 3286 + Param_Start_Pos;
        public static UInt32 TM_WAI_ENTER_USB_P0 = 3288 + Param_Start_Pos;
        public static UInt32 TM_WAI_VCONN_SRC_DISCHG_P0 = 3290 + Param_Start_Pos;
        public static UInt32 TM_TO_RCV_OFF_RDY_EPR_P0 = 3292 + Param_Start_Pos;
        public static UInt32 TM_TO_RCV_ON_RDY_EPR_P0 = 3294 + Param_Start_Pos;
        public static UInt32 TM_TO_RCV_CHG_RDY_EPR_P0 = 3296 + Param_Start_Pos;
        public static UInt32 TM_WAI_ENTER_EPR_P0 = 3298 + Param_Start_Pos;
        public static UInt32 TM_TO_SRC_EPR_KEEP_ALIVE_P0 = 3300 + Param_Start_Pos;
        public static UInt32 TM_TO_SNK_EPR_KEEP_ALIVE_P0 = 3302 + Param_Start_Pos;
        public static UInt32 TM_WAI_SRC_CHG_EPR_P0 = 3304 + Param_Start_Pos;
        public static UInt32 TM_WAI_SRC_RCVR_EPR_P0 = 3306 + Param_Start_Pos;
        public static UInt32 TM_WAI_SRC_GATE_ON_P0 = 3308 + Param_Start_Pos;
        /// <summary>
        /// The last P0 timer is at 3310 = 1774 + 1536 and ends at 3311. The P0 block itself ends at
        /// 2828 + 511 = 3339. NUM_OF_INIT_REG1 at 3340 is therefore the first byte after the four
        /// port blocks, which together cover 2048 bytes from 1292.
        /// </summary>
        public static UInt32 TM_WAI_DATA_RESET_FAIL_UFP_P0 = 3310 + Param_Start_Pos;
        /// <summary>
        /// Two one-byte counts at 3340 and 3341 (absolute 0x1FD0C). After them come two tables of
        /// ADDR/DATA byte pairs: 20 pairs, REG00 to REG19, from 3342 to 3381, then 10 pairs with
        /// the _P2 suffix from 3382 to 3401.
        /// </summary>
        public static UInt32 NUM_OF_INIT_REG1 = 3340 + Param_Start_Pos;
        /// <summary>
        /// NUM_OF_INIT_REG2 at 3341 is absolute 0x1FD0D. The byte after it, 3342, starts the
        /// ADDR/DATA pairs, so both counts come before either table.
        /// </summary>
        public static UInt32 NUM_OF_INIT_REG2 = 3341 + Param_Start_Pos;
        /// <summary>
        /// Each pair is ADDR then DATA, one byte each: INIT_REGnn_ADDR = 3342 + 2nn, with DATA one
        /// byte later. INIT_REG05_ADDR is 3352. The last pair ends at 3381, directly before the _P2
        /// table.
        /// </summary>
        public static UInt32 INIT_REG00_ADDR = 3342 + Param_Start_Pos;
        /// <summary>
        /// DATA offsets are odd: INIT_REGnn_DATA = 3343 + 2nn. Worked: INIT_REG07_DATA is 3343 + 14
        /// = 3357.
        /// </summary>
        public static UInt32 INIT_REG00_DATA = 3343 + Param_Start_Pos;
        public static UInt32 INIT_REG01_ADDR = 3344 + Param_Start_Pos;
        public static UInt32 INIT_REG01_DATA = 3345 + Param_Start_Pos;
        public static UInt32 INIT_REG02_ADDR = 3346 + Param_Start_Pos;
        public static UInt32 INIT_REG02_DATA = 3347 + Param_Start_Pos;
        public static UInt32 INIT_REG03_ADDR = 3348 + Param_Start_Pos;
        public static UInt32 INIT_REG03_DATA = 3349 + Param_Start_Pos;
        public static UInt32 INIT_REG04_ADDR = 3350 + Param_Start_Pos;
        public static UInt32 INIT_REG04_DATA = 3351 + Param_Start_Pos;
        public static UInt32 INIT_REG05_ADDR = 3352 + Param_Start_Pos;
        public static UInt32 INIT_REG05_DATA = 3353 + Param_Start_Pos;
        public static UInt32 INIT_REG06_ADDR = 3354 + Param_Start_Pos;
        public static UInt32 INIT_REG06_DATA = 3355 + Param_Start_Pos;
        public static UInt32 INIT_REG07_ADDR = 3356 + Param_Start_Pos;
        public static UInt32 INIT_REG07_DATA = 3357 + Param_Start_Pos;
        public static UInt32 INIT_REG08_ADDR = 3358 + Param_Start_Pos;
        public static UInt32 INIT_REG08_DATA = 3359 + Param_Start_Pos;
        public static UInt32 INIT_REG09_ADDR = 3360 + Param_Start_Pos;
        public static UInt32 INIT_REG09_DATA = 3361 + Param_Start_Pos;
        /// <summary>
        /// INIT_REG10_ADDR = 3342 + 20 = 3362, absolute 0x1FD22.
        /// </summary>
        public static UInt32 INIT_REG10_ADDR = 3362 + Param_Start_Pos;
        public static UInt32 INIT_REG10_DATA = 3363 + Param_Start_Pos;
        public static UInt32 INIT_REG11_ADDR = 3364 + Param_Start_Pos;
        public static UInt32 INIT_REG11_DATA = 3365 + Param_Start_Pos;
        public static UInt32 INIT_REG12_ADDR = 3366 + Param_Start_Pos;
        public static UInt32 INIT_REG12_DATA = 3367 + Param_Start_Pos;
        public static UInt32 INIT_REG13_ADDR = 3368 + Param_Start_Pos;
        public static UInt32 INIT_REG13_DATA = 3369 + Param_Start_Pos;
        public static UInt32 INIT_REG14_ADDR = 3370 + Param_Start_Pos;
        public static UInt32 INIT_REG14_DATA = 3371 + Param_Start_Pos;
        public static UInt32 INIT_REG15_ADDR = 3372 + Param_Start_Pos;
        public static UInt32 INIT_REG15_DATA = 3373 + Param_Start_Pos;
        public static UInt32 INIT_REG16_ADDR = 3374 + Param_Start_Pos;
        public static UInt32 INIT_REG16_DATA = 3375 + Param_Start_Pos;
        public static UInt32 INIT_REG17_ADDR = 3376 + Param_Start_Pos;
        public static UInt32 INIT_REG17_DATA = 3377 + Param_Start_Pos;
        public static UInt32 INIT_REG18_ADDR = 3378 + Param_Start_Pos;
        public static UInt32 INIT_REG18_DATA = 3379 + Param_Start_Pos;
        public static UInt32 INIT_REG19_ADDR = 3380 + Param_Start_Pos;
        /// <summary>
        /// INIT_REG19_DATA at 3381 is the 40th byte of the table (3381 - 3342 + 1 = 40), that is 20
        /// pairs of 2.
        /// </summary>
        public static UInt32 INIT_REG19_DATA = 3381 + Param_Start_Pos;
        /// <summary>
        /// INIT_REGnn_ADDR_P2 = 3382 + 2nn, up to REG09 at 3400 and 3401. UVP_INACTIVE_TIME follows
        /// at 3402 with no gap, so this table has room for exactly ten pairs.
        /// </summary>
        public static UInt32 INIT_REG00_ADDR_P2 = 3382 + Param_Start_Pos;
        /// <summary>
        /// DATA_P2 offsets follow INIT_REGnn_DATA_P2 = 3383 + 2nn. Each _P2 pair sits 40 bytes
        /// after the same-numbered pair in the first table: INIT_REG00_ADDR_P2 3382 = 3342 + 40.
        /// </summary>
        public static UInt32 INIT_REG00_DATA_P2 = 3383 + Param_Start_Pos;
        public static UInt32 INIT_REG01_ADDR_P2 = 3384 + Param_Start_Pos;
        public static UInt32 INIT_REG01_DATA_P2 = 3385 + Param_Start_Pos;
        public static UInt32 INIT_REG02_ADDR_P2 = 3386 + Param_Start_Pos;
        public static UInt32 INIT_REG02_DATA_P2 = 3387 + Param_Start_Pos;
        public static UInt32 INIT_REG03_ADDR_P2 = 3388 + Param_Start_Pos;
        public static UInt32 INIT_REG03_DATA_P2 = 3389 + Param_Start_Pos;
        public static UInt32 INIT_REG04_ADDR_P2 = 3390 + Param_Start_Pos;
        public static UInt32 INIT_REG04_DATA_P2 = 3391 + Param_Start_Pos;
        public static UInt32 INIT_REG05_ADDR_P2 = 3392 + Param_Start_Pos;
        public static UInt32 INIT_REG05_DATA_P2 = 3393 + Param_Start_Pos;
        public static UInt32 INIT_REG06_ADDR_P2 = 3394 + Param_Start_Pos;
        public static UInt32 INIT_REG06_DATA_P2 = 3395 + Param_Start_Pos;
        public static UInt32 INIT_REG07_ADDR_P2 = 3396 + Param_Start_Pos;
        public static UInt32 INIT_REG07_DATA_P2 = 3397 + Param_Start_Pos;
        public static UInt32 INIT_REG08_ADDR_P2 = 3398 + Param_Start_Pos;
        public static UInt32 INIT_REG08_DATA_P2 = 3399 + Param_Start_Pos;
        public static UInt32 INIT_REG09_ADDR_P2 = 3400 + Param_Start_Pos;
        /// <summary>
        /// INIT_REG09_DATA_P2 at 3401 ends the second table, which spans 20 bytes (3401 - 3382 +
        /// 1).
        /// </summary>
        public static UInt32 INIT_REG09_DATA_P2 = 3401 + Param_Start_Pos;
        /// <summary>
        /// UVP_INACTIVE_TIME and VBUS_CTRL_N3 have one byte each. VBUS_CTRL_N4 has two bytes before
        /// OCP_OUTPUT at 3406.
        /// </summary>
        public static UInt32 UVP_INACTIVE_TIME = 3402 + Param_Start_Pos;
        /// <summary>
        /// UVP_INACTIVE_TIME at 3402 is absolute 0x1FD4A, and VBUS_CTRL_N3 follows at 0x1FD4B.
        /// </summary>
        public static UInt32 VBUS_CTRL_N3 = 3403 + Param_Start_Pos;
        public static UInt32 VBUS_CTRL_N4 = 3404 + Param_Start_Pos;
        /// <summary>
        /// The next named offset after OCP_OUTPUT is IICA0_MODE, at 3468.
        /// </summary>
        public static UInt32 OCP_OUTPUT = 3406 + Param_Start_Pos;
        /// <summary>
        /// Bus setup fields from 3468 (0x1FD8C) through 3523, all one byte apart.
        /// </summary>
        public static UInt32 IICA0_MODE = 3468 + Param_Start_Pos;
        /// <summary>
        /// IICAn_MODE = 3468 + n for n from 0 to 2, so IICA2_MODE is 3470.
        /// </summary>
        public static UInt32 IICA1_MODE = 3469 + Param_Start_Pos;
        public static UInt32 IICA2_MODE = 3470 + Param_Start_Pos;
        /// <summary>
        /// IIC00_EN and IIC01_EN, at 3471 and 3472, follow the three IICA bytes directly, at
        /// absolute 0x1FD8F and 0x1FD90.
        /// </summary>
        public static UInt32 IIC00_EN = 3471 + Param_Start_Pos;
        public static UInt32 IIC01_EN = 3472 + Param_Start_Pos;
        /// <summary>
        /// TCPC_IIC_CLK at 3473 opens a 13-byte group: this clock byte plus three runs of four,
        /// ending at TCPC3_SLV_ADDR, 3485.
        /// </summary>
        public static UInt32 TCPC_IIC_CLK = 3473 + Param_Start_Pos;
        /// <summary>
        /// In the TCPC group the digit in each name is the step from the first byte: TCPCn_ALT_IN =
        /// 3474 + n, TCPCn_CON_IIC = 3478 + n, TCPCn_SLV_ADDR = 3482 + n.
        /// </summary>
        public static UInt32 TCPC0_ALT_IN = 3474 + Param_Start_Pos;
        public static UInt32 TCPC1_ALT_IN = 3475 + Param_Start_Pos;
        public static UInt32 TCPC2_ALT_IN = 3476 + Param_Start_Pos;
        public static UInt32 TCPC3_ALT_IN = 3477 + Param_Start_Pos;
        /// <summary>
        /// TCPCn_CON_IIC = 3478 + n. Each run of four is indexed 0 to 3, so TCPC2_CON_IIC is 3480.
        /// </summary>
        public static UInt32 TCPC0_CON_IIC = 3478 + Param_Start_Pos;
        public static UInt32 TCPC1_CON_IIC = 3479 + Param_Start_Pos;
        public static UInt32 TCPC2_CON_IIC = 3480 + Param_Start_Pos;
        public static UInt32 TCPC3_CON_IIC = 3481 + Param_Start_Pos;
        /// <summary>
        /// TCPCn_SLV_ADDR = 3482 + n. TCPC3_SLV_ADDR at 3485 is the byte before CHGR_CLK.
        /// </summary>
        public static UInt32 TCPC0_SLV_ADDR = 3482 + Param_Start_Pos;
        public static UInt32 TCPC1_SLV_ADDR = 3483 + Param_Start_Pos;
        public static UInt32 TCPC2_SLV_ADDR = 3484 + Param_Start_Pos;
        public static UInt32 TCPC3_SLV_ADDR = 3485 + Param_Start_Pos;
        /// <summary>
        /// The CHGR group follows the same shape: one clock byte at 3486, then ALT_IN = 3487 + n,
        /// CON_IIC = 3491 + n, SLV_ADDR = 3495 + n.
        /// </summary>
        public static UInt32 CHGR_CLK = 3486 + Param_Start_Pos;
        /// <summary>
        /// The CHGR group starts 13 bytes after the TCPC group, 3486 = 3473 + 13. Each CHGR field
        /// is its TCPC counterpart plus 13: CHGR0_ALT_IN 3487 = TCPC0_ALT_IN 3474 + 13.
        /// </summary>
        public static UInt32 CHGR0_ALT_IN = 3487 + Param_Start_Pos;
        public static UInt32 CHGR1_ALT_IN = 3488 + Param_Start_Pos;
        public static UInt32 CHGR2_ALT_IN = 3489 + Param_Start_Pos;
        public static UInt32 CHGR3_ALT_IN = 3490 + Param_Start_Pos;
        public static UInt32 CHGR0_CON_IIC = 3491 + Param_Start_Pos;
        public static UInt32 CHGR1_CON_IIC = 3492 + Param_Start_Pos;
        public static UInt32 CHGR2_CON_IIC = 3493 + Param_Start_Pos;
        public static UInt32 CHGR3_CON_IIC = 3494 + Param_Start_Pos;
        /// <summary>
        /// CHGR3_SLV_ADDR at 3498 ends the CHGR group, and HOST_IF_CLK takes the next byte, 3499.
        /// </summary>
        public static UInt32 CHGR0_SLV_ADDR = 3495 + Param_Start_Pos;
        public static UInt32 CHGR1_SLV_ADDR = 3496 + Param_Start_Pos;
        public static UInt32 CHGR2_SLV_ADDR = 3497 + Param_Start_Pos;
        public static UInt32 CHGR3_SLV_ADDR = 3498 + Param_Start_Pos;
        /// <summary>
        /// HOST_IF has three bytes, 3499 to 3501. Their order is CLK, SLV_ADDR, CON_IIC, unlike the
        /// other groups, which put CON_IIC before SLV_ADDR.
        /// </summary>
        public static UInt32 HOST_IF_CLK = 3499 + Param_Start_Pos;
        /// <summary>
        /// HOST_IF_SLV_ADDR is 3500, absolute 0x1FDAC, and HOST_IF_CON_IIC is 3501. Because the
        /// order differs, the TCPC rule CON_IIC = CLK + 5 does not carry over; here CON_IIC is CLK
        /// + 2.
        /// </summary>
        public static UInt32 HOST_IF_SLV_ADDR = 3500 + Param_Start_Pos;
        public static UInt32 HOST_IF_CON_IIC = 3501 + Param_Start_Pos;
        /// <summary>
        /// UCSI_ALT_OUT at 3502 is a single byte between HOST_IF_CON_IIC and HPD_OUT0.
        /// </summary>
        public static UInt32 UCSI_ALT_OUT = 3502 + Param_Start_Pos;
        /// <summary>
        /// HPD_OUTn = 3503 + n and HPD_OUT_ODn = 3507 + n, one byte each.
        /// </summary>
        public static UInt32 HPD_OUT0 = 3503 + Param_Start_Pos;
        public static UInt32 HPD_OUT1 = 3504 + Param_Start_Pos;
        public static UInt32 HPD_OUT2 = 3505 + Param_Start_Pos;
        public static UInt32 HPD_OUT3 = 3506 + Param_Start_Pos;
        /// <summary>
        /// HPD_OUT_ODn sits four bytes after HPD_OUTn: HPD_OUT_OD2 is 3509 = 3505 + 4.
        /// </summary>
        public static UInt32 HPD_OUT_OD0 = 3507 + Param_Start_Pos;
        public static UInt32 HPD_OUT_OD1 = 3508 + Param_Start_Pos;
        public static UInt32 HPD_OUT_OD2 = 3509 + Param_Start_Pos;
        public static UInt32 HPD_OUT_OD3 = 3510 + Param_Start_Pos;
        /// <summary>
        /// The BUCK_VR group uses the TCPC shape: CLK at 3511, ALT_IN = 3512 + n, CON_IIC = 3516 +
        /// n, SLV_ADDR = 3520 + n. The next named offset after BUCK_VR3_SLV_ADDR is CNT_SND_SRCCAP,
        /// at 3596.
        /// </summary>
        public static UInt32 BUCK_VR_CLK = 3511 + Param_Start_Pos;
        /// <summary>
        /// BUCK_VR_CLK at 3511 is 38 bytes after TCPC_IIC_CLK, so each BUCK_VR field is its TCPC
        /// counterpart plus 38: BUCK_VR0_ALT_IN 3512 = 3474 + 38.
        /// </summary>
        public static UInt32 BUCK_VR0_ALT_IN = 3512 + Param_Start_Pos;
        public static UInt32 BUCK_VR1_ALT_IN = 3513 + Param_Start_Pos;
        public static UInt32 BUCK_VR2_ALT_IN = 3514 + Param_Start_Pos;
        public static UInt32 BUCK_VR3_ALT_IN = 3515 + Param_Start_Pos;
        public static UInt32 BUCK_VR0_CON_IIC = 3516 + Param_Start_Pos;
        public static UInt32 BUCK_VR1_CON_IIC = 3517 + Param_Start_Pos;
        public static UInt32 BUCK_VR2_CON_IIC = 3518 + Param_Start_Pos;
        public static UInt32 BUCK_VR3_CON_IIC = 3519 + Param_Start_Pos;
        public static UInt32 BUCK_VR0_SLV_ADDR = 3520 + Param_Start_Pos;
        public static UInt32 BUCK_VR1_SLV_ADDR = 3521 + Param_Start_Pos;
        public static UInt32 BUCK_VR2_SLV_ADDR = 3522 + Param_Start_Pos;
        /// <summary>
        /// BUCK_VR3_SLV_ADDR at 3523 is the last of 56 consecutive one-byte fields that began at
        /// IICA0_MODE (3523 - 3468 + 1 = 56).
        /// </summary>
        public static UInt32 BUCK_VR3_SLV_ADDR = 3523 + Param_Start_Pos;
        /// <summary>
        /// Five one-byte counters at 3596 through 3600 (absolute 0x1FE0C onward).
        /// </summary>
        public static UInt32 CNT_SND_SRCCAP = 3596 + Param_Start_Pos;
        /// <summary>
        /// No named offset falls in the 72 bytes 3524 through 3595, which separate CNT_SND_SRCCAP
        /// from BUCK_VR3_SLV_ADDR. CNT_SND_DI_CP is the next byte, 3597.
        /// </summary>
        public static UInt32 CNT_SND_DI_CP = 3597 + Param_Start_Pos;
        public static UInt32 CNT_SEND_SWAP = 3598 + Param_Start_Pos;
        public static UInt32 CNT_SEND_REQ = 3599 + Param_Start_Pos;
        /// <summary>
        /// CNT_SEND_DP at 3600 ends the counter run. No named offset falls in the eleven bytes 3601
        /// through 3611 before PRM_CCLIMT.
        /// </summary>
        public static UInt32 CNT_SEND_DP = 3600 + Param_Start_Pos;
        /// <summary>
        /// PRM_CCLIMT, PRM_MIN_VOLT and PRM_MAX_VOLT sit two apart at 3612, 3614 and 3616. The next
        /// named offset is CCDB01, at 3708.
        /// </summary>
        public static UInt32 PRM_CCLIMT = 3612 + Param_Start_Pos;
        /// <summary>
        /// PRM_CCLIMT is absolute 0x1FE1C. PRM_MIN_VOLT and PRM_MAX_VOLT follow at 0x1FE1E and
        /// 0x1FE20.
        /// </summary>
        public static UInt32 PRM_MIN_VOLT = 3614 + Param_Start_Pos;
        public static UInt32 PRM_MAX_VOLT = 3616 + Param_Start_Pos;
        /// <summary>
        /// Twelve CCDB entries sit 2 bytes apart: CCDBnn = 3708 + 2(nn - 1), with CCDB01 at
        /// absolute 0x1FE7C and CCDB12 at 3730.
        /// </summary>
        public static UInt32 CCDB01 = 3708 + Param_Start_Pos;
        /// <summary>
        /// Worked from the CCDB formula: CCDB02 is 3708 + 2 = 3710.
        /// </summary>
        public static UInt32 CCDB02 = 3710 + Param_Start_Pos;
        public static UInt32 CCDB03 = 3712 + Param_Start_Pos;
        public static UInt32 CCDB04 = 3714 + Param_Start_Pos;
        public static UInt32 CCDB05 = 3716 + Param_Start_Pos;
        public static UInt32 CCDB06 = 3718 + Param_Start_Pos;
        public static UInt32 CCDB07 = 3720 + Param_Start_Pos;
        public static UInt32 CCDB08 = 3722 + Param_Start_Pos;
        public static UInt32 CCDB09 = 3724 + Param_Start_Pos;
        public static UInt32 CCDB10 = 3726 + Param_Start_Pos;
        public static UInt32 CCDB11 = 3728 + Param_Start_Pos;
        /// <summary>
        /// CCDB12 ends at 3731, directly before CIDB01_CSD_LEN at 3732, so the 24-byte CCDB run
        /// meets the CSD_LEN bytes with no gap.
        /// </summary>
        public static UInt32 CCDB12 = 3730 + Param_Start_Pos;
        /// <summary>
        /// Six one-byte CSD_LEN fields at 3732 through 3737. They are stored together, apart from
        /// the CIDB blocks whose numbers they share.
        /// </summary>
        public static UInt32 CIDB01_CSD_LEN = 3732 + Param_Start_Pos;
        /// <summary>
        /// CIDBnn_CSD_LEN = 3731 + nn, so CIDB02_CSD_LEN is 3733, absolute 0x1FE95.
        /// </summary>
        public static UInt32 CIDB02_CSD_LEN = 3733 + Param_Start_Pos;
        public static UInt32 CIDB03_CSD_LEN = 3734 + Param_Start_Pos;
        public static UInt32 CIDB04_CSD_LEN = 3735 + Param_Start_Pos;
        public static UInt32 CIDB05_CSD_LEN = 3736 + Param_Start_Pos;
        public static UInt32 CIDB06_CSD_LEN = 3737 + Param_Start_Pos;
        /// <summary>
        /// Six CIDB blocks of 24 bytes each: a CC field with 2 bytes, then eleven CSD entries 2
        /// bytes apart. CIDBnn_CC = 3738 + 24(nn - 1) and CIDBnn_CSD_mm = CIDBnn_CC + 2mm.
        /// CIDB04_CSD_03 is 3738 + 72 + 6 = 3816, and CIDB06_CSD_11 is 3880.
        /// </summary>
        public static UInt32 CIDB01_CC = 3738 + Param_Start_Pos;
        /// <summary>
        /// CSD_01 is two bytes after CC. With eleven two-byte entries, each block's CSD run fills
        /// 22 bytes: 3740 to 3761 for CIDB01.
        /// </summary>
        public static UInt32 CIDB01_CSD_01 = 3740 + Param_Start_Pos;
        public static UInt32 CIDB01_CSD_02 = 3742 + Param_Start_Pos;
        public static UInt32 CIDB01_CSD_03 = 3744 + Param_Start_Pos;
        public static UInt32 CIDB01_CSD_04 = 3746 + Param_Start_Pos;
        public static UInt32 CIDB01_CSD_05 = 3748 + Param_Start_Pos;
        public static UInt32 CIDB01_CSD_06 = 3750 + Param_Start_Pos;
        public static UInt32 CIDB01_CSD_07 = 3752 + Param_Start_Pos;
        public static UInt32 CIDB01_CSD_08 = 3754 + Param_Start_Pos;
        public static UInt32 CIDB01_CSD_09 = 3756 + Param_Start_Pos;
        public static UInt32 CIDB01_CSD_10 = 3758 + Param_Start_Pos;
        public static UInt32 CIDB01_CSD_11 = 3760 + Param_Start_Pos;
        /// <summary>
        /// CIDB02_CC = 3738 + 24 = 3762, the byte after CIDB01_CSD_11 ends at 3761.
        /// </summary>
        public static UInt32 CIDB02_CC = 3762 + Param_Start_Pos;
        public static UInt32 CIDB02_CSD_01 = 3764 + Param_Start_Pos;
        public static UInt32 CIDB02_CSD_02 = 3766 + Param_Start_Pos;
        public static UInt32 CIDB02_CSD_03 = 3768 + Param_Start_Pos;
        public static UInt32 CIDB02_CSD_04 = 3770 + Param_Start_Pos;
        public static UInt32 CIDB02_CSD_05 = 3772 + Param_Start_Pos;
        public static UInt32 CIDB02_CSD_06 = 3774 + Param_Start_Pos;
        public static UInt32 CIDB02_CSD_07 = 3776 + Param_Start_Pos;
        public static UInt32 CIDB02_CSD_08 = 3778 + Param_Start_Pos;
        public static UInt32 CIDB02_CSD_09 = 3780 + Param_Start_Pos;
        public static UInt32 CIDB02_CSD_10 = 3782 + Param_Start_Pos;
        public static UInt32 CIDB02_CSD_11 = 3784 + Param_Start_Pos;
        public static UInt32 CIDB03_CC = 3786 + Param_Start_Pos;
        public static UInt32 CIDB03_CSD_01 = 3788 + Param_Start_Pos;
        public static UInt32 CIDB03_CSD_02 = 3790 + Param_Start_Pos;
        public static UInt32 CIDB03_CSD_03 = 3792 + Param_Start_Pos;
        public static UInt32 CIDB03_CSD_04 = 3794 + Param_Start_Pos;
        public static UInt32 CIDB03_CSD_05 = 3796 + Param_Start_Pos;
        public static UInt32 CIDB03_CSD_06 = 3798 + Param_Start_Pos;
        public static UInt32 CIDB03_CSD_07 = 3800 + Param_Start_Pos;
        public static UInt32 CIDB03_CSD_08 = 3802 + Param_Start_Pos;
        public static UInt32 CIDB03_CSD_09 = 3804 + Param_Start_Pos;
        public static UInt32 CIDB03_CSD_10 = 3806 + Param_Start_Pos;
        public static UInt32 CIDB03_CSD_11 = 3808 + Param_Start_Pos;
        /// <summary>
        /// CIDB04_CC = 3738 + 72 = 3810.
        /// </summary>
        public static UInt32 CIDB04_CC = 3810 + Param_Start_Pos;
        public static UInt32 CIDB04_CSD_01 = 3812 + Param_Start_Pos;
        public static UInt32 CIDB04_CSD_02 = 3814 + Param_Start_Pos;
        public static UInt32 CIDB04_CSD_03 = 3816 + Param_Start_Pos;
        public static UInt32 CIDB04_CSD_04 = 3818 + Param_Start_Pos;
        public static UInt32 CIDB04_CSD_05 = 3820 + Param_Start_Pos;
        public static UInt32 CIDB04_CSD_06 = 3822 + Param_Start_Pos;
        public static UInt32 CIDB04_CSD_07 = 3824 + Param_Start_Pos;
        public static UInt32 CIDB04_CSD_08 = 3826 + Param_Start_Pos;
        public static UInt32 CIDB04_CSD_09 = 3828 + Param_Start_Pos;
        public static UInt32 CIDB04_CSD_10 = 3830 + Param_Start_Pos;
        public static UInt32 CIDB04_CSD_11 = 3832 + Param_Start_Pos;
        public static UInt32 CIDB05_CC = 3834 + Param_Start_Pos;
        public static UInt32 CIDB05_CSD_01 = 3836 + Param_Start_Pos;
        public static UInt32 CIDB05_CSD_02 = 3838 + Param_Start_Pos;
        public static UInt32 CIDB05_CSD_03 = 3840 + Param_Start_Pos;
        public static UInt32 CIDB05_CSD_04 = 3842 + Param_Start_Pos;
        public static UInt32 CIDB05_CSD_05 = 3844 + Param_Start_Pos;
        public static UInt32 CIDB05_CSD_06 = 3846 + Param_Start_Pos;
        public static UInt32 CIDB05_CSD_07 = 3848 + Param_Start_Pos;
        public static UInt32 CIDB05_CSD_08 = 3850 + Param_Start_Pos;
        public static UInt32 CIDB05_CSD_09 = 3852 + Param_Start_Pos;
        public static UInt32 CIDB05_CSD_10 = 3854 + Param_Start_Pos;
        public static UInt32 CIDB05_CSD_11 = 3856 + Param_Start_Pos;
        /// <summary>
        /// CIDB06_CC = 3738 + 120 = 3858, absolute 0x1FF12.
        /// </summary>
        public static UInt32 CIDB06_CC = 3858 + Param_Start_Pos;
        public static UInt32 CIDB06_CSD_01 = 3860 + Param_Start_Pos;
        public static UInt32 CIDB06_CSD_02 = 3862 + Param_Start_Pos;
        public static UInt32 CIDB06_CSD_03 = 3864 + Param_Start_Pos;
        public static UInt32 CIDB06_CSD_04 = 3866 + Param_Start_Pos;
        public static UInt32 CIDB06_CSD_05 = 3868 + Param_Start_Pos;
        public static UInt32 CIDB06_CSD_06 = 3870 + Param_Start_Pos;
        public static UInt32 CIDB06_CSD_07 = 3872 + Param_Start_Pos;
        public static UInt32 CIDB06_CSD_08 = 3874 + Param_Start_Pos;
        public static UInt32 CIDB06_CSD_09 = 3876 + Param_Start_Pos;
        public static UInt32 CIDB06_CSD_10 = 3878 + Param_Start_Pos;
        /// <summary>
        /// CIDB06_CSD_11 ends at 3881, so the six blocks cover 144 bytes, 3738 to 3881. No named
        /// offset falls in 3882 and 3883 before BAT_CTRL.
        /// </summary>
        public static UInt32 CIDB06_CSD_11 = 3880 + Param_Start_Pos;
        /// <summary>
        /// BAT_CTRL sits at 3884 (0x1FF2C), with two bytes before the first BCDB field.
        /// </summary>
        public static UInt32 BAT_CTRL = 3884 + Param_Start_Pos;
        /// <summary>
        /// Four BCDB_FIXED groups of 6 bytes: DS_CAPA, VID and PID, 2 bytes each.
        /// BCDB_FIXEDn_DS_CAPA = 3886 + 6n, VID at +2, PID at +4. BCDB_FIXED2_VID is 3886 + 12 + 2
        /// = 3900.
        /// </summary>
        public static UInt32 BCDB_FIXED0_DS_CAPA = 3886 + Param_Start_Pos;
        /// <summary>
        /// BCDB_FIXED0_VID is 3888, absolute 0x1FF30, and BCDB_FIXED0_PID is 3890.
        /// </summary>
        public static UInt32 BCDB_FIXED0_VID = 3888 + Param_Start_Pos;
        public static UInt32 BCDB_FIXED0_PID = 3890 + Param_Start_Pos;
        public static UInt32 BCDB_FIXED1_DS_CAPA = 3892 + Param_Start_Pos;
        public static UInt32 BCDB_FIXED1_VID = 3894 + Param_Start_Pos;
        public static UInt32 BCDB_FIXED1_PID = 3896 + Param_Start_Pos;
        public static UInt32 BCDB_FIXED2_DS_CAPA = 3898 + Param_Start_Pos;
        public static UInt32 BCDB_FIXED2_VID = 3900 + Param_Start_Pos;
        public static UInt32 BCDB_FIXED2_PID = 3902 + Param_Start_Pos;
        /// <summary>
        /// BCDB_FIXED3_DS_CAPA = 3886 + 18 = 3904. FIXED3_PID ends at 3909, the byte before
        /// NUM_OF_MFI_STR_BAT0.
        /// </summary>
        public static UInt32 BCDB_FIXED3_DS_CAPA = 3904 + Param_Start_Pos;
        public static UInt32 BCDB_FIXED3_VID = 3906 + Param_Start_Pos;
        public static UInt32 BCDB_FIXED3_PID = 3908 + Param_Start_Pos;
        /// <summary>
        /// Four one-byte counts for BAT0 through BAT3 at 3910 through 3913. Each is followed below
        /// by its own 22-byte table, the same shape as the per-port MFI_STR slots.
        /// </summary>
        public static UInt32 NUM_OF_MFI_STR_BAT0 = 3910 + Param_Start_Pos;
        /// <summary>
        /// NUM_OF_MFI_STR_BATn = 3910 + n. Unlike the per-port layout, the four counts sit together
        /// and the tables follow them. BATn's table starts at 3914 + 22n, so BAT1's count at 3911
        /// is 25 bytes before its first slot at 3936.
        /// </summary>
        public static UInt32 NUM_OF_MFI_STR_BAT1 = 3911 + Param_Start_Pos;
        public static UInt32 NUM_OF_MFI_STR_BAT2 = 3912 + Param_Start_Pos;
        public static UInt32 NUM_OF_MFI_STR_BAT3 = 3913 + Param_Start_Pos;
        /// <summary>
        /// MFI_STR_BATn_mm = 3914 + 22n + (mm - 1): MFI_STR_BAT2_01 is 3958, MFI_STR_BAT3_22 is
        /// 4001. The tables sit back to back, so a 23rd byte written from BATn_01 lands on
        /// BAT(n+1)_01. For BAT3 it lands in unnamed bytes before SYS_POWER at 4012.
        /// </summary>
        public static UInt32 MFI_STR_BAT0_01 = 3914 + Param_Start_Pos;
        public static UInt32 MFI_STR_BAT0_02 = 3915 + Param_Start_Pos;
        public static UInt32 MFI_STR_BAT0_03 = 3916 + Param_Start_Pos;
        public static UInt32 MFI_STR_BAT0_04 = 3917 + Param_Start_Pos;
        public static UInt32 MFI_STR_BAT0_05 = 3918 + Param_Start_Pos;
        public static UInt32 MFI_STR_BAT0_06 = 3919 + Param_Start_Pos;
        public static UInt32 MFI_STR_BAT0_07 = 3920 + Param_Start_Pos;
        public static UInt32 MFI_STR_BAT0_08 = 3921 + Param_Start_Pos;
        public static UInt32 MFI_STR_BAT0_09 = 3922 + Param_Start_Pos;
        public static UInt32 MFI_STR_BAT0_10 = 3923 + Param_Start_Pos;
        public static UInt32 MFI_STR_BAT0_11 = 3924 + Param_Start_Pos;
        public static UInt32 MFI_STR_BAT0_12 = 3925 + Param_Start_Pos;
        public static UInt32 MFI_STR_BAT0_13 = 3926 + Param_Start_Pos;
        public static UInt32 MFI_STR_BAT0_14 = 3927 + Param_Start_Pos;
        public static UInt32 MFI_STR_BAT0_15 = 3928 + Param_Start_Pos;
        public static UInt32 MFI_STR_BAT0_16 = 3929 + Param_Start_Pos;
        public static UInt32 MFI_STR_BAT0_17 = 3930 + Param_Start_Pos;
        public static UInt32 MFI_STR_BAT0_18 = 3931 + Param_Start_Pos;
        public static UInt32 MFI_STR_BAT0_19 = 3932 + Param_Start_Pos;
        public static UInt32 MFI_STR_BAT0_20 = 3933 + Param_Start_Pos;
        public static UInt32 MFI_STR_BAT0_21 = 3934 + Param_Start_Pos;
        public static UInt32 MFI_STR_BAT0_22 = 3935 + Param_Start_Pos;
        /// <summary>
        /// MFI_STR_BAT1_01 = 3914 + 22 = 3936, absolute 0x1FF60, directly after MFI_STR_BAT0_22 at
        /// 3935.
        /// </summary>
        public static UInt32 MFI_STR_BAT1_01 = 3936 + Param_Start_Pos;
        public static UInt32 MFI_STR_BAT1_02 = 3937 + Param_Start_Pos;
        public static UInt32 MFI_STR_BAT1_03 = 3938 + Param_Start_Pos;
        public static UInt32 MFI_STR_BAT1_04 = 3939 + Param_Start_Pos;
        public static UInt32 MFI_STR_BAT1_05 = 3940 + Param_Start_Pos;
        public static UInt32 MFI_STR_BAT1_06 = 3941 + Param_Start_Pos;
        public static UInt32 MFI_STR_BAT1_07 = 3942 + Param_Start_Pos;
        public static UInt32 MFI_STR_BAT1_08 = 3943 + Param_Start_Pos;
        public static UInt32 MFI_STR_BAT1_09 = 3944 + Param_Start_Pos;
        public static UInt32 MFI_STR_BAT1_10 = 3945 + Param_Start_Pos;
        public static UInt32 MFI_STR_BAT1_11 = 3946 + Param_Start_Pos;
        public static UInt32 MFI_STR_BAT1_12 = 3947 + Param_Start_Pos;
        public static UInt32 MFI_STR_BAT1_13 = 3948 + Param_Start_Pos;
        public static UInt32 MFI_STR_BAT1_14 = 3949 + Param_Start_Pos;
        public static UInt32 MFI_STR_BAT1_15 = 3950 + Param_Start_Pos;
        public static UInt32 MFI_STR_BAT1_16 = 3951 + Param_Start_Pos;
        public static UInt32 MFI_STR_BAT1_17 = 3952 + Param_Start_Pos;
        public static UInt32 MFI_STR_BAT1_18 = 3953 + Param_Start_Pos;
        public static UInt32 MFI_STR_BAT1_19 = 3954 + Param_Start_Pos;
        public static UInt32 MFI_STR_BAT1_20 = 3955 + Param_Start_Pos;
        public static UInt32 MFI_STR_BAT1_21 = 3956 + Param_Start_Pos;
        public static UInt32 MFI_STR_BAT1_22 = 3957 + Param_Start_Pos;
        public static UInt32 MFI_STR_BAT2_01 = 3958 + Param_Start_Pos;
        public static UInt32 MFI_STR_BAT2_02 = 3959 + Param_Start_Pos;
        public static UInt32 MFI_STR_BAT2_03 = 3960 + Param_Start_Pos;
        public static UInt32 MFI_STR_BAT2_04 = 3961 + Param_Start_Pos;
        public static UInt32 MFI_STR_BAT2_05 = 3962 + Param_Start_Pos;
        public static UInt32 MFI_STR_BAT2_06 = 3963 + Param_Start_Pos;
        public static UInt32 MFI_STR_BAT2_07 = 3964 + Param_Start_Pos;
        public static UInt32 MFI_STR_BAT2_08 = 3965 + Param_Start_Pos;
        public static UInt32 MFI_STR_BAT2_09 = 3966 + Param_Start_Pos;
        public static UInt32 MFI_STR_BAT2_10 = 3967 + Param_Start_Pos;
        public static UInt32 MFI_STR_BAT2_11 = 3968 + Param_Start_Pos;
        public static UInt32 MFI_STR_BAT2_12 = 3969 + Param_Start_Pos;
        public static UInt32 MFI_STR_BAT2_13 = 3970 + Param_Start_Pos;
        public static UInt32 MFI_STR_BAT2_14 = 3971 + Param_Start_Pos;
        public static UInt32 MFI_STR_BAT2_15 = 3972 + Param_Start_Pos;
        public static UInt32 MFI_STR_BAT2_16 = 3973 + Param_Start_Pos;
        public static UInt32 MFI_STR_BAT2_17 = 3974 + Param_Start_Pos;
        public static UInt32 MFI_STR_BAT2_18 = 3975 + Param_Start_Pos;
        public static UInt32 MFI_STR_BAT2_19 = 3976 + Param_Start_Pos;
        public static UInt32 MFI_STR_BAT2_20 = 3977 + Param_Start_Pos;
        public static UInt32 MFI_STR_BAT2_21 = 3978 + Param_Start_Pos;
        public static UInt32 MFI_STR_BAT2_22 = 3979 + Param_Start_Pos;
        /// <summary>
        /// MFI_STR_BAT3_01 = 3914 + 66 = 3980.
        /// </summary>
        public static UInt32 MFI_STR_BAT3_01 = 3980 + Param_Start_Pos;
        public static UInt32 MFI_STR_BAT3_02 = 3981 + Param_Start_Pos;
        public static UInt32 MFI_STR_BAT3_03 = 3982 + Param_Start_Pos;
        public static UInt32 MFI_STR_BAT3_04 = 3983 + Param_Start_Pos;
        public static UInt32 MFI_STR_BAT3_05 = 3984 + Param_Start_Pos;
        public static UInt32 MFI_STR_BAT3_06 = 3985 + Param_Start_Pos;
        public static UInt32 MFI_STR_BAT3_07 = 3986 + Param_Start_Pos;
        public static UInt32 MFI_STR_BAT3_08 = 3987 + Param_Start_Pos;
        public static UInt32 MFI_STR_BAT3_09 = 3988 + Param_Start_Pos;
        public static UInt32 MFI_STR_BAT3_10 = 3989 + Param_Start_Pos;
        public static UInt32 MFI_STR_BAT3_11 = 3990 + Param_Start_Pos;
        public static UInt32 MFI_STR_BAT3_12 = 3991 + Param_Start_Pos;
        public static UInt32 MFI_STR_BAT3_13 = 3992 + Param_Start_Pos;
        public static UInt32 MFI_STR_BAT3_14 = 3993 + Param_Start_Pos;
        public static UInt32 MFI_STR_BAT3_15 = 3994 + Param_Start_Pos;
        public static UInt32 MFI_STR_BAT3_16 = 3995 + Param_Start_Pos;
        public static UInt32 MFI_STR_BAT3_17 = 3996 + Param_Start_Pos;
        public static UInt32 MFI_STR_BAT3_18 = 3997 + Param_Start_Pos;
        public static UInt32 MFI_STR_BAT3_19 = 3998 + Param_Start_Pos;
        public static UInt32 MFI_STR_BAT3_20 = 3999 + Param_Start_Pos;
        public static UInt32 MFI_STR_BAT3_21 = 4000 + Param_Start_Pos;
        /// <summary>
        /// MFI_STR_BAT3_22 ends the four tables, whose 88 slots run from 3914 to 4001. No named
        /// offset falls in 4002 through 4011.
        /// </summary>
        public static UInt32 MFI_STR_BAT3_22 = 4001 + Param_Start_Pos;
        /// <summary>
        /// SYS_POWER at 4012 (0x1FFAC) has four bytes of room, and DEV_CTRL two. The next named
        /// offset after MSG_EN is USER_VER, at 4044.
        /// </summary>
        public static UInt32 SYS_POWER = 4012 + Param_Start_Pos;
        /// <summary>
        /// DEV_CTRL at 4016 follows the four bytes of SYS_POWER, at absolute 0x1FFB0.
        /// </summary>
        public static UInt32 DEV_CTRL = 4016 + Param_Start_Pos;
        /// <summary>
        /// MSG_EN at 4018 is absolute 0x1FFB2. No named offset falls in the 25 bytes 4019 through
        /// 4043 before USER_VER.
        /// </summary>
        public static UInt32 MSG_EN = 4018 + Param_Start_Pos;
        /// <summary>
        /// Four version fields sit 2 bytes apart, 4044 through 4050, with USER_VER at absolute
        /// 0x1FFCC.
        /// </summary>
        public static UInt32 USER_VER = 4044 + Param_Start_Pos;
        /// <summary>
        /// BC_VER, PD_VER and TYPEC_VER are USER_VER plus 2, 4 and 6. TYPEC_VER ends at 4051, the
        /// byte before PD_VID.
        /// </summary>
        public static UInt32 BC_VER = 4046 + Param_Start_Pos;
        public static UInt32 PD_VER = 4048 + Param_Start_Pos;
        public static UInt32 TYPEC_VER = 4050 + Param_Start_Pos;
        /// <summary>
        /// PD_VID at 4052 (absolute 0x1FFD4) and PD_PID at 4054 (0x1FFD6) have 2 bytes each. Both
        /// lie inside the checksum range, so writing them changes covered bytes.
        /// </summary>
        public static UInt32 PD_VID = 4052 + Param_Start_Pos;
        /// <summary>
        /// PD_PID = PD_VID + 2. Its two bytes end at 4055, and PD_XID starts at 4056, absolute
        /// 0x1FFD8.
        /// </summary>
        public static UInt32 PD_PID = 4054 + Param_Start_Pos;
        /// <summary>
        /// PD_XID has four bytes, 4056 to 4059, before BCD_DEVICE at 4060.
        /// </summary>
        public static UInt32 PD_XID = 4056 + Param_Start_Pos;
        /// <summary>
        /// BCD_DEVICE at 4060 is absolute 0x1FFDC and has two bytes of room before FW_VER.
        /// </summary>
        public static UInt32 BCD_DEVICE = 4060 + Param_Start_Pos;
        /// <summary>
        /// FW_VER and HW_VER are single bytes at 4062 and 4063. The next named offset is PRM_TYPE,
        /// at 4088.
        /// </summary>
        public static UInt32 FW_VER = 4062 + Param_Start_Pos;
        /// <summary>
        /// HW_VER at 4063 is absolute 0x1FFDF. No named offset falls in the 24 bytes 4064 through
        /// 4087 before PRM_TYPE.
        /// </summary>
        public static UInt32 HW_VER = 4063 + Param_Start_Pos;
        /// <summary>
        /// PRM_TYPE at 0x1FFF8 and PRM_VER at 0x1FFFA are the last named parameters. PRM_VER sits
        /// four bytes below CRC, and 0x1FFFB, one byte past its start, is the last byte inside the
        /// checksum range.
        /// </summary>
        public static UInt32 PRM_TYPE = 4088 + Param_Start_Pos;
        /// <summary>
        /// PRM_VER = 4090 + 0x1F000 = 0x1FFFA, the highest relative offset in the class. CRC at
        /// 0x1FFFE is absolute, not derived, so editing the Param_Start_Pos literal moves PRM_VER
        /// but not CRC. Worked: a base of 0x1F004 would put PRM_VER at 0x1F004 + 0xFFA = 0x1FFFE,
        /// the CRC position itself.
        /// </summary>
        public static UInt32 PRM_VER = 4090 + Param_Start_Pos;
    }
}
