/*
 * Copies one inspection's vehicle record, test results, station details and device registrations
 * into rows of the DataTables held in a caller-supplied DataSet. There are five report kinds:
 * SDS_X1, VMAS_X3, BTG_X4, LVZ_X6 and JZJS_X5. Each has a BindPQ_ method that calls a Base
 * builder, a result (YQ) builder, GetDataTable_StationInfo and a Dev builder, and each builder
 * appends one row to the table it is given. The constructor loads Vehicle_Info and DCZZ and sets
 * the pass and fail texts and symbols, and every builder reads that state. Result rows come from
 * database lookups for each number in lstJCLSH, and device rows from lookups by JCXH and a device
 * code.
 */
using System;
using System.Data;

namespace WelriRex
{
    /// <summary>
    /// Each instance serves one vehicle result. Members used here but not declared here (JCLSH,
    /// JCXH, lstJCLSH, StationInfo, PassC, FailC, NoAudit, Nothing, NothingC,
    /// SetDataTableDefaultValue and base.GetPDResult) come from VehicleBase.
    /// </summary>
    public class PQReport : VehicleBase
    {
        /// <summary>
        /// Set once in the constructor from the argument passed to it. The Base builders read it on
        /// every call, and none of them checks it for null.
        /// </summary>
        Model.RESULT_VEHICLE_INFO m_Vehicle_Info = null;
        string m_DCZZ;
        /// <summary>
        /// The texts GetPDResult in this class returns for codes 1, 2, 4 and 5. They are set in the
        /// constructor.
        /// </summary>
        string m_PassP;
        string m_FailP;
        string m_TeminateP;
        string m_InvalidP;

        /// <summary>
        /// The base constructor runs first, so any VehicleBase members it sets are ready before
        /// GetDCZZ runs its query here.
        /// </summary>
        public PQReport(Model.RESULT_VEHICLE_INFO result_vehicle_info, bool bSingle)
            : base(result_vehicle_info, bSingle)
        {
            this.Vehicle_Info = result_vehicle_info;
            // This runs a database query during construction. DCZZ stays "" when no
            // LOGIN_VEHICLE_INFO row matches both the plate number and the plate type code.
            this.DCZZ = GetDCZZ(result_vehicle_info.HPHM, result_vehicle_info.HPZLDH);

            // These texts are what GetPDResult in this class returns for codes 1, 2, 4 and 5.
            // PassP and FailP can be reassigned by callers later, because their setters are
            // public.
            this.PassP = "合格";
            this.FailP = "不合格";
            this.TeminateP = "终止";
            this.InvalidP = "无效";

            // The symbols PassC and FailC go into the limit-comparison columns in
            // GetDataTableSDS_X1_YQ. They also fill several verdict columns when the two stored
            // verdict codes differ or are missing.
            this.PassC = "○";
            this.FailC = "×";
        }

        public Model.RESULT_VEHICLE_INFO Vehicle_Info
        {
            get { return m_Vehicle_Info; }
            private set { m_Vehicle_Info = value; }
        }

        public string DCZZ
        {
            get { return m_DCZZ; }
            private set { m_DCZZ = value; }
        }

        /// <summary>
        /// The setter is public, unlike those of TeminateP and InvalidP, so a caller can change the
        /// pass text after construction. Only later GetPDResult calls see the change.
        /// </summary>
        public string PassP
        {
            get { return m_PassP; }
            set { m_PassP = value; }
        }

        public string FailP
        {
            get { return m_FailP; }
            set { m_FailP = value; }
        }

        /// <summary>
        /// Can only be set inside this class, so the text for code 4 stays as the constructor set
        /// it.
        /// </summary>
        public string TeminateP
        {
            get { return m_TeminateP; }
            private set { m_TeminateP = value; }
        }

        public string InvalidP
        {
            get { return m_InvalidP; }
            private set { m_InvalidP = value; }
        }

        /// <summary>
        /// Appends one row of vehicle data to dtBase and returns that same table, so the caller's
        /// DataSet holds the row as well.
        /// </summary>
        public DataTable GetDataTableSDS_X1_Base(DataTable dtBase)
        {
            DataRow dr = dtBase.NewRow();
            dr["JCLSH"] = this.JCLSH;
            // Convert.ToDateTime turns a null JCRQ into DateTime.MinValue instead of throwing. A
            // string that cannot be read as a date throws FormatException.
            dr["JCRQ"] = Convert.ToDateTime(this.Vehicle_Info.JCRQ).ToString("yyyy-MM-dd HH:mm:ss");
            dr["CLZZCS"] = this.Vehicle_Info.CLZZCS;
            // The stored value is the parsed ZBZL plus 100. For example, "1500" is stored as 1600.
            // Convert.ToInt32 turns a null string into 0, which gives 100, and non-numeric text
            // throws.
            dr["ZBZL"] = Convert.ToInt32(this.Vehicle_Info.ZBZL) + 100;
            dr["ZZL"] = this.Vehicle_Info.ZZL;
            dr["DPXH"] = this.Vehicle_Info.DPXH;
            dr["QDXS"] = this.Vehicle_Info.QDXS;
            // Some column names differ from the property they read: YJY takes WGJYY, RYGG takes
            // RYBH, SCRQ takes CCRQ, CZY takes WQCZY, JSY takes YCY and CLLX takes CLZL.
            dr["YJY"] = this.Vehicle_Info.WGJYY;
            dr["LTQY"] = this.Vehicle_Info.LTQY;
            dr["BSXLX"] = this.Vehicle_Info.BSXLX;
            dr["FDJXH"] = this.Vehicle_Info.FDJXH;
            dr["FDJZZCS"] = this.Vehicle_Info.FDJZZCS;
            dr["FDJGS"] = this.Vehicle_Info.FDJGS;
            dr["FDJPL"] = this.Vehicle_Info.FDJPL;
            dr["GYFS"] = this.Vehicle_Info.GYFS;
            dr["CHZHQQK"] = this.Vehicle_Info.CHZHQQK;
            dr["LJXSLC"] = this.Vehicle_Info.LJXSLC;
            dr["HPHM"] = this.Vehicle_Info.HPHM;
            dr["VIN"] = this.Vehicle_Info.VIN;
            dr["CCDJRQ"] = this.Vehicle_Info.CCDJRQ;
            dr["SYR"] = this.Vehicle_Info.SYR;
            dr["LXDH"] = this.Vehicle_Info.LXDH;
            dr["DWS"] = this.Vehicle_Info.DWS;
            dr["RYGG"] = this.Vehicle_Info.RYBH;
            dr["SCRQ"] = Vehicle_Info.CCRQ;
            dr["RLLB"] = this.Vehicle_Info.RLLB;
            dr["CZY"] = this.Vehicle_Info.WQCZY;
            dr["JSY"] = this.Vehicle_Info.YCY;
            dr["JCCS"] = this.Vehicle_Info.JCCS;
            dr["CLLX"] = this.Vehicle_Info.CLZL;
            dr["PPXH"] = this.Vehicle_Info.PPXH;
            dr["SYXZ"] = this.Vehicle_Info.SYXZ;
            dr["XH"] = this.Vehicle_Info.XH;
            dr["HPYS"] = this.Vehicle_Info.HPYS;
            dr["DCZZ"] = this.DCZZ;
            // BGDBH holds the part of JCLSH before the first '-'. For example, "A100-2" gives
            // "A100", and a JCLSH with no dash is stored whole. A null JCLSH throws.
            dr["BGDBH"] = this.JCLSH.Split('-')[0];
            dr["JCXBH"] = this.Vehicle_Info.JCXH.ToString();
            // The row counts only once it is added here. Every exception above leaves the table
            // unchanged.
            dtBase.Rows.Add(dr);
            return dtBase;
        }

        /// <summary>
        /// Fills one result row from a RESULT_SDS record. Each pass of the loop writes to the same
        /// DataRow, so with several numbers in lstJCLSH only the last record's values remain. With
        /// an empty list, only JCLSH is set.
        /// </summary>
        public DataTable GetDataTableSDS_X1_YQ(DataTable dtSDS)
        {
            DataRow dr = dtSDS.NewRow();
            dr["JCLSH"] = this.JCLSH;
            BLL.RESULT_SDS_BLL result_sds_bll = new BLL.RESULT_SDS_BLL();
            foreach (string sJCLSH in this.lstJCLSH)
            {
                Model.RESULT_SDS result_sds = result_sds_bll.GetModel(sJCLSH);
                dr["SDSWD"] = result_sds.SDSWD;
                dr["SDSDQY"] = result_sds.SDSDQY;
                dr["SDSSD"] = result_sds.SDSSD;
                // Trim is called on GLKQXS before the empty check, so a null GLKQXS throws
                // NullReferenceException. Whitespace-only text takes the else branch.
                if (!string.IsNullOrEmpty(result_sds.GLKQXS.Trim()))
                {
                    dr["GLKQXS"] = result_sds.GLKQXS;
                    dr["GLKQXSSX"] = result_sds.GLKQXSSX;
                    dr["GLKQXSXX"] = result_sds.GLKQXSXX;
                    dr["GLKQXS_PD"] = base.GetPDResult(result_sds.GLKQXS_PD);
                }
                else
                {
                    // When GLKQXS is blank, all four related columns get the base member Nothing
                    // instead of the record's values.
                    dr["GLKQXS"] = Nothing;
                    dr["GLKQXSSX"] = Nothing;
                    dr["GLKQXSXX"] = Nothing;
                    dr["GLKQXS_PD"] = Nothing;
                }
                dr["DSCO"] = result_sds.DSCO;
                dr["DSHC"] = result_sds.DSHC;
                dr["DSCOXZ"] = result_sds.DSCOXZ;
                dr["DSHCXZ"] = result_sds.DSHCXZ;
                // Both the reading and its limit must be non-blank before they are compared. If
                // either is blank, the verdict is FailC with no comparison made.
                if (!string.IsNullOrEmpty(result_sds.DSCO.Trim()) && !string.IsNullOrEmpty(result_sds.DSCOXZ.Trim()))
                {
                    // A reading equal to its limit passes. For example, DSCO "0.3" with DSCOXZ
                    // "0.5" gives PassC, and "0.6" gives FailC. Text that cannot be read as a
                    // number throws FormatException.
                    if (Convert.ToDouble(result_sds.DSCO) <= Convert.ToDouble(result_sds.DSCOXZ))
                    {
                        dr["DDS_PD"] = PassC;
                    }
                    else
                    {
                        dr["DDS_PD"] = FailC;
                    }
                }
                else
                {
                    dr["DDS_PD"] = FailC;
                }
                // Same test as the CO pair above, here applied to the HC reading and its limit.
                if (!string.IsNullOrEmpty(result_sds.DSHC.Trim()) && !string.IsNullOrEmpty(result_sds.DSHCXZ.Trim()))
                {
                    if (Convert.ToDouble(result_sds.DSHC) <= Convert.ToDouble(result_sds.DSHCXZ))
                    {
                        dr["DDSHC_PD"] = PassC;
                    }
                    else
                    {
                        dr["DDSHC_PD"] = FailC;
                    }
                }
                else
                {
                    dr["DDSHC_PD"] = FailC;
                }
                dr["GDSCO"] = result_sds.GDSCO;
                dr["GDSHC"] = result_sds.GDSHC;
                dr["GDSCOXZ"] = result_sds.GDSCOXZ;
                dr["GDSHCXZ"] = result_sds.GDSHCXZ;
                // The CO and HC pairs for GDS below use the same blank check and
                // reading-not-above-limit rule.
                if (!string.IsNullOrEmpty(result_sds.GDSCO.Trim()) && !string.IsNullOrEmpty(result_sds.GDSCOXZ.Trim()))
                {
                    if (Convert.ToDouble(result_sds.GDSCO) <= Convert.ToDouble(result_sds.GDSCOXZ))
                    {
                        dr["GDS_PD"] = PassC;
                    }
                    else
                    {
                        dr["GDS_PD"] = FailC;
                    }
                }
                else
                {
                    dr["GDS_PD"] = FailC;
                }
                if (!string.IsNullOrEmpty(result_sds.GDSHC.Trim()) && !string.IsNullOrEmpty(result_sds.GDSHCXZ.Trim()))
                {
                    if (Convert.ToDouble(result_sds.GDSHC) <= Convert.ToDouble(result_sds.GDSHCXZ))
                    {
                        dr["GDSHC_PD"] = PassC;
                    }
                    else
                    {
                        dr["GDSHC_PD"] = FailC;
                    }
                }
                else
                {
                    dr["GDSHC_PD"] = FailC;
                }
                // This call has no base prefix, so it uses GetPDResult in this class. SDS_PD
                // therefore gets the PassP/FailP texts, while the other verdict columns use
                // VehicleBase's version.
                dr["SDS_PD"] = this.GetPDResult(result_sds.SDS_PD.Trim());
                // A combined verdict is taken only when the CO and HC verdict codes are equal and
                // not empty. For example, "1" and "1" give base.GetPDResult("1"), while "1" and
                // "2" give FailC.
                if (result_sds.DSCO_PD == result_sds.DSHC_PD && !string.IsNullOrEmpty(result_sds.DSCO_PD))
                {
                    dr["DSZ_PD"] = base.GetPDResult(result_sds.DSCO_PD.Trim());
                }
                else
                {
                    dr["DSZ_PD"] = FailC;
                }
                // Checks GDSHC_PD for emptiness; since the two codes must already be equal, this
                // also covers GDSCO_PD.
                if (result_sds.GDSCO_PD == result_sds.GDSHC_PD && !string.IsNullOrEmpty(result_sds.GDSHC_PD) ) 
                {
                    dr["GDSZ_PD"] = base.GetPDResult(result_sds.GDSCO_PD.Trim());
                }
                else
                {
                    dr["GDSZ_PD"] = FailC;
                }  
            }
            // Added after the loop, so exactly one row is added however many records were read.
            dtSDS.Rows.Add(dr);

            return dtSDS;
        }

        /// <summary>
        /// Shared by all five BindPQ_ methods. It appends one row of StationInfo data, keyed by
        /// JCLSH, to the DtHB_JCZ table.
        /// </summary>
        public DataTable GetDataTable_StationInfo(DataTable dtStation)
        {
            DataRow dr = dtStation.NewRow();
            dr["JCLSH"] = this.JCLSH;
            dr["STATION_NAME"] = this.StationInfo.STATION_NAME;
            dr["STATION_ADDRESS"] = this.StationInfo.STATION_ADDRESS;
            dr["STATION_TEL"] = this.StationInfo.STATION_TEL;

            dtStation.Rows.Add(dr);

            return dtStation;
        }

        /// <summary>
        /// Appends one device row. The device columns are set only when a registration with code F1
        /// exists for this JCXH.
        /// </summary>
        public DataTable GetDataTableSDS_X1_Dev(DataTable dtDev)
        {
            DataRow dr = dtDev.NewRow();
            dr["JCLSH"] = this.JCLSH;
            BLL.INSPECTION_DEV_REG_INFO_BLL inspection_dev_reg_bll = new BLL.INSPECTION_DEV_REG_INFO_BLL();
            // The filter is built as SQL text. SqlText doubles any single quote in JCXH so it
            // stays inside the quoted literal.
            Model.INSPECTION_DEV_REG_INFO[] inspection_dev_reg = inspection_dev_reg_bll.GetModelList("JCXH='" + SqlText(JCXH) + "' and SBLX=1 and SBMCDH='F1'");
            // Only the first match is used. With no match, the device columns keep the new row's
            // column defaults, and the row is still added.
            if (inspection_dev_reg.Length > 0)
            {
                dr["SBRZBH"] = inspection_dev_reg[0].SBRZBH;
                dr["SBMC"] = inspection_dev_reg[0].SBMC;
                dr["SBXH"] = inspection_dev_reg[0].SBXH;
                dr["SBSCC"] = inspection_dev_reg[0].SBZZC;
                dr["SBCCBH"] = inspection_dev_reg[0].SBCCBH;
            }
            dtDev.Rows.Add(dr);
            return dtDev;
        }

        /// <summary>
        /// Fills four tables of ds in order: DtHB_JBXX, DtHB_SDS, DtHB_JCZ and DtHB_YQ. The
        /// builders return the same table objects, so ds already holds the new rows. A missing
        /// table name gives null from ds.Tables, and the builder then throws on NewRow.
        /// </summary>
        public DataSet BindPQ_SDS_X1(DataSet ds)
        {
            DataTable dtSDS_X1_Base = this.GetDataTableSDS_X1_Base(ds.Tables["DtHB_JBXX"]);
            DataTable dtSDS_X1_YQ = this.GetDataTableSDS_X1_YQ(ds.Tables["DtHB_SDS"]);
            DataTable dtSDS_X1_Station = this.GetDataTable_StationInfo(ds.Tables["DtHB_JCZ"]);
            DataTable dtSDS_X1_Dev = this.GetDataTableSDS_X1_Dev(ds.Tables["DtHB_YQ"]);
            // Returns the DataSet it was given, not a copy.
            return ds;
        }

        /// <summary>
        /// Same role as GetDataTableSDS_X1_Base, for the VMAS report. It also writes CZDZ from
        /// LXDZ, and RYBH and RLLX under those names.
        /// </summary>
        public DataTable GetDataTableVMAS_X3_Base(DataTable dtBase)
        {
            DataRow dr = dtBase.NewRow();
            dr["JCLSH"] = this.JCLSH;
            // DateTime.Parse throws on a null JCRQ, unlike the Convert.ToDateTime call in the SDS
            // builder.
            dr["JCRQ"] = DateTime.Parse(this.Vehicle_Info.JCRQ).ToString("yyyy-MM-dd HH:mm:ss");
            dr["YJY"] = this.Vehicle_Info.WGJYY;
            dr["XH"] = this.Vehicle_Info.XH;
            dr["CLZZCS"] = this.Vehicle_Info.CLZZCS;
            // int.Parse throws on a null ZBZL, where the SDS builder would store 100. "1500" again
            // gives 1600.
            dr["ZBZL"] = int.Parse(this.Vehicle_Info.ZBZL) + 100;
            dr["ZZL"] = this.Vehicle_Info.ZZL;
            dr["DPXH"] = this.Vehicle_Info.DPXH;
            dr["QDXS"] = this.Vehicle_Info.QDXS;
            dr["LTQY"] = this.Vehicle_Info.LTQY;
            dr["BSXLX"] = this.Vehicle_Info.BSXLX;
            dr["FDJXH"] = this.Vehicle_Info.FDJXH;
            dr["FDJZZCS"] = this.Vehicle_Info.FDJZZCS;
            dr["FDJGS"] = this.Vehicle_Info.FDJGS;
            dr["FDJPL"] = this.Vehicle_Info.FDJPL;
            dr["GYFS"] = this.Vehicle_Info.GYFS;
            dr["CHZHQQK"] = this.Vehicle_Info.CHZHQQK;
            dr["LJXSLC"] = this.Vehicle_Info.LJXSLC;
            dr["HPHM"] = this.Vehicle_Info.HPHM;
            dr["SCRQ"] = this.Vehicle_Info.CCRQ;
            dr["VIN"] = this.Vehicle_Info.VIN;
            dr["CCDJRQ"] = this.Vehicle_Info.CCDJRQ;
            dr["SYR"] = this.Vehicle_Info.SYR;
            dr["HPYS"] = this.Vehicle_Info.HPYS;
            dr["LXDH"] = this.Vehicle_Info.LXDH;
            dr["RYBH"] = this.Vehicle_Info.RYBH;
            dr["DWS"] = this.Vehicle_Info.DWS;
            dr["CZY"] = this.Vehicle_Info.WQCZY;
            dr["JSY"] = this.Vehicle_Info.YCY;
            dr["RLLX"] = this.Vehicle_Info.RLLB;
            dr["CLLX"] = this.Vehicle_Info.CLZL;
            dr["PPXH"] = this.Vehicle_Info.PPXH;
            dr["SYXZ"] = this.Vehicle_Info.SYXZ;
            dr["CZDZ"] = this.Vehicle_Info.LXDZ;
            dr["JCCS"] = this.Vehicle_Info.JCCS;
            dr["DCZZ"] = DCZZ;
            dr["BGDBH"] = this.JCLSH.Split('-')[0];
            dr["JCXBH"] = this.Vehicle_Info.JCXH;
            dtBase.Rows.Add(dr);
            return dtBase;
        }

        /// <summary>
        /// Fills one row from a RESULT_VMAS record. As in the SDS builder, each loop pass
        /// overwrites the same row, so the last number in lstJCLSH decides the values.
        /// </summary>
        public DataTable GetDataTableVMAS_X3_YQ(DataTable dtVMAS)
        {
            DataRow dr = dtVMAS.NewRow();
            dr["JCLSH"] = this.JCLSH;
            BLL.RESULT_VMAS_BLL result_vmas_bll = new BLL.RESULT_VMAS_BLL();
            foreach (string sJCLSH in this.lstJCLSH)
            {
                Model.RESULT_VMAS result_vmas = result_vmas_bll.GetModel(sJCLSH);
                dr["VMASWD"] = result_vmas.WD;
                dr["VMASDQY"] = result_vmas.DQY;
                dr["VMASSD"] = result_vmas.SD;
                dr["COJG"] = result_vmas.COJG;
                dr["COXZ"] = result_vmas.COXZ;
                // CO_PD and the per-gas verdicts below go through VehicleBase's GetPDResult.
                // VMAS_PD uses this class's version.
                dr["CO_PD"] = base.GetPDResult(result_vmas.CO_PD.Trim());
                dr["HCJG"] = result_vmas.HCJG;
                dr["NOJG"] = result_vmas.NOJG;
                dr["VMAS_PD"] = GetPDResult(result_vmas.VMAS_PD.Trim());
                // PDFS must be numeric text, or int.Parse throws. Its value decides which group of
                // columns carries data and which gets "-".
                int iPDFS = int.Parse(result_vmas.PDFS);
                // PDFS 1 uses the combined HC+NO result and limit, and the separate HC and NO
                // columns get "-".
                if (iPDFS == 1)
                {
                    dr["HCXZ"] = "-";
                    dr["HC_PD"] = "-" ;
                    dr["NOXZ"] = "-" ;
                    dr["NO_PD"] ="-";
                    dr["HC_NOJG"] = result_vmas.HC_NOJG;
                    dr["HC_NOXZ"] = result_vmas.HC_NOXZ;
                    dr["HC_NO_PD"] = base.GetPDResult(result_vmas.HC_NO_PD.Trim());
                }
                else if (iPDFS == 0)
                {
                    dr["HCXZ"] =result_vmas.HCXZ;
                    dr["NOXZ"] = result_vmas.NOXZ; 
                    dr["HC_PD"] =base.GetPDResult(result_vmas.HC_PD.Trim());
                    dr["NO_PD"] = base.GetPDResult(result_vmas.NO_PD.Trim());
                    dr["HC_NOJG"] = "-";
                    dr["HC_NOXZ"] = "-";
                    dr["HC_NO_PD"] = "-";
                }
            }
            dtVMAS.Rows.Add(dr);
            return dtVMAS;
        }

        /// <summary>
        /// Fills one device row from three lookups by code: G1, F1 and L1. Each found registration
        /// fills its own group of columns, and a code with no match leaves its group untouched.
        /// </summary>
        public DataTable GetDataTableVMAS_X3_Dev(DataTable dtDev)
        {
            DataRow dr = dtDev.NewRow();
            // The row filled and added below is the one SetDataTableDefaultValue returns, not the
            // row from the NewRow call above. Unlike the other Dev builders, this one does not set
            // JCLSH.
            dr = SetDataTableDefaultValue(ref dtDev, Nothing);
            BLL.INSPECTION_DEV_REG_INFO_BLL inspection_dev_reg_bll = new BLL.INSPECTION_DEV_REG_INFO_BLL();
            Model.INSPECTION_DEV_REG_INFO[] inspection_dev_reg = inspection_dev_reg_bll.GetModelList("JCXH='" + SqlText(JCXH) + "' and SBLX=1 and SBMCDH='G1'");
            // These three columns are always set to the empty string, whatever the lookups find.
            dr["CGJXH"] = "";
            dr["FQYXH"] = "";
            dr["YDJXH"] = "";
            if (inspection_dev_reg.Length > 0)
            {
                dr["SBRZBH"] = inspection_dev_reg[0].SBRZBH;
                dr["SBMC"] = inspection_dev_reg[0].SBMC;
                dr["XH"] = inspection_dev_reg[0].SBXH;
                dr["ZZC"] = inspection_dev_reg[0].SBZZC;
                dr["CCBH"] = inspection_dev_reg[0].SBCCBH;
            }
            // Code F1 gives the PQFXY columns, and only model, maker and serial number are copied.
            Model.INSPECTION_DEV_REG_INFO[] inspection_dev_reg2 = inspection_dev_reg_bll.GetModelList("JCXH='" + SqlText(JCXH) + "' and SBLX=1 and SBMCDH='F1'");
            if (inspection_dev_reg2.Length > 0)
            {
                dr["PQFXYXH"] = inspection_dev_reg2[0].SBXH;
                dr["PQFXYZZC"] = inspection_dev_reg2[0].SBZZC;
                dr["PQFXYCCBH"] = inspection_dev_reg2[0].SBCCBH;
            }
            // Code L1 gives the LLJ columns, with the same three fields.
            Model.INSPECTION_DEV_REG_INFO[] inspection_dev_reg3 = inspection_dev_reg_bll.GetModelList("JCXH='" + SqlText(JCXH) + "' and SBLX=1 and SBMCDH='L1'");
            if (inspection_dev_reg3.Length > 0)
            {
                dr["LLJXH"] = inspection_dev_reg3[0].SBXH;
                dr["LLJZZC"] = inspection_dev_reg3[0].SBZZC;
                dr["LLJCCBH"] = inspection_dev_reg3[0].SBCCBH;
            }
            // Only one row is added, even when all three lookups found a device.
            dtDev.Rows.Add(dr);
            return dtDev;
        }

        /// <summary>
        /// Same order and shared tables as BindPQ_SDS_X1, but it uses the VMAS builders and the
        /// DtHB_STGK table for results.
        /// </summary>
        public DataSet BindPQ_VMAS_X3(DataSet ds)
        {
            DataTable dtVMAS_X3_Base = this.GetDataTableVMAS_X3_Base(ds.Tables["DtHB_JBXX"]);
            DataTable dtVMAS_X3_YQ = this.GetDataTableVMAS_X3_YQ(ds.Tables["DtHB_STGK"]);
            DataTable dtVMAS_X3_Station = this.GetDataTable_StationInfo(ds.Tables["DtHB_JCZ"]);
            DataTable dtVMAS_X3_Dev = this.GetDataTableVMAS_X3_Dev(ds.Tables["DtHB_YQ"]);
            return ds;
        }

        /// <summary>
        /// Vehicle row for the BTG report. It does not set JCLSH, and it writes several values
        /// twice under different names: RYBH to both RYBH and RYGG, and LXDZ to both CZDZ and LXDZ.
        /// </summary>
        public DataTable GetDataTableBTG_X4_Base(DataTable dtBase)
        {
            DataRow dr = dtBase.NewRow();
            dr["HPHM"] = Vehicle_Info.HPHM;
            dr["YJY"] = Vehicle_Info.WGJYY;
            dr["CCDJRQ"] = Vehicle_Info.CCDJRQ;
            dr["VIN"] = Vehicle_Info.VIN;
            dr["PPXH"] = Vehicle_Info.PPXH;
            dr["CLZZCS"] = Vehicle_Info.CLZZCS;
            // As in the other builders, the stored value is ZBZL plus 100, so "1500" gives 1600,
            // and int.Parse throws on null or non-numeric text.
            dr["ZBZL"] = int.Parse(Vehicle_Info.ZBZL) + 100;
            dr["ZZL"] = Vehicle_Info.ZZL;
            dr["FDJXH"] = Vehicle_Info.FDJXH;
            dr["RYBH"] = Vehicle_Info.RYBH;
            dr["JQFS"] = Vehicle_Info.JQFS;
            dr["LJXSLC"] = Vehicle_Info.LJXSLC;
            dr["HPYS"] = Vehicle_Info.HPYS;
            dr["SCRQ"] = Vehicle_Info.CCRQ;
            dr["PQHCLZZ"] = Vehicle_Info.PQHCLZZ;
            dr["JCCZY"] = Vehicle_Info.WQCZY;
            dr["JCJSY"] = Vehicle_Info.YCY;
            dr["RYGG"] = Vehicle_Info.RYBH;
            dr["BSQXS"] = Vehicle_Info.BSXLX;
            dr["DWS"] = Vehicle_Info.DWS;
            dr["CLLX"] = Vehicle_Info.CLZL;
            dr["SYXZ"] = Vehicle_Info.SYXZ;
            dr["CZDZ"] = Vehicle_Info.LXDZ;
            dr["QDFS"] = Vehicle_Info.QDXS;
            dr["QDLQY"] = Vehicle_Info.LTQY;
            dr["RLLB"] = Vehicle_Info.RLLB;
            dr["FDJZZCS"] = Vehicle_Info.FDJZZCS;
            dr["FDJPL"] = Vehicle_Info.FDJPL;
            dr["FDJGS"] = Vehicle_Info.FDJGS;
            dr["LXDH"] = Vehicle_Info.LXDH;
            dr["SYR"] = Vehicle_Info.SYR;
            dr["JCCS"] = Vehicle_Info.JCCS;
            dr["LXDZ"] = Vehicle_Info.LXDZ;
            dr["JCRQ"] = DateTime.Parse(Vehicle_Info.JCRQ).ToString("yyyy-MM-dd HH:mm:ss");
            dr["GYFS"] = Vehicle_Info.GYFS;
            dr["BGDBH"] = this.JCLSH.Split('-')[0];
            dr["JCXBH"] = Vehicle_Info.JCXH;
            dtBase.Rows.Add(dr);
            return dtBase;

        }

        /// <summary>
        /// Fills one row from a RESULT_ZYJS record, overwriting it on each pass so the last number
        /// in lstJCLSH decides the values. JCLSH is not set in this row.
        /// </summary>
        public DataTable GetDataTableBTG_X4_YQ(DataTable dtBTG)
        {
            DataRow dr = dtBTG.NewRow();
            BLL.RESULT_ZYJS_BLL result_zyjs_bll = new BLL.RESULT_ZYJS_BLL();
            foreach (string sJCLSH in this.lstJCLSH)
            {
                Model.RESULT_ZYJS result_zyjs = result_zyjs_bll.GetModel(sJCLSH);
                dr["ZYJSWD"] = result_zyjs.ZYJSWD;
                dr["ZYJSDQY"] = result_zyjs.ZYJSDQY;
                dr["ZYJSSD"] = result_zyjs.ZYJSSD;
                dr["ZYJSDSZS"] = result_zyjs.ZYJSDSZS;
                dr["ZYJSJG1"] = result_zyjs.ZYJSJG1;
                dr["ZYJSJG2"] = result_zyjs.ZYJSJG2;
                dr["ZYJSJG3"] = result_zyjs.ZYJSJG3;
                dr["ZYJSPJZ"] = result_zyjs.ZYJSPJZ;
                dr["ZYJSXZ"] = result_zyjs.ZYJSXZ;
                // The same ZYJS_PD code is written twice: through VehicleBase's GetPDResult into
                // ZYJS_PD, and through this class's version into ZYJSJG4. ZYJSJG4 therefore gets
                // text such as PassP, not the record's ZYJSJG4 value.
                dr["ZYJS_PD"] = base.GetPDResult(result_zyjs.ZYJS_PD.Trim());
                dr["ZYJSJG4"] = GetPDResult(result_zyjs.ZYJS_PD.Trim());
            }
            dtBTG.Rows.Add(dr);
            return dtBTG;
        }

        /// <summary>
        /// Device row for the BTG report, taken from the first registration with code Y1 for this
        /// JCXH. The device columns stay at their defaults when none is found.
        /// </summary>
        public DataTable GetDataTableBTG_X4_Dev(DataTable dtDev)
        {
            DataRow dr = dtDev.NewRow();
            dr["JCLSH"] = JCLSH;
            BLL.INSPECTION_DEV_REG_INFO_BLL inspection_dev_reg_bll = new BLL.INSPECTION_DEV_REG_INFO_BLL();
            Model.INSPECTION_DEV_REG_INFO[] inspection_dev_reg = inspection_dev_reg_bll.GetModelList("JCXH='" + SqlText(JCXH) + "' and SBLX=1 and SBMCDH='Y1'");
            if (inspection_dev_reg.Length > 0)
            {
                dr["SBRZBH"] = inspection_dev_reg[0].SBRZBH;
                dr["SBMC"] = inspection_dev_reg[0].SBMC;
                dr["SBXH"] = inspection_dev_reg[0].SBXH;
                dr["SBSCC"] = inspection_dev_reg[0].SBZZC;
                dr["SBCCBH"] = inspection_dev_reg[0].SBCCBH;
            }
            dtDev.Rows.Add(dr);
            return dtDev;
        }

        /// <summary>
        /// The Base builder writes into DtHB_BTG and the results go to DtHB_ZYJS. The station and
        /// device tables are the same ones the other reports use.
        /// </summary>
        public DataSet BindPQ_BTG_X4(DataSet ds)
        {
            DataTable dtBTG_X4_Base = this.GetDataTableBTG_X4_Base(ds.Tables["DtHB_BTG"]);
            DataTable dtBTG_X4_YQ = this.GetDataTableBTG_X4_YQ(ds.Tables["DtHB_ZYJS"]);
            DataTable dtBTG_X4_Station = this.GetDataTable_StationInfo(ds.Tables["DtHB_JCZ"]);
            DataTable dtBTG_X4_Dev = this.GetDataTableBTG_X4_Dev(ds.Tables["DtHB_YQ"]);
            return ds;
        }

        /// <summary>
        /// Same layout as GetDataTableBTG_X4_Base, except the engine maker goes into FDJSCC instead
        /// of FDJZZCS. The LVZ report fills the same DtHB_BTG table.
        /// </summary>
        public DataTable GetDataTableLVZ_X6_Base(DataTable dtBase)
        {
            DataRow dr = dtBase.NewRow();
            dr["HPHM"] = Vehicle_Info.HPHM;
            dr["YJY"] = Vehicle_Info.WGJYY;
            dr["CCDJRQ"] = Vehicle_Info.CCDJRQ;
            dr["VIN"] = Vehicle_Info.VIN;
            dr["PPXH"] = Vehicle_Info.PPXH;
            dr["CLZZCS"] = Vehicle_Info.CLZZCS;
            dr["ZBZL"] = int.Parse(Vehicle_Info.ZBZL) + 100;
            dr["ZZL"] = Vehicle_Info.ZZL;
            dr["FDJXH"] = Vehicle_Info.FDJXH;
            dr["RYBH"] = Vehicle_Info.RYBH;
            dr["JQFS"] = Vehicle_Info.JQFS;
            dr["HPYS"] = Vehicle_Info.HPYS;
            dr["LJXSLC"] = Vehicle_Info.LJXSLC;
            dr["PQHCLZZ"] = Vehicle_Info.PQHCLZZ;
            dr["JCCZY"] = Vehicle_Info.WQCZY;
            dr["JCJSY"] = Vehicle_Info.YCY;
            dr["RYGG"] = Vehicle_Info.RYBH;
            dr["BSQXS"] = Vehicle_Info.BSXLX;
            dr["DWS"] = Vehicle_Info.DWS;
            dr["CLLX"] = Vehicle_Info.CLZL;
            dr["SYXZ"] = Vehicle_Info.SYXZ;
            dr["CZDZ"] = Vehicle_Info.LXDZ;
            dr["QDFS"] = Vehicle_Info.QDXS;
            dr["QDLQY"] = Vehicle_Info.LTQY;
            dr["SCRQ"] = Vehicle_Info.CCRQ;
            dr["FDJPL"] = Vehicle_Info.FDJPL;
            dr["LXDH"] = Vehicle_Info.LXDH;
            dr["FDJSCC"] = Vehicle_Info.FDJZZCS;
            dr["FDJGS"] = Vehicle_Info.FDJGS;
            dr["RLLB"] = Vehicle_Info.RLLB;
            dr["SYR"] = Vehicle_Info.SYR;
            dr["JCCS"] = Vehicle_Info.JCCS;
            dr["LXDZ"] = Vehicle_Info.LXDZ;
            dr["JCRQ"] = DateTime.Parse(Vehicle_Info.JCRQ).ToString("yyyy-MM-dd HH:mm:ss");
            dr["GYFS"] = Vehicle_Info.GYFS;
            dr["BGDBH"] = this.JCLSH.Split('-')[0];
            dr["JCXBH"] = Vehicle_Info.JCXH.ToString();
            dtBase.Rows.Add(dr);
            return dtBase;

        }

        /// <summary>
        /// Like GetDataTableBTG_X4_YQ, except ZYJSJG4 holds the record's own fourth reading and the
        /// local verdict text goes into Z_PD.
        /// </summary>
        public DataTable GetDataTableLVZ_X6_YQ(DataTable dtLVZ)
        {
            DataRow dr = dtLVZ.NewRow();
            BLL.RESULT_ZYJS_BLL result_zyjs_bll = new BLL.RESULT_ZYJS_BLL();
            foreach (string sJCLSH in this.lstJCLSH)
            {
                Model.RESULT_ZYJS result_zyjs = result_zyjs_bll.GetModel(sJCLSH);
                dr["ZYJSWD"] = result_zyjs.ZYJSWD;
                dr["ZYJSDQY"] = result_zyjs.ZYJSDQY;
                dr["ZYJSSD"] = result_zyjs.ZYJSSD;
                dr["ZYJSDSZS"] = result_zyjs.ZYJSDSZS;
                dr["ZYJSJG1"] = result_zyjs.ZYJSJG1;
                dr["ZYJSJG2"] = result_zyjs.ZYJSJG2;
                dr["ZYJSJG3"] = result_zyjs.ZYJSJG3;
                dr["ZYJSJG4"] = result_zyjs.ZYJSJG4;
                dr["ZYJSPJZ"] = result_zyjs.ZYJSPJZ;
                dr["ZYJSXZ"] = result_zyjs.ZYJSXZ;
                dr["ZYJS_PD"] = base.GetPDResult(result_zyjs.ZYJS_PD.Trim());
                // Unqualified, so this uses GetPDResult in this class. A code of "1" gives PassP,
                // while the ZYJS_PD column above used VehicleBase's mapping.
                dr["Z_PD"] = GetPDResult(result_zyjs.ZYJS_PD.Trim());
            }
            dtLVZ.Rows.Add(dr);
            return dtLVZ;
        }

        /// <summary>
        /// Device row for the LVZ report, from the first registration with code Y2.
        /// </summary>
        public DataTable GetDataTableLVZ_X6_Dev(DataTable dtDev)
        {
            DataRow dr = dtDev.NewRow();
            dr["JCLSH"] = JCLSH;
            BLL.INSPECTION_DEV_REG_INFO_BLL inspection_dev_reg_bll = new BLL.INSPECTION_DEV_REG_INFO_BLL();
            Model.INSPECTION_DEV_REG_INFO[] inspection_dev_reg = inspection_dev_reg_bll.GetModelList("JCXH='" + SqlText(JCXH) + "' and SBLX=1 and SBMCDH='Y2'");
            if (inspection_dev_reg.Length > 0)
            {
                dr["SBRZBH"] = inspection_dev_reg[0].SBRZBH;
                dr["SBMC"] = inspection_dev_reg[0].SBMC;
                dr["SBXH"] = inspection_dev_reg[0].SBXH;
                dr["SBSCC"] = inspection_dev_reg[0].SBZZC;
                dr["SBCCBH"] = inspection_dev_reg[0].SBCCBH;
            }
            dtDev.Rows.Add(dr);
            return dtDev;
        }

        /// <summary>
        /// Reuses the DtHB_BTG and DtHB_ZYJS tables that BindPQ_BTG_X4 fills, so calling both on
        /// one DataSet adds rows from both reports to those tables.
        /// </summary>
        public DataSet BindPQ_LVZ_X6(DataSet ds)
        {
            DataTable dtLVZ_X6_Base = this.GetDataTableLVZ_X6_Base(ds.Tables["DtHB_BTG"]);
            DataTable dtLVZ_X6_YQ = this.GetDataTableLVZ_X6_YQ(ds.Tables["DtHB_ZYJS"]);
            DataTable dtLVZ_X6_Station = this.GetDataTable_StationInfo(ds.Tables["DtHB_JCZ"]);
            DataTable dtLVZ_X6_Dev = this.GetDataTableLVZ_X6_Dev(ds.Tables["DtHB_YQ"]);
            return ds;
        }

        /// <summary>
        /// Vehicle row for the JZJS report, with the same columns and source fields as
        /// GetDataTableBTG_X4_Base.
        /// </summary>
        public DataTable GetDataTableJZJS_X5_Base(DataTable dtBase)
        {
            DataRow dr = dtBase.NewRow();
            dr["HPHM"] = Vehicle_Info.HPHM;
            dr["CCDJRQ"] = Vehicle_Info.CCDJRQ;
            dr["VIN"] = Vehicle_Info.VIN;
            dr["PPXH"] = Vehicle_Info.PPXH;
            dr["CLZZCS"] = Vehicle_Info.CLZZCS;
            dr["ZBZL"] = int.Parse(Vehicle_Info.ZBZL) + 100;
            dr["ZZL"] = Vehicle_Info.ZZL;
            dr["FDJXH"] = Vehicle_Info.FDJXH;
            dr["RYBH"] = Vehicle_Info.RYBH;
            dr["JQFS"] = Vehicle_Info.JQFS;
            dr["LJXSLC"] = Vehicle_Info.LJXSLC;
            dr["SCRQ"] = Vehicle_Info.CCRQ;
            dr["PQHCLZZ"] = Vehicle_Info.PQHCLZZ;
            dr["JCCZY"] = Vehicle_Info.WQCZY;
            dr["JCJSY"] = Vehicle_Info.YCY;
            dr["HPYS"] = Vehicle_Info.HPYS;
            dr["RYGG"] = Vehicle_Info.RYBH;
            dr["BSQXS"] = Vehicle_Info.BSXLX;
            dr["DWS"] = Vehicle_Info.DWS;
            dr["CLLX"] = Vehicle_Info.CLZL;
            dr["SYXZ"] = Vehicle_Info.SYXZ;
            dr["CZDZ"] = Vehicle_Info.LXDZ;
            dr["YJY"] = Vehicle_Info.WGJYY;
            dr["QDFS"] = Vehicle_Info.QDXS;
            dr["QDLQY"] = Vehicle_Info.LTQY;
            dr["RLLB"] = Vehicle_Info.RLLB;
            dr["FDJZZCS"] = Vehicle_Info.FDJZZCS;
            dr["FDJPL"] = Vehicle_Info.FDJPL;
            dr["FDJGS"] = Vehicle_Info.FDJGS;
            dr["LXDH"] = Vehicle_Info.LXDH;
            dr["SYR"] = Vehicle_Info.SYR;
            dr["JCCS"] = Vehicle_Info.JCCS;
            dr["LXDZ"] = Vehicle_Info.LXDZ;
            dr["JCRQ"] = DateTime.Parse(Vehicle_Info.JCRQ).ToString("yyyy-MM-dd HH:mm:ss");
            dr["GYFS"] = Vehicle_Info.GYFS;
            dr["BGDBH"] = this.JCLSH.Split('-')[0];
            dr["JCXBH"] = Vehicle_Info.JCXH.ToString();
            dtBase.Rows.Add(dr);
            return dtBase;
        }

        /// <summary>
        /// Fills one row from a RESULT_LD record, overwriting it on each pass of lstJCLSH. A null
        /// verdict code makes the Trim calls below throw.
        /// </summary>
        public DataTable GetDataTableJZJS_X5_YQ(DataTable dtJZJS)
        {
            DataRow dr = dtJZJS.NewRow();
            BLL.RESULT_LD_BLL result_ld_bll = new BLL.RESULT_LD_BLL();
            foreach (string sJCLSH in this.lstJCLSH)
            {
                Model.RESULT_LD result_ld = result_ld_bll.GetModel(sJCLSH);
                dr["LDWD"] = result_ld.LDWD;
                dr["LDDQY"] = result_ld.LDDQY;
                dr["LDSD"] = result_ld.LDSD;
                dr["GXSXS100"] = result_ld.GXSXS100;
                dr["GXSXS90"] = result_ld.GXSXS90;
                dr["GXSXS80"] = result_ld.GXSXS80;
                dr["GLJG"] = result_ld.GLJG;
                dr["GXSXSXZ"] = result_ld.GXSXSXZ;
                dr["GLXZ"] = result_ld.GLXZ;
                // The GL and GXSXS verdicts use VehicleBase's GetPDResult, and LD_PD uses this
                // class's PassP/FailP texts.
                dr["GLPD"] = base.GetPDResult(result_ld.GL_PD.Trim());
                dr["GXSXSPD"] = base.GetPDResult(result_ld.GXSXS_PD.Trim());
                dr["LD_PD"] = GetPDResult(result_ld.LD_PD.Trim());
            }
            dtJZJS.Rows.Add(dr);
            return dtJZJS;
        }

        /// <summary>
        /// Two lookups: code G1 fills the general device columns, and code Y1 fills only the YDJ
        /// model, maker and serial-number columns.
        /// </summary>
        public DataTable GetDataTableJZJS_X5_Dev(DataTable dtDev)
        {
            DataRow dr = dtDev.NewRow();
            dr["JCLSH"] = JCLSH;
            BLL.INSPECTION_DEV_REG_INFO_BLL inspection_dev_reg_bll = new BLL.INSPECTION_DEV_REG_INFO_BLL();
            Model.INSPECTION_DEV_REG_INFO[] inspection_dev_reg = inspection_dev_reg_bll.GetModelList("JCXH='" + SqlText(JCXH) + "' and SBLX=1 and SBMCDH='G1'");
            if (inspection_dev_reg.Length > 0)
            {
                dr["SBRZBH"] = inspection_dev_reg[0].SBRZBH;
                dr["SBMC"] = inspection_dev_reg[0].SBMC;
                dr["SBXH"] = inspection_dev_reg[0].SBXH;
                dr["SBSCC"] = inspection_dev_reg[0].SBZZC;
                dr["SBCCBH"] = inspection_dev_reg[0].SBCCBH;
            }
            // Runs whether or not G1 was found, so a row can carry Y1 data with the general device
            // columns left at their defaults.
            Model.INSPECTION_DEV_REG_INFO[] inspection_dev_reg2 = inspection_dev_reg_bll.GetModelList("JCXH='" + SqlText(JCXH) + "' and SBLX=1 and SBMCDH='Y1'");
            if (inspection_dev_reg2.Length > 0)
            {
                dr["YDJXH"] = inspection_dev_reg2[0].SBXH;
                dr["YDJZZC"] = inspection_dev_reg2[0].SBZZC;
                dr["YDJCCBH"] = inspection_dev_reg2[0].SBCCBH;
            }
            dtDev.Rows.Add(dr);
            return dtDev;
        }

        /// <summary>
        /// Results go to DtHB_JZJS. The base, station and device tables are the same ones the BTG
        /// and LVZ reports use.
        /// </summary>
        public DataSet BindPQ_JZJS_X5(DataSet ds)
        {
            DataTable dtJZJS_X5_Base = this.GetDataTableJZJS_X5_Base(ds.Tables["DtHB_BTG"]);
            DataTable dtJZJS_X5_YQ = this.GetDataTableJZJS_X5_YQ(ds.Tables["DtHB_JZJS"]);
            DataTable dtJZJS_X5_Station = this.GetDataTable_StationInfo(ds.Tables["DtHB_JCZ"]);
            DataTable dtJZJS_X5_Dev = this.GetDataTableJZJS_X5_Dev(ds.Tables["DtHB_YQ"]);
            return ds;
        }

        #region 帮助方法
        /// <summary>
        /// Returns the DCZZ of the first LOGIN_VEHICLE_INFO record that matches both the plate
        /// number and the plate type code, or "" if none matches.
        /// </summary>
        private string GetDCZZ(string hphm, string hpzldh)
        {
            string strDCZZ = "";
            BLL.LOGIN_VEHICLE_INFO_BLL bll = new BLL.LOGIN_VEHICLE_INFO_BLL();
            // Both values go through SqlText before being put inside quoted SQL literals. A null
            // argument becomes an empty literal, because Convert.ToString(null) returns "".
            Model.LOGIN_VEHICLE_INFO[] res_vehicle_info = bll.GetModelList("HPHM='" + SqlText(hphm) + "' and HPZLDH='" + SqlText(hpzldh) + "'");
            if (res_vehicle_info.Length > 0)
            {
                strDCZZ = res_vehicle_info[0].DCZZ;
            }
            return strDCZZ;
        }

        /// <summary>
        /// Turns a verdict code into report text. Codes 1, 2, 4 and 5 give this class's PassP,
        /// FailP, TeminateP and InvalidP, and code 3 gives the base member NoAudit. Unqualified
        /// calls in this class use this method, and calls written as base.GetPDResult do not.
        /// </summary>
        public string GetPDResult(string strValue)
        {
            string strResult = "";
            // The input is trimmed before matching, so " 2 " gives FailP. A null input throws
            // NullReferenceException.
            switch (strValue.Trim())
            {
                case "1":
                    strResult = PassP;
                    break;
                case "2":
                    strResult = FailP;
                    break;
                case "3":
                    strResult = NoAudit;
                    break;
                case "4":
                    strResult = TeminateP;
                    break;
                case "5":
                    strResult = InvalidP;
                    break;
                // Any other value, including "" and "0", gives the base member NothingC.
                default:
                    strResult = NothingC;
                    break;
            }
            return strResult;
        }

        /// <summary>
        /// Turns any value into text that can sit inside a single-quoted SQL literal, by doubling
        /// each single quote.
        /// </summary>
        private static string SqlText(object value)
        {
            // For example, O'Neil becomes O''Neil. Convert.ToString turns null into "", so a null
            // value gives an empty literal instead of an exception.
            return Convert.ToString(value).Replace("'", "''");
        }

        #endregion
    }
}
