/*
 * One RESULT_ASM row as BaseBLL maps it: every member is a string, so a null cell becomes "" and
 * any other cell goes through Convert.ChangeType to string.
 */
namespace Model
{
    public class RESULT_ASM
    {
        public string JCLSH { get; set; }
        /// <summary>
        /// ASM_PD stands alone; the other members come in threes that share a stem, such as
        /// CO2540JG, CO2540XZ and CO2540_PD.
        /// </summary>
        public string ASM_PD { get; set; }
        public string CO2540JG { get; set; }
        public string CO2540XZ { get; set; }
        public string CO2540_PD { get; set; }
        public string CO5025JG { get; set; }
        public string CO5025XZ { get; set; }
        public string CO5025_PD { get; set; }
        public string HC2540JG { get; set; }
        public string HC2540XZ { get; set; }
        public string HC2540_PD { get; set; }
        public string HC5025JG { get; set; }
        public string HC5025XZ { get; set; }
        public string HC5025_PD { get; set; }
        public string NO2540JG { get; set; }
        public string NO2540XZ { get; set; }
        public string NO2540_PD { get; set; }
        public string NO5025JG { get; set; }
        public string NO5025XZ { get; set; }
        public string NO5025_PD { get; set; }
    }
}
