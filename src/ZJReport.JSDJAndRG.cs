using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using BLL;

namespace WelriRex
{
     public partial class ZJReport:VehicleBase
     {
         #region 液驱类报告部分

         /// <summary>
         /// 绑定报表数据--液驱
         /// </summary>
         /// <param name="ds">dataset接收数据</param>
         /// <returns>dataset添加数据</returns>
         public DataSet BindReportResource_YQ(DataSet ds)
         {
             // Each GetDataTable call adds its row to the table taken from ds, so the returned ds
             // carries the filled data.
             DataTable dtBase = GetDataTableYQ_Base(ds.Tables["dtBase"]);//基础信息

             List<DataTable> dtXN = GetDataTablesYQ_XN(ds);

             return ds;
         }
  
        #endregion
        #region 拖拉机报告部分

        /// <summary>
        /// Maps a stored verdict code to its report mark. "1", "2", "0" and "3" map to pass, fail,
        /// not tested and not audited, and "10" and "11" map to the two level marks. "-", blank and
        /// any unknown code all give Nothing. A null argument throws at Trim.
        /// </summary>
        public string GetPDResultDJ(string str)
        {
            string strResut = "";
            if (!string.IsNullOrEmpty(str.Trim()))
            {
                switch (str.Trim())
                {
                    case "1":
                        strResut = this.PassC;
                        break;
                    case "2":
                        strResut = this.FailC;
                        break;
                    case "0":
                        strResut = this.NoTest;
                        break;
                    case "3":
                        strResut = this.NoAudit;
                        break;
                    case "-":
                        strResut = this.Nothing;
                        break;
                    case "10":
                        strResut = this.Level1;
                        break;
                    case "11":
                        strResut = this.Level2;
                        break;
                    default:
                        strResut = this.Nothing;
                        break;
                }
            }
            else
            {
                strResut = this.Nothing;
            }
            return strResut;
        }

        /// <summary>
        ///拖拉机基础信息
        /// </summary>
        /// <param name="dtBase">基础数据表结构</param>
        /// <returns>赋值后DataTable,1行N列</returns>
        public DataTable GetDataTableJSDJ_Base(DataTable dtBase)
        {
            DataRow dr = dtBase.NewRow();
            dr["JCLSH"] = this.JCLSH;
            // Vehicle details are filled unless the record is IsGC without IsQCLC. In that case
            // only JCLSH is set, and the plate number goes into GLCHPHM.
            if (!this.IsGC || this.IsQCLC)
            {
                dr["JCRQ"] = this.Vehicle_Info.JCRQ;
                dr["HPHM"] = this.Vehicle_Info.HPHM;
                if (this.bShowAllJCLSH)
                {
                    dr["BGDBH"] = this.Vehicle_Info.ZJLSH;
                }
                else {
                    dr["BGDBH"] = this.Vehicle_Info.ZJLSH;
                }
                dr["SYR"] = this.Vehicle_Info.SYR;
                dr["HPZL"] = this.Vehicle_Info.HPZL;
                dr["GLCHPHM"] = this.Nothing;
            }
            else {
                dr["GLCHPHM"] = this.Vehicle_Info.HPHM;
            }
            dtBase.Rows.Add(dr);
            return dtBase;
        }

        /// <summary>
        ///拖拉机判定结果
        /// </summary>
        /// <param name="dtPD">判定结果数据表结构</param>
        /// <returns>赋值后DataTable,1行N列</returns>
        public DataTable GetDataTableJSDJ_PD(DataTable dtPD)
        {
            DataRow dr = dtPD.NewRow();
            dr["JCLSH"] = this.JCLSH;
            // Without a manual inspection, the row added is the one returned by
            // SetDataTableDefaultValue, called with Nothing.
            if (!this.bTestRG)
            {
                dr = this.SetDataTableDefaultValue(ref dtPD, this.Nothing);
            }
            else {
                RESULT_CHASISS_MANUAL_ZJ_BLL bllRGZJ = new RESULT_CHASISS_MANUAL_ZJ_BLL();
                RESULT_OVERALLSIZE_BLL bllOS = new RESULT_OVERALLSIZE_BLL();
                Model.RESULT_CHASISS_MANUAL_ZJ modRGZJ = new Model.RESULT_CHASISS_MANUAL_ZJ();
                Model.RESULT_CHASISS_MANUAL_ZJ modRGZJ_Temp = new Model.RESULT_CHASISS_MANUAL_ZJ();
                Model.RESULT_OVERALLSIZE modeOS = new Model.RESULT_OVERALLSIZE();
                Model.RESULT_OVERALLSIZE modeOSTemp = new Model.RESULT_OVERALLSIZE();
                ModelReflection oReflection = new ModelReflection();
                int jclshIndex = 0;
                // The first record's models become the merge targets. Every record, the first
                // included, is then passed to AutoMapping with those targets. If lstJCLSH is
                // empty, the freshly constructed models are used unchanged.
                for (; jclshIndex < this.lstJCLSH.Count; jclshIndex++)
                {
                    modRGZJ_Temp = bllRGZJ.GetModel(this.lstJCLSH[jclshIndex]);
                    modeOSTemp = bllOS.GetModel(this.lstJCLSH[jclshIndex]);
                    if (jclshIndex == 0)
                    {
                        modRGZJ = modRGZJ_Temp;
                        modeOS = modeOSTemp;
                    }
                    oReflection.AutoMapping<Model.RESULT_CHASISS_MANUAL_ZJ, Model.RESULT_CHASISS_MANUAL_ZJ>(modRGZJ_Temp, modRGZJ);
                    oReflection.AutoMapping<Model.RESULT_OVERALLSIZE, Model.RESULT_OVERALLSIZE>(modeOSTemp, modeOS);
                }
                // PD_1 to PD_10 come from separate verdict fields, not from the defect lists.
                dr["PD_1"] = this.GetPDResultDJ(modRGZJ.PSZDQ_PD);
                dr["PD_2"] = this.GetPDResultDJ(modRGZJ.ZDJXZDTZZZ_PD);
                dr["PD_3"] = this.GetPDResultDJ(modRGZJ.YSKQGZHYSFLZZ_PD);
                dr["PD_4"] = this.GetPDResultDJ(modRGZJ.XSGNXXZZ_PD);
                dr["PD_5"] = this.GetPDResultDJ(modRGZJ.FDJCNZDMHZZ_PD);
                dr["PD_6"] = this.GetPDResultDJ(modRGZJ.HSQHQTFZZZ_PD);
                dr["PD_7"] = this.GetPDResultDJ(modRGZJ.ZDFBSZZ_PD);
                dr["PD_8"] = this.GetPDResultDJ(modRGZJ.ZWXLT_PD);
                dr["PD_9"] = this.GetPDResultDJ(modRGZJ.AQD_PD);
                dr["PD_10"] = this.GetPDResultDJ(modRGZJ.WXDWXTCZZD_PD);

                string[] arrItems;
                int iIndex = 0;
                string strValueChange;
                string str;
                // Order matters here. Rows 11-86 are first set to Pass, then listed defects are
                // set to Fail, and the not-inspected lists further down run last. A code present
                // in both a defect list and a not-inspected list therefore ends as NoAudit.
                if (!string.IsNullOrEmpty(modRGZJ.RGJYBHGX.Trim()))
                {
                    for (iIndex = 11; iIndex < 87; iIndex++)
                    {
                        dr["PD_" + iIndex] = this.Pass;
                    }
                    if (modRGZJ.RGJYBHGX != this.Nothing)
                    {
                        // Drops the trailing comma. "12,35," becomes "12,35" and "12," becomes
                        // "12". Each code is remapped by GetIndexChangedJSDJ to find its PD_
                        // column.
                        string strItems = modRGZJ.RGJYBHGX.Substring(0, modRGZJ.RGJYBHGX.Length - 1); 
                        // A comma at position 0 fails this test, so such a string takes the
                        // single-code branch below.
                        if (strItems.IndexOf(',') > 0)
                        {
                            arrItems = strItems.Split(',');
                            foreach (string item in arrItems)
                            {
                                strValueChange = this.GetIndexChangedJSDJ(item);
                                dr["PD_" + strValueChange] = this.Fail;
                            }
                        }
                        else {
                            if (!string.IsNullOrEmpty(strItems))
                            {
                                 strValueChange = this.GetIndexChangedJSDJ(strItems);
                                dr["PD_" + strValueChange] = this.Fail;
                            }
                        }
                    }
                    else
                    {
                        for (iIndex = 11; iIndex < 87; iIndex++)
                        {
                            dr["PD_" + iIndex] = this.Pass;
                        }
                    }
                }
                else
                {
                    for (iIndex = 11; iIndex < 87; iIndex++)
                    {
                        dr["PD_" + iIndex] = this.Pass;
                    }
                }


                if (!string.IsNullOrEmpty(modRGZJ.DGJYBHGX.Trim()))
                {
                    // The chassis block covers PD_87 to PD_103 and follows the same Pass-then-Fail
                    // pattern as the manual block 11-86.
                    for (iIndex = 87; iIndex < 104; iIndex++)
                    {
                        dr["PD_" + iIndex] = this.Pass;
                    }
                    if (modRGZJ.DGJYBHGX != this.Nothing)
                    {
                        string strItems = modRGZJ.DGJYBHGX.Substring(0, modRGZJ.DGJYBHGX.Length - 1);
                        if (strItems.IndexOf(',') > 0)
                        {
                            arrItems = strItems.Split(',');
                            foreach (string item in arrItems)
                            {
                                strValueChange = this.GetIndexChangedJSDJ(item);
                                dr["PD_" + strValueChange] = this.Fail;
                            }
                        }
                        else {
                            if (!string.IsNullOrEmpty(strItems))
                            {
                                strValueChange = this.GetIndexChangedJSDJ(strItems);
                                dr["PD_" + strValueChange] = this.Fail;
                            }
                        }
                    }
                    else
                    {
                        for (iIndex = 87; iIndex < 104; iIndex++)
                        {
                            dr["PD_" + iIndex] = this.Pass;
                        }
                    }
                }
                else
                {
                    for (iIndex = 87; iIndex < 104; iIndex++)
                    {
                        dr["PD_" + iIndex] = this.Pass;
                    }
                }

                // Not-inspected codes are written after the Pass/Fail marks so that they override
                // them. A value without a trailing comma loses its last digit to the Substring.
                if (!string.IsNullOrEmpty(modRGZJ.RGJYBJCX.Trim()))
                {
                    str = modRGZJ.RGJYBJCX.Substring(0, modRGZJ.RGJYBJCX.Length - 1);
                    if (str.Contains(","))
                    {
                        arrItems = str.Split(',');
                        foreach (string item in arrItems)
                        {
                            strValueChange = this.GetIndexChangedJSDJ(item);
                            dr["PD_" + strValueChange] = this.NoAudit;
                        }
                    }
                    else {
                        strValueChange = this.GetIndexChangedJSDJ(str);
                        dr["PD_" + strValueChange] = this.NoAudit;
                    }
                }
                if (!string.IsNullOrEmpty(modRGZJ.DGJYBJCX.Trim()))
                {
                    str = modRGZJ.DGJYBJCX.Substring(0, modRGZJ.DGJYBJCX.Length - 1);
                    if (str.Contains(","))
                    {
                        arrItems = str.Split(',');
                        foreach (string item in arrItems)
                        {
                            strValueChange = this.GetIndexChangedJSDJ(item);
                            dr["PD_" + strValueChange] = this.NoAudit;
                        }
                    }
                    else {
                        strValueChange = this.GetIndexChangedJSDJ(str);
                        dr["PD_" + strValueChange] = this.NoAudit;
                    }
                }
                // PD_104 to PD_109 also come from single verdict fields and fall in the 104-109
                // bucket used for the defect summary.
                dr["PD_104"] = this.GetPDResultDJ(modRGZJ.LTHWSD_PD);
                dr["PD_105"] = this.GetPDResultDJ(modRGZJ.MCBL_PD);
                dr["PD_106"] = this.GetPDResultDJ(modRGZJ.CSYJSSL_PD);
                dr["PD_107"] = this.GetPDResultDJ(modRGZJ.DCBWGDC_PD);
                dr["PD_108"] = this.GetPDResultDJ(modRGZJ.CSBMTZ_PD);
                dr["PD_109"] = this.GetPDResultDJ(modRGZJ.ZXPZDZYZDL_PD);
                dr["PD_110"] = this.Nothing;
                dr["PD_111"] = this.Nothing;
                dr["PD_112"] = this.Nothing;
                // The overall-size verdicts are filled only when that record has a JCLSH. PD_111
                // is filled only for IsGC and PD_112 only for IsQCLC; otherwise they stay Nothing.
                if (!string.IsNullOrEmpty(modeOS.JCLSH))
                {
                    dr["PD_110"] = this.GetPDResult(modeOS.ZCWKCC_PD);
                    if (this.IsGC)
                    {
                        dr["PD_111"] = this.GetPDResult(modeOS.GCWKCC_PD);
                    }
                    if (this.IsQCLC)
                    {
                        dr["PD_112"] = this.GetPDResult(modeOS.ZCWKCC_PD);
                    }
                }
                dr["PD_113"] = this.Nothing;
                dr["PD_114"] = this.Nothing;
                // CXLBGD holds two "value,code" segments separated by ';'. With "350,1;0,0",
                // PD_113 gets GetPDResult("1"), and PD_114 gets GetPDResult("0") only when IsGC. A
                // value without ';' leaves both as Nothing.
                if (!string.IsNullOrEmpty(modRGZJ.CXLBGD))
                {
                    if (modRGZJ.CXLBGD.Contains(";"))
                    {
                        string[] arrCXLBGD = modRGZJ.CXLBGD.Split(';');
                        string[] dc = arrCXLBGD[0].Split(',');
                        string[] gc = arrCXLBGD[1].Split(',');
                        dr["PD_113"] = this.GetPDResult(dc[1]);
                        if (this.IsGC)
                        {
                            dr["PD_114"] = this.GetPDResult(gc[1]);
                        }
                    }
                }
            }
            dtPD.Rows.Add(dr);
            return dtPD;
        }

        /// <summary>
        ///拖拉机其他项
        /// </summary>
        /// <param name="dtOthers">判定结果数据表结构</param>
        /// <returns>赋值后DataTable,1行N列</returns>
        public DataTable GetDataTableJSDJ_Others(DataTable dtOthers)
        {
            DataRow dr = dtOthers.NewRow();
            dr["JCLSH"] = this.JCLSH;

            RESULT_CHASISS_MANUAL_ZJ_BLL bllRGZJ = new RESULT_CHASISS_MANUAL_ZJ_BLL();
            RESULT_OVERALLSIZE_BLL bllOS = new RESULT_OVERALLSIZE_BLL();
            Model.RESULT_CHASISS_MANUAL_ZJ modRGZJ = new Model.RESULT_CHASISS_MANUAL_ZJ();
            Model.RESULT_CHASISS_MANUAL_ZJ modRGZJ_Temp = new Model.RESULT_CHASISS_MANUAL_ZJ();
            Model.RESULT_OVERALLSIZE modeOS = new Model.RESULT_OVERALLSIZE();
            Model.RESULT_OVERALLSIZE modeOSTemp = new Model.RESULT_OVERALLSIZE();
            ModelReflection oReflection = new ModelReflection();
            int jclshIndex = 0;
            for (; jclshIndex < this.lstJCLSH.Count; jclshIndex++)
            {
                modRGZJ_Temp = bllRGZJ.GetModel(this.lstJCLSH[jclshIndex]);
                modeOSTemp = bllOS.GetModel(this.lstJCLSH[jclshIndex]);
                if (jclshIndex == 0)
                {
                    modRGZJ = modRGZJ_Temp;
                    modeOS = modeOSTemp;
                }
                oReflection.AutoMapping<Model.RESULT_CHASISS_MANUAL_ZJ, Model.RESULT_CHASISS_MANUAL_ZJ>(modRGZJ_Temp, modRGZJ);
                oReflection.AutoMapping<Model.RESULT_OVERALLSIZE, Model.RESULT_OVERALLSIZE>(modeOSTemp, modeOS);
            }
            List<int> listTemp = new List<int>();
            if (!string.IsNullOrEmpty(modRGZJ.LTHWSD))
            {
                // Segments 0, 1 and 2 of LTHWSD feed the ZXL, QTL and GC columns.
                dr["LTHWSD_ZXL"] = this.ZJGetLTHWSH(modRGZJ.LTHWSD, 0);
                dr["LTHWSD_QTL"] = this.ZJGetLTHWSH(modRGZJ.LTHWSD, 1);
                dr["LTHWSD_GC"] = this.ZJGetLTHWSH(modRGZJ.LTHWSD, 2);
            }
            else
            {
                dr["LTHWSD_ZXL"] = this.Empty;
                dr["LTHWSD_QTL"] = this.Empty;
                dr["LTHWSD_GC"] = this.Empty;
            }

            string[] arrTemp;
            string[] arrTemp2;

            List<int> lsttempF;
            List<int> lsttempS;
            string strZjFlag;
            if (!string.IsNullOrEmpty(modRGZJ.MCBL))
            {
                // MCBL is "value,flag,flag". Each flag is "0" or "1" and ticks one of a pair of
                // boxes. Any other flag value leaves both boxes of its pair empty.
                arrTemp = modRGZJ.MCBL.Split(',');
                dr["MCBL_SFWH"] = arrTemp[0];
                dr["MCBL_25_1"] = arrTemp[1]=="1"?this.Check:this.Empty;
                dr["MCBL_25_0"] = arrTemp[1] == "0" ? this.Check : this.Empty;
                dr["MCBL_MF_0"] = arrTemp[2] == "0" ? this.Check : this.Empty; 
                dr["MCBL_MF_1"] = arrTemp[2] == "1" ? this.Check : this.Empty; 
            }
            else
            {
                dr["MCBL_SFWH"] =this.Check;
                dr["MCBL_25_1"] = this.Empty;
                dr["MCBL_25_0"] = this.Check;
                dr["MCBL_MF_0"] = this.Empty;
                dr["MCBL_MF_1"] = this.Check;
            }
            if (!string.IsNullOrEmpty(modRGZJ.CSYJSS))
            {
                // Only the first ';' segment is read, as "count,flag".
                arrTemp = modRGZJ.CSYJSS.Split(';');
                arrTemp2 = arrTemp[0].Split(',');
                dr["CSYJSS_LHSL"] = arrTemp2[0];
                dr["CSYJSS_LHSL_1"] = arrTemp2[1] == "1" ? this.Check : this.Empty;
                dr["CSYJSS_LHSL_0"] = arrTemp2[1] == "0" ? this.Check : this.Empty;
            }
            else
            {
                dr["CSYJSS_LHSL"] = "0";
                dr["CSYJSS_LHSL_1"] = this.Empty;
                dr["CSYJSS_LHSL_0"] = this.Check;
            }
            if (!string.IsNullOrEmpty(modRGZJ.DCBWGDC))
            {
                // Only the first ';' segment is read, as four values L1,R1,L2,R2. The GC columns
                // are always Nothing.
                arrTemp = modRGZJ.DCBWGDC.Split(';');
                arrTemp2 = arrTemp[0].Split(',');
                dr["DCBWGDC_DC_L1"] = arrTemp2[0];
                dr["DCBWGDC_DC_R1"] = arrTemp2[1];
                dr["DCBWGDC_DC_L2"] = arrTemp2[2];
                dr["DCBWGDC_DC_R2"] = arrTemp2[3];

                dr["DCBWGDC_GC_L1"] = this.Nothing;
                dr["DCBWGDC_GC_R1"] = this.Nothing;
                dr["DCBWGDC_GC_L2"] = this.Nothing;
                dr["DCBWGDC_GC_R2"] = this.Nothing;
            }
            else
            {
                dr["DCBWGDC_DC_L1"] = this.Empty;
                dr["DCBWGDC_DC_R1"] = this.Empty;
                dr["DCBWGDC_DC_L2"] = this.Empty;
                dr["DCBWGDC_DC_R2"] = this.Empty;
                dr["DCBWGDC_GC_L1"] = this.Nothing;
                dr["DCBWGDC_GC_R1"] = this.Nothing;
                dr["DCBWGDC_GC_L2"] = this.Nothing;
                dr["DCBWGDC_GC_R2"] = this.Nothing;
            }
            if (!string.IsNullOrEmpty(modRGZJ.CSBMTZ))
            {
                arrTemp = modRGZJ.CSBMTZ.Split(',');
                dr["CSBMTZ_PS_0"] = arrTemp[0] == "0" ? this.Check : this.Empty;
                dr["CSBMTZ_PS_1"] = arrTemp[0] == "1" ? this.Check : this.Empty;
                dr["CSBMTZ_YZ_1"] = arrTemp[1] == "1" ? this.Check : this.Empty;
                dr["CSBMTZ_YZ_0"] = arrTemp[1] == "0" ? this.Check : this.Empty;
            }
            else
            {
                dr["CSBMTZ_PS_0"] = this.Check;
                dr["CSBMTZ_PS_1"] = this.Empty;
                dr["CSBMTZ_YZ_1"] = this.Check;
                dr["CSBMTZ_YZ_0"] = this.Empty;
            }
            if (!string.IsNullOrEmpty(modRGZJ.ZXPZDZYZDL))
            {
                dr["ZXPZDZYZDL"] = modRGZJ.ZXPZDZYZDL;
            }
            else
            {
                dr["ZXPZDZYZDL"] = this.Nothing;
            }
            if (!string.IsNullOrEmpty(modeOS.JCLSH))
            {
                dr["ZCSCWKCCCD"] = modeOS.ZCSCWKCCCD;
                dr["ZCSCWKCCGD"] = modeOS.ZCSCWKCCGD;
                dr["ZCSCWKCCKD"] = modeOS.ZCSCWKCCKD;
                #region
                // A blank trailer or other dimension is shown as NoAudit. Trim throws if the
                // property is null.
                if (!string.IsNullOrEmpty(modeOS.GCSCWKCCCD.Trim()))
                {
                    dr["GCSCWKCCCD"] = modeOS.GCSCWKCCCD;
                }
                else
                {
                    dr["GCSCWKCCCD"] = this.NoAudit;
                }

                if (!string.IsNullOrEmpty(modeOS.GCSCWKCCGD.Trim()))
                {
                    dr["GCSCWKCCGD"] = modeOS.GCSCWKCCGD;
                }
                else
                {
                    dr["GCSCWKCCGD"] =this.NoAudit;
                }
                if (!string.IsNullOrEmpty(modeOS.GCSCWKCCKD.Trim()))
                {
                    dr["GCSCWKCCKD"] = modeOS.GCSCWKCCKD;
                }
                else
                {
                    dr["GCSCWKCCKD"] = this.NoAudit;
                }
                if (!string.IsNullOrEmpty(modeOS.HXSCWKCCCD.Trim()))
                {
                    dr["HXSCWKCCCD"] = modeOS.HXSCWKCCCD;
                }
                else
                {
                    dr["HXSCWKCCCD"] = this.NoAudit;
                }
                if (!string.IsNullOrEmpty(modeOS.HXSCWKCCKD.Trim()))
                {
                    dr["HXSCWKCCKD"] = modeOS.HXSCWKCCKD;
                }
                else
                {
                    dr["HXSCWKCCKD"] = this.NoAudit;
                }
                if (!string.IsNullOrEmpty(modeOS.HXSCWKCCGD.Trim()))
                {
                    dr["HXSCWKCCGD"] = modeOS.HXSCWKCCGD;
                }
                else
                {
                    dr["HXSCWKCCGD"] = this.NoAudit;
                }
                #endregion
            }
            else
            {
                dr["ZCSCWKCCCD"] = this.NoAudit;
                dr["ZCSCWKCCGD"] = this.NoAudit;
                dr["ZCSCWKCCKD"] = this.NoAudit;
                dr["GCSCWKCCCD"] = this.NoAudit;
                dr["GCSCWKCCGD"] = this.NoAudit;
                dr["GCSCWKCCKD"] = this.NoAudit;
                dr["HXSCWKCCCD"] = this.NoAudit;
                dr["HXSCWKCCKD"] = this.NoAudit;
                dr["HXSCWKCCGD"] = this.NoAudit;
            }
            // Only the first segment's value is shown. CXLBGD_GC is NoAudit in every branch.
            if (!string.IsNullOrEmpty(modRGZJ.CXLBGD))
            {
                if (modRGZJ.CXLBGD.Contains(";"))
                {
                    string[] arrCXLBGD = modRGZJ.CXLBGD.Split(';');
                    string[] dc = arrCXLBGD[0].Split(',');
                    string[] gc = arrCXLBGD[1].Split(',');
                    dr["CXLBGD_DC"] = dc[0];
                    dr["CXLBGD_GC"] =this.NoAudit;
                }
                else {
                    dr["CXLBGD_DC"] = this.NoAudit;
                    dr["CXLBGD_GC"] = this.NoAudit;
                }
            }
            else {
                dr["CXLBGD_DC"] = this.NoAudit;
                dr["CXLBGD_GC"] = this.NoAudit;
            }

            lsttempF = new List<int>();
            lsttempS = new List<int>();

            // Defect lists are parsed only when not blank. A list equal to "-" yields no codes.
            if (!string.IsNullOrEmpty(modRGZJ.RGJYBHGX.Trim()))
            {
                this.ZJGetItemsAndFilter(modRGZJ.RGJYBHGX.Trim(), lsttempF);
            }
            if (!string.IsNullOrEmpty(modRGZJ.DGJYBHGX.Trim()))
            {
                this.ZJGetItemsAndFilter(modRGZJ.DGJYBHGX.Trim(), lsttempS);
            }
            // The NothingC placeholders are written only when no defect exists at all. When some
            // defect exists, the fields are not pre-set here.
            listTemp = this.ZJComminItems(lsttempF, lsttempS);//判定不合格项合并
            if (listTemp.Count == 0)
            {
                dr["HCPDBHGX"] = this.NothingC;
                dr["WYXRZBHGX"] = this.NothingC;
                dr["GZXXZD"] = this.NothingC;
                dr["WGJC"] = this.NothingC;
                dr["YXJC"] = this.NothingC;
                dr["DPJC"] = this.NothingC;
                dr["FJXBHGX"] = this.NothingC;
                dr["CLXBHGX"] = this.NothingC;
            }
            List<int> lstResult = new List<int>();
            foreach (int item in listTemp)
            {
                lstResult.Add(Convert.ToInt32(this.GetIndexChangedJSDJ(item.ToString())));
            }
            strZjFlag = "";
            if (IsGC)
            {
                strZjFlag = "G";
            }
            // Each code goes into the report field whose range contains it: below 11, 11-19,
            // 20-23, 24-71, 72-86, 87-103, 104-109 and 110-111. Codes of 112 and above are not
            // written. Each code is appended with a trailing "、" and, for IsGC, a "G" prefix, so
            // 35 becomes "G35、". A field that receives no code keeps the value it had before this
            // loop.
            foreach (int item in lstResult)
            {
                if (item < 11)
                {
                    // dr[...] is an object, so + concatenates strings. A DBNull cell adds nothing,
                    // because DBNull.ToString() returns an empty string.
                    dr["HCPDBHGX"] = dr["HCPDBHGX"] + strZjFlag + item.ToString() + "、";
                }
                else if (item > 10 && item < 20)//WYXRZBHGX
                {
                    dr["WYXRZBHGX"] = dr["WYXRZBHGX"] + strZjFlag + item.ToString() + "、";
                }
                else if (item > 19 && item < 24)//GZXXZD
                {
                    dr["GZXXZD"] = dr["GZXXZD"] + strZjFlag + item.ToString() + "、";
                }
                else if (item > 23 && item < 72)//WGJC
                {
                    dr["WGJC"] = dr["WGJC"] + strZjFlag + item.ToString() + "、";
                }
                else if (item > 71 && item < 87)//YXJC
                {
                    dr["YXJC"] = dr["YXJC"] + strZjFlag + item.ToString() + "、";
                }
                else if (item > 86 && item < 104)
                {
                    dr["DPJC"] = dr["DPJC"] + strZjFlag + item.ToString() + "、";
                }
                else if (item > 103 && item < 110)//FJXBHGX
                {
                    dr["FJXBHGX"] = dr["FJXBHGX"] + strZjFlag + item.ToString() + "、";
                }
                else if (item > 109 && item < 112)//CLXBHGX
                {
                    dr["CLXBHGX"] = dr["CLXBHGX"] + strZjFlag + item.ToString() + "、";
                }
            }
            dtOthers.Rows.Add(dr);
            return dtOthers;
        }

        /// <summary>
        /// 绑定报表数据--拖拉机
        /// </summary>
        /// <param name="ds">dataset接收数据</param>
        /// <returns>dataset添加数据</returns>
        public DataSet BindReportResource_JSDJPD(DataSet ds)
        {
            #region  添加表信息
            // Every table must exist in ds under these names, or the lookup returns null and the
            // call fails.
            DataTable dtBase = GetDataTableJSDJ_Base(ds.Tables["dtBase"]);//基础信息
            DataTable dtPD = this.GetDataTableJSDJ_PD(ds.Tables["dtPD"]);//判定项目
            DataTable dtOthers=this.GetDataTableJSDJ_Others(ds.Tables["dtOthers"]);//其他信息
            #endregion

            return ds;
        }

        /// <summary>
        /// Picks the segment at iIndex from a ';'-separated value and re-joins its non-empty items,
        /// each followed by a comma. "8,9;7,7;" with iIndex 1 gives "7,7,". A value without ';' or
        /// a missing segment gives "", since the exception is swallowed.
        /// </summary>
        private string ZJGetLTHWSH(string strValue, int iIndex)
        {
            String strResult = "";
            try
            {
                if (strValue.Contains(";"))
                {
                    string[] strLT = strValue.Split(';');
                    string[] strArr = strLT[iIndex].Split(',');
                    foreach (string item in strArr)
                    {
                        if (!string.IsNullOrEmpty(item))
                        {
                            strResult += item + ",";
                        }
                    }
                }
            }
            catch (Exception)
            {
            }
            return strResult;
        }

        /// <summary>
        /// Parses a defect list written as comma-separated codes with a trailing comma; "12,35,"
        /// adds 12 and 35. A lone "-" clears the list. A value not ending in a comma adds nothing.
        /// A non-numeric code makes Convert.ToInt32 throw FormatException. Callers must not pass an
        /// empty string, because Substring(Length - 1) needs at least one character.
        /// </summary>
        private void ZJGetItemsAndFilter(string strValue, List<int> lst)
        {
            if (strValue != "-")
            {
                string strCut = strValue.Substring((strValue.Length - 1), 1);
                if (strCut == ",")//如果最后一个为，去掉
                {
                    string strCutTrim = strValue.Trim().Substring(0, strValue.Length - 1);
                    if (strCutTrim.Contains(","))//获取缺陷项
                    {
                        string[] chars = strCutTrim.Split(new char[] { ',' });
                        foreach (var c in chars)
                        {
                            lst.Add(Convert.ToInt32(c));
                        }
                    }
                    else
                    {
                        lst.Add(Convert.ToInt32(strCutTrim));
                    }
                }
            }
            else
            {
                lst.Clear();
            }
        }

        /// <summary>
        /// Merges the two defect lists, keeping the order in which codes are first seen and
        /// dropping duplicates. [12,35] and [35,90] give [12,35,90].
        /// </summary>
        private List<int> ZJComminItems(List<int> lstF, List<int> lstS)
        {
            List<int> lstTemp = new List<int>();//判定不合格项合并
            foreach (var item in lstF)//将判定不合格项加入
            {
                if (!lstTemp.Contains(item))
                {
                    lstTemp.Add(item);
                }
            }
            foreach (var item in lstS)
            {
                if (!lstTemp.Contains(item))
                {
                    lstTemp.Add(item);
                }
            }
            return lstTemp;
        }


        #endregion

        #region 燃气报告部分
        /// <summary>
        /// Gas-fuelled vehicles share the tractor base table layout and rules.
        /// </summary>
        public DataTable GetDataTableRG_Base(DataTable dtBase)
        {
            return GetDataTableJSDJ_Base(dtBase);
        }
        /// <summary>
        ///燃气车判定结果
        /// </summary>
        /// <param name="dtRG">判定结果数据表结构</param>
        /// <returns>赋值后DataTable,1行N列</returns>
        public DataTable GetDataTableRG_PD(DataTable dtRG)
        {
            // Every column from 1_PD to 101_PD starts as Pass. The stored codes are used directly
            // as column prefixes, without remapping.
            DataRow dr = dtRG.NewRow();
            dr["JCLSH"] = this.JCLSH;
            int iIndex;
            for (iIndex = 1; iIndex < 102; iIndex++)
            {
                dr[iIndex + "_PD"] = this.Pass;
            }
            RESULT_CHASISS_MANUAL_ZJ_BLL bllRGZJ = new RESULT_CHASISS_MANUAL_ZJ_BLL();
            Model.RESULT_CHASISS_MANUAL_ZJ modRGZJ;
            // Records are not merged. Each one writes onto the same row in turn; a later record
            // keeps the Fail marks of an earlier one.
            foreach (string strJCLSH in this.lstJCLSH)
            {
                modRGZJ = bllRGZJ.GetModel(strJCLSH);
                if (!string.IsNullOrEmpty(modRGZJ.RGJYBHGX.Trim()))
                {
                    if (modRGZJ.RGJYBHGX != this.Nothing)
                    {
                        string strItems = modRGZJ.RGJYBHGX.Substring(0, modRGZJ.RGJYBHGX.Length - 1);
                        if (strItems.IndexOf(',') > 0)
                        {
                            string[] arrItems = strItems.Split(',');
                            foreach (string item in arrItems)
                            {
                                dr[item + "_PD"] = this.Fail;
                            }
                        }
                        else {
                            if (!string.IsNullOrEmpty(strItems))
                            {
                                dr[strItems + "_PD"] = this.Fail;
                            }
                        }
                    }
                    else
                    {
                        for (iIndex = 1; iIndex < 85; iIndex++)
                        {
                            dr[iIndex + "_PD"] = dr[iIndex + "_PD"].ToString() == this.Fail ? this.Fail : this.Pass;
                        }
                    }
                }
                else
                {
                    // A blank manual defect list sets 1-84 to Nothing, except the Fail marks that
                    // a previous record wrote.
                    for (iIndex = 1; iIndex < 85; iIndex++)
                    {
                        dr[iIndex + "_PD"] = dr[iIndex + "_PD"].ToString() == this.Fail ? this.Fail : this.Nothing;
                    }

                }

                if (!string.IsNullOrEmpty(modRGZJ.DGJYBHGX.Trim()))
                {
                    for (iIndex = 85; iIndex < 102; iIndex++)
                    {
                        dr[iIndex + "_PD"] = dr[iIndex + "_PD"].ToString() == this.Fail ? this.Fail : this.Pass;
                    }

                    if (modRGZJ.DGJYBHGX != this.Nothing)
                    {
                        string strItems = modRGZJ.DGJYBHGX.Substring(0, modRGZJ.DGJYBHGX.Length - 1);
                        if (strItems.IndexOf(',') > 0)
                        {
                            string[] arrItems = strItems.Split(',');
                            foreach (string item in arrItems)
                            {
                                dr[item + "_PD"] = this.Fail;
                            }
                        }
                        else {
                            if (!string.IsNullOrEmpty(strItems))
                            {
                                dr[strItems + "_PD"] = this.Fail;
                            }
                        }
                    }
                    else
                    {
                        for (iIndex = 85; iIndex < 102; iIndex++)
                        {
                            dr[iIndex + "_PD"] = dr[iIndex + "_PD"].ToString() == this.Fail ? this.Fail : this.Pass;
                        }
                    }
                }
                else
                {
                    for (iIndex = 85; iIndex < 102; iIndex++)
                    {
                        dr[iIndex + "_PD"] = dr[iIndex + "_PD"].ToString() == this.Fail ? this.Fail : this.Nothing;
                    }
                }

                // The not-inspected lists are applied last for each record, so they override Pass
                // and Fail for the same code.
                if (!string.IsNullOrEmpty(modRGZJ.RGJYBJCX.Trim()))
                {
                    string strCut = modRGZJ.RGJYBJCX.Substring(0, modRGZJ.RGJYBJCX.Length - 1);
                    if (strCut.Contains(","))//获取缺陷项
                    {
                        string[] chars = strCut.Split(new char[] { ',' });
                        foreach (string item in chars)
                        {
                            dr[item + "_PD"] = this.NoAudit;
                        }
                    }
                    else {
                        dr[strCut + "_PD"] = this.NoAudit;
                    }
                }
                if (!string.IsNullOrEmpty(modRGZJ.DGJYBJCX.Trim()))
                {
                    string strCut = modRGZJ.DGJYBJCX.Substring(0, modRGZJ.DGJYBJCX.Length - 1);
                    if (strCut.Contains(","))//获取缺陷项
                    {
                        string[] chars = strCut.Split(new char[] { ',' });
                        foreach (string item in chars)
                        {
                            dr[item + "_PD"] = this.NoAudit;
                        }
                    }
                    else {
                        dr[strCut + "_PD"] = this.NoAudit;
                    }
                }
            }
            dtRG.Rows.Add(dr);
            return dtRG;
        }
        #endregion
    }
}
