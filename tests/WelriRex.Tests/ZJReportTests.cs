/*
 * Checks the ZJReport binders: the summary, instrument (YQ), manual (RG), technical grade and
 * maintenance (EJ) reports, plus category and verdict-code mapping. Each test seeds result tables
 * for an inspection number and builds a ZJReport from a stored vehicle and a flag, which retest
 * tests pass as false. It then calls one Bind method on an empty DataSet from a report schema and
 * checks cells, and for the summary also the Z_RESULT written back to the vehicle record. Emission
 * data can come from a separate inspection reached through VEHICLE_DISPATCH. One report object can
 * be bound more than once, so the tests also check that results do not carry over between
 * bindings.
 */
using System.Data;
using BLL;
using DBUtility;
using Model;
using Xunit;

namespace WelriRex.Tests
{
    public class ZJReportTests : Db
    {
        private const string Jclsh = "Z20260301001";

        public ZJReportTests()
        {
            Insert("INSPECTION_STATION_INFO", new { STATION_NAME = "一号站", STATION_ADDRESS = "东路1号", STATION_TEL = "0101234", LICENSE_NO = "RZ-01" });
        }

        /// <summary>
        /// Car fixes the fields the ZJ reports print; ZJLSH ZJ01 is the value tests expect back as
        /// ZJLSH and BGDBH.
        /// </summary>
        private static RESULT_VEHICLE_INFO Car(string jclsh = Jclsh, string jylbdh = "01,", string jyxm = "B1,")
        {
            return Vehicle(jclsh, new { JYLBDH = jylbdh, JYXM = jyxm, CYS = "5", ZJLSH = "ZJ01", CCRQ = "2019-12-01", CLZL = "小型轿车", LXDZ = "西路2号", XZQY = "西区" });
        }

        /// <summary>
        /// Brake stores the first-axle brake rate 65 against a standard of 60, and an imbalance
        /// against 20. Tests vary the rate verdict and the imbalance value: 15 gives 一级 and 22
        /// gives 二级 in the graded tests.
        /// </summary>
        private static void Brake(string jclsh, string yzzdlvPd, string yzbphlv = "5", string yzbphlvPd = "1")
        {
            Insert("RESULT_BRAKE_ZJ", new { JCLSH = jclsh, YZZDLV = "65", YZZDLVBZ = "60", YZZDLV_PD = yzzdlvPd, YZBPHLV = yzbphlv, YZBPHLVBZ = "20", YZBPHLV_PD = yzbphlvPd, YZZZDCZD = "3" });
        }

        [Fact]
        public void ComprehensiveReportJudgesTheVehicleAndWritesTheResultBack()
        {
            Brake(Jclsh, "1");
            Insert("RESULT_ASM", new { JCLSH = Jclsh, CO2540JG = "0.30", CO2540XZ = "0.50", CO2540_PD = "1" });
            Insert("RESULT_ROAD", new { JCLSH = Jclsh, LSZC_PD = "1", LSZCJL = "0" });
            Insert("RESULT_LAMP_ZJ", new { JCLSH = Jclsh, ZNDYGSPPY_PD = "1", ZNDYGSPPYL = "-30", YGZDYPXZ = "350", YGZDZPXZ = "170", YNDYGSPPY_PD = "1", YNDYGSPPYL = "20.5", YGYDYPXZ = "100", YGYDZPXZ = "350", YWDJGSPPY_PD = "1", YWDJGSPPYL = "10.5" });
            Insert("RESULT_LD", new { JCLSH = Jclsh, GXSXS80 = "1.0", GXSXSXZ = "" });
            DataSet ds = new ZJReport(Car(jyxm: "B1,X2,X5,R2,H2,H4,H3,"), true) { bShowDGSPPY = true }.BindReportResource_Report(Report("ZJReport_Report"));

            Assert.Equal("ZJ01", ds.Tables["dtBase"].Rows[0]["ZJLSH"]);
            Assert.Equal("西路2号", ds.Tables["dtBase"].Rows[0]["ZC_LXDZ"]);
            Assert.Equal("合格", ds.Tables["dtBase"].Rows[0]["JYJG_PD"]);
            // Each printed item fills numbered columns across the Item, Data, STD, PD and Seq
            // tables; the brake rate is item 1, with its standard written as ≥60 from YZZDLVBZ.
            Assert.Equal("一轴制动率(%)", ds.Tables["dtYQ_Item"].Rows[0]["BG_ITEM_1"]);
            Assert.Equal("65", ds.Tables["dtYQ_Data"].Rows[0]["BG_DATA_1"]);
            Assert.Equal("≥60", ds.Tables["dtYQ_STD"].Rows[0]["BG_STD_1"]);
            Assert.Equal("合格", ds.Tables["dtYQ_PD"].Rows[0]["BG_PD_1"]);
            Assert.Equal("1", ds.Tables["dtYQ_Seq"].Rows[0]["YQ_Seq_1"]);
            Assert.Equal("路试坡道驻车", ds.Tables["dtYQ_Item"].Rows[0]["BG_ITEM_3"]);
            Assert.Equal("合格", ds.Tables["dtYQ_PD"].Rows[0]["BG_PD_3"]);
            Assert.Equal("稳态2540工况CO(%)", ds.Tables["dtYQ_Item"].Rows[0]["BG_ITEM_4"]);
            Assert.Equal("≤0.50", ds.Tables["dtYQ_STD"].Rows[0]["BG_STD_4"]);
            // An opacity point whose record holds no limit is printed without a verdict.
            Assert.Equal("光吸收系数(80%)", ds.Tables["dtYQ_Item"].Rows[0]["BG_ITEM_5"]);
            Assert.Equal("不判定", ds.Tables["dtYQ_PD"].Rows[0]["BG_PD_5"]);
            // With bShowDGSPPY the lamp offset limits print as right and left bounds: YGZDYPXZ 350
            // and YGZDZPXZ 170 give 右350～左170, and YWDJGSPPYL 10.5 gives 左10.5.
            Assert.Equal("右350～左170", ds.Tables["dtYQ_STD"].Rows[0]["BG_STD_6"]);
            Assert.Equal("左10.5", ds.Tables["dtYQ_Data"].Rows[0]["BG_DATA_7"]);
            Assert.Equal("左20.5", ds.Tables["dtYQ_Data"].Rows[0]["BG_DATA_8"]);
            Assert.Equal("右100～左350", ds.Tables["dtYQ_STD"].Rows[0]["BG_STD_8"]);
            // Binding writes the verdict code 1 back to the stored record, while its plate and
            // item list stay as they were.
            RESULT_VEHICLE_INFO stored = new RESULT_VEHICLE_INFO_BLL().GetModel(Jclsh);
            Assert.Equal("1", stored.Z_RESULT);
            Assert.Equal("A12345", stored.HPHM);
            Assert.Equal("B1,X2,X5,R2,H2,H4,H3,", stored.JYXM);

            // The horizontal lamp offsets are printed only when asked for.
            ds = new ZJReport(stored, true).BindReportResource_Report(Report("ZJReport_Report"));
            Assert.DoesNotContain("右内灯远光水平偏移量", ds.Tables["dtYQ_Item"].Rows[0].ItemArray);
        }

        private static void Manual(string jclsh, string rgjybhgx)
        {
            Insert("RESULT_CHASISS_MANUAL_ZJ", new
            {
                JCLSH = jclsh, RGJYBHGX = rgjybhgx, DGJYBHGX = "", RGJYBJCX = "20,", DGJYBJCX = "", LTHWSD = "8,9;7,7",
                MCBL = "1,1,0,", CSBMTZ = "0,1", PSZDQ_PD = "1", ZDJXZDTZZZ_PD = "10", AQD_PD = "2", YSKQGZHYSFLZZ_PD = "0",
                XSGNXXZZ_PD = "0", FDJCNZDMHZZ_PD = "0", HSQHQTFZZZ_PD = "0", ZDFBSZZ_PD = "0", ZWXLT_PD = "0", WXDWXTCZZD_PD = "0",
                LTHWSD_PD = "1", CSYJSSL_PD = "0", CSBMTZ_PD = "0", MCBL_PD = "0", DCBWGDC_PD = "0", ZXPZDZYZDL_PD = "0",
            });
        }

        [Fact]
        public void ManualCheckReportMarksFailedAndUnjudgedItems()
        {
            // RGJYBHGX lists failed manual items and RGJYBJCX the items not judged. So 3 and 12
            // show ×, 20 shows 不判定, 4 is expected as ○ and 90 as -.
            Manual(Jclsh, "3,12,");
            Insert("RESULT_OVERALLSIZE", new { JCLSH = Jclsh, ZCSCWKCCCD = "4500" });
            DataSet ds = new ZJReport(Car(), true).BindReportResource_RG(Report("ZJReport_RG"));

            Assert.Equal("ZJ01", ds.Tables["dtBase"].Rows[0]["BGDBH"]);
            DataRow rg = ds.Tables["dtRG"].Rows[0];
            Assert.Equal("×", rg["3_PD"]);
            Assert.Equal("×", rg["12_PD"]);
            Assert.Equal("○", rg["4_PD"]);
            Assert.Equal("不判定", rg["20_PD"]);
            Assert.Equal("-", rg["90_PD"]);
            DataRow sj = ds.Tables["dtSJ"].Rows[0];
            // LTHWSD holds two groups split by ;, and only the first, 8,9, is shown.
            Assert.Equal("8,9", sj["LTHWSD_ZXL"]);
            Assert.Equal("√", sj["MCBL_SFWH"]);
            Assert.Equal("√", sj["CSBMTZ_PS_1"]);
            Assert.Equal("4500", sj["ZCSCWKCCCD"]);
            // Failed codes are split into group fields, each code followed by 、, so 3 and 12 land
            // in different fields and a group with no failure shows 无.
            Assert.Equal("3、", sj["WYXRZBHGX"]);
            Assert.Equal("12、", sj["GZXXZD"]);
            Assert.Equal("无", sj["DPJC"]);

            // A retest lists its own defects; a code already listed is not repeated.
            Vehicle("Z20260301002-01");
            Manual("Z20260301002-01", "3,");
            Manual("Z20260301002-02", "3,22,31,");
            DbHelper.ExecuteSql("update RESULT_CHASISS_MANUAL_ZJ set DGJYBHGX='90,' where JCLSH='Z20260301002-01'");
            Insert("RESULT_OVERALLSIZE", new { JCLSH = "Z20260301002-01", ZCSCWKCCCD = "4600" });
            // The retest -02 lists 3 again with 22 and 31, and 3, already in the -01 record, is
            // printed once. The overall length 4600 comes from -01, since -02 has no size row.
            ds = new ZJReport(Car("Z20260301002-02"), false).BindReportResource_RG(Report("ZJReport_RG"));
            // The retest's blank chassis list keeps the first inspection's failure.
            Assert.Equal("×", ds.Tables["dtRG"].Rows[0]["90_PD"]);
            Assert.Equal("-", ds.Tables["dtRG"].Rows[0]["91_PD"]);
            sj = ds.Tables["dtSJ"].Rows[0];
            Assert.Equal("3、", sj["WYXRZBHGX"]);
            Assert.Equal("22、31、", sj["WGJC"]);
            Assert.Equal("4600", sj["ZCSCWKCCCD"]);
        }

        [Fact]
        public void TechnicalGradeReportGradesTheManualItems()
        {
            // The subitem rows map MID 15 to JSDJPDNUM 30 and MID 20 to 25.
            Manual(Jclsh, "15,");
            Insert("OUTLOOK_CHASISS_SUBITEM", new { APPLYCLASS = "2", MITEMID = 3, MID = "15", JSDJPDNUM = "30" });
            Insert("OUTLOOK_CHASISS_SUBITEM", new { APPLYCLASS = "2", MITEMID = 4, MID = "20", JSDJPDNUM = "25" });
            DataSet ds = new ZJReport(Car(jylbdh: "12,"), true).BindReportResource_JSDJPD(Report("ZJReport_JSDJPD"));

            Assert.Equal("A12345", ds.Tables["dtBase"].Rows[0]["HPHM"]);
            DataRow pd = ds.Tables["dtPD"].Rows[0];
            Assert.Equal("合格", pd["PD_1"]);
            Assert.Equal("一级", pd["PD_2"]);
            Assert.Equal("不合格", pd["PD_9"]);
            Assert.Equal("○", pd["PD_11"]);
            // Through that mapping, manual failure 15 appears as × at PD_30 and the unjudged 20 as
            // 不判定 at PD_25.
            Assert.Equal("×", pd["PD_30"]);
            Assert.Equal("不判定", pd["PD_25"]);
            Assert.Equal(Jclsh, ds.Tables["dtOthers"].Rows[0]["JCLSH"]);
        }

        [Fact]
        public void VehicleCategoryFollowsTypeSeatsAndMass()
        {
            string[][] cases =
            {
                new[] { "K33", "9", "1800", "M1" }, new[] { "K21", "10", "5000", "M2" }, new[] { "K11", "30", "5001", "M3" },
                new[] { "H31", "2", "3500", "N1" }, new[] { "H21", "2", "3501", "N2" }, new[] { "H11", "2", "12001", "N3" },
                new[] { "B11", "0", "750", "O1" }, new[] { "B21", "0", "3500", "O2" }, new[] { "B31", "0", "10000", "O3" },
                new[] { "B11", "0", "10001", "O4" }, new[] { "M21", "2", "300", "None" },
            };
            for (int i = 0; i < cases.Length; i++)
            {
                // B types get a G in the number and the rest a 0: case 6 gives Z202603G0006 and
                // case 0 gives Z20260300000. Neighbouring masses such as 5000 and 5001, or 3500
                // and 3501, are expected in different categories.
                string jclsh = (cases[i][0][0] == 'B' ? "Z202603G" : "Z2026030") + i.ToString("d4");
                ZJReport report = new ZJReport(Vehicle(jclsh, new { CLZLDH = cases[i][0], CYS = cases[i][1], ZZL = cases[i][2] }), true);
                Assert.Equal(cases[i][3], report.ZJ_CLZL_TYPE.ToString());
            }
        }

        [Fact]
        public void VerdictComesFromTheDefectCounts()
        {
            // A failed brake rate and two failed manual items give 不合格, with the failed item names
            // joined by 、 in FJX_MS and Z_RESULT 2 on the vehicle record.
            Brake(Jclsh, "2");
            Insert("RESULT_CHASISS_MANUAL_ZJ", new { JCLSH = Jclsh, LTHWSD_PD = "2", MCBL_PD = "2" });
            DataSet ds = new ZJReport(Car(), true).BindReportResource_Report(Report("ZJReport_Report"));
            Assert.Equal("不合格", ds.Tables["dtBase"].Rows[0]["JYJG_PD"]);
            Assert.Equal("不合格", ds.Tables["dtRG"].Rows[0]["FJX_PD"]);
            Assert.Equal("轮胎花纹深度、门窗玻璃、", ds.Tables["dtRG"].Rows[0]["FJX_MS"]);
            Assert.Equal("2", new RESULT_VEHICLE_INFO_BLL().GetModel(Jclsh).Z_RESULT);

            // Two minor (YBX) lamp failures keep grade one, also when the report is bound again.
            Brake("Z20260301002", "1", "15");
            // With JYLBDH 12, an imbalance of 15 grades the brake 一级; the second binding of the
            // same object checks that the text does not change.
            Insert("RESULT_LAMP_ZJ", new { JCLSH = "Z20260301002", ZWDYGCZPY_PD = "2", ZWDJGCZPY_PD = "2" });
            ZJReport gradeOne = new ZJReport(Car("Z20260301002", "12,", "B1,H1,"), true);
            ds = gradeOne.BindReportResource_Report(Report("ZJReport_Report"));
            Assert.Equal("一级", ds.Tables["dtYQ_PD"].Rows[0]["BG_PD_2"]);
            Assert.Equal("经检验，该车符合JT/T198的相关技术要求，技术等级评为一级车辆", ds.Tables["dtBase"].Rows[0]["JYJG_PD"]);
            ds = gradeOne.BindReportResource_Report(Report("ZJReport_Report"));
            Assert.Equal("经检验，该车符合JT/T198的相关技术要求，技术等级评为一级车辆", ds.Tables["dtBase"].Rows[0]["JYJG_PD"]);

            // Imbalance 22 grades the brake 二级, and the whole vehicle with it.
            Brake("Z20260301003", "1", "22");
            ds = new ZJReport(Car("Z20260301003", "12,"), true).BindReportResource_Report(Report("ZJReport_Report"));
            Assert.Equal("二级", ds.Tables["dtYQ_PD"].Rows[0]["BG_PD_2"]);
            Assert.Equal("经检验，该车符合JT/T198的相关技术要求，技术等级评为二级车辆", ds.Tables["dtBase"].Rows[0]["JYJG_PD"]);

            // A manual item graded 二级 lowers a grade-one vehicle to 二级.
            Brake("Z20260301005", "1", "15");
            // Code 11 is the code GetPDResultDJ maps to 二级.
            Insert("RESULT_CHASISS_MANUAL_ZJ", new { JCLSH = "Z20260301005", ZXPZDZYZDL_PD = "11" });
            ds = new ZJReport(Car("Z20260301005", "12,"), true).BindReportResource_Report(Report("ZJReport_Report"));
            Assert.Equal("经检验，该车符合JT/T198的相关技术要求，技术等级评为二级车辆", ds.Tables["dtBase"].Rows[0]["JYJG_PD"]);

            // A failed brake rate outranks the grade: imbalance 15 alone gives 一级, but the text
            // names the vehicle 不合格.
            Brake("Z20260301004", "2", "15");
            ds = new ZJReport(Car("Z20260301004", "12,"), true).BindReportResource_Report(Report("ZJReport_Report"));
            Assert.Equal("经检验，该车不符合JT/T198的相关技术要求，技术等级评为不合格车辆", ds.Tables["dtBase"].Rows[0]["JYJG_PD"]);
        }

        [Fact]
        public void GradedVerdictCodesMapToTheirMarks()
        {
            ZJReport report = new ZJReport(Car(), true);
            // Leading spaces are ignored, and 10 and 11 are the grade codes. Codes outside the
            // mapped set, such as 7 or a blank, give -.
            Assert.Equal("合格", report.GetPDResultDJ(" 1"));
            Assert.Equal("不合格", report.GetPDResultDJ("2"));
            Assert.Equal("未检", report.GetPDResultDJ("0"));
            Assert.Equal("不判定", report.GetPDResultDJ("3"));
            Assert.Equal("一级", report.GetPDResultDJ("10"));
            Assert.Equal("二级", report.GetPDResultDJ("11"));
            Assert.Equal("-", report.GetPDResultDJ("7"));
            Assert.Equal("-", report.GetPDResultDJ(" "));
        }

        /// <summary>
        /// A gasoline car whose double-idle test ran as its own emission inspection, found
        /// through the dispatch record; with a failing left headlamp.
        /// </summary>
        private static RESULT_VEHICLE_INFO CarWithEmissionInspection(int updatedDaysAgo)
        {
            // The dispatch VEHICLEID is plate type 02 joined to plate A12345. Its GXRQ is set the
            // given number of days back, so a test can make the emission inspection recent or old.
            Brake(Jclsh, "1");
            Insert("RESULT_LAMP_ZJ", new { JCLSH = Jclsh, ZWDZ_PD = "2", ZWDYGGQ = "12000", ZWDYGGQ_PD = "2", YWDYGGQ = "18000", YWDYGGQ_PD = "1" });
            Insert("RESULT_SPEED", new { JCLSH = Jclsh, SCSD = "38.5", SD_PD = "1" });
            Insert("CONST_DEFINE_WEB", new { ID = 1, Code = "FJRQ", ValueOfName = "3" });
            Insert("VEHICLE_DISPATCH", new { ID = 1, VEHICLEID = "02A12345", JCLSH = "P20260301007", JYXM = "X1,", JCZT_STATUS = 4, GXRQ = System.DateTime.Now.AddDays(-updatedDaysAgo).ToString("yyyy-MM-dd HH:mm:ss") });
            Insert("RESULT_SDS", new { JCLSH = "P20260301007", DSCO = "0.3", DSHC = "50", GDSCO = "0.1", GDSHC = "20", SDS_PD = "1" });
            return Car(jyxm: "B1,H1,X1,");
        }

        [Fact]
        public void InstrumentReportFillsItsTablesAndGathersTheFailedItems()
        {
            // The idle reading comes from P20260301007's row, updated 20 days ago; a failed value
            // is starred, as 12000*, and named in FailItems.
            ZJReport report = new ZJReport(CarWithEmissionInspection(20), true);
            DataSet ds = report.BindReportResource_YQ(Report("ZJReport_YQ"));

            Assert.Equal("A12345", ds.Tables["dtBase"].Rows[0]["ZC_HPHM"]);
            Assert.Equal("小型轿车", ds.Tables["dtBase"].Rows[0]["CLZL"]);
            Assert.Equal("65", ds.Tables["dtBrakeD"].Rows[0]["YZZDLV"]);
            Assert.Equal("合格", ds.Tables["dtBrakeD"].Rows[0]["YZZDLV_PD"]);
            Assert.Equal("12000*", ds.Tables["dtLamp"].Rows[0]["ZWDYGGQ"]);
            Assert.Equal("不合格", ds.Tables["dtLamp"].Rows[0]["ZWDYGGQ_PD"]);
            Assert.Equal("0.3", ds.Tables["dtPF"].Rows[0]["DSCO"]);
            Assert.Equal("○", ds.Tables["dtPF"].Rows[0]["strQYCWQ_PD"]);
            Assert.Equal("左外灯远光光强不合格、", ds.Tables["dtOthers"].Rows[0]["FailItems"]);
            Assert.Equal("38.5", ds.Tables["dtOthers"].Rows[0]["SCSD"]);

            // An item that failed in an earlier binding and passes now leaves the failed items.
            DbHelper.ExecuteSql("update RESULT_LAMP_ZJ set YWDZ_PD='2', YWDYGSPPY_PD='2', YWDYGSPPYL='30'");
            // The same report object is bound again after the update, and the right lamp's offset
            // failure joins FailItems. It leaves once its codes are reset, while the left lamp's
            // intensity failure stays.
            Assert.Equal("左外灯远光光强不合格、右外灯远光水平偏移不合格、", report.BindReportResource_YQ(Report("ZJReport_YQ")).Tables["dtOthers"].Rows[0]["FailItems"]);
            DbHelper.ExecuteSql("update RESULT_LAMP_ZJ set YWDZ_PD='1', YWDYGSPPY_PD='1'");
            Assert.Equal("左外灯远光光强不合格、", report.BindReportResource_YQ(Report("ZJReport_YQ")).Tables["dtOthers"].Rows[0]["FailItems"]);

            // A diesel car whose free-acceleration (X6) test is found through its dispatch record.
            Insert("VEHICLE_DISPATCH", new { ID = 2, VEHICLEID = "02B12345", JCLSH = "P20260301008", JYXM = "X6,", JCZT_STATUS = 4, GXRQ = System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") });
            Insert("RESULT_ZYJS", new { JCLSH = "P20260301008", ZYJSJG1 = "1.1", ZYJSJG2 = "1.2", ZYJSJG3 = "1.3", ZYJSJG4 = "1.4", ZYJSPJZ = "1.3" });
            Vehicle("P20260301008", new { HPHM = "B12345", JYXM = "X6," });
            ds = new ZJReport(Vehicle("Z20260301002", new { HPHM = "B12345", JYXM = "B1,X6,", CCRQ = "2019-12-01" }), true).BindReportResource_YQ(Report("ZJReport_YQ"));
            // Found through dispatch, the stored readings shift one place down: ZYJSJG2 1.2 shows
            // as ZYJSJG1 and ZYJSJG4 1.4 as ZYJSJG3.
            Assert.Equal("1.2", ds.Tables["dtPF"].Rows[0]["ZYJSJG1"]);
            Assert.Equal("1.4", ds.Tables["dtPF"].Rows[0]["ZYJSJG3"]);

            // A free-acceleration record of the inspection's own is kept.
            Insert("RESULT_ZYJS", new { JCLSH = "Z20260301003", ZYJSJG2 = "0.6", ZYJSJG3 = "0.7", ZYJSJG4 = "0.8" });
            ds = new ZJReport(Vehicle("Z20260301003", new { HPHM = "C12345", JYXM = "B1,X6,", CCRQ = "2019-12-01" }), true).BindReportResource_YQ(Report("ZJReport_YQ"));
            // The same shift applies to the inspection's own record, with ZYJSJG2 0.6 showing as
            // ZYJSJG1.
            Assert.Equal("0.6", ds.Tables["dtPF"].Rows[0]["ZYJSJG1"]);
        }

        [Fact]
        public void EmissionInspectionCountsOnlyWithinTheRetestPeriod()
        {
            // The same dispatch record updated 120 days ago no longer counts, so the idle reading
            // and its mark are -.
            DataSet ds = new ZJReport(CarWithEmissionInspection(120), true).BindReportResource_YQ(Report("ZJReport_YQ"));

            Assert.Equal("-", ds.Tables["dtPF"].Rows[0]["DSCO"]);
            Assert.Equal("-", ds.Tables["dtPF"].Rows[0]["strQYCWQ_PD"]);
        }

        [Fact]
        public void MaintenanceReportFollowsTheInstrumentReportAndHoldsTheStation()
        {
            Brake(Jclsh, "2", "22");
            DataSet ds = new ZJReport(Car(jylbdh: "12,"), true).BindReportResource_EJ(Report("ZJReport_EJ"));

            Assert.Equal("ZJ01", ds.Tables["dtBase"].Rows[0]["ZJLSH"]);
            Assert.Equal("RZ-01", ds.Tables["dtJCZ"].Rows[0]["LICENSE_NO"]);
            DataRow brake = ds.Tables["dtBrakeD"].Rows[0];
            // The failed rate is starred and named in FailItems, while imbalance 22 shows as 二级
            // without being listed as a failure.
            Assert.Equal("65*", brake["YZZDLV"]);
            Assert.Equal("不合格", brake["YZZDLV_PD"]);
            Assert.Equal("二级", brake["YZBPHLV_PD"]);
            Assert.Equal("一轴制动率不合格、", ds.Tables["dtOthers"].Rows[0]["FailItems"]);
        }

        [Fact]
        public void MaintenanceReportMergesRetestsOverTheFirstInspection()
        {
            Vehicle("Z20260301001-01", new { JYXM = "B1," });
            Brake("Z20260301001-01", "2");
            Insert("RESULT_BRAKE_ZJ", new { JCLSH = "Z20260301001-02", YZZDLV = "66", YZZDLV_PD = "1" });
            DataSet ds = new ZJReport(Car("Z20260301001-02"), false).BindReportResource_EJ(Report("ZJReport_EJ"));

            DataRow brake = ds.Tables["dtBrakeD"].Rows[0];
            // The -02 row holds only the rate and its verdict, so the rate comes from -02 and the
            // imbalance 5 from the -01 row beneath it.
            Assert.Equal("66", brake["YZZDLV"]);
            Assert.Equal("合格", brake["YZZDLV_PD"]);
            Assert.Equal("5", brake["YZBPHLV"]);
        }
    }
}
