namespace WelriRex
{
    /// <summary>
    /// The placeholder and the range symbols that the report rows print.
    /// </summary>
    public class global
    {
        public const string NullValue = "-";
        public const string MoreThan = "≥";
        public const string LessThan = "≤";
        public const string FromTo = "～";
    }

    /// <summary>
    /// The RESULT_BRAKE columns that the safety report's instrument table reads.
    /// </summary>
    public enum ModelColumnName
    {
        YZZDLV,
        YZZDLVBZ,
        YZZDLV_PD,
        YZBPHLV,
        YZBPHLVBZ,
        YZBPHLV_PD,
        YZJZZDLV,
        YZJZZDLVBZ,
        YZJZZDLV_PD,
        YZJZBPHLV,
        YZJZBPHLVBZ,
        YZJZBPHLV_PD,
        EZZDLV,
        EZZDLVBZ,
        EZZDLV_PD,
        EZBPHLV,
        EZBPHLVBZ,
        EZBPHLV_PD,
        EZJZZDLV,
        EZJZZDLVBZ,
        EZJZZDLV_PD,
        EZJZBPHLV,
        EZJZBPHLVBZ,
        EZJZBPHLV_PD,
        SZZDLV,
        SZZDLVBZ,
        SZZDLV_PD,
        SZBPHLV,
        SZBPHLVBZ,
        SZBPHLV_PD,
        SZJZZDLV,
        SZJZZDLVBZ,
        SZJZZDLV_PD,
        SZJZBPHLV,
        SZJZBPHLVBZ,
        SZJZBPHLV_PD,
        SIZZDLV,
        SIZZDLVBZ,
        SIZZDLV_PD,
        SIZBPHLV,
        SIZBPHLVBZ,
        SIZBPHLV_PD,
        WZZDLV,
        WZZDLVBZ,
        WZZDLV_PD,
        WZBPHLV,
        WZBPHLVBZ,
        WZBPHLV_PD,
        ZCSZDLV,
        SZDLVBZ,
        SZDLV_PD,
        ZCZDLV,
        ZCZDLVBZ,
        ZCZDLV_PD,
        QCLCZCBZ,
        QCLCZCZDLV,
        QCLCZC_PD
    }

    /// <summary>
    /// The tables of the instrument report's DataSet.
    /// </summary>
    public enum GlobalDataSetName
    {
        DtYQ,
        DtYQ_Item
    }
}
