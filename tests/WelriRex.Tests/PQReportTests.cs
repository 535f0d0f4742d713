using System.Data;
using Xunit;

namespace WelriRex.Tests
{
    public class PQReportTests : Db
    {
        private const string Jclsh = "P20260301001";

        public PQReportTests()
        {
            Insert("INSPECTION_STATION_INFO", new { STATION_NAME = "一号站", STATION_ADDRESS = "东路1号", STATION_TEL = "0101234" });
            Insert("LOGIN_VEHICLE_INFO", new { HPHM = "A12345", HPZLDH = "02", DCZZ = "4.5" });
            foreach (string code in new[] { "F1", "G1", "Y1", "Y2" })
            {
                Insert("INSPECTION_DEV_REG_INFO", new { JCXH = 1, SBLX = "1", SBMCDH = code, SBMC = "设备" + code, SBXH = "XH-" + code, SBZZC = "厂" + code, SBCCBH = "NO-" + code });
            }
            Insert("INSPECTION_DEV_REG_INFO", new { JCXH = 2, SBLX = "1", SBMCDH = "L1", SBXH = "XH-L1-2" });
        }

        /// <summary>
        /// Writes one idle-test row with fixed readings and verdict codes; only the low-idle CO
        /// reading and the overall verdict vary, so a retest's row can be told apart by its DSCO.
        /// </summary>
        private static void Sds(string jclsh, string dsco, string sdsPd)
        {
            Insert("RESULT_SDS", new
            {
                JCLSH = jclsh, SDSWD = "20", GLKQXS = "1.01", GLKQXSSX = "1.03", GLKQXSXX = "0.97", GLKQXS_PD = "1",
                DSCO = dsco, DSCOXZ = "0.5", DSHC = "120", DSHCXZ = "100", GDSCO = "0.2", GDSCOXZ = "0.3",
                GDSHC = "", GDSHCXZ = "100", SDS_PD = sdsPd, DSCO_PD = "1", DSHC_PD = "2", GDSCO_PD = "1", GDSHC_PD = "1",
            });
        }

        [Fact]
        public void SdsReportHoldsVehicleIdleReadingsStationAndAnalyser()
        {
            Sds(Jclsh, "0.3", "2");
            // XH and LXDZ are set on top of Vehicle's defaults; the stored ZBZL of 1500 is
            // expected as 1600 on the report, 100 more.
            DataSet ds = new PQReport(Vehicle(Jclsh, new { XH = "SGM7150", LXDZ = "西路2号" }), true).BindPQ_SDS_X1(Report("PQReport_SDS_X1"));

            DataRow jbxx = ds.Tables["DtHB_JBXX"].Rows[0];
            Assert.Equal("SGM7150", jbxx["XH"]);
            Assert.Equal("1600", jbxx["ZBZL"]);
            Assert.Equal("4.5", jbxx["DCZZ"]);
            Assert.Equal("2026-03-01 09:30:00", jbxx["JCRQ"]);
            DataRow sds = ds.Tables["DtHB_SDS"].Rows[0];
            // DSCO_PD 1 is expected as ○ and DSHC_PD 2 as ×, while the overall SDS_PD 2 is
            // expected as the word 不合格.
            Assert.Equal("0.3", sds["DSCO"]);
            Assert.Equal("○", sds["DDS_PD"]);
            Assert.Equal("×", sds["DDSHC_PD"]);
            Assert.Equal("○", sds["GDS_PD"]);
            Assert.Equal("×", sds["GDSHC_PD"]);
            Assert.Equal("不合格", sds["SDS_PD"]);
            Assert.Equal("×", sds["DSZ_PD"]);
            Assert.Equal("○", sds["GDSZ_PD"]);
            Assert.Equal("○", sds["GLKQXS_PD"]);
            Assert.Equal("一号站", ds.Tables["DtHB_JCZ"].Rows[0]["STATION_NAME"]);
            // The idle report takes its device from F1, with the stored SBZZC shown under SBSCC.
            Assert.Equal("设备F1", ds.Tables["DtHB_YQ"].Rows[0]["SBMC"]);
            Assert.Equal("厂F1", ds.Tables["DtHB_YQ"].Rows[0]["SBSCC"]);
        }

        [Fact]
        public void RetestsShowTheLastRecordsReadings()
        {
            // The first inspection's vehicle row is stored under -01, and both numbers get idle
            // rows. The report built for -02 with the flag false must show -02's passing reading
            // 0.1, not -01's 0.9.
            Vehicle("P20260301001-01", new { JYXM = "R1," });
            Sds("P20260301001-01", "0.9", "2");
            Sds("P20260301001-02", "0.1", "1");
            DataSet ds = new PQReport(Vehicle("P20260301001-02"), false).BindPQ_SDS_X1(Report("PQReport_SDS_X1"));

            Assert.Equal("0.1", ds.Tables["DtHB_SDS"].Rows[0]["DSCO"]);
            Assert.Equal("合格", ds.Tables["DtHB_SDS"].Rows[0]["SDS_PD"]);
            // The report number is the inspection number with its retest suffix removed.
            Assert.Equal("P20260301001", ds.Tables["DtHB_JBXX"].Rows[0]["BGDBH"]);
        }

        [Fact]
        public void VmasReportJudgesHcAndNoTogetherOrApart()
        {
            // PDFS 1 judges HC and NO as one sum, so the combined HC_NO_PD verdict is shown and
            // HC_PD is -. The second record, PDFS 0, has separate HC and NO verdicts, and its
            // combined verdict is -.
            Insert("RESULT_VMAS", new { JCLSH = Jclsh, WD = "21", COJG = "1.2", COXZ = "2.0", CO_PD = "1", HC_NOJG = "0.3", HC_NOXZ = "0.5", HC_NO_PD = "2", VMAS_PD = "2", PDFS = "1" });
            Insert("RESULT_VMAS", new { JCLSH = "P20260301002", CO_PD = "2", HCXZ = "0.1", NOXZ = "0.2", HC_PD = "1", NO_PD = "1", PDFS = "0" });

            DataSet ds = new PQReport(Vehicle(Jclsh), true).BindPQ_VMAS_X3(Report("PQReport_VMAS_X3"));
            DataRow vmas = ds.Tables["DtHB_STGK"].Rows[0];
            Assert.Equal("21", vmas["VMASWD"]);
            Assert.Equal("不合格", vmas["VMAS_PD"]);
            Assert.Equal("×", vmas["HC_NO_PD"]);
            Assert.Equal("-", vmas["HC_PD"]);
            DataRow dev = ds.Tables["DtHB_YQ"].Rows[0];
            Assert.Equal("XH-G1", dev["XH"]);
            Assert.Equal("XH-F1", dev["PQFXYXH"]);
            Assert.Equal("-", dev["LLJXH"]);
            Assert.Equal("1600", ds.Tables["DtHB_JBXX"].Rows[0]["ZBZL"]);

            ds = new PQReport(Vehicle("P20260301002"), true).BindPQ_VMAS_X3(Report("PQReport_VMAS_X3"));
            vmas = ds.Tables["DtHB_STGK"].Rows[0];
            Assert.Equal("0.1", vmas["HCXZ"]);
            Assert.Equal("○", vmas["HC_PD"]);
            Assert.Equal("○", vmas["NO_PD"]);
            Assert.Equal("-", vmas["HC_NO_PD"]);
        }

        [Fact]
        public void BtgReportShowsSmokeReadingsAndVerdictText()
        {
            Insert("RESULT_ZYJS", new { JCLSH = Jclsh, ZYJSJG1 = "1.1", ZYJSJG4 = "1.4", ZYJSPJZ = "1.2", ZYJSXZ = "2.5", ZYJS_PD = "1" });
            DataSet ds = new PQReport(Vehicle(Jclsh), true).BindPQ_BTG_X4(Report("PQReport_BTG_X4"));

            DataRow zyjs = ds.Tables["DtHB_ZYJS"].Rows[0];
            Assert.Equal("1.2", zyjs["ZYJSPJZ"]);
            Assert.Equal("○", zyjs["ZYJS_PD"]);
            // On this report ZYJSJG4 holds the verdict word for ZYJS_PD 1, not the stored fourth
            // reading 1.4.
            Assert.Equal("合格", zyjs["ZYJSJG4"]);
            Assert.Equal("A12345", ds.Tables["DtHB_BTG"].Rows[0]["HPHM"]);
            Assert.Equal("设备Y1", ds.Tables["DtHB_YQ"].Rows[0]["SBMC"]);
            Assert.Equal("东路1号", ds.Tables["DtHB_JCZ"].Rows[0]["STATION_ADDRESS"]);
        }

        [Fact]
        public void LvzReportShowsTheFourthReadingAndItsOwnDevice()
        {
            Insert("RESULT_ZYJS", new { JCLSH = Jclsh, ZYJSJG4 = "1.4", ZYJS_PD = "2" });
            DataSet ds = new PQReport(Vehicle(Jclsh, new { FDJZZCS = "发动机厂" }), true).BindPQ_LVZ_X6(Report("PQReport_LVZ_X6"));

            DataRow zyjs = ds.Tables["DtHB_ZYJS"].Rows[0];
            // Unlike the BTG report, this one shows the stored fourth reading itself and maps
            // verdict code 2 both to × and to the word 不合格. It takes its device from Y2 instead of
            // Y1.
            Assert.Equal("1.4", zyjs["ZYJSJG4"]);
            Assert.Equal("×", zyjs["ZYJS_PD"]);
            Assert.Equal("不合格", zyjs["Z_PD"]);
            Assert.Equal("发动机厂", ds.Tables["DtHB_BTG"].Rows[0]["FDJSCC"]);
            Assert.Equal("设备Y2", ds.Tables["DtHB_YQ"].Rows[0]["SBMC"]);
        }

        [Fact]
        public void JzjsReportShowsLugDownVerdictsAndBothDevices()
        {
            Insert("RESULT_LD", new { JCLSH = Jclsh, GXSXS100 = "0.8", GLJG = "90", GL_PD = "1", GXSXS_PD = "2", LD_PD = "4" });
            DataSet ds = new PQReport(Vehicle(Jclsh), true).BindPQ_JZJS_X5(Report("PQReport_JZJS_X5"));

            DataRow ld = ds.Tables["DtHB_JZJS"].Rows[0];
            Assert.Equal("0.8", ld["GXSXS100"]);
            Assert.Equal("○", ld["GLPD"]);
            Assert.Equal("×", ld["GXSXSPD"]);
            // LD_PD 4 is expected as 终止, and GL_PD 1 and GXSXS_PD 2 become ○ and ×. The second
            // device's model comes from Y1 beside G1.
            Assert.Equal("终止", ld["LD_PD"]);
            DataRow dev = ds.Tables["DtHB_YQ"].Rows[0];
            Assert.Equal("设备G1", dev["SBMC"]);
            Assert.Equal("XH-Y1", dev["YDJXH"]);
            Assert.Equal("1", ds.Tables["DtHB_BTG"].Rows[0]["JCXBH"]);
        }

        [Fact]
        public void StoredVerdictCodesMapToTheirWords()
        {
            PQReport report = new PQReport(Vehicle(Jclsh), true);
            // Leading and trailing spaces are ignored, and 0 gives 无.
            Assert.Equal("合格", report.GetPDResult(" 1 "));
            Assert.Equal("不合格", report.GetPDResult("2"));
            Assert.Equal("不判定", report.GetPDResult("3"));
            Assert.Equal("终止", report.GetPDResult("4"));
            Assert.Equal("无效", report.GetPDResult("5"));
            Assert.Equal("无", report.GetPDResult("0"));
        }
    }
}
