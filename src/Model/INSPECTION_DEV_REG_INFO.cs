/*
 * Five string columns of a device row; BaseBLL turns null cells into "" and drops any column not
 * named here.
 */
namespace Model
{
    public class INSPECTION_DEV_REG_INFO
    {
        public string SBCCBH { get; set; }
        public string SBMC { get; set; }
        public string SBRZBH { get; set; }
        public string SBXH { get; set; }
        public string SBZZC { get; set; }
    }
}
