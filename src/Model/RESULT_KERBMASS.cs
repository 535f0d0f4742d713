/*
 * There is no JCLSH member: GetModel still filters on the table's JCLSH column, and that column is
 * dropped on reading.
 */
namespace Model
{
    public class RESULT_KERBMASS
    {
        public string SCZBZL { get; set; }
        public string ZBZLJCCS { get; set; }
        public string ZBZLXZSX { get; set; }
        public string ZBZLXZXX { get; set; }
        public string ZBZL_PD { get; set; }
    }
}
