/*
 * The tests expect SCSD, such as "38.5", to reach dtOthers as stored.
 */
namespace Model
{
    public class RESULT_SPEED
    {
        public string JCLSH { get; set; }
        public string SCSD { get; set; }
        public string SDBZSX { get; set; }
        public string SDBZXX { get; set; }
        public string SDJCCS { get; set; }
        public string SD_PD { get; set; }
    }
}
