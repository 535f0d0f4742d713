/*
 * Three groups, ZC, GC and HX, each with CD, KD and GD members; the tests expect ZC's members to
 * print as CD×KD×GD, for example 4500×1800×1500, with ZCWKCC_PD "1" shown as 合格.
 */
namespace Model
{
    public class RESULT_OVERALLSIZE
    {
        public string JCLSH { get; set; }
        public string GCSCWKCCCD { get; set; }
        public string GCSCWKCCGD { get; set; }
        public string GCSCWKCCKD { get; set; }
        public string GCWKCC_PD { get; set; }
        public string HXSCWKCCCD { get; set; }
        public string HXSCWKCCGD { get; set; }
        public string HXSCWKCCKD { get; set; }
        public string WKCCJCCS { get; set; }
        public string ZCSCWKCCCD { get; set; }
        public string ZCSCWKCCGD { get; set; }
        public string ZCSCWKCCKD { get; set; }
        public string ZCWKCC_PD { get; set; }
    }
}
