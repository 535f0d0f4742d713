/*
 * One RESULT_ROAD row; the tests expect LSZDJL, LSZDXTSJ and LSZDPPQK to be spelled out in the
 * road text, and a retest's row to replace the earlier run's LSZD_PD and LSZDJL.
 */
namespace Model
{
    public class RESULT_ROAD
    {
        public string JCLSH { get; set; }
        public string LSJCCS { get; set; }
        public string LSJYY { get; set; }
        public string LSZCJL { get; set; }
        public string LSZCPD { get; set; }
        public string LSZC_PD { get; set; }
        public string LSZDCSD { get; set; }
        public string LSZDJL { get; set; }
        public string LSZDJLXZ { get; set; }
        public string LSZDJL_PD { get; set; }
        public string LSZDPPQK { get; set; }
        public string LSZDSCDK { get; set; }
        public string LSZDXTSJ { get; set; }
        public string LSZD_PD { get; set; }
        public string MFDD { get; set; }
        public string MFDDXZ { get; set; }
        public string MFDD_PD { get; set; }
    }
}
