/*
 * One RESULT_ZYJS row: four readings, ZYJSJG1 to ZYJSJG4, with ZYJSPJZ, ZYJSXZ and the verdict
 * ZYJS_PD, plus ZYJSDQY, ZYJSSD, ZYJSWD and ZYJSDSZS.
 */
namespace Model
{
    public class RESULT_ZYJS
    {
        public string JCLSH { get; set; }
        public string ZYJSDQY { get; set; }
        public string ZYJSDSZS { get; set; }
        public string ZYJSJG1 { get; set; }
        public string ZYJSJG2 { get; set; }
        public string ZYJSJG3 { get; set; }
        public string ZYJSJG4 { get; set; }
        public string ZYJSPJZ { get; set; }
        public string ZYJSSD { get; set; }
        public string ZYJSWD { get; set; }
        public string ZYJSXZ { get; set; }
        public string ZYJS_PD { get; set; }
    }
}
