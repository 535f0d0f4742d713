namespace Model
{
    public class RESULT_VEHICLE_INFO
    {
        public string JCLSH { get; set; }
        public string BSXLX { get; set; }
        public string CCDJRQ { get; set; }
        public string CCRQ { get; set; }
        public string CHZHQQK { get; set; }
        public string CLZL { get; set; }
        public string CLZLDH { get; set; }
        public string CLZZCS { get; set; }
        public string CYS { get; set; }
        public string DPXH { get; set; }
        public string DWS { get; set; }
        public string FDJGS { get; set; }
        public string FDJPL { get; set; }
        public string FDJXH { get; set; }
        public string FDJZZCS { get; set; }
        public string GXRQ { get; set; }
        public string GYFS { get; set; }
        public string HPHM { get; set; }
        public string HPYS { get; set; }
        public string HPZLDH { get; set; }
        public string JCCS { get; set; }
        public string JCRQ { get; set; }
        public int? JCXH { get; set; }
        public string JQFS { get; set; }
        public string JYXM { get; set; }
        public string LJXSLC { get; set; }
        public string LTQY { get; set; }
        public string LXDH { get; set; }
        public string LXDZ { get; set; }
        public string PPXH { get; set; }
        public string PQHCLZZ { get; set; }
        public string QDXS { get; set; }
        public string QDZWZ { get; set; }
        public string RLLB { get; set; }
        public string RLLBDH { get; set; }
        public string RYBH { get; set; }
        public string SFSQCLC { get; set; }
        public string SYR { get; set; }
        public string SYXZ { get; set; }
        public string SYXZDH { get; set; }
        public string VIN { get; set; }
        public string WGJYY { get; set; }
        public string WQCZY { get; set; }
        public string XH { get; set; }
        public string YCY { get; set; }
        public string ZBZL { get; set; }
        public string ZXZLXDH { get; set; }
        public string ZZL { get; set; }
        public string ZZS { get; set; }
    }
}
