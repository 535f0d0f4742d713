/*
 * Builds the data rows of a vehicle report from the vehicle record, the station fields and the
 * manual check results reached through the base class. GetDataTableReport_Base appends one row of
 * vehicle and station fields to the caller's table. GetDataTableReport_RG loads a manual check
 * record for each entry in lstJCLSH and turns its seven PD codes into display values through
 * GetPDResult. It records failing items in the instance-level dicYQFailItems, then writes only the
 * items with a real result into consecutively numbered slots of a fresh row. Whether any manual
 * records are read is fixed once, in the constructor, through bTestRG.
 */
using BLL;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Model;

namespace WelriRex
{
    public partial class AJReport : VehicleBase { 
        private RESULT_VEHICLE_INFO _Vehicle_Info;
        /// <summary>
        /// Keyed by the PD field name, such as "WYXRD_PD". Item1 is the fail text GetPDResult
        /// returned, Item3 is that item's description, and the other parts are empty. The field
        /// lives as long as the instance, so each GetDataTableReport_RG call adds, overwrites or
        /// removes entries to match the latest record.
        /// </summary>
        private Dictionary<string, Tuple<string, string, string, string, string>> dicYQFailItems = new Dictionary<string, Tuple<string, string, string, string, string>>();

        private string _YQRemark;
        private bool _bTestRG;
        /// <summary>
        /// The constructor sets this to false; callers may change it afterwards.
        /// </summary>
        public bool bShowWKCCAndZBZL { get; set; }
         public bool IsGB7258 { get; set; }


        /// <summary>
        /// Sets up the report state after the base constructor has run with the same arguments.
        /// bTestRG is computed only here, so a later change to what GetIsTestRG reads is not seen
        /// by this instance. IsGB7258 starts true.
        /// </summary>
        public AJReport(RESULT_VEHICLE_INFO result_vehicle_info, bool bSingle)
            : base(result_vehicle_info, bSingle)
        {
            Vehicle_Info = result_vehicle_info;
            bShowAllJCLSH = false;
            bShowWKCCAndZBZL = false;
            bTestRG = GetIsTestRG();
            IsGB7258 = true;

        }
        #region 属性
        /// <summary>
        /// The private setter is used only by the constructor, so the record stays fixed for the
        /// life of the report.
        /// </summary>
        public RESULT_VEHICLE_INFO Vehicle_Info
        {
            get { return _Vehicle_Info; }
            private set
            {
                _Vehicle_Info = value;
            }
        }
        
        private string YQRemark
        {
            get { return _YQRemark; }
            set { _YQRemark = value; }
        }
        /// <summary>
        /// Decides whether GetDataTableReport_RG reads manual check records or writes placeholder
        /// values.
        /// </summary>
        public bool bTestRG
        {
            get { return _bTestRG; }
            private set { _bTestRG = value; }
        }
        #endregion

        #region 公开方法
        /// <summary>
        /// 得到基础数据
        /// </summary>
        /// <param name="dtBase"></param>
        /// <returns></returns>
        public DataTable GetDataTableReport_Base(DataTable dtBase)
        {
            // bGD serves only as the out target of TryParse; the CCRQ string is converted a second
            // time at the assignment below.
            DateTime bGD = new DateTime();
            DataRow drNew = dtBase.NewRow();
            drNew["AJLSH"] = Vehicle_Info.AJLSH;
            drNew["JCLSH"] = JCLSH;
            drNew["HPHM"] = Vehicle_Info.HPHM;
            drNew["CLZL"] = Vehicle_Info.CLZL;
            drNew["SYR"] = Vehicle_Info.SYR;
            drNew["CLZL"] = Vehicle_Info.CLZL;
            drNew["PP"] = Vehicle_Info.PP;
            drNew["XH"] = Vehicle_Info.XH;
            drNew["SYXZ"] = Vehicle_Info.SYXZ;
            // Unlike CCRQ, CCDJRQ and CLXXSJ are not checked first. If their text cannot be
            // parsed, Convert.ToDateTime throws, and no row is added.
            drNew["CCDJRQ"] = Convert.ToDateTime(Vehicle_Info.CCDJRQ).ToString("yyyy-MM-dd");
            // An unparsable CCRQ leaves the column empty instead of aborting the row.
            if (DateTime.TryParse(Vehicle_Info.CCRQ, out bGD))
            {
                drNew["CCRQ"] = Convert.ToDateTime(Vehicle_Info.CCRQ).ToString("yyyy-MM-dd");
            }
            else
            {
                drNew["CCRQ"] = string.Empty;
            }
            drNew["CLXXSJ"] = Convert.ToDateTime(Vehicle_Info.CLXXSJ).ToString("yyyy-MM-dd");

            drNew["JCZDZ"] = StationInfo.STATION_ADDRESS;
            drNew["JCZDH"] = StationInfo.STATION_TEL;
            drNew["VIN"] = Vehicle_Info.VIN;
            drNew["FDJH"] = Vehicle_Info.FDJH;
            drNew["JCZMC"] = StationInfo.STATION_NAME;
            drNew["DWMC"] = StationInfo.STATION_NAME;
            // The first element becomes XCJYRQKS and the second XCJYRQJS, so the returned array
            // must hold at least two entries.
            string[] startEndTime = AJGetStartEndTime(Vehicle_Info);
            drNew["XCJYRQKS"] = startEndTime[0];
            drNew["XCJYRQJS"] = startEndTime[1];

            drNew["YJGJBZ"] = GetAJ_GB(Vehicle_Info);
            drNew["JY_Mess"] = "";
            drNew["JYJH"] = "";

            // The row is appended to the table the caller passed in, and that same instance is
            // returned.
            dtBase.Rows.Add(drNew);
            return dtBase;
        }
        /// <summary>
        /// 得到人工检验数据
        /// </summary>
        /// <param name="dtRG"></param>
        /// <param name="dicRGInfos"></param>
        /// <returns></returns>
        public DataTable GetDataTableReport_RG(DataTable dtRG, out Dictionary<string, Tuple<string, string, string, string>> dicRGInfos)
        {
            DataRow drNew = dtRG.NewRow();
            drNew["JCLSH"] = JCLSH;
            // The out dictionary is created before branching. Both branches then add the same
            // seven keys, Item_1_PD to Item_7_PD.
            dicRGInfos = new Dictionary<string, Tuple<string, string, string, string>>();


            if (bTestRG)
            {
                var bRESULT_CHASISS_MANUAL = new RESULT_CHASISS_MANUAL_BLL();
                var m = new RESULT_CHASISS_MANUAL();
                var m2 = new RESULT_CHASISS_MANUAL();

                var mapper = new ModelReflection();
                // The record for lstJCLSH[0] becomes m. Each record, including that first one, is
                // then passed to AutoMapping together with m as the target. When lstJCLSH is
                // empty, m stays the blank model created above.
                for (int i = 0; i < lstJCLSH.Count; i++)
                {
                    m2 = bRESULT_CHASISS_MANUAL.GetModel(lstJCLSH[i]);
                    if (i == 0)
                    {
                        m = m2;
                    }
                    mapper.AutoMapping<RESULT_CHASISS_MANUAL, RESULT_CHASISS_MANUAL>(m2, m);
                }
                //车辆唯一性检查
                Tuple<string, string, string, string, string> DicFailItem = null;
                // When m carries no JCLSH, none of the seven PD or Mess columns are set in this
                // row. dicRGInfos is still filled from m's PD fields below.
                if (!string.IsNullOrEmpty(m.JCLSH))
                {

                    List<string> lstPD = new List<string>();
                    // GetPDResult returns the display value for the PD column at index 0. Index 1
                    // holds fail text, which is non-empty only for a failed item. The same pattern
                    // follows for all seven items.
                    lstPD = GetPDResult(m.WYXRD_PD, "车辆唯一性检查");
                    drNew["Item_1_PD"] = lstPD[0];
                    if (!string.IsNullOrEmpty(lstPD[1]))
                    {
                        DicFailItem = new Tuple<string, string, string, string, string>(lstPD[1], "", m.WYXRD_MS, "", "");
                        // This upsert, paired with the removal in the else branch, keeps exactly
                        // one entry per failed item. A record that no longer fails drops its stale
                        // entry.
                        if (!dicYQFailItems.ContainsKey("WYXRD_PD"))
                            dicYQFailItems.Add("WYXRD_PD", DicFailItem);
                        else
                            dicYQFailItems["WYXRD_PD"] = DicFailItem;
                    }
                    else
                    {
                        if (dicYQFailItems.ContainsKey("WYXRD_PD"))
                            dicYQFailItems.Remove("WYXRD_PD");
                    }


                    //车辆特征参数检查
                    lstPD = new List<string>();
                    lstPD = GetPDResult(m.CLTZCSJC_PD, "车辆特征参数检查");
                    drNew["Item_2_PD"] = lstPD[0];
                    if (!string.IsNullOrEmpty(lstPD[1]))
                    {
                        DicFailItem = new Tuple<string, string, string, string, string>(lstPD[1], "", m.CLTZCSJC_MS, "", "");
                        if (!dicYQFailItems.ContainsKey("CLTZCSJC_PD"))
                            dicYQFailItems.Add("CLTZCSJC_PD", DicFailItem);
                        else
                            dicYQFailItems["CLTZCSJC_PD"] = DicFailItem;
                    }
                    else
                    {
                        if (dicYQFailItems.ContainsKey("CLTZCSJC_PD"))
                            dicYQFailItems.Remove("CLTZCSJC_PD");
                    }


                    //车辆外观检查
                    lstPD = new List<string>();
                    lstPD = GetPDResult(m.WGJC_PD, "外观检查");
                    drNew["Item_3_PD"] = lstPD[0];
                    if (!string.IsNullOrEmpty(lstPD[1]))
                    {
                        DicFailItem = new Tuple<string, string, string, string, string>(lstPD[1], "", m.WGJC_MS, "", "");
                        if (!dicYQFailItems.ContainsKey("WGJC_PD"))
                            dicYQFailItems.Add("WGJC_PD", DicFailItem);
                        else
                            dicYQFailItems["WGJC_PD"] = DicFailItem;
                    }
                    else
                    {
                        if (dicYQFailItems.ContainsKey("WGJC_PD"))
                            dicYQFailItems.Remove("WGJC_PD");
                    }
					
                    //安全装置检查
                    lstPD = new List<string>();
                    lstPD = GetPDResult(m.AQZZJY_PD, "安全装置检查");
                    drNew["Item_4_PD"] = lstPD[0];
                    if (!string.IsNullOrEmpty(lstPD[1]))
                    {
                        DicFailItem = new Tuple<string, string, string, string, string>(lstPD[1], "", m.AQZZJY_MS, "", "");
                        if (!dicYQFailItems.ContainsKey("AQZZJY_PD"))
                            dicYQFailItems.Add("AQZZJY_PD", DicFailItem);
                        else
                            dicYQFailItems["AQZZJY_PD"] = DicFailItem;
                    }
                    else
                    {
                        if (dicYQFailItems.ContainsKey("AQZZJY_PD"))
                            dicYQFailItems.Remove("AQZZJY_PD");
                    }

                    
                    //联网查询
                    lstPD = new List<string>();
                    lstPD = GetPDResult(m.LWCX_PD, "联网查询");
                    drNew["Item_5_PD"] = lstPD[0];
                    if (!string.IsNullOrEmpty(lstPD[1]))
                    {
                        DicFailItem = new Tuple<string, string, string, string, string>(lstPD[1], "", m.LWCX_MS, "", "");
                        if (!dicYQFailItems.ContainsKey("LWCX_PD"))
                            dicYQFailItems.Add("LWCX_PD", DicFailItem);
                        else
                            dicYQFailItems["LWCX_PD"] = DicFailItem;
                    }
                    else
                    {
                        if (dicYQFailItems.ContainsKey("LWCX_PD"))
                            dicYQFailItems.Remove("LWCX_PD");
                    }
                  
                    //底盘动态
                    lstPD = new List<string>();
                    lstPD = GetPDResult(m.DTDP_PD, "底盘动态检查");
                    drNew["Item_6_PD"] = lstPD[0];
                    if (!string.IsNullOrEmpty(lstPD[1]))
                    {
                        DicFailItem = new Tuple<string, string, string, string, string>(lstPD[1], "", m.DTDP_MS, "", "");
                        if (!dicYQFailItems.ContainsKey("DTDP_PD"))
                            dicYQFailItems.Add("DTDP_PD", DicFailItem);
                        else
                            dicYQFailItems["DTDP_PD"] = DicFailItem;
                    }
                    else
                    {
                        if (dicYQFailItems.ContainsKey("DTDP_PD"))
                            dicYQFailItems.Remove("DTDP_PD");
                    }


                    //底盘部件
                    lstPD = new List<string>();
                    lstPD = GetPDResult(m.DPBJ_PD, "底盘部件检查");
                    drNew["Item_7_PD"] = lstPD[0];
                    if (!string.IsNullOrEmpty(lstPD[1]))
                    {
                        DicFailItem = new Tuple<string, string, string, string, string>(lstPD[1], "", m.DPBJ_MS, "", "");
                        if (!dicYQFailItems.ContainsKey("DPBJ_PD"))
                            dicYQFailItems.Add("DPBJ_PD", DicFailItem);
                        else
                            dicYQFailItems["DPBJ_PD"] = DicFailItem;
                    }
                    else
                    {
                        if (dicYQFailItems.ContainsKey("DPBJ_PD"))
                            dicYQFailItems.Remove("DPBJ_PD");
                    }


                    // Each Mess column follows its PD column. If the PD shows Nothing, Mess is
                    // Nothing too. Otherwise Mess is the item's description, or NothingC when that
                    // text is blank after trimming. Example: a WYXRD_MS of "  " gives NothingC,
                    // and "abc" gives "abc". Items 1 and 2 keep the description untrimmed, while
                    // items 3 to 7 store the trimmed text.
                    if (drNew["Item_1_PD"].ToString() == Nothing)
                        drNew["Item_1_Mess"] = Nothing;
                    else
                        drNew["Item_1_Mess"] = string.IsNullOrEmpty(m.WYXRD_MS.Trim())
                                                    ? NothingC : m.WYXRD_MS;
                    if (drNew["Item_2_PD"].ToString() == Nothing)
                        drNew["Item_2_Mess"] = Nothing;
                    else
                        drNew["Item_2_Mess"] = string.IsNullOrEmpty(m.CLTZCSJC_MS.Trim())
                                                    ? NothingC : m.CLTZCSJC_MS;
                    if (drNew["Item_3_PD"].ToString() == Nothing)
                        drNew["Item_3_Mess"] = Nothing;
                    else
                        drNew["Item_3_Mess"] = string.IsNullOrEmpty(m.WGJC_MS.Trim())
                                                    ? NothingC : m.WGJC_MS.Trim();
                    if (drNew["Item_4_PD"].ToString() == Nothing)
                        drNew["Item_4_Mess"] = Nothing;
                    else
                        drNew["Item_4_Mess"] = string.IsNullOrEmpty(m.AQZZJY_MS.Trim())
                                                    ? NothingC : m.AQZZJY_MS.Trim();
                    if (drNew["Item_5_PD"].ToString() == Nothing)
                        drNew["Item_5_Mess"] = Nothing;
                    else
                        drNew["Item_5_Mess"] = string.IsNullOrEmpty(m.LWCX_MS.Trim())
                                                    ? NothingC : m.LWCX_MS.Trim();
                    if (drNew["Item_6_PD"].ToString() == Nothing)
                        drNew["Item_6_Mess"] = Nothing;
                    else
                        drNew["Item_6_Mess"] = string.IsNullOrEmpty(m.DTDP_MS.Trim())
                                                    ? NothingC : m.DTDP_MS.Trim();
                    if (drNew["Item_7_PD"].ToString() == Nothing)
                        drNew["Item_7_Mess"] = Nothing;
                    else
                        drNew["Item_7_Mess"] = string.IsNullOrEmpty(m.DPBJ_MS.Trim())
                                                    ? NothingC : m.DPBJ_MS.Trim();
                   

                }

                // Each tuple holds the key again, the display name, the raw PD code from the
                // record, and the Mess text already placed in the row. The loop at the end reads
                // only these values, not the row.
                dicRGInfos.Add("Item_1_PD", new Tuple<string, string, string, string>("Item_1_PD", "车辆唯一性检查", m.WYXRD_PD, drNew["Item_1_Mess"].ToString()));
                dicRGInfos.Add("Item_2_PD", new Tuple<string, string, string, string>("Item_2_PD", "车辆特征参数检查", m.CLTZCSJC_PD, drNew["Item_2_Mess"].ToString()));
                dicRGInfos.Add("Item_3_PD", new Tuple<string, string, string, string>("Item_3_PD", "车辆外观检查", m.WGJC_PD, drNew["Item_3_Mess"].ToString()));
                dicRGInfos.Add("Item_4_PD", new Tuple<string, string, string, string>("Item_4_PD", "安全装置检查", m.AQZZJY_PD, drNew["Item_4_Mess"].ToString()));
                dicRGInfos.Add("Item_5_PD", new Tuple<string, string, string, string>("Item_5_PD", "联网查询车辆事故/违法信息", m.LWCX_PD, drNew["Item_5_Mess"].ToString()));
                dicRGInfos.Add("Item_6_PD", new Tuple<string, string, string, string>("Item_6_PD", "底盘动态检验", m.DTDP_PD, drNew["Item_6_Mess"].ToString()));
                dicRGInfos.Add("Item_7_PD", new Tuple<string, string, string, string>("Item_7_PD", "车辆底盘检验", m.DPBJ_PD, drNew["Item_7_Mess"].ToString()));
               
            }
            else
            {

                // With no manual test, every slot shows Nothing. Every raw code is "0", so the
                // loop at the end fills no numbered slot.
                drNew["Item_1_PD"] = Nothing;
                drNew["Item_2_PD"] = Nothing;
                drNew["Item_3_PD"] = Nothing;
                drNew["Item_4_PD"] = Nothing;
                drNew["Item_5_PD"] = Nothing;
                drNew["Item_6_PD"] = Nothing;
                drNew["Item_7_PD"] = Nothing;
                drNew["Item_1_Mess"] = Nothing;
                drNew["Item_2_Mess"] = Nothing;
                drNew["Item_3_Mess"] = Nothing;
                drNew["Item_4_Mess"] = Nothing;
                drNew["Item_5_Mess"] = Nothing;
                drNew["Item_6_Mess"] = Nothing;
                drNew["Item_7_Mess"] = Nothing;

                dicRGInfos.Add("Item_1_PD", new Tuple<string, string, string, string>("Item_1_PD", "车辆唯一性检查", "0", drNew["Item_1_Mess"].ToString()));
                dicRGInfos.Add("Item_2_PD", new Tuple<string, string, string, string>("Item_2_PD", "车辆特征参数检查", "0", drNew["Item_2_Mess"].ToString()));
                dicRGInfos.Add("Item_3_PD", new Tuple<string, string, string, string>("Item_3_PD", "车辆外观检查", "0", drNew["Item_3_Mess"].ToString()));
                dicRGInfos.Add("Item_4_PD", new Tuple<string, string, string, string>("Item_4_PD", "安全装置检查", "0", drNew["Item_4_Mess"].ToString()));
                dicRGInfos.Add("Item_5_PD", new Tuple<string, string, string, string>("Item_5_PD", "联网查询车辆事故/违法信息", "0", drNew["Item_5_Mess"].ToString()));
                dicRGInfos.Add("Item_6_PD", new Tuple<string, string, string, string>("Item_6_PD", "底盘动态检验", "0", drNew["Item_6_Mess"].ToString()));
                dicRGInfos.Add("Item_7_PD", new Tuple<string, string, string, string>("Item_7_PD", "车辆底盘检验", "0", drNew["Item_7_Mess"].ToString()));
 
            }


            #region MyRegion

            // The keys are copied into a list so the dictionary is not enumerated while its values
            // are read by key.
            var lstKeys = dicRGInfos.Keys.ToList();
            int i1 = 1;
            // drNew is replaced by a new row from SetDataTableDefaultValue filled with Empty. The
            // row built above is never added to dtRG. Its values reach the output only through
            // dicRGInfos.
            drNew = SetDataTableDefaultValue(ref dtRG, Empty);
            // Slots are filled in the order the keys are enumerated, and i1 advances only when an
            // item is written.
            foreach (var strItem in lstKeys)
            {
                // Items with an empty or "0" raw code are skipped, and the rest are packed
                // together. Example: if only items 2 and 5 have codes, item 2 fills XH_1 and
                // Item_1_*, and item 5 fills XH_2 and Item_2_*. Slots 3 to 7 keep their default
                // values.
                if (!string.IsNullOrEmpty(dicRGInfos[strItem].Item3) && dicRGInfos[strItem].Item3 != "0")
                {
                    drNew["XH_" + i1] = i1.ToString();
                    drNew["Item_Name_" + i1] = dicRGInfos[strItem].Item2;
                    // The raw code goes through GetPDResult again here to get the display value
                    // for its new slot number.
                    drNew["Item_" + i1 + "_PD"] = GetPDResult(dicRGInfos[strItem].Item3, dicRGInfos[strItem].Item2)[0];
                    drNew["Item_" + i1 + "_Mess"] = dicRGInfos[strItem].Item4;
                    i1++;
                }
            } 
            #endregion


            // Only the packed row is appended, so each call adds exactly one row to dtRG.
            dtRG.Rows.Add(drNew);
            return dtRG;
        }

        #endregion
    }



}
