/*
 * BaseBLL drops the columns that have no member here, such as the JCLSH and SingleFlag the tests
 * insert.
 */
namespace Model
{
    public class BGD_SUGGEST
    {
        public string SugNextEndTime { get; set; }
        public string SugNextStartTime { get; set; }
        public string SuggestItems { get; set; }
    }
}
