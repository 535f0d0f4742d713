namespace Model
{
    public class RESULT_OVERALLSIZE
    {
        public string JCLSH { get; set; }
        public string WKCCJCCS { get; set; }
        public string ZCSCWKCCCD { get; set; }
        public string ZCSCWKCCGD { get; set; }
        public string ZCSCWKCCKD { get; set; }
        public string ZCWKCC_PD { get; set; }
    }
}
