namespace Model
{
    public class RESULT_ROAD
    {
        public string JCLSH { get; set; }
        public string LSJCCS { get; set; }
        public string LSJYY { get; set; }
        public string LSZC_PD { get; set; }
        public string LSZDCSD { get; set; }
        public string LSZDJL { get; set; }
        public string LSZDPPQK { get; set; }
        public string LSZDXTSJ { get; set; }
        public string LSZD_PD { get; set; }
        public string MFDD { get; set; }
    }
}
