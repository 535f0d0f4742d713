/*
 * One RESULT_VMAS row: four groups, CO, HC, NO and HC_NO, each with JG, XZ and _PD members, plus
 * DQY, SD, WD, PDFS and VMAS_PD.
 */
namespace Model
{
    public class RESULT_VMAS
    {
        public string JCLSH { get; set; }
        public string COJG { get; set; }
        public string COXZ { get; set; }
        public string CO_PD { get; set; }
        public string DQY { get; set; }
        public string HCJG { get; set; }
        public string HCXZ { get; set; }
        public string HC_NOJG { get; set; }
        public string HC_NOXZ { get; set; }
        public string HC_NO_PD { get; set; }
        public string HC_PD { get; set; }
        public string NOJG { get; set; }
        public string NOXZ { get; set; }
        public string NO_PD { get; set; }
        public string PDFS { get; set; }
        public string SD { get; set; }
        public string VMAS_PD { get; set; }
        public string WD { get; set; }
    }
}
