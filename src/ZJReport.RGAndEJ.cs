/*
 * Fills the tables of a report DataSet for two report layouts. For the RG layout,
 * GetDataTableRG_SJ merges every linked inspection record into one row: it splits delimited text
 * fields into values and check marks, and sorts numbered defect codes into five sections by range.
 * For the EJ layout, five instrument tables share one fill that runs once per DataSet, and the
 * station table is built by copying a model's text properties into matching columns. Both Bind
 * methods return the DataSet they were given and discard the tables the fills return. Private
 * helpers fetch each linked record of one result type and merge them through
 * ModelReflection.AutoMapping.
 */
using System;
using System.Collections.Generic;
using System.Data;
using BLL;
using Model;

namespace WelriRex
{
    public partial class ZJReport : VehicleBase
    {
        /// <summary>
        /// Eleven members with default underlying values, counting from 0 for M1 up to 10 for None,
        /// which is last.
        /// </summary>
        public enum ZJ_CLZL
        {
            M1, M2, M3, N1, N2, N3, O1, O2, O3, O4, None
        }

        /// <summary>
        /// 获得报告打印模板ZJ数据，相关部分（SJ表）
        /// </summary>
        /// <param name="dtSJ">dtSJ数据结构</param>
        public DataTable GetDataTableRG_SJ(DataTable dtSJ)
        {
            // lstCheck collects the codes from RGJYBHGX and lstCheckC those from DGJYBHGX; both
            // keep growing across all linked records.
            List<int> lstCheck = new List<int>();
            List<int> lstCheckC = new List<int>();
            RESULT_CHASISS_MANUAL_ZJ_BLL bll_RESULT_CHASISS_MANUAL_ZJ_BLL = new RESULT_CHASISS_MANUAL_ZJ_BLL();
            // Every column starts as Nothing, except the defect sections, which start empty so
            // that they hold only the codes appended to them.
            DataRow drSJ = dtSJ.NewRow();
            for (int i = 0; i < dtSJ.Columns.Count; i++)
            {
                drSJ[dtSJ.Columns[i]] = Nothing;
            }
            drSJ["WYXRZBHGX"] = Empty;
            drSJ["GZXXZD"] = Empty;
            drSJ["WGJC"] = Empty;
            drSJ["YXJC"] = Empty;
            drSJ["DPJC"] = Empty;
            // JCLSH is set once from this object's number, not from any linked record.
            drSJ["JCLSH"] = JCLSH;
            // Each pass writes the same row. A scalar value from a later record replaces an
            // earlier one. A Check mark set by one record stays until a later record's field is
            // empty and its else branch writes Empty; for example, CSYJSS "4,0," and then "4,1,"
            // leave both CSYJSS_LHSL_0 and CSYJSS_LHSL_1 checked.
            for (int indexJCLSH = 0; indexJCLSH < lstJCLSH.Count; indexJCLSH++)
            {
                RESULT_CHASISS_MANUAL_ZJ MODEL = bll_RESULT_CHASISS_MANUAL_ZJ_BLL.GetModel(lstJCLSH[indexJCLSH]);
                //轮胎花纹深度
                string LTHWSD = MODEL.LTHWSD;
                if (!string.IsNullOrEmpty(LTHWSD))
                {
                    // Needs at least one ';', and only the first two parts are read: "5.2;3.1"
                    // gives ZXL 5.2 and QTL 3.1, while GC is NothingC in both branches.
                    string[] results = LTHWSD.Split(';');
                    drSJ["LTHWSD_ZXL"] = results[0];
                    drSJ["LTHWSD_QTL"] = results[1];
                    drSJ["LTHWSD_GC"] = NothingC;
                }
                else
                {
                    drSJ["LTHWSD_ZXL"] = NothingC;
                    drSJ["LTHWSD_QTL"] = NothingC;
                    drSJ["LTHWSD_GC"] = NothingC;
                }
                string CSYJSS = MODEL.CSYJSS;
                if (!string.IsNullOrEmpty(CSYJSS))
                {
                    // The last character is dropped before splitting, so "4,0," becomes "4,0".
                    // LHSL gets 4, and because the second part is "0", CSYJSS_LHSL_0 is checked;
                    // any other second part checks _1.
                    CSYJSS = CSYJSS.Substring(0, CSYJSS.Length - 1);
                    string[] results = CSYJSS.Split(',');
                    drSJ["CSYJSS_LHSL"] = results[0];
                    if (results[1] == "0")
                    {
                        drSJ["CSYJSS_LHSL_0"] = Check;
                    }
                    else
                    {
                        drSJ["CSYJSS_LHSL_1"] = Check;
                    }
                }
                else
                {
                    // With no value, the count column keeps Nothing or an earlier record's count,
                    // while both marks become Empty.
                    drSJ["CSYJSS_LHSL_0"] = Empty;
                    drSJ["CSYJSS_LHSL_1"] = Empty;
                }
                string CSBMTZ = MODEL.CSBMTZ;
                if (!string.IsNullOrEmpty(CSBMTZ))
                {
                    string[] results = CSBMTZ.Split(',');
                    // The first part maps inverted ("0" checks PS_1, anything else PS_0), while
                    // the second maps directly ("0" checks YZ_0); so "0,1" checks PS_1 and YZ_1.
                    if (results[0] == "0")
                    {
                        drSJ["CSBMTZ_PS_1"] = Check;
                    }
                    else
                    {
                        drSJ["CSBMTZ_PS_0"] = Check;
                    }
                    if (results[1] == "0")
                    {
                        drSJ["CSBMTZ_YZ_0"] = Check;
                    }
                    else
                    {
                        drSJ["CSBMTZ_YZ_1"] = Check;
                    }
                }
                else
                {
                    drSJ["CSBMTZ_PS_1"] = Empty;
                    drSJ["CSBMTZ_PS_0"] = Empty;
                    drSJ["CSBMTZ_YZ_0"] = Empty;
                    drSJ["CSBMTZ_YZ_1"] = Empty;
                }
                string MCBL = MODEL.MCBL;
                if (!string.IsNullOrEmpty(MCBL))
                {
                    // The trailing character is dropped, so "1,0,1," becomes "1,0,1" and checks
                    // SFWH, 25_0 and MF_0. MF maps inverted, and SFWH is only set on "1";
                    // otherwise it keeps its earlier value.
                    MCBL = MCBL.Substring(0, MCBL.Length - 1);
                    string[] results = MCBL.Split(',');
                    if (results[0] == "1")
                    {
                        drSJ["MCBL_SFWH"] = Check;
                    }
                    if (results[1] == "1")
                    {
                        drSJ["MCBL_25_1"] = Check;
                    }
                    else
                    {
                        drSJ["MCBL_25_0"] = Check;
                    }
                    if (results[2] == "1")
                    {
                        drSJ["MCBL_MF_0"] = Check;
                    }
                    else
                    {
                        drSJ["MCBL_MF_1"] = Check;
                    }
                }
                else
                {

                    drSJ["MCBL_SFWH"] = Empty;
                    drSJ["MCBL_25_1"] = Empty;
                    drSJ["MCBL_25_0"] = Empty;
                    drSJ["MCBL_MF_0"] = Empty;
                    drSJ["MCBL_MF_1"] = Empty;
                }
                string DCBWGDC = MODEL.DCBWGDC;
                if (!string.IsNullOrEmpty(DCBWGDC))
                {
                    // Only the part before the first ';' is read, and it must hold four
                    // comma-separated values in the order L1, R1, L2, R2: "10,11,12,13;…" puts 10
                    // in L1 and 13 in R2. An empty value has no else branch, so the columns keep
                    // what an earlier record or the start wrote.
                    string[] results = DCBWGDC.Split(';');
                    string[] resultsDC = results[0].Split(',');
                    drSJ["DCBWGDC_DC_L1"] = resultsDC[0];
                    drSJ["DCBWGDC_DC_R1"] = resultsDC[1];
                    drSJ["DCBWGDC_DC_L2"] = resultsDC[2];
                    drSJ["DCBWGDC_DC_R2"] = resultsDC[3];

                    // The GC side of this group is always written as Nothing when a value is
                    // present.
                    drSJ["DCBWGDC_GC_L1"] = Nothing;
                    drSJ["DCBWGDC_GC_R1"] = Nothing;
                    drSJ["DCBWGDC_GC_L2"] = Nothing;
                    drSJ["DCBWGDC_GC_R2"] = Nothing;
                }
                // A later record with no value overwrites an earlier record's value with NothingC.
                if (!string.IsNullOrEmpty(MODEL.ZXPZDZYZDL))
                {
                    drSJ["ZXPZDZYZDL"] = MODEL.ZXPZDZYZDL;
                }
                else
                {
                    drSJ["ZXPZDZYZDL"] = NothingC;
                }
                // A new BLL object is created on every pass of the loop.
                BLL.RESULT_OVERALLSIZE_BLL bll_RESULT_OVERALLSIZE_BLL = new BLL.RESULT_OVERALLSIZE_BLL();
                // The filter uses the record of this pass. Single quotes are doubled to stay inside
                // the SQL literal. With several rows, the last row's sizes remain.
                RESULT_OVERALLSIZE[] arrOVERALLSIZE = bll_RESULT_OVERALLSIZE_BLL.GetModelList("JCLSH='" + lstJCLSH[indexJCLSH].Replace("'", "''") + "'");
                for (int i = 0; i < arrOVERALLSIZE.Length; i++)
                {
                    drSJ["ZCSCWKCCCD"] = arrOVERALLSIZE[i].ZCSCWKCCCD;
                    drSJ["ZCSCWKCCKD"] = arrOVERALLSIZE[i].ZCSCWKCCKD;
                    drSJ["ZCSCWKCCGD"] = arrOVERALLSIZE[i].ZCSCWKCCGD;
                    drSJ["HXSCWKCCCD"] = arrOVERALLSIZE[i].HXSCWKCCCD;
                    drSJ["HXSCWKCCKD"] = arrOVERALLSIZE[i].HXSCWKCCKD;
                    drSJ["HXSCWKCCGD"] = arrOVERALLSIZE[i].HXSCWKCCGD;
                    drSJ["GCSCWKCCCD"] = arrOVERALLSIZE[i].GCSCWKCCCD;
                    drSJ["GCSCWKCCKD"] = arrOVERALLSIZE[i].GCSCWKCCKD;
                    drSJ["GCSCWKCCGD"] = arrOVERALLSIZE[i].GCSCWKCCGD;

                }
                string CXLBGD = MODEL.CXLBGD;
                if (!string.IsNullOrEmpty(CXLBGD))
                {
                    // Needs at least three ';'-separated parts: "a;b;c" gives DC a and GC c, and
                    // the middle part is not read. With no value, both columns keep their earlier
                    // content.
                    string[] results = CXLBGD.Split(';');
                    drSJ["CXLBGD_DC"] = results[0];
                    drSJ["CXLBGD_GC"]=results[2];
                }

                //异常检测相关项目
                // Each record's defect codes join the lists; only codes not shown by an earlier
                // record are appended, so each code appears once.
                List<int> lstShown = ZJComminItems(lstCheck, lstCheckC);
                // Blank or whitespace-only text adds nothing. The two fields feed separate lists,
                // and ZJComminItems takes both lists together, both before and after they grow.
                if (!string.IsNullOrWhiteSpace(MODEL.RGJYBHGX))
                {
                    ZJGetItemsAndFilter(MODEL.RGJYBHGX.Trim(), lstCheck);
                }
                if (!string.IsNullOrWhiteSpace(MODEL.DGJYBHGX))
                {
                    ZJGetItemsAndFilter(MODEL.DGJYBHGX.Trim(), lstCheckC);
                }
                // Subtracts the codes returned before this record's additions. If lstShown was {3,
                // 20} and the call now returns {3, 20, 70}, lstAll is {70}; FindAll keeps the
                // order that ZJComminItems returns.
                List<int> lstAll = ZJComminItems(lstCheck, lstCheckC).FindAll(item => !lstShown.Contains(item));
                foreach (int item in lstAll)
                {
                    // Fixed bounds choose the section: below 12 goes to WYXRZBHGX, 12 to 15 to
                    // GZXXZD, 16 to 68 to WGJC, 69 to 84 to YXJC, and 85 or more to DPJC. Each
                    // code is followed by '、' and preceded by G when IsGC is set: code 20 makes
                    // WGJC "20、" or "G20、", and a further code 30 makes it "20、30、". The trailing
                    // '、' stays in the text.
                    if (item < 12)
                    {
                        if (IsGC)
                        {
                            drSJ["WYXRZBHGX"] = drSJ["WYXRZBHGX"] + "G" + item + "、";
                        }
                        else
                        {
                            drSJ["WYXRZBHGX"] = drSJ["WYXRZBHGX"].ToString() + item + "、";
                        }
                    }
                    else if (item < 16)
                    {
                        if (IsGC)
                        {
                            drSJ["GZXXZD"] = drSJ["GZXXZD"] + "G" + item + "、";
                        }
                        else
                        {
                            drSJ["GZXXZD"] = drSJ["GZXXZD"].ToString() + item + "、";
                        }
                    }
                    else if (item < 69)//外观
                    {
                        if (IsGC)
                        {
                            drSJ["WGJC"] = drSJ["WGJC"] + "G" + item + "、";
                        }
                        else
                        {
                            drSJ["WGJC"] = drSJ["WGJC"].ToString() + item + "、";
                        }
                    }
                    else if (item < 85)
                    {
                        if (IsGC)
                        {
                            drSJ["YXJC"] = drSJ["YXJC"] + "G" + item + "、";
                        }
                        else
                        {
                            drSJ["YXJC"] = drSJ["YXJC"].ToString() + item + "、";
                        }
                    }
                    else
                    {
                        if (IsGC)
                        {
                            drSJ["DPJC"] = drSJ["DPJC"] + "G" + item + "、";
                        }
                        else
                        {
                            drSJ["DPJC"] = drSJ["DPJC"].ToString() + item + "、";
                        }
                    }
                }
            }
            // A defect section that no record gave a code shows NothingC.
            if (drSJ["WYXRZBHGX"].ToString() == Empty)
            {
                drSJ["WYXRZBHGX"] = NothingC;
            }
            if (drSJ["GZXXZD"].ToString() == Empty)
            {
                drSJ["GZXXZD"] = NothingC;
            }
            if (drSJ["WGJC"].ToString() == Empty)
            {
                drSJ["WGJC"] = NothingC;
            }
            if (drSJ["YXJC"].ToString() == Empty)
            {
                drSJ["YXJC"] = NothingC;
            }
            if (drSJ["DPJC"].ToString() == Empty)
            {
                drSJ["DPJC"] = NothingC;
            }
            // Exactly one row is added. With no linked records it holds only Nothing, JCLSH and
            // NothingC in the defect sections.
            dtSJ.Rows.Add(drSJ);
            // The same table object that came in is returned, now holding the added row.
            return dtSJ;
        }

        #region RG报告
        /// <summary>
        /// 获得报告打印模板ZJ数据
        /// </summary>
        /// <param name="ds"></param>
        /// <returns></returns>
        public DataSet BindReportResource_RG(DataSet ds)
        {
            // The table names must match the DataSet, because ds.Tables[name] returns null for a
            // missing name. The fills receive the DataSet's own tables, their return values go
            // unused, and ds itself is returned.
            DataTable dtBase = GetDataTableRG_Base(ds.Tables["dtBase"]);
            DataTable dtPD = GetDataTableRG_PD(ds.Tables["dtRG"]);
            DataTable dtSJ = GetDataTableRG_SJ(ds.Tables["dtSJ"]);
            return ds;
        }
        #endregion
        #region EJ报告
        /// <summary>
        /// 获得报告打印模板ZJ数据
        /// </summary>
        /// <param name="ds"></param>
        /// <returns></returns>
        public DataSet BindReportResource_EJ(DataSet ds)
        {
            // The first empty instrument table, normally dtBrakeD, triggers the shared fill for
            // all five instrument tables. dtBase and dtJCZ are filled by their own paths.
            DataTable dtBase = GetDataTableEJ_Base(ds.Tables["dtBase"]);
            DataTable dtJCZ = GetDataTableEJ_JCZ(ds.Tables["dtJCZ"]);
            DataTable dtBrakeD = GetDataTableEJ_BrakeD(ds.Tables["dtBrakeD"]);
            DataTable dtLS = GetDataTableEJ_LS(ds.Tables["dtLS"]);
            DataTable dtPF = GetDataTableEJ_PF(ds.Tables["dtPF"]);
            DataTable dtLamp = GetDataTableEJ_Lamp(ds.Tables["dtLamp"]);
            DataTable dtOthers = GetDataTableEJ_Others(ds.Tables["dtOthers"]);
            return ds;
        }

        /// <summary>
        /// The inspection's base row, as the comprehensive report fills dtBase.
        /// </summary>
        public DataTable GetDataTableEJ_Base(DataTable dtBase)
        {
            // Delegates to the base-row fill that the comprehensive report also uses.
            return GetDataTableReport_Base(dtBase);
        }

        /// <summary>
        /// The station's row.
        /// </summary>
        public DataTable GetDataTableEJ_JCZ(DataTable dtJCZ)
        {
            // StationInfo supplies the values for the single row added here.
            return AddEJRow(dtJCZ, StationInfo);
        }

        /// <summary>
        /// The per-axle brake values and verdicts, as the instrument (YQ) report fills dtBrakeD.
        /// </summary>
        public DataTable GetDataTableEJ_BrakeD(DataTable dtBrakeD)
        {
            return GetDataTableEJ_YQ(dtBrakeD);
        }

        /// <summary>
        /// The road test values and verdicts, as the instrument (YQ) report fills dtLS.
        /// </summary>
        public DataTable GetDataTableEJ_LS(DataTable dtLS)
        {
            return GetDataTableEJ_YQ(dtLS);
        }

        /// <summary>
        /// The emission values and verdicts, as the instrument (YQ) report fills dtPF.
        /// </summary>
        public DataTable GetDataTableEJ_PF(DataTable dtPF)
        {
            return GetDataTableEJ_YQ(dtPF);
        }

        /// <summary>
        /// The headlamp values and verdicts, as the instrument (YQ) report fills dtLamp.
        /// </summary>
        public DataTable GetDataTableEJ_Lamp(DataTable dtLamp)
        {
            return GetDataTableEJ_YQ(dtLamp);
        }

        /// <summary>
        /// The speedometer, side slip and horn values, the images and the failed items, as the
        /// instrument (YQ) report fills dtOthers.
        /// </summary>
        public DataTable GetDataTableEJ_Others(DataTable dtOthers)
        {
            return GetDataTableEJ_YQ(dtOthers);
        }

        /// <summary>
        /// Fills the instrument tables of dt's DataSet through GetDataTablesYQ_XN once per report:
        /// the first call finds dt empty and runs it, the later calls find their table filled.
        /// </summary>
        private DataTable GetDataTableEJ_YQ(DataTable dt)
        {
            // A table that already has rows counts as filled and is returned unchanged. dt must
            // belong to a DataSet, since dt.DataSet is what gets passed on.
            if (dt.Rows.Count == 0)
            {
                GetDataTablesYQ_XN(dt.DataSet);
            }
            return dt;
        }

        /// <summary>
        /// Adds a row started with Nothing that holds the model's text values under the columns
        /// of the same name. JCLSH stays this inspection's number.
        /// </summary>
        private DataTable AddEJRow(DataTable dt, object model)
        {
            // SetDataTableDefaultValue takes dt by ref and returns the row, which is added to dt
            // after the property loop.
            DataRow dr = SetDataTableDefaultValue(ref dt, Nothing);
            foreach (System.Reflection.PropertyInfo property in new ModelReflection().GetPropertyInfos(model.GetType()))
            {
                // 'as string' yields null for a non-string property, so such properties, like
                // empty strings, leave their column at Nothing. Properties with no column of the
                // same name are skipped.
                string value = property.GetValue(model, null) as string;
                if (property.Name != "JCLSH" && dt.Columns.Contains(property.Name) && !string.IsNullOrEmpty(value))
                {
                    dr[property.Name] = value;
                }
            }
            dt.Rows.Add(dr);
            return dt;
        }
        #endregion
        #region 待定
        /// <summary>
        /// 报告双怠速测量
        /// </summary>
        /// <param name="jclsh"></param>
        /// <returns></returns>
        private RESULT_SDS Get_RESULT_SDS(string jclsh)
        {
            // The first fetched record becomes the result itself, replacing the new instance.
            // Every record, the first included, is then passed with it to AutoMapping, so the
            // returned object is the first record as changed by the later ones. An empty list
            // returns the new, unfilled instance.
            List<string> lstjclsh = GetAllJCLSH(jclsh, false);
            RESULT_SDS_BLL bll_RESULT_SDS_BLL = new RESULT_SDS_BLL();
            RESULT_SDS model = new RESULT_SDS();
            RESULT_SDS model2 = new RESULT_SDS();
            ModelReflection mr = new ModelReflection();
            for (int indexJCLSH = 0; indexJCLSH < lstjclsh.Count; indexJCLSH++)
            {
                // On the first pass, model and model2 become the same object before AutoMapping is
                // called.
                model2 = bll_RESULT_SDS_BLL.GetModel(lstjclsh[indexJCLSH]);
                if (indexJCLSH == 0)
                {
                    model = model2;
                }
                mr.AutoMapping(model2, model);
            }
            return model;
        }
        private RESULT_ASM Get_RESULT_ASM(string jclsh)
        {
            // Same merge as Get_RESULT_SDS, over RESULT_ASM records: the first record is the
            // result, and AutoMapping is applied once per record.
            List<string> lstjclsh = GetAllJCLSH(jclsh, false);
            RESULT_ASM_BLL bll_RESULT_ASM_BLL = new RESULT_ASM_BLL();
            RESULT_ASM model = new RESULT_ASM();
            RESULT_ASM model2 = new RESULT_ASM();
            ModelReflection mr = new ModelReflection();
            for (int indexJCLSH = 0; indexJCLSH < lstjclsh.Count; indexJCLSH++)
            {
                model2 = bll_RESULT_ASM_BLL.GetModel(lstjclsh[indexJCLSH]);
                if (indexJCLSH == 0)
                {
                    model = model2;
                }
                mr.AutoMapping(model2, model);
            }
            return model;
        }
        private RESULT_VMAS Get_RESULT_VMAS(string jclsh)
        {
            // Same merge as Get_RESULT_SDS, over RESULT_VMAS records; an empty list returns a new,
            // unfilled RESULT_VMAS.
            List<string> lstjclsh = GetAllJCLSH(jclsh, false);
            RESULT_VMAS_BLL bll_RESULT_VMAS_BLL = new RESULT_VMAS_BLL();
            RESULT_VMAS model = new RESULT_VMAS();
            RESULT_VMAS model2 = new RESULT_VMAS();
            ModelReflection mr = new ModelReflection();
            for (int indexJCLSH = 0; indexJCLSH < lstjclsh.Count; indexJCLSH++)
            {
                model2 = bll_RESULT_VMAS_BLL.GetModel(lstjclsh[indexJCLSH]);
                if (indexJCLSH == 0)
                {
                    model = model2;
                }
                mr.AutoMapping(model2, model);
            }
            return model;
        }
        /// <summary>
        /// 报告自由加速烟度测试
        /// </summary>
        /// <param name="jclsh"></param>
        private RESULT_ZYJS Get_RESULT_ZYJS(string jclsh)
        {
            // Same merge as Get_RESULT_SDS, over RESULT_ZYJS records: the first record is the
            // result, and AutoMapping is applied once per record.
            List<string> lstjclsh = GetAllJCLSH(jclsh, false);
            RESULT_ZYJS_BLL bll_RESULT_ZYJS_BLL = new RESULT_ZYJS_BLL();
            RESULT_ZYJS model = new RESULT_ZYJS();
            RESULT_ZYJS model2 = new RESULT_ZYJS();
            ModelReflection mr = new ModelReflection();
            for (int indexJCLSH = 0; indexJCLSH < lstjclsh.Count; indexJCLSH++)
            {
                model2 = bll_RESULT_ZYJS_BLL.GetModel(lstjclsh[indexJCLSH]);
                if (indexJCLSH == 0)
                {
                    model = model2;
                }
                mr.AutoMapping(model2, model);
            }
            return model;
        }

        private RESULT_LD Get_RESULT_LD(string jclsh)
        {
            // Same merge as Get_RESULT_SDS, over RESULT_LD records; an empty list returns a new,
            // unfilled RESULT_LD.
            List<string> lstjclsh = GetAllJCLSH(jclsh, false);
            RESULT_LD_BLL bll_RESULT_LD_BLL = new RESULT_LD_BLL();
            RESULT_LD model = new RESULT_LD();
            RESULT_LD model2 = new RESULT_LD();
            ModelReflection mr = new ModelReflection();
            for (int indexJCLSH = 0; indexJCLSH < lstjclsh.Count; indexJCLSH++)
            {
                model2 = bll_RESULT_LD_BLL.GetModel(lstjclsh[indexJCLSH]);
                if (indexJCLSH == 0)
                {
                    model = model2;
                }
                mr.AutoMapping(model2, model);
            }
            return model;
        }
        #endregion
    }
}
