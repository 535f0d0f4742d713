/*
 * Four string columns; a null cell becomes "" when BaseBLL maps the row.
 */
namespace Model
{
    public class RESULT_SPEAKER
    {
        public string SCSJZ { get; set; }
        public string SJXZSX { get; set; }
        public string SJXZXX { get; set; }
        public string SJZ_PD { get; set; }
    }
}
