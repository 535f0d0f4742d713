/*
 * Binds each model class to BaseBLL, which reads the table named after the model, and adds two
 * operations of its own: a partial update of RESULT_VEHICLE_INFO and an int-keyed lookup of
 * CONST_DEFINE_WEB. Values go to DbHelper as named parameters, while the SQL text is built only
 * from the table name and property names.
 */
using System.Collections.Generic;
using System.Reflection;
using DBUtility;
using Model;

namespace BLL
{
    public class INSPECTION_STATION_INFO_BLL : BaseBLL<INSPECTION_STATION_INFO> { }
    public class INSPECTION_DEV_REG_INFO_BLL : BaseBLL<INSPECTION_DEV_REG_INFO> { }
    public class LOGIN_VEHICLE_INFO_BLL : BaseBLL<LOGIN_VEHICLE_INFO> { }
    public class RESULT_SDS_BLL : BaseBLL<RESULT_SDS> { }
    public class RESULT_VMAS_BLL : BaseBLL<RESULT_VMAS> { }
    public class RESULT_ZYJS_BLL : BaseBLL<RESULT_ZYJS> { }
    public class RESULT_LD_BLL : BaseBLL<RESULT_LD> { }
    public class RESULT_BRAKE_BLL : BaseBLL<RESULT_BRAKE> { }
    public class RESULT_LAMP_BLL : BaseBLL<RESULT_LAMP> { }
    public class RESULT_SPEED_BLL : BaseBLL<RESULT_SPEED> { }
    public class RESULT_SIDESLIP_BLL : BaseBLL<RESULT_SIDESLIP> { }
    public class RESULT_ROAD_BLL : BaseBLL<RESULT_ROAD> { }
    public class RESULT_OVERALLSIZE_BLL : BaseBLL<RESULT_OVERALLSIZE> { }
    public class RESULT_KERBMASS_BLL : BaseBLL<RESULT_KERBMASS> { }
    public class RESULT_CHASISS_MANUAL_BLL : BaseBLL<RESULT_CHASISS_MANUAL> { }
    public class OUTLOOK_CHASISS_SUBITEM_BLL : BaseBLL<OUTLOOK_CHASISS_SUBITEM> { }
    public class BGD_SUGGEST_BLL : BaseBLL<BGD_SUGGEST> { }
    public class RESULT_CHASISS_MANUAL_ZJ_BLL : BaseBLL<RESULT_CHASISS_MANUAL_ZJ> { }
    public class RESULT_BRAKE_ZJ_BLL : BaseBLL<RESULT_BRAKE_ZJ> { }
    public class RESULT_DPCG_BLL : BaseBLL<RESULT_DPCG> { }
    public class RESULT_LAMP_ZJ_BLL : BaseBLL<RESULT_LAMP_ZJ> { }
    public class RESULT_SUSPENSION_BLL : BaseBLL<RESULT_SUSPENSION> { }
    public class RESULT_ASM_BLL : BaseBLL<RESULT_ASM> { }
    public class RESULT_SPEAKER_BLL : BaseBLL<RESULT_SPEAKER> { }
    public class RESULT_IMAGE_BLL : BaseBLL<RESULT_IMAGE> { }
    public class VEHICLE_DISPATCH_BLL : BaseBLL<VEHICLE_DISPATCH> { }

    public class RESULT_VEHICLE_INFO_BLL : BaseBLL<RESULT_VEHICLE_INFO>
    {
        /// <summary>
        /// Writes to the record with this inspection number only the members of model that are
        /// set (neither null nor empty); the other columns keep their values.
        /// </summary>
        public bool Update(RESULT_VEHICLE_INFO model, string JCLSH)
        {
            List<string> sets = new List<string>();
            List<KeyValuePair<string, object>> parameters = new List<KeyValuePair<string, object>>();
            // Every public property is read by reflection, so a new member on RESULT_VEHICLE_INFO
            // becomes a column this update may write, and that column must exist in the table.
            foreach (PropertyInfo property in typeof(RESULT_VEHICLE_INFO).GetProperties())
            {
                object value = property.GetValue(model, null);
                // A null value, or one that prints as empty, is left out, so this method cannot
                // clear a column; a value-type member such as an int at 0 prints "0" and is always
                // written.
                if (value != null && !string.IsNullOrEmpty(value.ToString()))
                {
                    sets.Add(property.Name + "=@" + property.Name);
                    parameters.Add(new KeyValuePair<string, object>("@" + property.Name, value));
                }
            }
            // With nothing to write, the method returns false without a database call, the same
            // answer as an update that matched no row.
            if (sets.Count == 0)
            {
                return false;
            }
            // The key has its own name, @WhereJCLSH, so it cannot clash with an @JCLSH set
            // parameter when the model's JCLSH is filled.
            parameters.Add(new KeyValuePair<string, object>("@WhereJCLSH", JCLSH));
            // Returns true when at least one row changed; every row sharing this JCLSH is updated.
            return DbHelper.ExecuteSql("update RESULT_VEHICLE_INFO set " + string.Join(",", sets) + " where JCLSH=@WhereJCLSH",
                parameters.ToArray()) > 0;
        }
    }

    public class CONST_DEFINE_WEB_BLL : BaseBLL<CONST_DEFINE_WEB>
    {
        /// <summary>
        /// The setting with this ID; a new, empty model when there is none.
        /// </summary>
        public CONST_DEFINE_WEB GetModel(int ID)
        {
            // Goes through GetModelBy with an int parameter; with no match the result is new
            // CONST_DEFINE_WEB(), with ID 0 and null strings rather than the "" a stored null
            // would give.
            return GetModelBy("ID", ID);
        }
    }
}
