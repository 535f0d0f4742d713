/*
 * Builds report data for one vehicle from shared instance state of this partial class, such as
 * Vehicle_Info, Vehicle_Info_GLC, the Is* flags, bJSDJPD and JCLSH, so that state must be loaded
 * before any method here is called. GetPDResultDJ turns a judgement code and a measured value into
 * a result text and short code pair. GetPQJCLSH looks up the newest earlier dispatch serial for
 * one item, using EscapeSqlLiteral on the values it splices into its filter string.
 * GetDataTableYQ_Base appends one row of vehicle base details to a caller-supplied DataTable.
 */
using System;
using System.Data;

namespace WelriRex
{
    public partial class ZJReport : VehicleBase
    {
        /// <summary>
        /// Returns two strings: index 0 is the result text (Level1, Level2, PassC or FailC) and
        /// index 1 is a short code ("YJX", "EJX", "GJX", "YBX" or empty). bJSDJPD switches between
        /// graded results and plain pass or fail.
        /// </summary>
        private string[] GetPDResultDJ(float fBPHLV, int iPD, bool bQZ, bool bGJX)
        {
            string[] arrRe = new string[2];

            if (bJSDJPD)
            {
                if (iPD == 1)
                {
                    // In graded mode with iPD 1, fBPHLV is checked against 20 when bQZ is true and
                    // 24 otherwise, both inclusive; e.g. 22 gives Level2 with bQZ but Level1
                    // without.
                    if (bQZ)
                    {
                        if (fBPHLV <= 20f)
                        {
                            arrRe[0] = Level1;
                            arrRe[1] = "YJX";
                        } 
                        else  
                        {
                            arrRe[0] = Level2;
                            arrRe[1] = "EJX";
                        }
                    }
                    else
                    {
                        if (fBPHLV <= 24f)
                        {
                            arrRe[0] = Level1;
                            arrRe[1] = "YJX";
                        }
                        else
                        {
                            arrRe[0] = Level2;
                            arrRe[1] = "EJX";
                        }
                    }
                }
                // 判定为1级
                else if (iPD == 10)
                {
                    arrRe[0] = Level1;
                    arrRe[1] = "YJX";
                }
                // 判定为2级
                else if (iPD == 11)
                {
                    arrRe[0] = Level2;
                    arrRe[1] = "EJX";
                }
                else
                {
                    // Any iPD other than 1, 10 or 11 lands here, including 0 and negatives, and
                    // bGJX picks the code.
                    arrRe[0] = FailC;

                    if (bGJX)
                    {
                        arrRe[1] = "GJX";
                    }
                    else
                    {
                        arrRe[1] = "YBX";
                    }
                }
            }
            else
            {
                if (iPD == 1)
                {
                    // Ungraded mode passes only iPD 1, with an empty string rather than null as
                    // its code.
                    arrRe[0] = PassC;
                    arrRe[1] = "";
                }
                else
                {
                    arrRe[0] = FailC;

                    if (bGJX)
                    {
                        arrRe[1] = "GJX";
                    }
                    else
                    {
                        arrRe[1] = "YBX";
                    }
                }
            }

            return arrRe;
        }

        /// <summary>
        /// Doubles each single quote, so O'Neil becomes O''Neil inside the quoted filter; null is
        /// returned unchanged.
        /// </summary>
        private static string EscapeSqlLiteral(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// Returns the serial of the newest matching dispatch record, or an empty string when
        /// strType is not in GetJYXM(), nothing matches, or any step throws.
        /// </summary>
        private string GetPQJCLSH(string strType)
        {
            string strJCLSH = "";

            try
            {
                if (GetJYXM().Contains(strType))
                {
                    // Number of months added to GXRQ below; it stays 0 when no FJRQ row exists, so
                    // only records whose GXRQ is still in the future then match.
                    int iFJRQ = 0;
                    BLL.CONST_DEFINE_WEB_BLL cdb = new BLL.CONST_DEFINE_WEB_BLL();
                    Model.CONST_DEFINE_WEB[] cdml = cdb.GetModelList("Code='FJRQ'");
                    if (cdml.Length > 0)
                    {
                        iFJRQ = Convert.ToInt32(cdml[0].ValueOfName);
                    }

                    BLL.VEHICLE_DISPATCH_BLL vdb = new BLL.VEHICLE_DISPATCH_BLL();
                    // Matches the vehicle key (plate-type code plus plate number), a serial
                    // starting with 'P', JYXM equal to strType followed by a comma, status 4, and
                    // GXRQ plus iFJRQ months later than now. Descending ID makes vdl[0] the
                    // newest; e.g. with iFJRQ 3 a record updated two months ago still matches.
                    Model.VEHICLE_DISPATCH[] vdl = vdb.GetModelList("VEHICLEID ='" + EscapeSqlLiteral(Vehicle_Info.HPZLDH + Vehicle_Info.HPHM)
                        + "' and substring(JCLSH,1,1)='P' and JYXM='" + EscapeSqlLiteral(strType) + ",' and JCZT_STATUS=4 and DATEADD(M," + iFJRQ
                        + ",GXRQ)>GETDATE() order by ID desc");
                    if (vdl.Length > 0)
                    {
                        strJCLSH = vdl[0].JCLSH;
                    }
                }
            }
            catch (Exception)
            {

            }

            return strJCLSH;
        }

        /// <summary>
        /// Adds one row to dtBase and returns that same table, so repeated calls add more rows;
        /// dtBase must already hold every column named here, or the indexer throws.
        /// </summary>
        public DataTable GetDataTableYQ_Base(DataTable dtBase)
        {
            DataRow dr = dtBase.NewRow();

            dr["JCLSH"] = JCLSH;
           

            // IsGC selects a layout where the vehicle's own data fills the trailer columns and the
            // motor-vehicle columns are cleared.
            if (!IsGC)
            {
                #region 正常站
                dr["ZC_HPHM"] = Vehicle_Info.HPHM;
                dr["ZC_HPZL"] = Vehicle_Info.HPZL;
                dr["FDJH"] = Vehicle_Info.FDJH;
                dr["LJXSLC"] = Vehicle_Info.LJXSLC;
                dr["QDXS"] = Vehicle_Info.QDXS;
                dr["ZXZXJXS"] = Vehicle_Info.ZXZXJXS;
                dr["RLLB"] = Vehicle_Info.RLLB;
                dr["LTGGLX"] = Vehicle_Info.LTGGLX;
                dr["YZLJ"] = Vehicle_Info.YZLJ;
                dr["KCLXDJ"] = Vehicle_Info.KCLXDJ;
                dr["HCCSXS"] = Vehicle_Info.HCCSXS;
                dr["QDZS"] = QDZSL;
                dr["QDZKZZL"] = Vehicle_Info.QDZKZZL;
                // Size is written as length×width×height; e.g. 4500, 1800 and 1700 give
                // "4500×1800×1700".
                dr["WKCC_DC"] = Vehicle_Info.CSC + "×" + Vehicle_Info.CSK + "×" + Vehicle_Info.CSG;
                // For IsHC the length column is cleared and the box height comes from ZCLBGD, or
                // null when that is empty.
                if (!IsHC)
                {
                    dr["CSC"] = Vehicle_Info.CSC;
                    dr["CXLBGD_DC"] = null;
                }
                else
                {
                    dr["CSC"] = null;
                    if (!string.IsNullOrEmpty(Vehicle_Info.ZCLBGD))
                    {
                        dr["CXLBGD_DC"] = Vehicle_Info.ZCLBGD;
                    }
                    else
                    {
                        dr["CXLBGD_DC"] = null;
                    }
                }

                // 客车类
                dr["BZZXS"] = Vehicle_Info.BZZXS;

                // 货车类
                dr["ZXZLX"] = Vehicle_Info.ZXZLXDH;
                dr["QZDZ"] = Vehicle_Info.QZDZ;

                // 挂车类
                dr["CYS"] = Vehicle_Info.CYS;
                dr["ZZS"] = Vehicle_Info.ZZS;
                dr["YGGSNFKT"] = Vehicle_Info.YGGSNFKT;

                if (IsQYC)
                {
                    dr["HDZH"] = Vehicle_Info.HDZH;
                }
                else
                {
                    dr["HDZH"] = null;
                }

                // When neither IsQYC nor IsCYC is true, EDGL, EDNJ and EDNJZS are not assigned and
                // keep the column default.
                if (IsQYC)
                {
                    dr["EDGL"] = null;
                    dr["EDNJ"] = Vehicle_Info.EDNJ;
                    dr["EDNJZS"] = Vehicle_Info.EDNJZS;
                }
                else if (IsCYC)
                {
                    dr["EDGL"] = Vehicle_Info.EDGL;
                    dr["EDNJ"] = null;
                    dr["EDNJZS"] = null;
                }

                // The trailer columns are filled from Vehicle_Info_GLC only when IsQCLC is true;
                // otherwise they are cleared.
                if (!IsQCLC)
                {
                    dr["GC_HPHM"] = null;
                    dr["GC_CLZL"] = null;
                    dr["GCZS"] = null;
                    dr["WKCC_GC"] = null;
                    dr["CXLBGD_GC"] = null;
                }
                else
                {
                    dr["GC_HPHM"] = Vehicle_Info_GLC.HPHM;
                    dr["GC_CLZL"] = Vehicle_Info_GLC.CLZL;
                    dr["GCZS"] = Vehicle_Info_GLC.ZZS;
                    dr["WKCC_GC"] = Vehicle_Info_GLC.CSC + "×" + Vehicle_Info_GLC.CSK + "×" + Vehicle_Info_GLC.CSG;
                    dr["CXLBGD_GC"] = Vehicle_Info_GLC.GCLBGD == "" ? null : Vehicle_Info_GLC.GCLBGD;
                }
                #endregion
            }
            else
            {
                #region 特殊专用作业
                dr["GC_HPHM"] = Vehicle_Info.HPHM;
                dr["GC_CLZL"] = Vehicle_Info.CLZL;
                dr["ZC_HPHM"] = null;
                dr["ZC_HPZL"] = null;
                dr["GCZS"] = Vehicle_Info.ZZS;
                dr["FDJH"] = null;
                dr["LJXSLC"] = null;
                dr["QDXS"] = null;
                dr["ZXZXJXS"] = null;
                dr["RLLB"] = null;
                dr["LTGGLX"] = null;
                dr["YZLJ"] = null;
                dr["CSC"] = null;
                dr["KCLXDJ"] = null;
                dr["HCCSXS"] = null;
                dr["QDZS"] = null;
                dr["QDZKZZL"] = null;
                dr["HDZH"] = null;
                dr["BZZXS"] = null;
                dr["ZXZLX"] = null;
                dr["QZDZ"] = null;
                dr["CYS"] = null;
                dr["ZZS"] = null;
                dr["YGGSNFKT"] = null;
                dr["CXLBGD_DC"] = null;
                dr["WKCC_DC"] = null;
                dr["WKCC_GC"] = Vehicle_Info.CSC + "×" + Vehicle_Info.CSK + "×" + Vehicle_Info.CSG;
                dr["CXLBGD_GC"] = Vehicle_Info.GCLBGD == "" ? null : Vehicle_Info.GCLBGD;
                #endregion
            }

            // The columns from here on are set in both layouts.
            dr["ZZL"] = Vehicle_Info.ZZL;
            dr["CSG"] = Vehicle_Info.CSG;
            // Empty strings in these fields are stored as null.
            dr["SYR"] = Vehicle_Info.SYR == "" ? null : Vehicle_Info.SYR;
            dr["YYZH"] = Vehicle_Info.YYZH;
            dr["JYLB"] = Vehicle_Info.JYLB == "" ? null : Vehicle_Info.JYLB;
            dr["YWLX"] = Vehicle_Info.YWLX == "" ? null : Vehicle_Info.YWLX;
            // JCXH is first stored as-is and then replaced by a letter for 1, 2 or 3; e.g. 2
            // becomes "B", while 4 stays 4.
            dr["JCXHSTR"] = Vehicle_Info.JCXH;
            if (Vehicle_Info.JCXH == 1)
            {
                dr["JCXHSTR"] = "A";
            }
            else if (Vehicle_Info.JCXH == 2)
            {
                dr["JCXHSTR"] = "B";
            }
            else if (Vehicle_Info.JCXH == 3)
            {
                dr["JCXHSTR"] = "C";
            }
            dr["CLXXSJ"] = Vehicle_Info.CLXXSJ;
            if (bShowAllJCLSH)
            {
                dr["ZJLSH"] = Vehicle_Info.ZJLSH;
            }
            else
            {
                dr["ZJLSH"] = Vehicle_Info.ZJLSH;
            }
            // Dates are rewritten as year-month-day text; Convert.ToDateTime throws on text it
            // cannot parse.
            dr["CCRQ"] = Convert.ToDateTime(Vehicle_Info.CCRQ).ToString("yyyy-MM-dd");
            dr["CCDJRQ"] = Convert.ToDateTime(Vehicle_Info.CCDJRQ).ToString("yyyy-MM-dd");
            dr["VIN"] = Vehicle_Info.VIN;
            dr["CLZL"] = Vehicle_Info.CLZL;
            dr["CSYS"] = Vehicle_Info.CSYS == "" ? null : Vehicle_Info.CSYS;

            string strZCZWZ = Vehicle_Info.ZCZWZ;
            if (!string.IsNullOrEmpty(strZCZWZ))
            {
                // Drops the final character, so a four-character value keeps its first three; a
                // null or empty value is stored as null.
                dr["ZCZWZ"] = strZCZWZ.Substring(0, strZCZWZ.Length - 1);
            }
            else
            {
                dr["ZCZWZ"] = null;
            }
            // The row joins the table only here, after all of its columns are set.
            dtBase.Rows.Add(dr);

            return dtBase;
        }
    }
}
