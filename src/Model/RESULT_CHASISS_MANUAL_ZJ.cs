/*
 * One RESULT_CHASISS_MANUAL_ZJ row, read only as strings by BaseBLL, so null cells arrive as "".
 * Many checks have just a _PD verdict, such as AQD_PD or ZWXLT_PD. Others pair a value with a
 * verdict, as LTHWSD does with LTHWSD_PD, or pair a _MS text with a _PD.
 */
namespace Model
{
    public class RESULT_CHASISS_MANUAL_ZJ
    {
        public string JCLSH { get; set; }
        public string AQD_PD { get; set; }
        public string CSBMTZ { get; set; }
        public string CSBMTZ_PD { get; set; }
        public string CSYJSS { get; set; }
        public string CSYJSSL_PD { get; set; }
        public string CXLBGD { get; set; }
        public string DCBWGDC { get; set; }
        public string DCBWGDC_PD { get; set; }
        /// <summary>
        /// Besides the code lists it shares with RESULT_CHASISS_MANUAL, this row adds DGJYBJCX; a
        /// new member must match a column name, ignoring case, or BaseBLL leaves it unset.
        /// </summary>
        public string DGJYBHGX { get; set; }
        public string DGJYBJCX { get; set; }
        public string DPBJ_MS { get; set; }
        public string DPBJ_PD { get; set; }
        public string FDJCNZDMHZZ_PD { get; set; }
        public string HCPD_MS { get; set; }
        public string HCPD_PD { get; set; }
        public string HSQHQTFZZZ_PD { get; set; }
        public string LTHWSD { get; set; }
        public string LTHWSD_PD { get; set; }
        public string MCBL { get; set; }
        public string MCBL_PD { get; set; }
        public string PSZDQ_PD { get; set; }
        public string RGJYBHGX { get; set; }
        public string RGJYBJCX { get; set; }
        public string WGJC_MS { get; set; }
        public string WGJC_PD { get; set; }
        public string WXDWXTCZZD_PD { get; set; }
        public string WYXRD_MS { get; set; }
        public string WYXRD_PD { get; set; }
        public string XSGNXXZZ_PD { get; set; }
        public string YSKQGZHYSFLZZ_PD { get; set; }
        public string YXJC_MS { get; set; }
        public string YXJC_PD { get; set; }
        public string ZCGZZD_MS { get; set; }
        public string ZCGZZD_PD { get; set; }
        public string ZDFBSZZ_PD { get; set; }
        public string ZDJXZDTZZZ_PD { get; set; }
        public string ZWXLT_PD { get; set; }
        public string ZXPZDZYZDL { get; set; }
        public string ZXPZDZYZDL_PD { get; set; }
    }
}
