/*
 * One RESULT_DPCG row in two groups, GK_ and YH_, each with its own _PD verdict; it has no JCLSH
 * member.
 */
namespace Model
{
    public class RESULT_DPCG
    {
        public string GK_DBGL { get; set; }
        public string GK_EDCS { get; set; }
        public string GK_JZL { get; set; }
        public string GK_PD { get; set; }
        public string GK_WDCS { get; set; }
        public string YH_BZ { get; set; }
        public string YH_PD { get; set; }
        public string YH_SCZ { get; set; }
    }
}
