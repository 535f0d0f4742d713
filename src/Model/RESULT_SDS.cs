/*
 * One RESULT_SDS row with DS and GDS groups for CO and HC, each value beside its XZ member and its
 * _PD verdict, plus GLKQXS with SX and XX bounds.
 */
namespace Model
{
    public class RESULT_SDS
    {
        public string JCLSH { get; set; }
        public string DSCO { get; set; }
        public string DSCOXZ { get; set; }
        public string DSCO_PD { get; set; }
        public string DSHC { get; set; }
        public string DSHCXZ { get; set; }
        public string DSHC_PD { get; set; }
        public string GDSCO { get; set; }
        public string GDSCOXZ { get; set; }
        /// <summary>
        /// In the tests, DSCO_PD "2" with GDSCO_PD "1" gives DS_PD "1", and DSCO_PD "1" with
        /// GDSCO_PD "2" gives DS_PD "2" and SDS_PD 不合格.
        /// </summary>
        public string GDSCO_PD { get; set; }
        public string GDSHC { get; set; }
        public string GDSHCXZ { get; set; }
        public string GDSHC_PD { get; set; }
        public string GLKQXS { get; set; }
        public string GLKQXSSX { get; set; }
        public string GLKQXSXX { get; set; }
        public string GLKQXS_PD { get; set; }
        public string SDSDQY { get; set; }
        public string SDSJCCS { get; set; }
        public string SDSSD { get; set; }
        public string SDSWD { get; set; }
        public string SDS_PD { get; set; }
    }
}
