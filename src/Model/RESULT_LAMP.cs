/*
 * One RESULT_LAMP row: each lamp prefix, ZW, ZN, YW and YN, repeats the same GQ, CZPY, CZPYL, DG
 * and _PD members. All members are strings, so marks such as "-" and values such as "0.6H" pass
 * through unchanged.
 */
namespace Model
{
    public class RESULT_LAMP
    {
        public string JCLSH { get; set; }
        /// <summary>
        /// DGGQXZ and the XX/SX pairs below are shared by all four prefixes rather than kept per
        /// lamp.
        /// </summary>
        public string DGGQXZ { get; set; }
        public string DGYNDJCCS { get; set; }
        public string DGYWDJCCS { get; set; }
        public string DGZNDJCCS { get; set; }
        public string DGZWDJCCS { get; set; }
        public string JGCZPYXZSX { get; set; }
        public string JGCZPYXZXX { get; set; }
        public string YGCZPYXZSX { get; set; }
        public string YGCZPYXZXX { get; set; }
        public string YNDJGCZPY { get; set; }
        public string YNDJGCZPYL { get; set; }
        /// <summary>
        /// In the tests a _PD of "2" puts the item among the failed ones, while "3", "-" and "" do
        /// not.
        /// </summary>
        public string YNDJGCZPY_PD { get; set; }
        public string YNDJGDG { get; set; }
        public string YNDYGCZPY { get; set; }
        public string YNDYGCZPYL { get; set; }
        public string YNDYGCZPY_PD { get; set; }
        public string YNDYGDG { get; set; }
        public string YNDYGGQ { get; set; }
        public string YNDYGGQ_PD { get; set; }
        public string YNDZ_PD { get; set; }
        public string YWDJGCZPY { get; set; }
        public string YWDJGCZPYL { get; set; }
        public string YWDJGCZPY_PD { get; set; }
        public string YWDJGDG { get; set; }
        public string YWDYGCZPY { get; set; }
        public string YWDYGCZPYL { get; set; }
        public string YWDYGCZPY_PD { get; set; }
        public string YWDYGDG { get; set; }
        public string YWDYGGQ { get; set; }
        public string YWDYGGQ_PD { get; set; }
        public string YWDZ_PD { get; set; }
        public string ZNDJGCZPY { get; set; }
        public string ZNDJGCZPYL { get; set; }
        public string ZNDJGCZPY_PD { get; set; }
        /// <summary>
        /// The tests expect this value, such as "800", to appear in Item7 of the ZNDJGCZPY entry as
        /// 灯高(左内近)800.
        /// </summary>
        public string ZNDJGDG { get; set; }
        public string ZNDYGCZPY { get; set; }
        public string ZNDYGCZPYL { get; set; }
        public string ZNDYGCZPY_PD { get; set; }
        public string ZNDYGDG { get; set; }
        public string ZNDYGGQ { get; set; }
        public string ZNDYGGQ_PD { get; set; }
        public string ZNDZ_PD { get; set; }
        public string ZWDJGCZPY { get; set; }
        public string ZWDJGCZPYL { get; set; }
        public string ZWDJGCZPY_PD { get; set; }
        public string ZWDJGDG { get; set; }
        public string ZWDYGCZPY { get; set; }
        public string ZWDYGCZPYL { get; set; }
        public string ZWDYGCZPY_PD { get; set; }
        public string ZWDYGDG { get; set; }
        public string ZWDYGGQ { get; set; }
        public string ZWDYGGQ_PD { get; set; }
        public string ZWDZ_PD { get; set; }
    }
}
