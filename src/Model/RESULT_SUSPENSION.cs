/*
 * QZ and HZ each have nine members in the same pattern: XSLVC with its XZSX and XZXX bounds and
 * its _PD, then YLXSLV and ZLXSLV with their _PD, then a group _PD. The lower bound is named
 * QZXSLVXZXX and HZXSLVXZXX, without the C.
 */
namespace Model
{
    public class RESULT_SUSPENSION
    {
        public string HZXSLVC { get; set; }
        public string HZXSLVCXZSX { get; set; }
        public string HZXSLVC_PD { get; set; }
        public string HZXSLVXZXX { get; set; }
        public string HZYLXSLV { get; set; }
        public string HZYLXSLV_PD { get; set; }
        public string HZZLXSLV { get; set; }
        public string HZZLXSLV_PD { get; set; }
        public string HZ_PD { get; set; }
        public string QZXSLVC { get; set; }
        public string QZXSLVCXZSX { get; set; }
        public string QZXSLVC_PD { get; set; }
        public string QZXSLVXZXX { get; set; }
        public string QZYLXSLV { get; set; }
        public string QZYLXSLV_PD { get; set; }
        public string QZZLXSLV { get; set; }
        public string QZZLXSLV_PD { get; set; }
        public string QZ_PD { get; set; }
    }
}
