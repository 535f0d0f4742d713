/*
 * One RESULT_LD row; GXSXS80, GXSXS90 and GXSXS100 share one GXSXSXZ and one verdict, GXSXS_PD,
 * while GL, GXSXS and LD each keep their own _PD.
 */
namespace Model
{
    public class RESULT_LD
    {
        public string JCLSH { get; set; }
        public string GLJG { get; set; }
        public string GLXZ { get; set; }
        public string GL_PD { get; set; }
        public string GXSXS100 { get; set; }
        public string GXSXS80 { get; set; }
        public string GXSXS90 { get; set; }
        public string GXSXSXZ { get; set; }
        public string GXSXS_PD { get; set; }
        public string LDDQY { get; set; }
        public string LDSD { get; set; }
        public string LDWD { get; set; }
        public string LD_PD { get; set; }
    }
}
