/*
 * Checks the vehicle facts VehicleBase derives from a stored inspection record, reached through
 * PQReport instances. These are the inspection numbers a retest covers, the flags read from type,
 * use, fuel and date codes, the axle counts, and the test items gathered across retests.
 */
using System.Collections.Generic;
using Xunit;

namespace WelriRex.Tests
{
    public class VehicleBaseTests : Db
    {
        [Fact]
        public void RetestNumbersExpandUpToTheRepeatCount()
        {
            VehicleBase report = new PQReport(Vehicle("A202603G001-03"), true);
            Assert.Equal(new List<string> { "A202603G001-03" }, report.lstJCLSH);
            // A -NN suffix expands to every number from -01 to -NN; -00 gives an empty list, and a
            // number without a suffix gives itself.
            Assert.Equal(new List<string> { "A202603G001-01", "A202603G001-02", "A202603G001-03" }, report.GetAllJCLSH("A202603G001-03", false));
            Assert.Empty(report.GetAllJCLSH("A202603G001-00", false));
            Assert.Equal(new List<string> { "A202603G001" }, report.GetAllJCLSH("A202603G001", false));
        }

        [Fact]
        public void VehicleFlagsFollowTheRecordsCodes()
        {
            VehicleBase coach = new PQReport(Vehicle("A202603G001", new { CLZLDH = "K33", SYXZDH = "YA", RLLBDH = "B", QDZWZ = "1,3,", ZXZLXDH = "2", CCDJRQ = "2026-01-01", GXRQ = "2026-03-15" }), true);
            Assert.True(coach.IsGC);
            Assert.True(coach.IsKC && coach.IsXXKCAndWXKC && coach.IsYYC && coach.IsCYC && coach.IsNewVehicle);
            Assert.False(coach.IsHC || coach.IsQYC || coach.IsMTC);
            // QDZWZ 1,3, lists two drive axles and ZXZLXDH 2 gives two steered axles.
            Assert.Equal(2, coach.QDZSL);
            Assert.Equal(2, coach.ZXZSL);

            VehicleBase motorcycle = new PQReport(Vehicle("A20260300002", new { CLZLDH = "M21", RLLBDH = "A", QDZWZ = "1,", CCDJRQ = "2026-01-01", GXRQ = "2026-04-02" }), true);
            // With the same CCDJRQ as the coach, an update on 2026-04-02 is expected not to count
            // as new, where 2026-03-15 did.
            Assert.False(motorcycle.IsGC || motorcycle.IsZSLMTC || motorcycle.IsNewVehicle || motorcycle.IsYYC);
            Assert.True(motorcycle.IsMTC && motorcycle.IsQYC);
            Assert.Equal(1, motorcycle.QDZSL);
            Assert.Equal(1, motorcycle.ZXZSL);
            Assert.True(new PQReport(Vehicle("A20260300003", new { CLZLDH = "M12" }), true).IsZSLMTC);
            Assert.True(new PQReport(Vehicle("A20260300004", new { CLZLDH = "Q11" }), true).bQYC);
            Assert.True(new PQReport(Vehicle("A20260300005", new { CLZLDH = "Z11" }), true).IsZYC);
        }

        [Fact]
        public void TestCategoriesGatherRetestItemsOnce()
        {
            Vehicle("A20260300001-01", new { JYXM = "B1,R1,S1," });
            VehicleBase report = new PQReport(Vehicle("A20260300001-02", new { JYXM = "H1,B1,R2,Z1," }), false);
            // The -01 record's R1 is kept and its S1 dropped, and each item appears once. B1 is
            // stored in both records but listed once, and the R items come first.
            Assert.Equal(new List<string> { "R1", "R2", "H1", "B1", "Z1" }, report.lstJYXM);
            Assert.Equal("BSH", report.AJGetJYXM(null));

            VehicleBase single = new PQReport(Vehicle("A20260300002", new { JYXM = "S1,Z1,A1,B2," }), true);
            Assert.Equal(new List<string> { "S1", "Z1", "A1", "B2" }, single.lstJYXM);
            Assert.Equal("SAB", single.AJGetJYXM("S1,Z1,A1,B2,"));
        }
    }
}
