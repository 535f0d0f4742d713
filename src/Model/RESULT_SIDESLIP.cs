/*
 * Two groups of the same shape, QQCH and HQCH, each with SCZ, XZSX, XZXX and _PD; the tests expect
 * QQCHSCZ "2.1" to reach dtOthers unchanged.
 */
namespace Model
{
    public class RESULT_SIDESLIP
    {
        public string CHJCCS { get; set; }
        public string HQCHSCZ { get; set; }
        public string HQCHXZSX { get; set; }
        public string HQCHXZXX { get; set; }
        public string HQCH_PD { get; set; }
        public string QQCHSCZ { get; set; }
        public string QQCHXZSX { get; set; }
        public string QQCHXZXX { get; set; }
        public string QQCH_PD { get; set; }
    }
}
