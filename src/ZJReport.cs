/*
 * Builds the data rows of a vehicle inspection report for one vehicle and records a pass or fail
 * code for it. The constructor puts the vehicle into a ZJ_CLZL category from IsKC, IsHC, IsGC, CYS
 * and ZZL. It also checks whether any run number in lstJCLSH has a manual chassis record, and
 * loads the linked vehicle record when IsQCLC is set. BindReportResource_Report drives the full
 * build: it resets the dicLevel counts, fills the base table, the manual chassis table and five
 * parallel item tables, then judges the vehicle from the counts that the item tables gathered. The
 * judgement text goes into the first row of dtBase, and a code of "1" or "2" is passed to
 * RESULT_VEHICLE_INFO_BLL.Update with JCLSH as the key.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using BLL;
using Model;
using DBUtility;

namespace WelriRex
{
    public partial class ZJReport : VehicleBase
    {
        /// <summary>
        /// The constructor sets Level1, Level2 and FlagFails to fixed default texts; callers can
        /// overwrite them after construction.
        /// </summary>
        private string _Level1;
        public string Level1
        {
            get { return _Level1; }
            set { _Level1 = value; }
        }
        /// <summary>
        ///     2018.10.30  添加手动摘要打印内容判定
        /// </summary>
        private bool _bShowDGSPPY;
        public bool bShowDGSPPY
        {
            get { return _bShowDGSPPY; }
            set { _bShowDGSPPY = value; }
        }
        private string _Level2;
        public string Level2
        {
            get { return _Level2; }
            set { _Level2 = value; }
        }
        /// <summary>
        ///     2018.10.30  添加不合格项不要*判定
        /// </summary>
        private string _FlagFails;
        public string FlagFails
        {
            get { return _FlagFails; }
            set { _FlagFails = value; }
        }
        /// <summary>
        ///     2018.10.30 添加浙江省技术等级判定startup
        /// </summary>
        private Dictionary<string, int> dicLevel = new Dictionary<string, int>();

        private Dictionary<string, string> dicYQFailItems = new Dictionary<string, string>();

        ~ZJReport()
        {
            // 析构函数
            dicLevel.Clear();

        }

        /// <summary>
        /// Holds the record passed to the constructor. The setter is private, so the value is fixed
        /// once the object is built.
        /// </summary>
        private RESULT_VEHICLE_INFO _Vehicle_Info;
        public RESULT_VEHICLE_INFO Vehicle_Info
        {
            get { return _Vehicle_Info; }
            private set { _Vehicle_Info = value; }
        }

        /// <summary>
        /// Filled by GetVehicleInfoByGLC. When IsQCLC is false it is a blank new instance, and
        /// GetDataTableReport_Base reads its properties only in the IsQCLC branch.
        /// </summary>
        private RESULT_VEHICLE_INFO _Vehicle_Info_GLC;
        public RESULT_VEHICLE_INFO Vehicle_Info_GLC
        {
            get { return _Vehicle_Info_GLC; }
            private set { _Vehicle_Info_GLC = value; }
        }

        /// <summary>
        /// True only when JYLBDH is exactly "12,". The comparison is ordinal, so "12" without the
        /// comma, or with spaces, gives false. This flag picks which grading rule
        /// BindReportResource_Report applies.
        /// </summary>
        private bool _bJSDJPD;
        public bool bJSDJPD
        {
            get { return _bJSDJPD; }
            private set { _bJSDJPD = value; }
        }

        /// <summary>
        /// The category found by ZJGetCLZL when the object is built; it does not change afterwards.
        /// </summary>
        private ZJ_CLZL _ZJ_CLZL_TYPE;
        public ZJ_CLZL ZJ_CLZL_TYPE
        {
            get { return _ZJ_CLZL_TYPE; }
            private set { _ZJ_CLZL_TYPE = value; }
        }

        /// <summary>
        /// True when GetIsTestRG found a manual chassis record for at least one run number. It
        /// decides whether GetDataTableReport_RG reads those records or blanks the fields.
        /// </summary>
        private bool _bTestRG;
        public bool bTestRG
        {
            get { return _bTestRG; }
            private set { _bTestRG = value; }
        }
        
        /// <summary>
        /// The order of these steps matters: Vehicle_Info must be assigned before
        /// GetVehicleInfoByGLC reads GLCJCLSH from it.
        /// </summary>
        public ZJReport(RESULT_VEHICLE_INFO result_vehicle_info, bool bSingle)
            : base(result_vehicle_info, bSingle)
        {
            Vehicle_Info = result_vehicle_info;
            bJSDJPD = Vehicle_Info.JYLBDH == "12," ? true : false;
            ZJ_CLZL_TYPE = ZJGetCLZL();
            bTestRG = GetIsTestRG();

            Level1 = "一级";
            Level2 = "二级";
            FlagFails = "*";
            bShowAllJCLSH = false;
            bShowDGSPPY = false;

            Vehicle_Info_GLC = GetVehicleInfoByGLC();

            // All five dicLevel keys must exist before GetDataTableReport_YQ applies += to them
            // and BindReportResource_Report reads them, because indexing a missing key throws
            // KeyNotFoundException. Adding the same key twice throws ArgumentException, so only
            // the constructor adds them.
            dicLevel.Add("FJX_YJ_T", 0);
            dicLevel.Add("FJX_EJ_T", 0);
            dicLevel.Add("FJX_F", 0);
            dicLevel.Add("YBX_F", 0);
            dicLevel.Add("GJX_F", 0);
        }

        /// <summary>
        /// Tests the categories in a fixed order and returns the first that matches, or None if
        /// none does. For example, with IsHC true and ZZL of 3500, IS_TYPE_N1 matches first and N1
        /// is returned; with 3501 it is N2.
        /// </summary>
        private ZJ_CLZL ZJGetCLZL()
        {
            if (IS_TYPE_M1())
            {
                return ZJ_CLZL.M1;
            }
            else if (IS_TYPE_M2())
            {
                return ZJ_CLZL.M2;
            }
            else if (IS_TYPE_M3())
            {
                return ZJ_CLZL.M3;
            }
            else if (IS_TYPE_N1())
            {
                return ZJ_CLZL.N1;
            }
            else if (IS_TYPE_N2())
            {
                return ZJ_CLZL.N2;
            }
            else if (IS_TYPE_N3())
            {
                return ZJ_CLZL.N3;
            }
            else if (IS_TYPE_O1())
            {
                return ZJ_CLZL.O1;
            }
            else if (IS_TYPE_O2())
            {
                return ZJ_CLZL.O2;
            }
            else if (IS_TYPE_O3())
            {
                return ZJ_CLZL.O3;
            }
            else if (IS_TYPE_O4())
            {
                return ZJ_CLZL.O4;
            }
            else
            {
                return ZJ_CLZL.None;
            }
        }

        /// <summary>
        /// Fetches the linked record through RESULT_VEHICLE_INFO_BLL.GetModel, using GLCJCLSH, only
        /// when IsQCLC is set. Otherwise it returns an empty new instance rather than null.
        /// </summary>
        private RESULT_VEHICLE_INFO GetVehicleInfoByGLC()
        {
            RESULT_VEHICLE_INFO result = new RESULT_VEHICLE_INFO();
            if (IsQCLC)
            {
                RESULT_VEHICLE_INFO_BLL bll_vehicle_info = new RESULT_VEHICLE_INFO_BLL();
                result = bll_vehicle_info.GetModel(Vehicle_Info.GLCJCLSH);
                return result;
            }
            return result;
        }

        /// <summary>
        /// The M tests need IsKC. M1 takes CYS below 10, while M2 and M3 take CYS above 9 and split
        /// on ZZL: 5000 gives M2 and 5001 gives M3.
        /// </summary>
        public bool IS_TYPE_M1()
        {
            bool bResult = false;
            if (IsKC && CYS < 10)
            {
                bResult = true;
            }
            return bResult;
        }

        public bool IS_TYPE_M2()
        {
            bool bResult = false;
            if (IsKC && CYS > 9 && ZZL <= 5000)
            {
                bResult = true;
            }
            return bResult;
        }

        public bool IS_TYPE_M3()
        {
            bool bResult = false;
            if (IsKC && CYS > 9 && ZZL > 5000)
            {
                bResult = true;
            }
            return bResult;
        }

        /// <summary>
        /// The N tests need IsHC and split on ZZL: up to 3500 is N1, above 3500 up to 12000 is N2,
        /// and above 12000 is N3.
        /// </summary>
        public bool IS_TYPE_N1()
        {
            bool bResult = false;
            if (IsHC && ZZL <= 3500)
            {
                bResult = true;
            }
            return bResult;
        }

        public bool IS_TYPE_N2()
        {
            bool bResult = false;
            if (IsHC && ZZL > 3500 && ZZL <= 12000)
            {
                bResult = true;
            }
            return bResult;
        }

        public bool IS_TYPE_N3()
        {
            bool bResult = false;
            if (IsHC && ZZL > 12000)
            {
                bResult = true;
            }
            return bResult;
        }

        /// <summary>
        /// The O tests need IsGC and split on ZZL: up to 750 is O1, up to 3500 is O2, up to 10000
        /// is O3, and anything above is O4.
        /// </summary>
        public bool IS_TYPE_O1()
        {
            bool bResult = false;
            if (IsGC && ZZL <= 750)
            {
                bResult = true;
            }
            return bResult;
        }

        public bool IS_TYPE_O2()
        {
            bool bResult = false;
            if (IsGC && ZZL > 750 && ZZL <= 3500)
            {
                bResult = true;
            }
            return bResult;
        }

        public bool IS_TYPE_O3()
        {
            bool bResult = false;
            if (IsGC && ZZL > 3500 && ZZL <= 10000)
            {
                bResult = true;
            }
            return bResult;
        }

        public bool IS_TYPE_O4()
        {
            bool bResult = false;
            if (IsGC && ZZL > 10000)
            {
                bResult = true;
            }
            return bResult;
        }

        /// <summary>
        /// Queries each run number in lstJCLSH in turn and stops at the first record whose JCLSH is
        /// not empty. An empty lstJCLSH gives false.
        /// </summary>
        private bool GetIsTestRG()
        {
            bool bResult = false; 
            RESULT_CHASISS_MANUAL_ZJ_BLL  bll = new RESULT_CHASISS_MANUAL_ZJ_BLL();
            for (int i = 0; i < lstJCLSH.Count; i++)
            {
                RESULT_CHASISS_MANUAL_ZJ model = bll.GetModel(lstJCLSH[i]);
                if (!string.IsNullOrEmpty(model.JCLSH))
                {
                    bResult = true;
                    break;
                }
            }
            return bResult;
        }

        /// <summary>
        ///     构建基本信息表
        /// </summary>
        /// <param name="dtBase"></param>
        /// <returns></returns>
        public DataTable GetDataTableReport_Base(DataTable dtBase)
        {
            // Every column named below must exist in dtBase, or the DataRow indexer throws
            // ArgumentException.
            DataRow dr = dtBase.NewRow();
            #region 赋值给DataRow

            dr["JCLSH"] = JCLSH;
            if (bShowAllJCLSH)
            {
                dr["ZJLSH"] = Vehicle_Info.ZJLSH;
            }
            else
            {
                dr["ZJLSH"] = Vehicle_Info.ZJLSH;
            }
            dr["JYLB"] = Vehicle_Info.JYLB;
            dr["YWLX"] = Vehicle_Info.YWLX;
            // Goes through Convert.ToDateTime, so text that cannot be parsed as a date throws
            // FormatException.
            dr["JCRQ"] = Convert.ToDateTime(Vehicle_Info.JCRQ).ToString("yyyy-MM-dd");
            // Left empty here. BindReportResource_Report later writes the verdict into Rows[0] of
            // the same table.
            dr["JYJG_PD"] = "";

            // A vehicle for which IsGC is false fills the ZC columns from its own record. A
            // vehicle for which IsGC is true fills the GC columns from its own record and sets
            // every ZC column to Nothing.
            if (!IsGC)
            {
                dr["ZC_HPHM"] = Vehicle_Info.HPHM;
                dr["ZC_WTR"] = Vehicle_Info.SYR;
                dr["ZC_CLZL"] = Vehicle_Info.CLZL;
                dr["ZC_PPXH"] = Vehicle_Info.PPXH;
                dr["ZC_YYZH"] = Vehicle_Info.YYZH;
                dr["ZC_CCDJRQ"] = Vehicle_Info.CCDJRQ;
                //2018.10.30 add
                dr["ZC_CCRQ"] = Vehicle_Info.CCRQ;
                dr["ZC_CSYS"] = Vehicle_Info.CSYS;
                dr["ZC_VIN"] = Vehicle_Info.VIN;
                dr["ZC_FDJH"] = Vehicle_Info.FDJH;
                dr["ZC_LXDZ"] = Vehicle_Info.LXDZ;
                if (!IsQCLC)
                {
                    dr["GC_HPHM"] = Nothing;
                    dr["GC_CLZL"] = Nothing;
                    dr["GC_YXXSZJ"] = Nothing;
                    dr["GC_WTR"] = Nothing;
                    dr["GC_PPXH"] = Nothing;
                    dr["GC_YYZH"] = Nothing;
                    dr["GC_CCDJRQ"] = Nothing;
                    dr["GC_CCRQ"] = Nothing;
                    dr["GC_VIN"] = Nothing;
                }
                else
                {
                    // The GC columns come from the linked record loaded in the constructor.
                    // GC_YXXSZJ is set to Nothing in every branch of this method.
                    dr["GC_HPHM"] = Vehicle_Info_GLC.HPHM;
                    dr["GC_CLZL"] = Vehicle_Info_GLC.CLZL;
                    dr["GC_YXXSZJ"] = Nothing;
                    dr["GC_WTR"] = Vehicle_Info_GLC.SYR;
                    dr["GC_PPXH"] = Vehicle_Info_GLC.PPXH;
                    dr["GC_YYZH"] = Vehicle_Info_GLC.YYZH;
                    dr["GC_CCDJRQ"] = Vehicle_Info_GLC.CCDJRQ;
                    dr["GC_CCRQ"] = Vehicle_Info_GLC.CCRQ;
                    dr["GC_VIN"] = Vehicle_Info_GLC.VIN;
                }
            }
            else
            {
                dr["GC_HPHM"] = Vehicle_Info.HPHM;
                dr["GC_WTR"] = Vehicle_Info.SYR;
                dr["GC_CLZL"] = Vehicle_Info.CLZL;
                dr["GC_PPXH"] = Vehicle_Info.PPXH;
                dr["GC_YYZH"] = Vehicle_Info.YYZH;
                dr["GC_CCDJRQ"] = Vehicle_Info.CCDJRQ;
                //2018.10.30 add
                dr["GC_CCRQ"] = Vehicle_Info.CCRQ;
                dr["GC_VIN"] = Vehicle_Info.VIN;

                dr["GC_YXXSZJ"] = Nothing;
                dr["ZC_HPHM"] = Nothing;
                dr["ZC_WTR"] = Nothing;
                dr["ZC_CLZL"] = Nothing;
                dr["ZC_PPXH"] = Nothing;
                dr["ZC_YYZH"] = Nothing;
                dr["ZC_CCDJRQ"] = Nothing;
                dr["ZC_CCRQ"] = Nothing;
                dr["ZC_CSYS"] = Nothing;
                dr["ZC_VIN"] = Nothing;
                dr["ZC_FDJH"] = Nothing;
                dr["ZC_LXDZ"] = Nothing;
            }
            #endregion
            dtBase.Rows.Add(dr);//赋值完后必须添加到Table的行集合里去
            return dtBase;
        }

        /// <summary>
        ///     构建人工检测表（底盘）
        ///     2019.10.24 添加ZJ_CLZL
        /// </summary>
        /// <param name="dtRG"></param>
        /// <returns></returns>
        public DataTable GetDataTableReport_RG(DataTable dtRG)
        {
            // Builds one row of manual chassis results, taken from the records of all run numbers
            // in lstJCLSH, and maps the stored indexes to names.
            RESULT_CHASISS_MANUAL_ZJ_BLL bll_chasiss_manual = new RESULT_CHASISS_MANUAL_ZJ_BLL();
            // The row comes from SetDataTableDefaultValue with Nothing as the value. Any field
            // skipped below keeps whatever that call put into the row.
            DataRow dr = SetDataTableDefaultValue(ref dtRG, Nothing);

            RESULT_CHASISS_MANUAL_ZJ newModel = new RESULT_CHASISS_MANUAL_ZJ();
            RESULT_CHASISS_MANUAL_ZJ oldModel = new RESULT_CHASISS_MANUAL_ZJ();

            ModelReflection modelr = new ModelReflection();

            // The four FJX and CLX columns are added only when they are absent, so calling this
            // again on the same table does not throw DuplicateNameException.
            if (!dtRG.Columns.Contains("FJX_PD"))
            {
                dtRG.Columns.Add("FJX_PD");
            }
            if (!dtRG.Columns.Contains("FJX_MS"))
            {
                dtRG.Columns.Add("FJX_MS");
            }
            if (!dtRG.Columns.Contains("CLX_PD"))
            {
                dtRG.Columns.Add("CLX_PD");
            }
            if (!dtRG.Columns.Contains("CLX_MS"))
            {
                dtRG.Columns.Add("CLX_MS");
            }
            if (bTestRG)
            {
                // On the first pass newModel becomes the same object as the first record.
                // AutoMapping(oldModel, newModel) is then called for every record, including that
                // first one.
                for (int i = 0; i < lstJCLSH.Count; i++)
                {
                    oldModel = bll_chasiss_manual.GetModel(lstJCLSH[i]);

                    if (i == 0)
                    {
                        newModel = oldModel;//为第一次循环
                    }

                    modelr.AutoMapping(oldModel, newModel);
                }

                // When the merged record has an empty JCLSH, nothing is written and the row keeps
                // its default values.
                if (!string.IsNullOrEmpty(newModel.JCLSH))
                {
                    // Each _PD value goes through GetPDResult and each _MS value through
                    // GetMSResult, and only when it is not empty. Some column names differ from
                    // the field names: WYXRD maps to WYXRZBHGX, ZCGZZD to GZXXZD, and DPBJ to
                    // DPJC.
                    if (!string.IsNullOrEmpty(newModel.WYXRD_PD))
                    {
                        dr["WYXRZBHGX_PD"] = GetPDResult(newModel.WYXRD_PD);
                    }

                    if (!string.IsNullOrEmpty(newModel.WYXRD_MS))
                    {
                        dr["WYXRZBHGX_MC"] = GetMSResult(newModel.WYXRD_MS);
                    }

                    if (!string.IsNullOrEmpty(newModel.ZCGZZD_PD))
                    {
                        dr["GZXXZD_PD"] = GetPDResult(newModel.ZCGZZD_PD);
                    }

                    if (!string.IsNullOrEmpty(newModel.ZCGZZD_MS))
                    {
                        dr["GZXXZD_MC"] = GetMSResult(newModel.ZCGZZD_MS);
                    }

                    if (!string.IsNullOrEmpty(newModel.WGJC_PD))
                    {
                        dr["WGJC_PD"] = GetPDResult(newModel.WGJC_PD);
                    }
                    if (!string.IsNullOrEmpty(newModel.WGJC_MS))
                    {
                        dr["WGJC_MC"] = GetMSResult(newModel.WGJC_MS);
                    }

                    if (!string.IsNullOrEmpty(newModel.YXJC_PD))
                    {
                        dr["YXJC_PD"] = GetPDResult(newModel.YXJC_PD);

                    }
                    if (!string.IsNullOrEmpty(newModel.YXJC_MS))
                    {
                        dr["YXJC_MC"] = GetMSResult(newModel.YXJC_MS);
                    }

                    if (!string.IsNullOrEmpty(newModel.DPBJ_PD))
                    {
                        dr["DPJC_PD"] = GetPDResult(newModel.DPBJ_PD);

                    }
                    if (!string.IsNullOrEmpty(newModel.DPBJ_MS))
                    {
                        dr["DPJC_MC"] = GetMSResult(newModel.DPBJ_MS);
                    }


                    if (!string.IsNullOrEmpty(newModel.HCPD_PD))
                    {
                        dr["HCPD_PD"] = GetPDResult(newModel.HCPD_PD);
                    }

                    if (!string.IsNullOrEmpty(newModel.HCPD_MS))
                    {
                        dr["HCPD_MC"] = GetMSResult(newModel.HCPD_MS);
                    }
                }
            }
            else
            {
                // Without manual records, all twelve result and name columns are set to Nothing
                // explicitly.
                dr["WYXRZBHGX_PD"] = Nothing;
                dr["WYXRZBHGX_MC"] = Nothing;
                dr["GZXXZD_PD"] = Nothing;
                dr["GZXXZD_MC"] = Nothing;
                dr["WGJC_PD"] = Nothing;
                dr["WGJC_MC"] = Nothing;
                dr["YXJC_PD"] = Nothing;
                dr["YXJC_MC"] = Nothing;
                dr["DPJC_PD"] = Nothing;
                dr["DPJC_MC"] = Nothing;
                dr["HCPD_PD"] = Nothing;
                dr["HCPD_MC"] = Nothing;
            }

            // The row must be added before UpdateRGIndexAndName runs, because that method walks
            // dtRG.Rows and would not see a detached row.
            dtRG.Rows.Add(dr);
            if (bTestRG)
            {
                UpdateRGIndexAndName(dtRG, newModel);
            }   
            return dtRG;
        }

        /// <summary>
        ///     构建油气检测表红+绿色 + 底盘黄色
        /// </summary>
        /// <param name="ds">传入ds  取出5个dt 返回时赋值5个dt</param>
        /// <returns></returns>
        public List<DataTable> GetDataTableReport_YQ(DataSet ds)
        {
            // Fills one row in each of the five item tables of ds, so that column n of each table
            // describes the same tested item.
            List<DataTable> lstResult = new List<DataTable>();
            DataTable dtYQ_Item = ds.Tables["dtYQ_Item"];
            DataTable dtYQ_Data = ds.Tables["dtYQ_Data"];
            DataTable dtYQ_STD = ds.Tables["dtYQ_STD"];
            DataTable dtYQ_PD = ds.Tables["dtYQ_PD"];
            DataTable dtYQ_Seq = ds.Tables["dtYQ_Seq"];

            // Each table gets one fresh row, made by SetDataTableDefaultValue with Empty as the
            // value. Columns not filled later keep that value.
            DataRow dr_YQ_Item = SetDataTableDefaultValue(ref dtYQ_Item, Empty);
            DataRow dr_YQ_Data = SetDataTableDefaultValue(ref dtYQ_Data, Empty);
            DataRow dr_YQ_STD = SetDataTableDefaultValue(ref dtYQ_STD, Empty);
            DataRow dr_YQ_PD = SetDataTableDefaultValue(ref dtYQ_PD, Empty);
            DataRow dr_YQ_Seq = SetDataTableDefaultValue(ref dtYQ_Seq, Empty);

            List<Tuple<string, string, int>> lstResult_JCXM_SortByJCLSH = new List<Tuple<string, string, int>>();
            // ZJSortJYXMByJCLSH is called once for each run number, and the list it returns is
            // passed into the next call.
            foreach (string jclsh in lstJCLSH)
            {
                lstResult_JCXM_SortByJCLSH = ZJSortJYXMByJCLSH(lstResult_JCXM_SortByJCLSH, jclsh);
            }
            //2018.10.30 进行基于字符串的去重
            lstResult_JCXM_SortByJCLSH = lstResult_JCXM_SortByJCLSH.Distinct().ToList();
            // 一共78个NEDC项,2个for 进行循环提取
            string keyn;
            // The Distinct above relies on Tuple value equality, so only entries equal in all
            // three components are removed. Here every key from key1 to key78 is first given six
            // empty strings, so the lookups below always find their key.
            Dictionary<string, Tuple<string, string, string, string, string, string>> dic_result = new Dictionary<string, Tuple<string, string, string, string, string, string>>();
            // k runs from 1 to 78 inclusive, giving exactly 78 keys.
            for (int k = 1; k < 79; k++)
            {
                Tuple<string, string, string, string, string, string> lt = new Tuple<string, string, string, string, string, string>("", "", "", "", "", "");
                keyn = "key" + k;
                dic_result.Add(keyn, lt);
            }

            // Tuple is immutable, so any results from ZJGetNXItemsResult reach this method only
            // through entries it replaces in dic_result.
            ZJGetNXItemsResult(lstResult_JCXM_SortByJCLSH, dic_result);

            #region ZJ_赋值dataRows
            //IUPBP-310886 多检测流水号输出问题 -- 20181028 完美解决
            int i = 1;
            // Compacts the filled entries into consecutive columns. For example, if only key3 and
            // key7 have a non-empty Item1, they go to the columns ending _1 and _2, and the Seq
            // row holds 1 and 2.
            for (int kk = 1; kk < 79; kk++)
            {
                if (!string.IsNullOrEmpty(dic_result["key" + kk].Item1))
                {
                    //每完成自加运算:1
                    dr_YQ_Seq["YQ_Seq_" + i] = i;

                    //这里制定标准比赋实际检测数据+判定结果范围大： 第三位(item1)是关键字项
                    dr_YQ_Item["BG_ITEM_" + i] = dic_result["key" + kk].Item2;
                    // The same i is used for all five rows, which keeps the item, data, standard,
                    // judgement and sequence columns aligned.
                    dr_YQ_Data["BG_DATA_" + i] = dic_result["key" + kk].Item3;
                    dr_YQ_STD["BG_STD_" + i] = dic_result["key" + kk].Item4;
                    dr_YQ_PD["BG_PD_" + i] = dic_result["key" + kk].Item5;

                    //增加统计不合格项 各大项 
                    if (!string.IsNullOrEmpty(dic_result["key" + kk].Item6))
                    {
                        // Item6 names the group of a failed item. GJX, YBX, YJX and EJX each add
                        // one to their own count; any other value leaves the counts unchanged.
                        if (dic_result["key" + kk].Item6 == "GJX")
                        {
                            dicLevel["GJX_F"] += 1;
                        }
                        else if (dic_result["key" + kk].Item6 == "YBX")
                        {
                            dicLevel["YBX_F"] += 1;
                        }
                        else if (dic_result["key" + kk].Item6 == "YJX")
                        {
                            dicLevel["FJX_YJ_T"] += 1;
                        }
                        else if (dic_result["key" + kk].Item6 == "EJX")
                        {
                            dicLevel["FJX_EJ_T"] += 1;
                        }

                    }

                    // i advances only for filled entries, so the gaps between keys leave no empty
                    // columns.
                    i++;
                }

            }
            #endregion

            // The rows are added only after every column has been filled.
            dtYQ_Item.Rows.Add(dr_YQ_Item);
            dtYQ_Data.Rows.Add(dr_YQ_Data);
            dtYQ_STD.Rows.Add(dr_YQ_STD);
            dtYQ_PD.Rows.Add(dr_YQ_PD);
            dtYQ_Seq.Rows.Add(dr_YQ_Seq);

            // The list order is fixed as Item, Data, STD, PD, Seq, so callers that read it by
            // position depend on this order.
            lstResult.Add(dtYQ_Item);
            lstResult.Add(dtYQ_Data);
            lstResult.Add(dtYQ_STD);
            lstResult.Add(dtYQ_PD);
            lstResult.Add(dtYQ_Seq);


            return lstResult;
        }

        /// <summary>
        ///     S  构建5个DataTable + 数据解析其作为DataSet返回
        ///     A  获取基本信息
        ///     二、获取底盘检测底盘部分打印内容
        ///     三、获取油气检测部分打印内容-红+绿（传入DataSet return DataTable）
        ///     四、进行各类判定 根据ZJ_CLZL把各类DataTable add到各个DataSet
        ///     2019.10.24 add ZJ_CLZL
        /// </summary>
        /// <param name="ds"> 一个DataSet</param>
        /// <returns></returns>
        public DataSet BindReportResource_Report(DataSet ds)
        {
            // The counts start from zero on every call, so a second call on the same instance
            // judges as the first.
            foreach (string key in dicLevel.Keys.ToList())
            {
                dicLevel[key] = 0;
            }
            #region A 获取基本信息 + 三、获取油气检测部分打印内容-红+绿
            // Rows[0] of this table is later given the verdict. It is the row added here only when
            // dtBase arrives with no rows.
            DataTable dtBase = GetDataTableReport_Base(ds.Tables["dtBase"]);
            DataTable dtRG = GetDataTableReport_RG(ds.Tables["dtRG"]);
            // This must run before the checks below, because it fills the dicLevel counts they
            // read.
            List<DataTable> YQResult = GetDataTableReport_YQ(ds);
            #endregion

            #region 合格性判定  FOR ZJ 
            // Becomes the code sent by Update below: true gives "1" and false gives "2".
            bool PD = false; //结果判定

            #region 轻型车合格性判定Start
            if (bJSDJPD)
            {
                // First rule: at least one YJX failure, no EJX failure, at most 3 YBX failures and
                // no GJX failure. For example, counts of 1, 0, 3 and 0 meet it.
                if (dicLevel["FJX_YJ_T"] > 0 && dicLevel["FJX_EJ_T"] == 0 && dicLevel["YBX_F"] <= 3 && dicLevel["GJX_F"] == 0)
                {
                    ds.Tables["dtBase"].Rows[0]["JYJG_PD"] = "经检验，该车符合JT/T198的相关技术要求，技术等级评为一级车辆";
                    PD = true;
                }
                else if ((dicLevel["FJX_YJ_T"] >= 0 && dicLevel["FJX_EJ_T"] > 0 || dicLevel["FJX_YJ_T"] > 0 && dicLevel["FJX_EJ_T"] >= 0) && dicLevel["YBX_F"] <= 6 && dicLevel["GJX_F"] == 0)
                {
                    // The counts only ever go up from zero, so the test above reduces to: at least
                    // one YJX or EJX failure, at most 6 YBX failures and no GJX failure. For
                    // example, counts of 2, 0, 4 and 0 fail the first rule on YBX but meet this
                    // one.
                    ds.Tables["dtBase"].Rows[0]["JYJG_PD"] = "经检验，该车符合JT/T198的相关技术要求，技术等级评为二级车辆";
                    PD = true;
                }
                else if (dicLevel["FJX_YJ_T"] == 0 && dicLevel["FJX_EJ_T"] == 0 && dicLevel["YBX_F"] <= 6 && dicLevel["GJX_F"] == 0)
                {
                    // No failures of the YJX or EJX kind, at most 6 YBX failures and no GJX
                    // failure produce the PassC text.
                    ds.Tables["dtBase"].Rows[0]["JYJG_PD"] = PassC;
                    PD = true;
                }
                else
                {
                    // Reached by any GJX failure or by more than 6 YBX failures; for example, 7
                    // YBX failures end here.
                    ds.Tables["dtBase"].Rows[0]["JYJG_PD"] = "经检验，该车不符合JT/T198的相关技术要求，技术等级评为不合格车辆";
                    PD = false;
                }
            }
            #endregion
            #region MON Add
            else
            {
                // When bJSDJPD is false, only the YBX and GJX counts matter: at most 6 YBX
                // failures and no GJX failure pass, and anything else fails.
                if (dicLevel["YBX_F"] <= 6 && dicLevel["GJX_F"] == 0)
                {
                    ds.Tables["dtBase"].Rows[0]["JYJG_PD"] = PassC;
                    PD = true;
                }
                else
                {
                    ds.Tables["dtBase"].Rows[0]["JYJG_PD"] = FailC;
                    PD = false;
                }

            }
            #endregion
            #region 轻型车合格性判定End

            BLL.RESULT_VEHICLE_INFO_BLL bll_vInfo = new RESULT_VEHICLE_INFO_BLL();
            RESULT_VEHICLE_INFO newvInfo = new RESULT_VEHICLE_INFO();

            // Only Z_RESULT is set on this new object before it is passed to Update.
            if (PD)
            {
                newvInfo.Z_RESULT = "1";
            }
            else
            {
                newvInfo.Z_RESULT = "2";
            }
            // The update is keyed by JCLSH, the run number from the base class.
            bll_vInfo.Update(newvInfo, JCLSH);

            #endregion

            #endregion

            #region 构建DataTable  赋值ds;序列推到  C(类型)+S(各级DataSet)+ZT(DataSet中的DataTable)
            // Returns the same DataSet that was passed in, with rows added to its tables by the
            // steps above.
            return ds;
            #endregion

        }

        /// <summary>
        /// Walks every row of dtRG and replaces each of the six _MC values that differ from
        /// NothingC with the result of GetRGNameByIndex on the trimmed text. It also fills FJX_PD
        /// and FJX_MS for every row.
        /// </summary>
        private void UpdateRGIndexAndName(DataTable dtRG, RESULT_CHASISS_MANUAL_ZJ M_RESULT_CHASISS_MANUAL_ZJ)
        {
            for (int i = 0; i < dtRG.Rows.Count; i++)
            {
                if (dtRG.Rows[i]["WYXRZBHGX_MC"].ToString() != NothingC)
                {
                    dtRG.Rows[i]["WYXRZBHGX_MC"] = GetRGNameByIndex(dtRG.Rows[i]["WYXRZBHGX_MC"].ToString().Trim());
                }
                if (dtRG.Rows[i]["GZXXZD_MC"].ToString() != NothingC)
                {
                    dtRG.Rows[i]["GZXXZD_MC"] = GetRGNameByIndex(dtRG.Rows[i]["GZXXZD_MC"].ToString().Trim());
                }
                if (dtRG.Rows[i]["WGJC_MC"].ToString() != NothingC)
                {
                    dtRG.Rows[i]["WGJC_MC"] = GetRGNameByIndex(dtRG.Rows[i]["WGJC_MC"].ToString().Trim());
                }
                if (dtRG.Rows[i]["YXJC_MC"].ToString() != NothingC)
                {
                    dtRG.Rows[i]["YXJC_MC"] = GetRGNameByIndex(dtRG.Rows[i]["YXJC_MC"].ToString().Trim());
                }

                if (dtRG.Rows[i]["DPJC_MC"].ToString() != NothingC)
                {
                    dtRG.Rows[i]["DPJC_MC"] = GetRGNameByIndex(dtRG.Rows[i]["DPJC_MC"].ToString().Trim());
                }

                if (dtRG.Rows[i]["HCPD_MC"].ToString() != NothingC)
                {
                    dtRG.Rows[i]["HCPD_MC"] = GetRGNameByIndex(dtRG.Rows[i]["HCPD_MC"].ToString().Trim());
                }
                // FJX_PD takes element 0 and FJX_MS takes element 1 of what GetRG_FJX_Info returns
                // for the merged record.
                dtRG.Rows[i]["FJX_PD"] = GetRG_FJX_Info(M_RESULT_CHASISS_MANUAL_ZJ)[0];
                dtRG.Rows[i]["FJX_MS"] = GetRG_FJX_Info(M_RESULT_CHASISS_MANUAL_ZJ)[1];
            }
        }

    }
}
