using System.Data;
using BLL;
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

        private static RESULT_VEHICLE_INFO Car(string jclsh = Jclsh, string jylbdh = "01,", string jyxm = "B1,")
        {
            return Vehicle(jclsh, new { JYLBDH = jylbdh, JYXM = jyxm, CYS = "5", ZJLSH = "ZJ01", CCRQ = "2019-12-01" });
        }

        private static void Brake(string jclsh, string yzzdlvPd, string yzbphlv = "5", string yzbphlvPd = "1")
        {
            Insert("RESULT_BRAKE_ZJ", new { JCLSH = jclsh, YZZDLV = "65", YZZDLVBZ = "60", YZZDLV_PD = yzzdlvPd, YZBPHLV = yzbphlv, YZBPHLVBZ = "20", YZBPHLV_PD = yzbphlvPd, YZZZDCZD = "3" });
        }

        [Fact]
        public void ComprehensiveReportJudgesTheVehicleAndWritesTheResultBack()
        {
            Brake(Jclsh, "1");
            DataSet ds = new ZJReport(Car(), true).BindReportResource_Report(Report("ZJReport_Report"));

            Assert.Equal("ZJ01", ds.Tables["dtBase"].Rows[0]["ZJLSH"]);
            Assert.Equal("合格", ds.Tables["dtBase"].Rows[0]["JYJG_PD"]);
            Assert.Equal("一轴制动率(%)", ds.Tables["dtYQ_Item"].Rows[0]["BG_ITEM_1"]);
            Assert.Equal("65", ds.Tables["dtYQ_Data"].Rows[0]["BG_DATA_1"]);
            Assert.Equal("≥60", ds.Tables["dtYQ_STD"].Rows[0]["BG_STD_1"]);
            Assert.Equal("合格", ds.Tables["dtYQ_PD"].Rows[0]["BG_PD_1"]);
            Assert.Equal("1", ds.Tables["dtYQ_Seq"].Rows[0]["YQ_Seq_1"]);
            RESULT_VEHICLE_INFO stored = new RESULT_VEHICLE_INFO_BLL().GetModel(Jclsh);
            Assert.Equal("1", stored.Z_RESULT);
            Assert.Equal("A12345", stored.HPHM);
            Assert.Equal("B1,", stored.JYXM);
        }
    }
}
