/*
 * One RESULT_CHASISS_MANUAL row; in the tests its _PD verdicts with their _MS texts, the code
 * lists and the BZ_ notes drive the manual items of the safety report and the manual-check report.
 */
namespace Model
{
    public class RESULT_CHASISS_MANUAL
    {
        public string JCLSH { get; set; }
        public string AQZZJY_MS { get; set; }
        public string AQZZJY_PD { get; set; }
        public string BZ_AQZZJC { get; set; }
        public string BZ_CLTZCSJC { get; set; }
        public string BZ_CLWGJC { get; set; }
        public string BZ_CLWYXJC { get; set; }
        public string BZ_DPBJJC { get; set; }
        public string BZ_DTDPJY { get; set; }
        public string BZ_LWCX { get; set; }
        public string CLTZCSJC_MS { get; set; }
        public string CLTZCSJC_PD { get; set; }
        public string DGJYBHGX { get; set; }
        public string DPBJ_MS { get; set; }
        public string DPBJ_PD { get; set; }
        public string DTDP_MS { get; set; }
        public string DTDP_PD { get; set; }
        public string LWCX_MS { get; set; }
        public string LWCX_PD { get; set; }
        /// <summary>
        /// Holds comma-ended code-text entries such as "3-左前灯破损,12-,"; in the tests each code marks
        /// its PD cell ×, and a code such as G3 throws FormatException.
        /// </summary>
        public string RGJYBHGX { get; set; }
        public string RGJYBJCX { get; set; }
        public string WGJC_MS { get; set; }
        public string WGJC_PD { get; set; }
        public string WYXRD_MS { get; set; }
        public string WYXRD_PD { get; set; }
    }
}
