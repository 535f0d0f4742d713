/*
 * JSDJPDType is an int, filled through Convert.ChangeType; a null cell leaves it at 0.
 */
namespace Model
{
    public class OUTLOOK_CHASISS_SUBITEM
    {
        public int JSDJPDType { get; set; }
        public string MNAME { get; set; }
    }
}
