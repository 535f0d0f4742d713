/*
 * Checks AJReport against a seeded database. Each test inserts rows through Insert and vehicle
 * records through Vehicle, then builds an AJReport for one JCLSH and binds a DataSet loaded from
 * Report(name). It then checks the filled tables cell by cell; the safety report's failed-item
 * dictionary is also checked, for its key order and its tuple fields. Numbers ending in -01 and
 * -02 stand for a first run and its retest, whose rows are expected to be merged, with the later
 * row winning wherever it sets a value. A _PD of "1" is expected as 合格 and "2" as 不合格.
 */
using System;
using System.Collections.Generic;
using System.Data;
using DBUtility;
using Xunit;

namespace WelriRex.Tests
{
    public class AJReportTests : Db
    {
        /// <summary>
        /// Used without a suffix; the retest test appends -01 and -02 to it for the first run and
        /// its retest.
        /// </summary>
        private const string Jclsh = "A20260301001";

        /// <summary>
        /// xUnit creates a fresh instance for each test, so every test starts with this station
        /// row, whose name, address and telephone the reports are expected to show.
        /// </summary>
        public AJReportTests()
        {
            Insert("INSPECTION_STATION_INFO", new { STATION_NAME = "一号站", STATION_ADDRESS = "东路1号", STATION_TEL = "0101234" });
        }

        /// <summary>
        /// Seeds a manual-check row in which every item passes except the caller's WGJC_PD; DTDP_PD
        /// "0" is not counted as failed, and WGJC_MS gives a failing WGJC its message.
        /// </summary>
        private static void Manual(string jclsh, string wgjc)
        {
            Insert("RESULT_CHASISS_MANUAL", new
            {
                JCLSH = jclsh, WYXRD_PD = "1", WYXRD_MS = "", CLTZCSJC_PD = "1", CLTZCSJC_MS = "", WGJC_PD = wgjc, WGJC_MS = "左前灯破损",
                AQZZJY_PD = "1", AQZZJY_MS = "", LWCX_PD = "1", LWCX_MS = "", DTDP_PD = "0", DTDP_MS = "", DPBJ_PD = "1", DPBJ_MS = "",
            });
        }

        /// <summary>
        /// Binds the safety report and returns its failed items; the DataSet that
        /// BindReportResource_Report returns comes back through ds.
        /// </summary>
        private static Dictionary<string, Tuple<string, string, string, string, string>> Bind(AJReport report, out DataSet ds)
        {
            Dictionary<string, Tuple<string, string, string, string, string>> failed;
            ds = report.BindReportResource_Report(Report("AJReport_Report"), out failed);
            return failed;
        }

        [Fact]
        public void SafetyReportFillsItsTablesAndNamesTheFailedItems()
        {
            // EZZDLV_PD and WZZDLV_PD are "2", so both axles should land in failed; several axles
            // leave members unset, as WZ does with WZBPHLV.
            Insert("RESULT_BRAKE", new
            {
                JCLSH = Jclsh, YZZDLV = "65", YZZDLVBZ = "60", YZZDLV_PD = "1", YZBPHLV = "5", YZBPHLVBZ = "24", YZBPHLV_PD = "1",
                EZZDLV = "40", EZZDLVBZ = "50", EZZDLV_PD = "2", EZBPHLV = "8", EZBPHLVBZ = "24", EZBPHLV_PD = "1",
                SZBPHLV = "12.0", SZJZZDLV = "55", SZJZZDLV_PD = "1", SZJZBPHLV = "18.0", SZJZBPHLV_PD = "1",
                SIZBPHLV = "9", SIZBPHLVBZ = "24", SIZBPHLV_PD = "1", WZZDLV = "30", WZZDLVBZ = "50", WZZDLV_PD = "2",
            });
            // The lamp rows include "-" and "" verdicts and a YNDYGCZPY_PD of "3", none of which
            // should count as failed.
            Insert("RESULT_LAMP", new
            {
                JCLSH = Jclsh, ZWDYGGQ = "12000", ZWDYGGQ_PD = "2", ZNDYGGQ = "-", ZNDYGGQ_PD = "-", DGGQXZ = "15000",
                YWDYGGQ = "16000", YWDYGGQ_PD = "1", YNDYGGQ = "-", YNDYGGQ_PD = "",
                YGCZPYXZXX = "80", YGCZPYXZSX = "100", JGCZPYXZXX = "70", JGCZPYXZSX = "90",
                ZNDJGCZPY = "0.6H", ZNDJGCZPYL = "60", ZNDJGCZPY_PD = "2", ZNDJGDG = "800",
                YNDYGCZPY = "0.9H", YNDYGCZPY_PD = "3", YNDJGCZPY = "0.8H", YNDJGCZPY_PD = "2",
            });
            Insert("RESULT_KERBMASS", new { JCLSH = Jclsh, SCZBZL = "1480", ZBZL_PD = "1" });
            Manual(Jclsh, "2");
            // SuggestItems is a comma-ended list of CONST_DEFINE_WEB IDs; ID 7 is expected to come
            // back in JYJH as its Remark.
            Insert("BGD_SUGGEST", new { JCLSH = Jclsh, SingleFlag = "True", SuggestItems = "7," });
            Insert("CONST_DEFINE_WEB", new { ID = 7, Remark = "检查制动系统" });

            DataSet ds;
            var report = new AJReport(Vehicle(Jclsh, new { CLXXSJ = "2026-03-01", AJLSH = "AJ01" }), true);
            var failed = Bind(report, out ds);

            DataRow dtBase = ds.Tables["dtBase"].Rows[0];
            Assert.Equal("AJ01", dtBase["AJLSH"]);
            Assert.Equal("一号站", dtBase["JCZMC"]);
            Assert.Equal("检查制动系统", dtBase["JYJH"]);
            // JY_Mess names every failed item, joined by 、, in the same order as failed.Keys: here
            // the manual item first, then the brake axles, then the lamps.
            Assert.Equal("您的爱车外观检查、二轴空载制动率、五轴空载制动率、前照灯左外远光发光强度、前照灯左内灯近光垂直偏移、前照灯右内灯近光垂直偏移不合格，请及时调修后复检，消除安全隐患。", dtBase["JY_Mess"]);
            Assert.Equal(new[] { "WGJC_PD", "EZZDLV_PD", "WZZDLV_PD", "ZWDYGGQ_PD", "ZNDJGCZPY_PD", "YNDJGCZPY_PD" }, failed.Keys);
            // Item3 carries the _MS text of the failed manual check, and Item1 carries its short
            // name.
            Assert.Equal("左前灯破损", failed["WGJC_PD"].Item3);

            DataRow yq = ds.Tables["DtYQ"].Rows[0];
            // Data_1 pairs YZZDLV and YZBPHLV as 65 / 5; STD_1 puts global.MoreThan before
            // YZZDLVBZ and global.LessThan before YZBPHLVBZ, giving ≥60 / ≤24.
            Assert.Equal("65 / 5", yq["Data_1"]);
            Assert.Equal("≥60 / ≤24", yq["STD_1"]);
            Assert.Equal("40 / 8", yq["Data_2"]);
            Assert.Equal("55 / 18.0", yq["Data_4"]);
            // WZ has no WZBPHLV, so that half shows global.NullValue, giving 30 / -; PD_6 follows
            // WZZDLV_PD "2".
            Assert.Equal("30 / -", yq["Data_6"]);
            Assert.Equal("不合格", yq["PD_6"]);
            // Data_8 pairs YWDYGGQ 16000 with YNDYGGQ "-"; PD_8 is expected as 合格 with YWDYGGQ_PD
            // "1" and an empty YNDYGGQ_PD.
            Assert.Equal("16000 / -", yq["Data_8"]);
            Assert.Equal("合格", yq["PD_8"]);
            Assert.Equal("不合格", yq["PD_10"]);
            Assert.Equal("一轴(制动率/不平衡率(%))", ds.Tables["DtYQ_Item"].Rows[0]["YQ_Item_1"]);

            DataRow rg = ds.Tables["dtRG"].Rows[0];
            Assert.Equal("外观检查", failed["WGJC_PD"].Item1);
            // dtRG lists the manual checks by position; Item_3 carries the failing WGJC_PD and its
            // WGJC_MS text.
            Assert.Equal("车辆唯一性检查", rg["Item_Name_1"]);
            Assert.Equal("车辆外观检查", rg["Item_Name_3"]);
            Assert.Equal("不合格", rg["Item_3_PD"]);
            Assert.Equal("左前灯破损", rg["Item_3_Mess"]);
            Assert.Equal("车辆底盘检验", rg["Item_Name_6"]);

            Dictionary<string, Tuple<string, string, string, string, string, string>> brakeEntries;
            Dictionary<string, Tuple<string, string, string, string, string, string, string>> entries;
            // Set before the call that expects SCZBZL from RESULT_KERBMASS among the brake
            // entries, with ZBZL_PD "1" as Item5.
            report.bShowWKCCAndZBZL = true;
            report.GetDataTableReport_YQ(Report("AJReport_Report"), out brakeEntries, out entries);
            // A brake entry holds the column, the label, the value, the standard, the verdict and
            // an empty sixth field; here the standard stays a bare 24, without the ≤ that STD_1
            // uses.
            Assert.Equal(Tuple.Create("SIZBPHLV", "四轴不平衡率", "9", "24", "1", ""), brakeEntries["SIZBPHLV"]);
            Assert.Equal("三轴加载不平衡率", brakeEntries["SZJZBPHLV"].Item2);
            Assert.Equal("1", brakeEntries["SCZBZL"].Item5);
            // Item7 of a lamp entry appends ZNDJGDG "800" to its label.
            Assert.Equal("灯高(左内近)800", entries["ZNDJGCZPY"].Item7);
            // With IsGB7258 false, the same record must still fail PD_10.
            report.IsGB7258 = false;
            Assert.Equal("不合格", report.GetDataTableReport_YQ(Report("AJReport_Report"), out brakeEntries, out entries)[0].Rows[0]["PD_10"]);
        }

        [Fact]
        public void AllPassingItemsGiveThePassVerdictAndEachSuggestionItsOwnLine()
        {
            Manual(Jclsh, "1");
            // Two SingleFlag True IDs that have CONST_DEFINE_WEB rows, and a False row for ID 9,
            // which has none; the expected JYJH keeps only IDs 3 and 7, each followed by \r\n,
            // while the lone item in the first test has no line break.
            Insert("BGD_SUGGEST", new { JCLSH = Jclsh, SingleFlag = "True", SuggestItems = "3,7," });
            Insert("BGD_SUGGEST", new { JCLSH = Jclsh, SingleFlag = "False", SuggestItems = "9," });
            Insert("CONST_DEFINE_WEB", new { ID = 3, Remark = "定期保养" });
            Insert("CONST_DEFINE_WEB", new { ID = 7, Remark = "检查制动系统" });

            DataSet ds;
            // CLZLDH M21 with CCDJRQ 2016-01-10 and JCRQ 2021-06-10 is expected to give XCJYRQKS
            // 2021年11月 and XCJYRQJS 2022年01月.
            var failed = Bind(new AJReport(Vehicle(Jclsh, new { CLXXSJ = "2026-03-01", CLZLDH = "M21", CCDJRQ = "2016-01-10", JCRQ = "2021-06-10" }), true), out ds);

            // With no device rows and a passing manual record, nothing fails and JY_Mess is just
            // 合格.
            Assert.Empty(failed);
            Assert.Equal("合格", ds.Tables["dtBase"].Rows[0]["JY_Mess"]);
            Assert.Equal("2021年11月", ds.Tables["dtBase"].Rows[0]["XCJYRQKS"]);
            Assert.Equal("2022年01月", ds.Tables["dtBase"].Rows[0]["XCJYRQJS"]);
            Assert.Equal("定期保养\r\n检查制动系统\r\n", ds.Tables["dtBase"].Rows[0]["JYJH"]);
        }

        [Fact]
        public void RetestRecordsAreMergedOverTheFirstInspection()
        {
            // Only -01 gets a separate vehicle record here; the report itself is built for -02,
            // with false as AJReport's second argument.
            Vehicle("A20260301001-01", new { CLXXSJ = "2026-03-01" });
            Insert("RESULT_BRAKE", new { JCLSH = "A20260301001-01", EZZDLV = "40", EZZDLVBZ = "50", EZZDLV_PD = "2", EZBPHLV = "8", EZBPHLVBZ = "24", EZBPHLV_PD = "1" });
            // The -02 brake row sets EZZDLV 55 but not EZBPHLV, so Data_2 is expected as 55 / 8,
            // with the 8 taken from -01; STD_1 is - / ≤24 because YZBPHLVBZ is the only standard
            // set.
            Insert("RESULT_BRAKE", new { JCLSH = "A20260301001-02", EZZDLV = "55", EZZDLV_PD = "1", YZBPHLVBZ = "24", YZJZBPHLV = "10", YZJZBPHLV_PD = "1" });
            Manual("A20260301001-01", "2");
            // -02 passes WGJC after -01 failed it, and -02 also passes EZZDLV, so failed is
            // expected to be empty.
            Manual("A20260301001-02", "1");

            DataSet ds;
            var failed = Bind(new AJReport(Vehicle("A20260301001-02", new { CLXXSJ = "2026-03-02" }), false), out ds);

            Assert.Empty(failed);
            Assert.Equal("- / ≤24", ds.Tables["DtYQ"].Rows[0]["STD_1"]);
            Assert.Equal("55 / 8", ds.Tables["DtYQ"].Rows[0]["Data_2"]);
            Assert.Equal("合格", ds.Tables["dtRG"].Rows[0]["Item_3_PD"]);
        }

        [Fact]
        public void ManualCheckReportMarksTheFailedAndUncheckedItems()
        {
            // Codes 3 and 12 in RGJYBHGX and 42 in DGJYBHGX should mark their PD cells ×, code 20
            // in RGJYBJCX should mark -, and unlisted items ○; LWCX_PD "2" marks PD_LW, and RGJY
            // joins BZ_CLWGJC and BZ_LWCX with a comma.
            Insert("RESULT_CHASISS_MANUAL", new { JCLSH = Jclsh, RGJYBHGX = "3-左前灯破损,12-,", RGJYBJCX = "20-,", DGJYBHGX = "42-,45-,", LWCX_PD = "2", BZ_CLWGJC = "左前灯破损", BZ_LWCX = "有违法未处理" });
            DataSet ds = new AJReport(Vehicle(Jclsh, new { CLZLDH = "K11", JYLBDH = "01", CLXXSJ = "2026-03-01", LJXSLC = "12000" }), true).BindReportResource_RG(Report("AJReport_RG"));

            // LCBDS copies the vehicle's LJXSLC.
            Assert.Equal("12000", ds.Tables["dtBase"].Rows[0]["LCBDS"]);
            DataRow pd = ds.Tables["dtPD"].Rows[0];
            Assert.Equal("×", pd["PD_3"]);
            Assert.Equal("×", pd["PD_12"]);
            Assert.Equal("○", pd["PD_1"]);
            Assert.Equal("-", pd["PD_20"]);
            // For CLZLDH K11, PD_7 is -; the Z11 vehicle below gets ○ there and - at PD_11
            // instead.
            Assert.Equal("-", pd["PD_7"]);
            Assert.Equal("×", pd["PD_LW"]);
            Assert.Equal("左前灯破损,有违法未处理", pd["RGJY"]);
            Assert.Equal("×", pd["PD_42"]);
            Assert.Equal("○", pd["PD_43"]);

            Insert("RESULT_CHASISS_MANUAL", new { JCLSH = "A20260301002", LWCX_PD = "1" });
            ds = new AJReport(Vehicle("A20260301002", new { CLZLDH = "Z11", JYLBDH = "01", CLXXSJ = "2026-03-01" }), true).BindReportResource_RG(Report("AJReport_RG"));
            Assert.Equal("○", ds.Tables["dtPD"].Rows[0]["PD_7"]);
            Assert.Equal("-", ds.Tables["dtPD"].Rows[0]["PD_11"]);

            // A failure code that is not a plain number stops the report instead of leaving the
            // item passed.
            Insert("RESULT_CHASISS_MANUAL", new { JCLSH = "A20260301003", RGJYBHGX = "G3-左前灯破损," });
            AJReport letterCode = new AJReport(Vehicle("A20260301003", new { HPHM = "C12345", CLZLDH = "K11", JYLBDH = "01", CLXXSJ = "2026-03-01" }), true);
            Assert.Throws<FormatException>(() => letterCode.BindReportResource_RG(Report("AJReport_RG")));
        }

        [Fact]
        public void SlmtReportFillsBaseBrakeLampAndIdleTables()
        {
            // Gives the constructor's station row a LICENSE_NO, which JBXX.RZBH should echo.
            DbHelper.ExecuteSql("update INSPECTION_STATION_INFO set LICENSE_NO='RZ-01'");
            Insert("RESULT_OVERALLSIZE", new { JCLSH = Jclsh, ZCSCWKCCCD = "4500", ZCSCWKCCKD = "1800", ZCSCWKCCGD = "1500", ZCWKCC_PD = "1" });
            Insert("RESULT_KERBMASS", new { JCLSH = Jclsh, SCZBZL = "1480", ZBZL_PD = "1" });
            // YZZLZ 520 should reach JYJG as QLZLH; YZ passes and EZ fails, and with no ZCZDLV_PD
            // set, ZC_PD is expected as -.
            Insert("RESULT_BRAKE", new { JCLSH = Jclsh, YZZLZ = "520", YZZDLV = "65", YZZDLV_PD = "1", EZZDLV = "40", EZZDLV_PD = "2" });
            Insert("RESULT_LAMP", new { JCLSH = Jclsh, ZWDYGGQ = "18000", ZWDYGGQ_PD = "1", YWDYGGQ = "9000", YWDYGGQ_PD = "2" });
            Insert("RESULT_SDS", new { JCLSH = Jclsh, DSCO = "0.3", DSHC = "50", DSHCXZ = "100", GDSCO = "0.1", GDSCOXZ = "0.3", GDSHC = "20", GDSHCXZ = "100", DSCO_PD = "2", GDSCO_PD = "1" });

            // QZDZ "一" is expected in JBXX as 一灯远光.
            DataSet ds = new AJReport(Vehicle(Jclsh, new { QZDZ = "一" }), true).BindReportResource_SLMT(Report("AJReport_SLMT"));

            DataRow jbxx = ds.Tables["JBXX"].Rows[0];
            Assert.Equal("一灯远光", jbxx["QZDZ"]);
            Assert.Equal("RZ-01", jbxx["RZBH"]);
            // CLWKCC joins ZCSCWKCCCD, ZCSCWKCCKD and ZCSCWKCCGD with ×.
            Assert.Equal("4500×1800×1500", jbxx["CLWKCC"]);
            Assert.Equal("1480", jbxx["ZBZLCLZ"]);
            Assert.Equal("合格", jbxx["CLWKCC_PD"]);
            Assert.Equal("合格", jbxx["ZBZL_PD"]);
            DataRow jyjg = ds.Tables["JYJG"].Rows[0];
            Assert.Equal("520", jyjg["QLZLH"]);
            Assert.Equal("合格", jyjg["QL_PD"]);
            Assert.Equal("不合格", jyjg["HL_PD"]);
            Assert.Equal("-", jyjg["ZC_PD"]);
            DataRow lamp = ds.Tables["LAMP"].Rows[0];
            // YWDYGGQ 9000 with YWDYGGQ_PD "2" fills YDYGFGQD and fails YD_PD.
            Assert.Equal("9000", lamp["YDYGFGQD"]);
            Assert.Equal("不合格", lamp["YD_PD"]);
            Assert.Equal("0.3", ds.Tables["SDS"].Rows[0]["DSCO"]);
            // DS_PD is "1" here although DSCO_PD is "2"; GDSCO_PD is "1".
            Assert.Equal("1", ds.Tables["SDS"].Rows[0]["DS_PD"]);

            // -01 fails the road brake at 6.8, and the -02 retest passes at 5.2 with LSZDXTSJ and
            // LSZDPPQK set; only the -02 figures are expected.
            Insert("RESULT_ROAD", new { JCLSH = "A20260301002-01", LSZD_PD = "2", LSZDJL = "6.8" });
            Insert("RESULT_ROAD", new { JCLSH = "A20260301002-02", LSZD_PD = "1", LSZDJL = "5.2", LSZDXTSJ = "0.4", LSZDPPQK = "2" });
            // A failed high idle with a passing low idle fails the combined CO verdict.
            Insert("RESULT_SDS", new { JCLSH = "A20260301002-02", DSCO = "0.3", DSHC = "50", DSHCXZ = "100", GDSCO = "0.5", GDSCOXZ = "0.3", GDSHC = "20", GDSHCXZ = "100", DSCO_PD = "1", GDSCO_PD = "2" });
            Vehicle("A20260301002-01");
            // Built for -02 with ZZL 1800 and false as the second argument; the -01 vehicle is
            // seeded on the line above.
            AJReport retest = new AJReport(Vehicle("A20260301002-02", new { ZZL = "1800" }), false);
            ds = retest.BindReportResource_SLMT(Report("AJReport_SLMT"));
            // LSZDJL, LSZDXTSJ and LSZDPPQK "2" are spelled out, then the slope sentence; the
            // slope test expects a 15% sentence for a vehicle with ZZL 1600.
            const string roadText = "制动距离(m):5.2,协调时间(s):0.4,制动稳定性:跑偏,坡度驻车：在20%坡度上正反向停车保持5min固定不变。";
            Assert.Equal("合格", ds.Tables["JBXX"].Rows[0]["LSZDXN_PD"]);
            Assert.Equal(roadText, ds.Tables["JBXX"].Rows[0]["LSZDXN"]);
            // GetDataTableReportSLMT_LS, run alone on a JBXX table, must produce the same text as
            // the full bind.
            Assert.Equal(roadText, retest.GetDataTableReportSLMT_LS(Report("AJReport_SLMT").Tables["JBXX"]).Rows[0]["LSZDXN"]);
            // For this vehicle, DSCO_PD "1" with GDSCO_PD "2" gives DS_PD "2".
            Assert.Equal("2", ds.Tables["SDS"].Rows[0]["DS_PD"]);
            Assert.Equal("不合格", ds.Tables["SDS"].Rows[0]["SDS_PD"]);
        }

        [Fact]
        public void InstrumentReportFillsAxleLampAndOtherTables()
        {
            Insert("RESULT_BRAKE", new { JCLSH = Jclsh, YZZLZ = "520", YZZDLV = "65", YZZDLV_PD = "1", EZZDLV = "40", EZZDLV_PD = "2", ZCZDLV = "62", ZCZDLV_PD = "1" });
            Insert("RESULT_LAMP", new { JCLSH = Jclsh, ZWDYGGQ = "12000", ZWDYGGQ_PD = "2", ZWDZ_PD = "2" });
            Insert("RESULT_SIDESLIP", new { JCLSH = Jclsh, QQCHSCZ = "2.1", QQCH_PD = "1", CHJCCS = "1" });
            Insert("RESULT_SPEED", new { JCLSH = Jclsh, SCSD = "38.5", SD_PD = "1" });

            // ZCZWZ "1,2," is expected as 1,2, ZXZXJXS 独立 as 独立悬架, and JCXH 6 as "2".
            DataSet ds = new AJReport(Vehicle(Jclsh, new { ZCZWZ = "1,2,", ZXZXJXS = "独立", JCXH = 6 }), true).BindReportSource_YQ(Report("AJReport_YQ"));

            DataRow dtBase = ds.Tables["dtBase"].Rows[0];
            Assert.Equal("1,2", dtBase["ZCZWZ"]);
            Assert.Equal("独立悬架", dtBase["ZXZXJXS"]);
            Assert.Equal("2", dtBase["JCXH"]);
            Assert.Equal("东路1号", dtBase["STATION_ADDRESS"]);
            Assert.Equal("0101234", dtBase["STATION_TEL"]);
            // Each axle has its own table, such as dtYZ and dtEZ, with its _PD codes turned into
            // 合格 or 不合格.
            Assert.Equal("520", ds.Tables["dtYZ"].Rows[0]["YZZLZ"]);
            Assert.Equal("合格", ds.Tables["dtYZ"].Rows[0]["YZZDLV_PD"]);
            Assert.Equal("40", ds.Tables["dtEZ"].Rows[0]["EZZDLV"]);
            Assert.Equal("不合格", ds.Tables["dtEZ"].Rows[0]["EZZDLV_PD"]);
            Assert.Equal("62", ds.Tables["dtBrake"].Rows[0]["ZCZDLV"]);
            Assert.Equal("12000", ds.Tables["dtLampZW"].Rows[0]["ZWDYGGQ"]);
            Assert.Equal("不合格", ds.Tables["dtLampZW"].Rows[0]["ZWZPD"]);
            DataRow others = ds.Tables["dtOthers"].Rows[0];
            Assert.Equal("2.1", others["QQCHSCZ"]);
            Assert.Equal("合格", others["QQCH_PD"]);
            Assert.Equal("38.5", others["SCSD"]);
            // ZCZDResult stays empty for a vehicle without GLCJCLSH; the trailer test fills it
            // from the linked run.
            Assert.Equal(DBNull.Value, others["ZCZDResult"]);
        }

        [Fact]
        public void ParkingOnTheSlopeIsShownOnlyWhenTheVehicleRecordAsksForIt()
        {
            // Both vehicles fail LSZC_PD; only the first one also has LSZDJL and LSZDPPQK "2".
            Insert("RESULT_ROAD", new { JCLSH = Jclsh, LSZD_PD = "1", LSZC_PD = "2", LSZDJL = "5.2", LSZDPPQK = "2" });
            Insert("RESULT_ROAD", new { JCLSH = "A20260301002", LSZD_PD = "1", LSZC_PD = "2" });
            // Two LOGIN_VEHICLE_INFO rows, with SFPDZC "1" and "2"; the expected cells show the
            // slope result for the first vehicle only.
            Insert("LOGIN_VEHICLE_INFO", new { VEHICLEID = "02A12345", SFPDZC = "1" });
            Insert("LOGIN_VEHICLE_INFO", new { VEHICLEID = "02B12345", SFPDZC = "2" });

            DataSet ds = new AJReport(Vehicle(Jclsh, new { GLCJCLSH = "", ZCZWZ = "", JYXM = "R1,R2,", ZZL = "1800" }), true).BindReportSource_YQ(Report("AJReport_YQ"));
            DataRow others = ds.Tables["dtOthers"].Rows[0];
            Assert.Equal("溜坡", others["LS_ZCPD"]);
            // LSZDPPQK "2" reads as 左跑偏 here but as 跑偏 in the SLMT road text.
            Assert.Equal("左跑偏", others["LS_ZDWDX"]);
            Assert.Equal("制动距离(m):5.2,坡度驻车：在20%坡度上正反向停车保持5min固定不变。", others["LSZDXN"]);

            ds = new AJReport(Vehicle("A20260301002", new { HPHM = "B12345", GLCJCLSH = "", ZCZWZ = "", JYXM = "R2,", ZZL = "1600" }), true).BindReportSource_YQ(Report("AJReport_YQ"));
            others = ds.Tables["dtOthers"].Rows[0];
            Assert.Equal(DBNull.Value, others["LS_ZCPD"]);
            Assert.Equal(DBNull.Value, others["LS_ZDWDX"]);
            // The second vehicle, with JYXM "R2," and ZZL 1600, is expected to get only the slope
            // sentence, at 15%.
            Assert.Equal("坡度驻车：在15%坡度上正反向停车保持5min固定不变。", others["LSZDXN"]);
        }

        [Fact]
        public void TrailerTakesItsWholeVehicleBrakeVerdictFromTheTractorsRun()
        {
            // The tractor run A20260301009 fails ZCZDLV_PD while the trailer's own row passes it;
            // GLCJCLSH links the two, and 不合格 is expected.
            Insert("RESULT_BRAKE", new { JCLSH = "A20260301009", ZCZDLV_PD = "2" });
            Insert("RESULT_BRAKE", new { JCLSH = "A202603G001", ZCZDLV_PD = "1" });

            DataSet ds = new AJReport(Vehicle("A202603G001", new { CLZLDH = "G11", SFSQCLC = "1", GLCJCLSH = "A20260301009", GLCHPHM = "A99999", ZCZWZ = "" }), true).BindReportSource_YQ(Report("AJReport_YQ"));

            DataRow others = ds.Tables["dtOthers"].Rows[0];
            Assert.Equal("不合格", others["ZCZDResult"]);
            // Remark is 主车号牌: followed by GLCHPHM.
            Assert.Equal("主车号牌:A99999", others["Remark"]);
        }
    }
}
