/*
 * Builds the data rows for printed inspection reports. Each GetDataTable method takes a table from
 * the report DataSet and gets a starting row from SetDataTableDefaultValue. It then loads result
 * records through the BLL classes for every run number in lstJCLSH, copies non-empty fields into
 * named columns, converts the _PD codes with GetPDResult, and adds the row once. The methods share
 * Vehicle_Info, lstJCLSH, lstJYXM and YQRemark. GetDataTableYQ_Base sets YQRemark, and
 * GetDataTableYQ_Others later reads it, so BindReportSource_YQ must call them in that order.
 */
using System;
using System.Data;
using System.Linq;
using DBUtility;
using Model;
using BLL;


namespace WelriRex
{
    public partial class AJReport : VehicleBase
    {
        #region 打印绑定数据源 江苏制动
   

        /// <summary>
        /// Builds one row of brake figures from the RESULT_BRAKE records of all runs. model is
        /// bound to the first run's object. Each run's record, the first included, is then passed
        /// to AutoMapping together with model, and the columns are filled from the merged object.
        /// </summary>
        public DataTable GetDataTableReportSLMT_ZD(System.Data.DataTable dtZD)
        {
            // Columns this method never sets keep whatever SetDataTableDefaultValue gave them, so
            // a blank report cell means the merged field was empty.
            DataRow dr = SetDataTableDefaultValue(ref dtZD);

            RESULT_BRAKE_BLL bll = new RESULT_BRAKE_BLL();
            RESULT_BRAKE model = new RESULT_BRAKE();
            RESULT_BRAKE modelTmp = new RESULT_BRAKE();
            ModelReflection reflect = new ModelReflection();
            // JCLSH comes from Vehicle_Info and not from the merged record, so it is set even when
            // no run supplies brake data.
            dr["JCLSH"] = Vehicle_Info.JCLSH;

            for (int i = 0; i < lstJCLSH.Count; i++)
            {
                modelTmp = bll.GetModel(lstJCLSH[i]);
                // At i == 0 model and modelTmp are the same object, so the first AutoMapping call
                // receives one object twice. Later runs map onto that first object.
                if (i == 0)
                {
                    model = modelTmp;
                } //第一轮复制过去 后面主要用到model model作用类似TEMP
                reflect.AutoMapping(modelTmp, model);
            }
            // An empty JCLSH on the merged record skips every column below, but the row is still
            // added with JCLSH and its defaults.
            if (!string.IsNullOrEmpty(model.JCLSH))
            {

                if (!string.IsNullOrEmpty(model.YZZLZ))
                {
                    dr["QLZLH"] = model.YZZLZ;//驱动轴左轮轴荷
                }
                if (!string.IsNullOrEmpty(model.YZYLZ))
                {
                    dr["QLYLH"] =model.YZYLZ;//驱动轴右轮轴荷   
                }
                if (!string.IsNullOrEmpty(model.EZZLZ))
                {
                    dr["HLZLH"] =model.EZZLZ;//从动轴左轮轴荷
                }
                if (!string.IsNullOrEmpty(model.EZYLZ))
                {
                    dr["HLYLH"] =model.EZYLZ;//从动轴右轮轴荷
                }
                if (!string.IsNullOrEmpty(model.YZZZDZDL))
                {
                    dr["QLZZDL"] =model.YZZZDZDL;//驱动轴左阻滞力
                }
                if (!string.IsNullOrEmpty(model.YZYZDZDL))
                {
                    dr["QLYZDL"] =model.YZYZDZDL;//驱动轴右阻滞力
                }
                if (!string.IsNullOrEmpty(model.EZZZDZDL))
                {
                    dr["HLZZDL"] = model.EZZZDZDL;//从动轴左阻滞力
                }
                if (!string.IsNullOrEmpty(model.EZYZDZDL))
                {
                    dr["HLYZDL"] =model.EZYZDZDL;//从动轴右阻滞力    
                }
                if (!string.IsNullOrEmpty(model.YZZDLV))
                {
                    dr["QLZDLV"] = model.YZZDLV;//^^驱动轴制动率
                }
                if (!string.IsNullOrEmpty(model.EZZDLV))
                {
                    dr["HLZDLV"] = model.EZZDLV;//^^从动轴制动率
                }
                if (!string.IsNullOrEmpty(model.ZZSZDL))
                {
                    dr["ZCZZDL"] = model.ZZSZDL;//整车左轮制动力
                }
                if (!string.IsNullOrEmpty(model.ZYSZDL))
                {
                    dr["ZCYZDL"] = model.ZYSZDL;//整车右轮制动力
                }
                if (!string.IsNullOrEmpty(model.ZCSZDLV))
                {
                    dr["ZCZDLV"] = model.ZCSZDLV;//^^整车制动
                }
                if (!string.IsNullOrEmpty(model.ZDSZDJCCS))
                {
                    dr["ZCDXCS"] =model.ZDSZDJCCS;//^^总测试次数
                }
                if (!string.IsNullOrEmpty(model.ZDYZJCCS))
                {
                    dr["QLDXCS"] = model.ZDYZJCCS;//驱动轴测试次数
                }
                if (!string.IsNullOrEmpty(model.ZDEZJCCS))
                {
                    dr["HLDXCS"] =model.ZDEZJCCS;//   从动轴测试次数
                }

                // Only the three pass/fail codes go through GetPDResult. The figures above are
                // copied as the raw strings stored in the record.
                if (!string.IsNullOrEmpty(model.YZZDLV_PD))
                {
                    dr["QL_PD"] = GetPDResult(model.YZZDLV_PD);
                }
                if (!string.IsNullOrEmpty(model.EZZDLV_PD))
                {
                    dr["HL_PD"] = GetPDResult(model.EZZDLV_PD);
                }
                if (!string.IsNullOrEmpty(model.SZDLV_PD))
                {
                    dr["ZC_PD"] = GetPDResult(model.SZDLV_PD);
                }

            }
            // The row is added once, after all runs are merged, so each call adds one row to dtZD.
            dtZD.Rows.Add(dr);
            return dtZD;
        }
	  /// <summary>
        /// 江苏灯光
        /// </summary>
        /// <param name="dtDG"></param>
        /// <returns></returns>
        public DataTable GetDataTableReportSLMT_DG(System.Data.DataTable dtDG)
        {
            // Same merge pattern as the brake row, applied to RESULT_LAMP records.
            DataRow dr = SetDataTableDefaultValue(ref dtDG);


            RESULT_LAMP_BLL bll = new RESULT_LAMP_BLL();
            RESULT_LAMP model = new RESULT_LAMP();
            RESULT_LAMP modelTmp = new RESULT_LAMP();
            ModelReflection reflect = new ModelReflection();
            dr["JCLSH"] = Vehicle_Info.JCLSH;

            for (int i = 0; i < lstJCLSH.Count; i++)
            {
                modelTmp = bll.GetModel(lstJCLSH[i]);
                if (i == 0)
                {
                    model = modelTmp;
                }
                reflect.AutoMapping(modelTmp, model);
            }


            // Each lamp column is written only when its source field is non-empty, so a missing
            // right-lamp reading leaves the default while the left lamp still prints.
            if (!string.IsNullOrEmpty(model.JCLSH))
            {

                 if (!string.IsNullOrEmpty(model.ZWDYGGQ))
                {
                    dr["ZDYGFGQD"] = model.ZWDYGGQ;//左灯远光发光强度
                }
                 if (!string.IsNullOrEmpty(model.YWDYGGQ))
                {
                    dr["YDYGFGQD"] = model.YWDYGGQ;//右灯远光发光强度
                }
                // ZD_PD and YD_PD are each derived from the matching lamp's _PD code, not from an
                // overall result.
                if (!string.IsNullOrEmpty(model.ZWDYGGQ_PD))
                {
                    dr["ZD_PD"] = GetPDResult(model.ZWDYGGQ_PD);
                }
                if (!string.IsNullOrEmpty(model.DGZWDJCCS))
                {
                    dr["ZDDXCS"] = model.DGZWDJCCS;//^^左灯测试次数
                }
                if (!string.IsNullOrEmpty(model.YWDYGGQ_PD))
                {
                    dr["YD_PD"] = GetPDResult(model.YWDYGGQ_PD);
                }
                if (!string.IsNullOrEmpty(model.DGYWDJCCS))
                {
                    dr["YDDXCS"] = model.DGYWDJCCS;//^^右灯测试次数
                }
            } 


            dtDG.Rows.Add(dr);
            return dtDG;
        }

        /// <summary>
        /// 江苏外廓尺寸
        /// </summary>
        /// <param name="dtWKCC"></param>
        /// <returns></returns>
        public DataTable GetDataTableReportSLMT_WKCC(System.Data.DataTable dtWKCC)
        {
            // Merges the RESULT_OVERALLSIZE records of all runs in the same way as the brake and
            // lamp rows.
            DataRow dr = SetDataTableDefaultValue(ref dtWKCC);

            RESULT_OVERALLSIZE_BLL bll = new RESULT_OVERALLSIZE_BLL();
            RESULT_OVERALLSIZE model = new RESULT_OVERALLSIZE();
            RESULT_OVERALLSIZE modelTmp = new RESULT_OVERALLSIZE();
            ModelReflection reflect = new ModelReflection();

            for (int i = 0; i < lstJCLSH.Count; i++)
            {
                modelTmp = bll.GetModel(lstJCLSH[i]);
                if (i == 0)
                {
                    model = modelTmp;
                }
                reflect.AutoMapping(modelTmp, model);
            }
            // JCLSH here comes from the merged record, so it is empty when no run supplied one.
            dr["JCLSH"] = model.JCLSH;

            if (!string.IsNullOrEmpty(model.JCLSH))
            {
                // Convert.ToInt32 throws on a non-numeric code. The size text is built only when
                // the code is above zero, for example CD 4500, KD 1800 and GD 1500 give
                // "4500×1800×1500".
                if (!string.IsNullOrEmpty(model.ZCWKCC_PD) && Convert.ToInt32(model.ZCWKCC_PD) > 0)
                {
                    dr["ZCWKCC"] = model.ZCSCWKCCCD + "×" + model.ZCSCWKCCKD + "×" + model.ZCSCWKCCGD;
                }

                // The judgement and the count are written whenever JCLSH is present, even when
                // ZCWKCC_PD is empty and the size text was skipped.
                dr["CLWKCC_PD"] = GetPDResult(model.ZCWKCC_PD);


                dr["CLWKCCDXCS"] = model.WKCCJCCS;

            }
            dtWKCC.Rows.Add(dr);
            return dtWKCC;
        }
	   /// <summary>
	   /// Road test row. Each run's road record is mapped onto the first with AutoMapping, so a
	   /// later run's non-empty values replace the earlier ones.
	   /// </summary>
	   public DataTable GetDataTableReportSLMT_LS(System.Data.DataTable dtLS)
        {
            // The road row never sets JCLSH, so that column keeps its default value.
            DataRow dr = SetDataTableDefaultValue(ref dtLS);



            RESULT_ROAD_BLL bll = new RESULT_ROAD_BLL();
            RESULT_ROAD model = new RESULT_ROAD();
            RESULT_ROAD modelTmp = new RESULT_ROAD();
            ModelReflection reflect = new ModelReflection();

            for (int i = 0; i < lstJCLSH.Count; i++)
            {
                modelTmp = bll.GetModel(lstJCLSH[i]);
                if (i == 0)
                {
                    model = modelTmp;
                }
                reflect.AutoMapping(modelTmp, model);
            }

            if (!string.IsNullOrEmpty(model.JCLSH))
            {
                // Everything below needs LSZD_PD above zero. Otherwise the row is added with
                // defaults only, and a non-numeric code throws.
                if (!string.IsNullOrEmpty(model.LSZD_PD) && Convert.ToInt32(model.LSZD_PD) > 0)
                {
                    // xn collects the road-test text as comma-ended segments, skipping any figure
                    // that is empty.
                    string xn = "";
                
                    if (!string.IsNullOrEmpty(model.LSZDJL))
                    {
                        xn += string.Format("制动距离(m):{0},", model.LSZDJL);
                    }
                    if (!string.IsNullOrEmpty(model.MFDD))
                    {
                        xn += string.Format("MFDD(米每秒二次方):{0},", model.MFDD);
                    }
                    if (!string.IsNullOrEmpty(model.LSZDXTSJ))
                    {
                        xn += string.Format("协调时间(s):{0},", model.LSZDXTSJ);
                    }

                    // LSZDPPQK 1 means no deviation, as in the instrument report. A non-numeric
                    // value throws.
                    if (!string.IsNullOrEmpty(model.LSZDPPQK))
                    {
                        if (Convert.ToInt32(model.LSZDPPQK) == 1)
                        {
                            xn += "制动稳定性:不跑偏,"; 
                        }
                        else
                        {
                            xn += "制动稳定性:跑偏,"; 
                        }
                    }

                    // The parking slope is 15 when ZZL is below 1.2 times ZBZL, and 20 otherwise.
                    // For example, ZBZL 1600 gives a limit of 1920, so ZZL 1800 gives 15 and ZZL
                    // 2500 gives 20. Both values throw if they are not integers.
                    int degree = 20;
                    if (Convert.ToInt32(Vehicle_Info.ZZL) <
                        Convert.ToInt32(Vehicle_Info.ZBZL) * 1.2)
                    {
                        degree = 15;
                    }
                    xn += string.Format("坡度驻车：在{0}%坡度上正反向停车保持5min固定不变。", degree);

                    // These four columns are set only inside the LSZD_PD > 0 branch.
                    dr["LSJYY"] = model.LSJYY;
                    dr["LSZDXN"] = xn;
                    dr["LSZDXN_PD"] = GetPDResult(model.LSZD_PD);
                    dr["LSZDXNDXCS"] = model.LSJCCS;

                }
            }
            dtLS.Rows.Add(dr);
            return dtLS;
        }

        /// <summary>
        /// 江苏双怠速（20130522）
        /// </summary>
        /// <param name="dtSDS"></param>
        /// <returns></returns>
        private DataTable GetDataTableReport_SLMT_SDS(System.Data.DataTable dtSDS)
        {
            // Builds the idle-emission row. It recomputes the pass codes on the merged record
            // before copying them.
            DataRow dr = SetDataTableDefaultValue(ref dtSDS);


            RESULT_SDS_BLL bll = new RESULT_SDS_BLL();
            RESULT_SDS model = new RESULT_SDS();
            RESULT_SDS modelTmp = new RESULT_SDS();
            model = bll.GetModel(Vehicle_Info.JCLSH);
            dr["JCLSH"] = Vehicle_Info.JCLSH;
            ModelReflection reflect = new ModelReflection();

            // The loop rebinds model to the first run's object, replacing the record loaded just
            // above, and merges later runs into it.
            for (int i = 0; i < lstJCLSH.Count; i++)
            {
                modelTmp = bll.GetModel(lstJCLSH[i]);
                if (i == 0)
                {
                    model = modelTmp;
                }
                reflect.AutoMapping(modelTmp, model);
            }
            if (!string.IsNullOrEmpty(model.JCLSH))
            {
                // A conversion failure anywhere in this try leaves the _PD codes as they were
                // loaded. The exception is caught, and the columns below are still written.
                try
                {
                    // When both high-idle codes are "3", only the low-idle readings are judged,
                    // and DSCO always uses the fixed limit 2. For example, DSCO 0.5 with DSHC 80
                    // against DSHCXZ 100 passes, and SDS_PD, DSCO_PD and DSHC_PD become "1".
                    if (model.GDSCO_PD == "3" && model.GDSHC_PD == "3")
                    {
                        if (Convert.ToDouble(model.DSCO) < 2 && Convert.ToDouble(model.DSHC) < Convert.ToDouble(model.DSHCXZ))
                        {
                            model.SDS_PD = "1";
                            model.DSCO_PD = "1";
                            model.DSHC_PD = "1";
                        }
                        else
                        {
                            model.SDS_PD = "2";
                        }
                    }
                    else
                    {
                        // Otherwise all four readings must be under their limits. A single value
                        // at or over its limit sets SDS_PD to "2" and leaves the individual codes
                        // unchanged.
                        if (Convert.ToDouble(model.DSCO) < 2 && Convert.ToDouble(model.DSHC) < Convert.ToDouble(model.DSHCXZ) && Convert.ToDouble(model.GDSCO) < Convert.ToDouble(model.GDSCOXZ) && Convert.ToDouble(model.GDSHC) < Convert.ToDouble(model.GDSHCXZ))
                        {
                            model.SDS_PD = "1";
                            model.DSCO_PD = "1";
                            model.DSHC_PD = "1";
                            model.GDSCO_PD = "1";
                            model.GDSHC_PD = "1";
                        }
                        else
                        {
                            model.SDS_PD = "2";
                        }
                    }

                }
                catch (Exception)
                {
                }


                if (!string.IsNullOrEmpty(model.DSCO))
                {
                    dr["DSCO"] = model.DSCO;
                }
                if (!string.IsNullOrEmpty(model.DSHC))
                {
                    dr["DSHC"] = model.DSHC;
                }
                if (!string.IsNullOrEmpty(model.GDSCO))
                {
                    dr["GDSCO"] = model.GDSCO;
                }
                if (!string.IsNullOrEmpty(model.GDSHC))
                {
                    dr["GDSHC"] = model.GDSHC;
                }
                if (!string.IsNullOrEmpty(model.DSCO_PD) && !string.IsNullOrEmpty(model.GDSCO_PD))
                {
                    // A fail (2) in either the low- or the high-idle code gives 2. Otherwise the
                    // codes are combined with a bitwise AND, so 1 & 1 = 1 and 1 & 3 = 1. int.Parse
                    // throws on non-numeric codes, and this happens outside the try block.
                    dr["DS_PD"] = int.Parse(model.DSCO_PD) == 2 || int.Parse(model.GDSCO_PD) == 2 ? 2 : (int.Parse(model.DSCO_PD) & int.Parse(model.GDSCO_PD));
                }
                // GDS_PD combines DSHC_PD and GDSHC_PD the same way DS_PD combines the CO codes,
                // and it throws on non-numeric codes in the same way.
                if (!string.IsNullOrEmpty(model.DSHC_PD) && !string.IsNullOrEmpty(model.GDSHC_PD))
                {
                    dr["GDS_PD"] = int.Parse(model.DSHC_PD) == 2 || int.Parse(model.GDSHC_PD) == 2 ? 2 : (int.Parse(model.DSHC_PD) & int.Parse(model.GDSHC_PD));
                }
                if (!string.IsNullOrEmpty(model.SDSJCCS))
                {
                    dr["JCCS"] = model.SDSJCCS;
                }
                // SDS_PD is read after the recalculation above, so the printed overall judgement
                // reflects the limits checked here rather than the stored value.
                if (!string.IsNullOrEmpty(model.SDS_PD))
                {
                    dr["SDS_PD"] = GetPDResult(model.SDS_PD);
                }

            }
            dtSDS.Rows.Add(dr);
            return dtSDS;
        }

   

        /// <summary>
        /// Bind Report Data Resource(Without Product)
        /// </summary>
        /// <param name="ds">DataSet ds</param>
        public DataSet BindReportResource_SLMT(System.Data.DataSet ds)
        {
            // Each helper receives a table looked up by name from ds. The method returns the same
            // DataSet it was given, and the tables returned by the helpers are held only in
            // locals.
            DataTable dtBase = GetDataTableReportSLMT_Base(ds.Tables["JBXX"]);
            DataTable dtZD = GetDataTableReportSLMT_ZD(ds.Tables["JYJG"]);
            DataTable dtDG = GetDataTableReportSLMT_DG(ds.Tables["LAMP"]);
            DataTable dtSDS = GetDataTableReport_SLMT_SDS(ds.Tables["SDS"]);

            return ds;
        }

        #endregion


          /// <summary>
          /// Base must run before Others, because Others copies YQRemark into the Remark column and
          /// only Base sets it.
          /// </summary>
          public DataSet BindReportSource_YQ(DataSet ds)
        {


            DataTable dt = GetDataTableYQ_Base(ds.Tables["dtBase"]);

         


            // GetDataTableYQ_YQJY receives the whole DataSet rather than one table.
            GetDataTableYQ_YQJY(ds);


            DataTable dtOthers = GetDataTableYQ_Others(ds.Tables["dtOthers"]);

            return ds;
        }

        /// <summary>
        /// Fills one shared row from the sideslip, speed, road, size and kerb-mass records of every
        /// run in lstJCLSH. Each later run that has a given result overwrites the columns an
        /// earlier run wrote, and the row is added only after the loop. With an empty lstJCLSH, the
        /// row is added with defaults only.
        /// </summary>
        private DataTable GetDataTableYQ_Others(DataTable dtOthers)
        {
            DataRow dr = SetDataTableDefaultValue(ref dtOthers);

            for (int i = 0; i < lstJCLSH.Count; i++)
            {

                RESULT_SIDESLIP_BLL bll = new RESULT_SIDESLIP_BLL();
                RESULT_SIDESLIP model = bll.GetModel(lstJCLSH[i]);
                // A _PD code that is empty or not above zero leaves that result's columns as an
                // earlier run or the defaults left them. A non-numeric code throws.
                if (!string.IsNullOrEmpty(model.QQCH_PD))
                {
                    if (Convert.ToInt32(model.QQCH_PD) > 0)
                    {
                        dr["QQCHSCZ"] = model.QQCHSCZ;
                        
                        // The sideslip reading and count still print when ZXZLXDH is "2" or
                        // ZXZXJXSDH is "0", but the judgement column is cleared.
                        if (Vehicle_Info.ZXZLXDH=="2" || Vehicle_Info.ZXZXJXSDH=="0")
                        {
                            dr["QQCH_PD"] = null;
                        }
                        else
                        {
                            dr["QQCH_PD"] = GetPDResult(model.QQCH_PD);
                        }
                        
                        
                        
                        dr["CHJCCS"] = model.CHJCCS;
                    }
                }

                RESULT_SPEED_BLL bllCS = new RESULT_SPEED_BLL();
                RESULT_SPEED modelCS = bllCS.GetModel(lstJCLSH[i]);
                if (!string.IsNullOrEmpty(modelCS.SD_PD))
                {

                    if (Convert.ToInt32(modelCS.SD_PD) > 0)
                    {
                        dr["SCSD"] = modelCS.SCSD;
                        // The comparison is exact, so JYLBDH must equal "01," including the
                        // trailing comma for the speed judgement to be cleared.
                        if (Vehicle_Info.JYLBDH == "01,")//三类的   sd_pd==null
                        {
                            dr["SD_PD"] = null;
                        }
                        else
                        {
                            dr["SD_PD"] = GetPDResult(modelCS.SD_PD);
                        }
                        
                        dr["SDJCCS"] = modelCS.SDJCCS;
                    }
                }

                RESULT_ROAD_BLL bllLS = new RESULT_ROAD_BLL();
                RESULT_ROAD modelLS = bllLS.GetModel(lstJCLSH[i]);


                if (!string.IsNullOrEmpty(modelLS.LSZD_PD))
                {

                    if (Convert.ToInt32(modelLS.LSZD_PD) > 0)
                    {




                        string xn = "";

                        // Most road columns print only when lstJYXM contains "R1". Otherwise they
                        // are set to null, which overwrites anything an earlier run wrote.
                        if (!string.IsNullOrEmpty(modelLS.LSZDCSD) && lstJYXM.Contains("R1"))
                        {
                            dr["LS_CSD"] = modelLS.LSZDCSD;
                        }
                        else
                        {
                            dr["LS_CSD"] = null;
                        }

                        // The braking distance is added to xn whether or not R1 is present, while
                        // MFDD is added only with R1. The coordination time and stability never
                        // enter xn here.
                        if (!string.IsNullOrEmpty(modelLS.LSZDJL))
                        {
                            xn += string.Format("制动距离(m):{0},", modelLS.LSZDJL);
                        }
                        if (!string.IsNullOrEmpty(modelLS.MFDD) && lstJYXM.Contains("R1"))
                        {
                            dr["LS_MFDD"] = modelLS.MFDD;
                            xn += string.Format("MFDD(米每秒二次方):{0},", modelLS.MFDD);
                        }
                        else
                        {
                            dr["LS_MFDD"] = null;
                        }
                        if (!string.IsNullOrEmpty(modelLS.LSZDXTSJ) && lstJYXM.Contains("R1"))
                        {
                            dr["LS_XTSJ"] = modelLS.LSZDXTSJ;
                            
                           
                        }
                        else
                        {
                            dr["LS_XTSJ"] = null;
                        }
                        if (!string.IsNullOrEmpty(modelLS.LSZDJL) && lstJYXM.Contains("R1"))
                        {
                            dr["LS_ZDJL"] = modelLS.LSZDJL;
                        }
                        else
                        {
                            dr["LS_ZDJL"] = null;
                        }

                        // Deviation codes map 1, 2 and 3 to their texts. Any other number gives
                        // null, and non-numeric text throws.
                        if (!string.IsNullOrEmpty(modelLS.LSZDPPQK) && lstJYXM.Contains("R1"))
                        {

                            int ppqk = Convert.ToInt32(modelLS.LSZDPPQK);
                            if (ppqk==1)
                            {
                                dr["LS_ZDWDX"] = "未跑偏";
                            }else if (ppqk==2)
                            {
                                dr["LS_ZDWDX"] = "左跑偏";
                            }else if (ppqk==3)
                            {
                                dr["LS_ZDWDX"] = "右跑偏";
                            }
                            else
                            {
                                dr["LS_ZDWDX"] = null;
                            }
                        }
                        else
                        {
                            dr["LS_ZDWDX"] = null;
                        }

                        // jdfg is taken from SFPDZC of the first LOGIN_VEHICLE_INFO whose
                        // VEHICLEID equals HPZLDH followed by HPHM, with single quotes doubled for
                        // the filter text. No match leaves it 0.
                        int jdfg = 0;
                        string hphm = Vehicle_Info.HPZLDH + Vehicle_Info.HPHM;
                        LOGIN_VEHICLE_INFO_BLL vehicle_info_bll = new LOGIN_VEHICLE_INFO_BLL();
                        LOGIN_VEHICLE_INFO[] lvi_list = vehicle_info_bll.GetModelList(
                            string.Format(" VEHICLEID = '{0}'", hphm.Replace("'", "''")));
                        if (lvi_list.Length > 0)
                        {
                            jdfg = Convert.ToInt32(lvi_list[0].SFPDZC);  //江都地区的车辆是否判定驻车是否暂缓（0未设 1判定 2暂缓）
                        }
                        // Any value other than 0 or 1, such as 2, becomes 0, so Convert.ToBoolean
                        // is true only for 1.
                        if (jdfg != 0 && jdfg != 1)
                        {
                            jdfg = 0;
                        }
                        // The parking judgement is shown when jdfg is 1, or when QDZSL is 2 and
                        // IsRoadTest() is false. In every other case LS_ZCPD is null.
                        if (Convert.ToBoolean(jdfg) || (QDZSL == 2 && !IsRoadTest()))
                        {
                            // It also needs "R2" in lstJYXM. Only "1" and "2" produce text, and
                            // "0", "3" and anything else give null.
                            if (!string.IsNullOrEmpty(modelLS.LSZC_PD) && lstJYXM.Contains("R2"))
                            {
                              
                                if (modelLS.LSZC_PD=="0")
                                {
                                    dr["LS_ZCPD"] = null;
                                }else if (modelLS.LSZC_PD=="1")
                                {
                                    dr["LS_ZCPD"] = "不溜坡";
                                }else if (modelLS.LSZC_PD=="2")
                                {
                                    dr["LS_ZCPD"] = "溜坡";
                                    
                                }else if (modelLS.LSZC_PD=="3")
                                {
                                   
                                    dr["LS_ZCPD"] = null;
                                }
                                else
                                {
                                    dr["LS_ZCPD"] = null;
                                }
                            }
                            else
                            {
                                dr["LS_ZCPD"] = null;
                            }
                        }else
                        {
                            dr["LS_ZCPD"] = null;
                        }
                       

                        
                        // Same slope rule as the road row. For example, ZBZL 1000 sets the limit
                        // at 1200, so ZZL 1100 gives 15 and ZZL 1300 gives 20.
                        int degree = 20;
                        if (Convert.ToInt32(Vehicle_Info.ZZL) <
                            Convert.ToInt32(Vehicle_Info.ZBZL) * 1.2)
                        {
                            degree = 15;
                        }
                       
                         xn += string.Format("坡度驻车：在{0}%坡度上正反向停车保持5min固定不变。", degree);

                         dr["LSJYY"] = modelLS.LSJYY;
                         dr["LSZDXN"] = xn;
                        dr["LSZD_PD"] = GetPDResult(modelLS.LSZD_PD);
                        dr["LSJCCS"] = modelLS.LSJCCS;
                    }
                }


                RESULT_OVERALLSIZE_BLL bllWKCC = new RESULT_OVERALLSIZE_BLL();
                RESULT_VEHICLE_INFO_BLL bllVehicle_info = new RESULT_VEHICLE_INFO_BLL();
                RESULT_OVERALLSIZE modelWKCC = bllWKCC.GetModel(lstJCLSH[i]);
                RESULT_VEHICLE_INFO model_v = bllVehicle_info.GetModel(lstJCLSH[i]);

                // As in the size row, the dimension text needs a code above zero, but the
                // judgement and count are written for any non-empty code.
                if (!string.IsNullOrEmpty(modelWKCC.ZCWKCC_PD))
                {
                    if (Convert.ToInt32(modelWKCC.ZCWKCC_PD) > 0)
                    {
                        dr["ZCWKCC"] = modelWKCC.ZCSCWKCCCD + "×" + modelWKCC.ZCSCWKCCKD + "×" + modelWKCC.ZCSCWKCCGD;//ZCWKCC

                    }

                    dr["ZCWKCC_PD"] = GetPDResult(modelWKCC.ZCWKCC_PD);//ZCWKCC
                    dr["ZCWKCCDXCS"] = modelWKCC.WKCCJCCS;

                }


                RESULT_KERBMASS_BLL bllZBZL = new RESULT_KERBMASS_BLL();
                RESULT_KERBMASS modelZBZL = bllZBZL.GetModel(lstJCLSH[i]);

                if (!string.IsNullOrEmpty(modelZBZL.ZBZL_PD))
                {

                    if (Convert.ToInt32(modelZBZL.ZBZL_PD) > 0)
                    {
                        dr["SCZBZL"] = modelZBZL.SCZBZL;
                        dr["ZBZL_PD"] = GetPDResult(modelZBZL.ZBZL_PD);
                        dr["ZBZLJCCS"] = modelZBZL.ZBZLJCCS;
                    }
                }
  
                // RESULT and JCLSH are set on every pass, so the final row carries the last run
                // number in lstJCLSH.
                dr["RESULT"] = "本报告单检验项目依据：" + GetAJ_GB(Vehicle_Info) + "检验标准及检验方法";

                dr["JCLSH"] = lstJCLSH[i];

                // When IsQCLC and IsGC are both true, the brake judgement comes from the
                // RESULT_BRAKE record of the run named by this run's GLCJCLSH, not from this run
                // itself.
                if (IsQCLC && IsGC)
                {
                    RESULT_VEHICLE_INFO_BLL bllInfo = new RESULT_VEHICLE_INFO_BLL();
                    RESULT_BRAKE_BLL bllbr = new RESULT_BRAKE_BLL();
                    RESULT_VEHICLE_INFO modelTmp = bllInfo.GetModel(lstJCLSH[i]);
                    RESULT_BRAKE modelbr = bllbr.GetModel(modelTmp.GLCJCLSH);
                    // ZCZDResult is DBNull unless ZCZDLV_PD is above zero, and a non-numeric code
                    // throws.
                    if (!string.IsNullOrEmpty(modelbr.ZCZDLV_PD) && Convert.ToInt32(modelbr.ZCZDLV_PD) > 0)
                    {
                        dr["ZCZDResult"] = GetPDResult(modelbr.ZCZDLV_PD);
                    }
                    else
                    {
                        dr["ZCZDResult"] = DBNull.Value;
                    }
                    // YQRemark holds whatever GetDataTableYQ_Base last assigned to it.
                    dr["Remark"] = YQRemark;
                }
                else
                {
                    dr["ZCZDResult"] = DBNull.Value;
                    dr["Remark"] = string.Empty;
                }




                
            }
            // One row is added per call, no matter how many runs were merged.
            dtOthers.Rows.Add(dr);
            return dtOthers;
        }


           public DataTable GetDataTableYQ_Base(System.Data.DataTable dataTable)
        {
            // This row starts from NewRow and not from SetDataTableDefaultValue, so any column not
            // assigned below keeps the table's own column default.
            DataRow dr = dataTable.NewRow();

            // YQRemark is set only when GLCJCLSH is non-empty and IsQCLC is true. Otherwise it
            // keeps its previous value, which the Others row later prints.
            if (!string.IsNullOrEmpty(Vehicle_Info.GLCJCLSH.ToString()) && IsQCLC)
            {
                YQRemark =
                    "主车号牌:" + Vehicle_Info.GLCHPHM;
            }

            dr["AJLSH"] = Vehicle_Info.AJLSH;
            dr["YCY"] = Vehicle_Info.YCY;
            // JCRQ and CCDJRQ are converted directly and throw on unparsable dates. CCRQ is
            // checked with TryParse first and becomes an empty string on failure.
            dr["JCRQ"] = Convert.ToDateTime(Vehicle_Info.JCRQ).ToString("yyyy-MM-dd");
            dr["JYLB"] = Vehicle_Info.JYLB;
            dr["JYXM"] = AJGetJYXM(Vehicle_Info.JYXM);
            dr["DLY"] = Vehicle_Info.DLY;
            dr["HPHM"] = Vehicle_Info.HPHM;
         
            dr["SYR"] = Vehicle_Info.SYR;
            dr["HPZL"] = Vehicle_Info.HPZL;
            dr["CLZL"] = Vehicle_Info.CLZL;
            dr["PP"] = Vehicle_Info.PP;
            dr["XH"] = Vehicle_Info.XH;
            dr["VIN"] = Vehicle_Info.VIN;
            dr["FDJH"] = Vehicle_Info.FDJH;

            dr["CCDJRQ"] = Convert.ToDateTime(Vehicle_Info.CCDJRQ).ToString("yyyy-MM-dd");

            DateTime date;
            if (DateTime.TryParse(Vehicle_Info.CCRQ, out date))
            {
                dr["CCRQ"] = Convert.ToDateTime(Vehicle_Info.CCRQ).ToString("yyyy-MM-dd");
            }
            else
            {
                dr["CCRQ"] = string.Empty;
            }

            dr["RLLB"] = Vehicle_Info.RLLB;
            dr["QDXS"] = Vehicle_Info.QDXS;
            // A single trailing comma is removed, for example "2,3," becomes "2,3". An empty ZCZWZ
            // is copied as it is.
            int length = Vehicle_Info.ZCZWZ.Length;
            //去除末尾的“，”逗号
            if (length > 0 && Vehicle_Info.ZCZWZ.Substring(length - 1, 1) == ",")
            {

                dr["ZCZWZ"] = Vehicle_Info.ZCZWZ.Substring(0, Vehicle_Info.ZCZWZ.Length - 1);
               
            }
            else
            {
                dr["ZCZWZ"] = Vehicle_Info.ZCZWZ;

            }
            dr["ZXZXJXS"] = Vehicle_Info.ZXZXJXS + "悬架";
            dr["ZBZL"] = Vehicle_Info.ZBZL;
            dr["QZDZ"] = Vehicle_Info.QZDZ;
            dr["YGGSNFKT"] = Vehicle_Info.YGGSNFKT;
            dr["JCCS"] = Vehicle_Info.JCCS;
            // JCLSH here is the class member, not Vehicle_Info.JCLSH.
            dr["JCLSH"] = JCLSH;
            // A JCXH of 6 prints as 2. Every other value is copied unchanged.
            if (Vehicle_Info.JCXH == 6)
            {
                dr["JCXH"] = 2;
            }
            else
            {
                dr["JCXH"] = Vehicle_Info.JCXH;
            }

            dr["ZZS"] = Vehicle_Info.ZZS;
            

            INSPECTION_STATION_INFO_BLL stationBll = new INSPECTION_STATION_INFO_BLL();
            // Station details come from the first entry GetModelList returns, and an empty result
            // makes the [0] index throw.
            INSPECTION_STATION_INFO stationModel = stationBll.GetModelList()[0];
            dr["STATION_ADDRESS"] = stationModel.STATION_ADDRESS;
            dr["STATION_TEL"] = stationModel.STATION_TEL;

            dataTable.Rows.Add(dr);
            return dataTable;
        }
      

        /// <summary>
        /// Looks up every vehicle record whose JCLSH matches this one apart from its last three
        /// characters. JCLSH must be at least three characters long, or Substring throws. The
        /// method returns the JCXH of the last such record whose JCXH is not 5, or 0 when there is
        /// none.
        /// </summary>
        private int ReSetJCXH(string JCLSH)
        {
            int ret = 0;
            RESULT_VEHICLE_INFO_BLL bll = new RESULT_VEHICLE_INFO_BLL();
            System.Data.DataTable dt = new System.Data.DataTable();
            // The filter compares each stored JCLSH without its last three characters to this
            // one's prefix. For example, "ABC001" gives "ABC", which matches "ABC001" and
            // "ABC002".
            bll.GetModelList(ref dt, string.Format(" LEFT(JCLSH,LEN(JCLSH)-3) = '{0}'",
                            JCLSH.Substring(0,JCLSH.Length-3).Replace("'", "''")));
            // Scanning from the last row means that, for rows with JCXH 2 then 5, the 5 is skipped
            // and 2 is returned.
            for (int i = dt.Rows.Count-1; i >=0; i--)
            {
                if (Convert.ToInt32(dt.Rows[i]["JCXH"]) != 5)
                {
                    return Convert.ToInt32(dt.Rows[i]["JCXH"]);
                }
            }

            return ret;
        }
    }
}
