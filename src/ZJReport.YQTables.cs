/*
 * Builds the eight report tables for one vehicle's inspection from the test records stored under
 * each serial number in lstJCLSH. One row is made for each named table in the supplied DataSet and
 * filled with defaults. Columns are then overwritten one by one from result models fetched through
 * the BLL classes, so any column whose source value is empty keeps its default. Each judged item
 * whose code is "2" has FlagFails appended to its value and a message stored under its column key
 * in the shared dicYQFailItems; a passing code blanks that message instead. When every section is
 * done, the non-empty messages are joined into the FailItems column and the eight tables are
 * returned in a fixed order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Model;
using BLL;
using System.Data;


namespace WelriRex
{
    /// <summary>
    /// 油检报告
    /// </summary>
    public partial class ZJReport : WelriRex.VehicleBase
    {

        /// <summary>
        /// 取出油车数据到返回一个数据集
        /// </summary>
        /// <param name="ds">报告数据集</param>
        /// <returns>返回数据集List</returns>
        public List<DataTable> GetDataTablesYQ_XN(DataSet ds)
        {
            // Receives the eight tables at the end, in the order dtYQ, dtBrake, dtBrakeD, dtLS,
            // dtPF, dtXJ, dtLamp, dtOthers; nothing else identifies a table's position in the
            // result.
            List<DataTable> list = new List<DataTable>();
            // Each table is looked up by name, so ds must contain every one of these eight names
            // and every column indexed below. DataTableCollection's string indexer gives null for
            // an unknown name, and DataRow's string indexer throws for an unknown column.
            DataTable dtYQ = ds.Tables["dtDPCG"];
            DataTable dtBrake = ds.Tables["dtBrake"];
            DataTable dtBrakeD = ds.Tables["dtBrakeD"];
            DataTable dtLS = ds.Tables["dtLS"];
            DataTable dtPF = ds.Tables["dtPF"];
            DataTable dtXJ = ds.Tables["dtXJ"];
            DataTable dtLamp = ds.Tables["dtLamp"];
            DataTable dtOthers = ds.Tables["dtOthers"];
            // These NewRow results are replaced at once by the rows SetDataTableDefaultValue
            // returns, so only the returned rows are filled and added below.
            DataRow drYQ = ds.Tables["dtDPCG"].NewRow();
            DataRow drBrake = ds.Tables["dtBrake"].NewRow();
            DataRow drBrakeD = ds.Tables["dtBrakeD"].NewRow();
            DataRow drLS = ds.Tables["dtLS"].NewRow();
            DataRow drPF = ds.Tables["dtPF"].NewRow();
            DataRow drXJ = ds.Tables["dtXJ"].NewRow();
            DataRow drLamp = ds.Tables["dtLamp"].NewRow();
            DataRow drOthers = ds.Tables["dtOthers"].NewRow();
            // The tables are passed by ref, so whatever table each call leaves in its variable is
            // the one that gets the row and is returned. Every table gets Nothing as its default.
            // The same call is made again on dtPF later for new vehicles, which throws away the
            // emission values written in between.
            drYQ = SetDataTableDefaultValue(ref dtYQ, Nothing);
            drBrake = SetDataTableDefaultValue(ref dtBrake, Nothing);
            drBrakeD = SetDataTableDefaultValue(ref dtBrakeD, Nothing);
            drLS = SetDataTableDefaultValue(ref dtLS, Nothing);
            drPF = SetDataTableDefaultValue(ref dtPF, Nothing);
            drXJ = SetDataTableDefaultValue(ref dtXJ, Nothing);
            drLamp = SetDataTableDefaultValue(ref dtLamp, Nothing);
            drOthers = SetDataTableDefaultValue(ref dtOthers, Nothing);

            // One BLL object per result type, each queried once per serial number in the loop.
            // bllVEHICLE is not used in the loop; it serves only to read JYXM in the
            // free-acceleration section.
            BLL.RESULT_DPCG_BLL bllDPCG = new RESULT_DPCG_BLL();
            BLL.RESULT_BRAKE_ZJ_BLL bllBRAKE_ZJ = new RESULT_BRAKE_ZJ_BLL();
            BLL.RESULT_ROAD_BLL bllROAD = new RESULT_ROAD_BLL();
            BLL.RESULT_SDS_BLL bllSDS = new RESULT_SDS_BLL();
            BLL.RESULT_VMAS_BLL bllVMAS = new RESULT_VMAS_BLL();
            BLL.RESULT_ASM_BLL bllASM = new RESULT_ASM_BLL();
            BLL.RESULT_ZYJS_BLL bllZYJS = new RESULT_ZYJS_BLL();
            BLL.RESULT_LD_BLL bllLD = new RESULT_LD_BLL();
            BLL.RESULT_LAMP_ZJ_BLL bllLAMP_ZJ = new RESULT_LAMP_ZJ_BLL();
            BLL.RESULT_SUSPENSION_BLL bllSUSPENSION = new RESULT_SUSPENSION_BLL();
            BLL.RESULT_IMAGE_BLL bllIMAGE = new RESULT_IMAGE_BLL();
            BLL.RESULT_SPEED_BLL bllSPEED = new RESULT_SPEED_BLL();
            BLL.RESULT_SIDESLIP_BLL bllSIDESLIP = new RESULT_SIDESLIP_BLL();
            BLL.RESULT_SPEAKER_BLL bllSPEAKER = new RESULT_SPEAKER_BLL();
            BLL.RESULT_VEHICLE_INFO_BLL bllVEHICLE = new RESULT_VEHICLE_INFO_BLL();

            // Each result type has a pair of models. The first of each pair is what every later
            // section reads; the RetestObj one holds the record fetched for the current serial
            // number. If lstJCLSH is empty the loop never runs, and the sections read these
            // freshly constructed objects.
            Model.RESULT_DPCG model_DPCG = new Model.RESULT_DPCG(), model_DPCG_RetestObj = new Model.RESULT_DPCG();
            Model.RESULT_BRAKE_ZJ model_BRAKE_ZJ = new Model.RESULT_BRAKE_ZJ(), model_BRAKE_ZJ_RetestObj = new Model.RESULT_BRAKE_ZJ();
            Model.RESULT_ROAD model_ROAD = new Model.RESULT_ROAD(), model_ROAD_RetestObj = new Model.RESULT_ROAD();
            Model.RESULT_SDS model_SDS = new Model.RESULT_SDS(), model_SDS_RetestObj = new Model.RESULT_SDS();
            Model.RESULT_VMAS model_VMAS = new Model.RESULT_VMAS(), model_VMAS_RetestObj = new Model.RESULT_VMAS();
            Model.RESULT_ASM model_ASM = new Model.RESULT_ASM(), model_ASM_RetestObj = new Model.RESULT_ASM();
            Model.RESULT_ZYJS model_ZYJS = new Model.RESULT_ZYJS(), model_ZYJS_RetestObj = new Model.RESULT_ZYJS();
            Model.RESULT_LD model_LD = new Model.RESULT_LD(), model_LD_RetestObj = new Model.RESULT_LD();
            Model.RESULT_LAMP_ZJ model_LAMP_ZJ = new Model.RESULT_LAMP_ZJ(), model_LAMP_ZJ_RetestObj = new Model.RESULT_LAMP_ZJ();
            Model.RESULT_SUSPENSION model_SUSPENSION = new Model.RESULT_SUSPENSION(), model_SUSPENSION_RetestObj = new Model.RESULT_SUSPENSION();
            Model.RESULT_IMAGE model_IMAGE = new Model.RESULT_IMAGE(), model_IMAGE_RetestObj = new Model.RESULT_IMAGE();
            Model.RESULT_SPEED model_SPEED = new Model.RESULT_SPEED(), model_SPEED_RetestObj = new Model.RESULT_SPEED();
            Model.RESULT_SIDESLIP model_SIDESLIP = new Model.RESULT_SIDESLIP(), model_SIDESLIP_RetestObj = new Model.RESULT_SIDESLIP();
            Model.RESULT_SPEAKER model_SPEAKER = new Model.RESULT_SPEAKER(), model_SPEAKER_RetestObj = new Model.RESULT_SPEAKER();

            // Supplies AutoMapping, which the loop calls for each of the fourteen result types
            // with the fetched record first and the kept model second.
            WelriRex.ModelReflection refcModel = new WelriRex.ModelReflection();
            // Serial numbers are processed in list order. The results of later entries reach the
            // kept models only through the AutoMapping calls at the end of each pass, so the order
            // of lstJCLSH decides which record is mapped onto which.
            for (int i = 0; i < lstJCLSH.Count; i++)//获取检测数据
            {
                // The same serial number, lstJCLSH[i], is looked up in all fourteen result stores
                // on every pass, whatever tests were actually run under it.
                model_DPCG_RetestObj = bllDPCG.GetModel(lstJCLSH[i]);
                model_BRAKE_ZJ_RetestObj = bllBRAKE_ZJ.GetModel(lstJCLSH[i]);
                model_ROAD_RetestObj = bllROAD.GetModel(lstJCLSH[i]);
                model_SDS_RetestObj = bllSDS.GetModel(lstJCLSH[i]);
                model_VMAS_RetestObj = bllVMAS.GetModel(lstJCLSH[i]);
                model_ASM_RetestObj = bllASM.GetModel(lstJCLSH[i]);
                model_ZYJS_RetestObj = bllZYJS.GetModel(lstJCLSH[i]);
                model_LD_RetestObj = bllLD.GetModel(lstJCLSH[i]);
                model_LAMP_ZJ_RetestObj = bllLAMP_ZJ.GetModel(lstJCLSH[i]);
                model_SUSPENSION_RetestObj = bllSUSPENSION.GetModel(lstJCLSH[i]);
                model_IMAGE_RetestObj = bllIMAGE.GetModel(lstJCLSH[i]);
                model_SPEED_RetestObj = bllSPEED.GetModel(lstJCLSH[i]);
                model_SIDESLIP_RetestObj = bllSIDESLIP.GetModel(lstJCLSH[i]);
                model_SPEAKER_RetestObj = bllSPEAKER.GetModel(lstJCLSH[i]);

                // Only the first serial number's records become the kept models. This replaces the
                // objects built by new above, so for i == 0 each AutoMapping call below receives
                // one object as both its source and its target.
                if (i == 0)
                {
                    model_DPCG = model_DPCG_RetestObj;
                    model_BRAKE_ZJ = model_BRAKE_ZJ_RetestObj;
                    model_ROAD = model_ROAD_RetestObj;
                    model_SDS = model_SDS_RetestObj;
                    model_VMAS = model_VMAS_RetestObj;
                    model_ASM = model_ASM_RetestObj;
                    model_ZYJS = model_ZYJS_RetestObj;
                    model_LD = model_LD_RetestObj;
                    model_LAMP_ZJ = model_LAMP_ZJ_RetestObj;
                    model_SUSPENSION = model_SUSPENSION_RetestObj;
                    model_IMAGE = model_IMAGE_RetestObj;
                    model_SPEED = model_SPEED_RetestObj;
                    model_SIDESLIP = model_SIDESLIP_RetestObj;
                    model_SPEAKER = model_SPEAKER_RetestObj;
                }
                // With a one-element list, every call here has the same object on both sides. With
                // two serial numbers, the second pass hands its freshly fetched record to
                // AutoMapping as the source and the first pass's object as the target; the kept
                // model is still that first object afterwards.
                refcModel.AutoMapping<Model.RESULT_DPCG, Model.RESULT_DPCG>(model_DPCG_RetestObj, model_DPCG);
                refcModel.AutoMapping<Model.RESULT_BRAKE_ZJ, Model.RESULT_BRAKE_ZJ>(model_BRAKE_ZJ_RetestObj, model_BRAKE_ZJ);
                refcModel.AutoMapping<Model.RESULT_ROAD, Model.RESULT_ROAD>(model_ROAD_RetestObj, model_ROAD);
                refcModel.AutoMapping<Model.RESULT_SDS, Model.RESULT_SDS>(model_SDS_RetestObj, model_SDS);
                refcModel.AutoMapping<Model.RESULT_VMAS, Model.RESULT_VMAS>(model_VMAS_RetestObj, model_VMAS);
                refcModel.AutoMapping<Model.RESULT_ASM, Model.RESULT_ASM>(model_ASM_RetestObj, model_ASM);
                refcModel.AutoMapping<Model.RESULT_ZYJS, Model.RESULT_ZYJS>(model_ZYJS_RetestObj, model_ZYJS);
                refcModel.AutoMapping<Model.RESULT_LD, Model.RESULT_LD>(model_LD_RetestObj, model_LD);
                refcModel.AutoMapping<Model.RESULT_LAMP_ZJ, Model.RESULT_LAMP_ZJ>(model_LAMP_ZJ_RetestObj, model_LAMP_ZJ);
                refcModel.AutoMapping<Model.RESULT_SUSPENSION, Model.RESULT_SUSPENSION>(model_SUSPENSION_RetestObj, model_SUSPENSION);
                refcModel.AutoMapping<Model.RESULT_IMAGE, Model.RESULT_IMAGE>(model_IMAGE_RetestObj, model_IMAGE);
                refcModel.AutoMapping<Model.RESULT_SPEED, Model.RESULT_SPEED>(model_SPEED_RetestObj, model_SPEED);
                refcModel.AutoMapping<Model.RESULT_SIDESLIP, Model.RESULT_SIDESLIP>(model_SIDESLIP_RetestObj, model_SIDESLIP);
                refcModel.AutoMapping<Model.RESULT_SPEAKER, Model.RESULT_SPEAKER>(model_SPEAKER_RetestObj, model_SPEAKER);
            }
            #region//动力性、燃料经济性
            // For a new vehicle when bJSDJPD is set, no stored dynamic or fuel record is read at
            // all. Measured columns get the Check placeholder and GK_PD gets Level1.
            if (IsNewVehicle && bJSDJPD)
            {
                drYQ["GK_DBGL"] = Check;
                drYQ["GK_EDCS"] = Check;
                drYQ["GK_JZL"] = Check;
                drYQ["GK_WDCS"] = Check;
                drYQ["GK_PD"] = Level1;
                drYQ["YH_BZ"] = Check;
                drYQ["YH_SCZ"] = Check;
                // IsNewVehicle is already true in this branch, so only the fuel code and ZZL
                // decide. For example, RLLBDH "B" with ZZL 4000 gives Pass, while ZZL exactly 3500
                // or RLLBDH "C" gives NoAudit, because the comparison is strictly greater.
                if (IsNewVehicle && (RLLBDH == "A" || RLLBDH == "B") && ZZL > 3500)
                    drYQ["YH_PD"] = Pass;
                else
                    drYQ["YH_PD"] = NoAudit;
            }
            else
            {
                // Otherwise the stored dynamic-performance record is used, but only when its GK_PD
                // judgement is non-empty. With an empty GK_PD, the four GK value columns and GK_PD
                // keep their defaults.
                if (!string.IsNullOrEmpty(model_DPCG.GK_PD))
                {
                    drYQ["GK_DBGL"] = model_DPCG.GK_DBGL;
                    drYQ["GK_EDCS"] = model_DPCG.GK_EDCS;
                    drYQ["GK_JZL"] = model_DPCG.GK_JZL;
                    // GK_PD is trimmed before the comparison, so " 2" also counts as a failure
                    // here. Most other judgements in this method compare without trimming.
                    if (model_DPCG.GK_PD.Trim() == "2")
                    {
                        // The failing value stays a string with FlagFails appended, so a stored
                        // "38" is shown as "38" followed by FlagFails. Only GK_WDCS is flagged;
                        // the other three GK values are copied as they are.
                        drYQ["GK_WDCS"] = model_DPCG.GK_WDCS + FlagFails;
                        // Dictionary.Add throws on an existing key, so an entry already present is
                        // overwritten instead. Every message ends with "、" because the messages
                        // are later joined with no separator of their own.
                        if (!dicYQFailItems.ContainsKey("GK_WDCS"))
                        {
                            dicYQFailItems.Add("GK_WDCS", "动力性稳定车速不合格、");
                        }
                        else
                        {
                            dicYQFailItems["GK_WDCS"] = "动力性稳定车速不合格、";
                        }
                    }
                    else
                    {
                        drYQ["GK_WDCS"] = model_DPCG.GK_WDCS;
                        // Any code other than "2" keeps an existing key but blanks its message, so
                        // a failure recorded earlier under GK_WDCS drops out of FailItems. No key
                        // is created when none exists.
                        if (dicYQFailItems.ContainsKey("GK_WDCS"))
                        {
                            dicYQFailItems["GK_WDCS"] = "";
                        }
                    }
                    // bJSDJPD chooses the judgement formatter. In this branch it can still be
                    // true, when IsNewVehicle is false.
                    if (!bJSDJPD)
                        drYQ["GK_PD"] = GetPDResult(model_DPCG.GK_PD);
                    else
                        drYQ["GK_PD"] = GetPDResultDJ(model_DPCG.GK_PD);
                }
                // The fuel-economy block depends only on YH_PD, independently of GK_PD, so either
                // block can fill its columns without the other.
                if (!string.IsNullOrEmpty(model_DPCG.YH_PD))
                {
                    drYQ["YH_BZ"] = model_DPCG.YH_BZ;
                    // As with GK_PD, the code is trimmed before the comparison with "2".
                    if (model_DPCG.YH_PD.Trim() == "2")
                    {
                        drYQ["YH_SCZ"] = model_DPCG.YH_SCZ + FlagFails;
                        if (!dicYQFailItems.ContainsKey("YH_SCZ"))
                        {
                            dicYQFailItems.Add("YH_SCZ", "燃料经济型实测值不合格、");
                        }
                        else
                        {
                            dicYQFailItems["YH_SCZ"] = "燃料经济型实测值不合格、";
                        }
                    }
                    else
                    {
                        drYQ["YH_SCZ"] = model_DPCG.YH_SCZ;
                        if (dicYQFailItems.ContainsKey("YH_SCZ"))
                        {
                            dicYQFailItems["YH_SCZ"] = "";
                        }
                    }
                    // YH_PD always goes through GetPDResult, even when bJSDJPD is set, unlike
                    // GK_PD above.
                    drYQ["YH_PD"] = GetPDResult(model_DPCG.YH_PD);
                }
            }
            // The dynamic and fuel section adds exactly one row to dtYQ; every section below
            // likewise adds one row to its own table.
            dtYQ.Rows.Add(drYQ);
            #endregion

            #region//制动性
            #region//整车数据

            // Whole-vehicle brake values are laid out as six axle groups of seven fields each,
            // with prefixes YZ, EZ, SZ, SIZ, WZ and LZ. These match the per-axle regions labelled
            // 一轴 to 六轴 below. Each value is copied only when non-empty; an empty one leaves the
            // default from SetDataTableDefaultValue.
            if (!string.IsNullOrEmpty(model_BRAKE_ZJ.YZZLZ))
                drBrake["YZZLZ"] = model_BRAKE_ZJ.YZZLZ;
            if (!string.IsNullOrEmpty(model_BRAKE_ZJ.YZYLZ))
                drBrake["YZYLZ"] = model_BRAKE_ZJ.YZYLZ;
            if (!string.IsNullOrEmpty(model_BRAKE_ZJ.FHTYZZZ))
                drBrake["FHTYZZZ"] = model_BRAKE_ZJ.FHTYZZZ;
            if (!string.IsNullOrEmpty(model_BRAKE_ZJ.YZZZDZDL))
                drBrake["YZZZDZDL"] = model_BRAKE_ZJ.YZZZDZDL;
            if (!string.IsNullOrEmpty(model_BRAKE_ZJ.YZYZDZDL))
                drBrake["YZYZDZDL"] = model_BRAKE_ZJ.YZYZDZDL;
            if (!string.IsNullOrEmpty(model_BRAKE_ZJ.YZZSZDL))
                drBrake["YZZSZDL"] = model_BRAKE_ZJ.YZZSZDL;
            if (!string.IsNullOrEmpty(model_BRAKE_ZJ.YZYSZDL))
                drBrake["YZYSZDL"] = model_BRAKE_ZJ.YZYSZDL;
            // Second-axle group of the same seven fields. Axles that were not measured leave their
            // group's columns at the default, with no judgement or fail entry involved.
            if (!string.IsNullOrEmpty(model_BRAKE_ZJ.EZZLZ))
                drBrake["EZZLZ"] = model_BRAKE_ZJ.EZZLZ;
            if (!string.IsNullOrEmpty(model_BRAKE_ZJ.EZYLZ))
                drBrake["EZYLZ"] = model_BRAKE_ZJ.EZYLZ;
            if (!string.IsNullOrEmpty(model_BRAKE_ZJ.FHTEZZZ))
                drBrake["FHTEZZZ"] = model_BRAKE_ZJ.FHTEZZZ;
            if (!string.IsNullOrEmpty(model_BRAKE_ZJ.EZZZDZDL))
                drBrake["EZZZDZDL"] = model_BRAKE_ZJ.EZZZDZDL;
            if (!string.IsNullOrEmpty(model_BRAKE_ZJ.EZYZDZDL))
                drBrake["EZYZDZDL"] = model_BRAKE_ZJ.EZYZDZDL;
            if (!string.IsNullOrEmpty(model_BRAKE_ZJ.EZZSZDL))
                drBrake["EZZSZDL"] = model_BRAKE_ZJ.EZZSZDL;
            if (!string.IsNullOrEmpty(model_BRAKE_ZJ.EZYSZDL))
                drBrake["EZYSZDL"] = model_BRAKE_ZJ.EZYSZDL;
            // Third-axle group; the copy rule is the same as for the first group.
            if (!string.IsNullOrEmpty(model_BRAKE_ZJ.SZZLZ))
                drBrake["SZZLZ"] = model_BRAKE_ZJ.SZZLZ;
            if (!string.IsNullOrEmpty(model_BRAKE_ZJ.SZYLZ))
                drBrake["SZYLZ"] = model_BRAKE_ZJ.SZYLZ;
            if (!string.IsNullOrEmpty(model_BRAKE_ZJ.FHTSZZZ))
                drBrake["FHTSZZZ"] = model_BRAKE_ZJ.FHTSZZZ;
            if (!string.IsNullOrEmpty(model_BRAKE_ZJ.SZZZDZDL))
                drBrake["SZZZDZDL"] = model_BRAKE_ZJ.SZZZDZDL;
            if (!string.IsNullOrEmpty(model_BRAKE_ZJ.SZYZDZDL))
                drBrake["SZYZDZDL"] = model_BRAKE_ZJ.SZYZDZDL;
            if (!string.IsNullOrEmpty(model_BRAKE_ZJ.SZZSZDL))
                drBrake["SZZSZDL"] = model_BRAKE_ZJ.SZZSZDL;
            if (!string.IsNullOrEmpty(model_BRAKE_ZJ.SZYSZDL))
                drBrake["SZYSZDL"] = model_BRAKE_ZJ.SZYSZDL;
            // Fourth-axle group; the SIZ prefix keeps these columns apart from the third axle's SZ
            // prefix.
            if (!string.IsNullOrEmpty(model_BRAKE_ZJ.SIZZLZ))
                drBrake["SIZZLZ"] = model_BRAKE_ZJ.SIZZLZ;
            if (!string.IsNullOrEmpty(model_BRAKE_ZJ.SIZYLZ))
                drBrake["SIZYLZ"] = model_BRAKE_ZJ.SIZYLZ;
            if (!string.IsNullOrEmpty(model_BRAKE_ZJ.FHTSIZZZ))
                drBrake["FHTSIZZZ"] = model_BRAKE_ZJ.FHTSIZZZ;
            if (!string.IsNullOrEmpty(model_BRAKE_ZJ.SIZZZDZDL))
                drBrake["SIZZZDZDL"] = model_BRAKE_ZJ.SIZZZDZDL;
            if (!string.IsNullOrEmpty(model_BRAKE_ZJ.SIZYZDZDL))
                drBrake["SIZYZDZDL"] = model_BRAKE_ZJ.SIZYZDZDL;
            if (!string.IsNullOrEmpty(model_BRAKE_ZJ.SIZZSZDL))
                drBrake["SIZZSZDL"] = model_BRAKE_ZJ.SIZZSZDL;
            if (!string.IsNullOrEmpty(model_BRAKE_ZJ.SIZYSZDL))
                drBrake["SIZYSZDL"] = model_BRAKE_ZJ.SIZYSZDL;
            // Fifth-axle group, copied with the same empty check.
            if (!string.IsNullOrEmpty(model_BRAKE_ZJ.WZZLZ))
                drBrake["WZZLZ"] = model_BRAKE_ZJ.WZZLZ;
            if (!string.IsNullOrEmpty(model_BRAKE_ZJ.WZYLZ))
                drBrake["WZYLZ"] = model_BRAKE_ZJ.WZYLZ;
            if (!string.IsNullOrEmpty(model_BRAKE_ZJ.FHTWZZZ))
                drBrake["FHTWZZZ"] = model_BRAKE_ZJ.FHTWZZZ;
            if (!string.IsNullOrEmpty(model_BRAKE_ZJ.WZZZDZDL))
                drBrake["WZZZDZDL"] = model_BRAKE_ZJ.WZZZDZDL;
            if (!string.IsNullOrEmpty(model_BRAKE_ZJ.WZYZDZDL))
                drBrake["WZYZDZDL"] = model_BRAKE_ZJ.WZYZDZDL;
            if (!string.IsNullOrEmpty(model_BRAKE_ZJ.WZZSZDL))
                drBrake["WZZSZDL"] = model_BRAKE_ZJ.WZZSZDL;
            if (!string.IsNullOrEmpty(model_BRAKE_ZJ.WZYSZDL))
                drBrake["WZYSZDL"] = model_BRAKE_ZJ.WZYSZDL;
            // Sixth and last axle group; no axle beyond six has columns in this table.
            if (!string.IsNullOrEmpty(model_BRAKE_ZJ.LZZLZ))
                drBrake["LZZLZ"] = model_BRAKE_ZJ.LZZLZ;
            if (!string.IsNullOrEmpty(model_BRAKE_ZJ.LZYLZ))
                drBrake["LZYLZ"] = model_BRAKE_ZJ.LZYLZ;
            if (!string.IsNullOrEmpty(model_BRAKE_ZJ.FHTLZZZ))
                drBrake["FHTLZZZ"] = model_BRAKE_ZJ.FHTLZZZ;
            if (!string.IsNullOrEmpty(model_BRAKE_ZJ.LZZZDZDL))
                drBrake["LZZZDZDL"] = model_BRAKE_ZJ.LZZZDZDL;
            if (!string.IsNullOrEmpty(model_BRAKE_ZJ.LZYZDZDL))
                drBrake["LZYZDZDL"] = model_BRAKE_ZJ.LZYZDZDL;
            if (!string.IsNullOrEmpty(model_BRAKE_ZJ.LZZSZDL))
                drBrake["LZZSZDL"] = model_BRAKE_ZJ.LZZSZDL;
            if (!string.IsNullOrEmpty(model_BRAKE_ZJ.LZYSZDL))
                drBrake["LZYSZDL"] = model_BRAKE_ZJ.LZYSZDL;
            // Total value for the whole vehicle, copied only when present; it has no judgement of
            // its own in this method.
            if (!string.IsNullOrEmpty(model_BRAKE_ZJ.ZCZZ))
                drBrake["ZCZZ"] = model_BRAKE_ZJ.ZCZZ;

            // This plain copy of ZCZDLV matters only when ZCZDLV_PD is empty. Otherwise the block
            // below rewrites the column, either flagged or unflagged.
            if (!string.IsNullOrEmpty(model_BRAKE_ZJ.ZCZDLV))
                drBrake["ZCZDLV"] = model_BRAKE_ZJ.ZCZDLV;
            if (!string.IsNullOrEmpty(model_BRAKE_ZJ.ZCZDLV_PD))
            {
                // There is no Trim here, unlike the GK and YH checks, so only the exact string "2"
                // marks the service-brake rate as failed.
                if (model_BRAKE_ZJ.ZCZDLV_PD == "2")
                {
                    drBrake["ZCZDLV"] = model_BRAKE_ZJ.ZCZDLV + FlagFails;
                    if (!dicYQFailItems.ContainsKey("ZCZDLV"))
                    {
                        dicYQFailItems.Add("ZCZDLV", "整车制动率不合格、");
                    }
                    else
                    {
                        dicYQFailItems["ZCZDLV"] = "整车制动率不合格、";
                    }
                }
                else
                {
                    drBrake["ZCZDLV"] = model_BRAKE_ZJ.ZCZDLV;
                    if (dicYQFailItems.ContainsKey("ZCZDLV"))
                    {
                        dicYQFailItems["ZCZDLV"] = "";
                    }
                }
                // The judgement column is written for every non-empty code, whether it passes or
                // fails.
                drBrake["ZCZDLV_PD"] = GetPDResult(model_BRAKE_ZJ.ZCZDLV_PD);
            }

            // The parking-brake rate column ZCSZDLV is written only inside this block. If SZDLV_PD
            // is empty, the column keeps its default even when the model holds a ZCSZDLV value.
            if (!string.IsNullOrEmpty(model_BRAKE_ZJ.SZDLV_PD))
            {
                if (model_BRAKE_ZJ.SZDLV_PD == "2")
                {
                    drBrake["ZCSZDLV"] = model_BRAKE_ZJ.ZCSZDLV + FlagFails;
                    if (!dicYQFailItems.ContainsKey("ZCSZDLV"))
                    {
                        dicYQFailItems.Add("ZCSZDLV", "驻车制动率不合格、");
                    }
                    else
                    {
                        dicYQFailItems["ZCSZDLV"] = "驻车制动率不合格、";
                    }
                }
                else
                {
                    drBrake["ZCSZDLV"] = model_BRAKE_ZJ.ZCSZDLV;
                    if (dicYQFailItems.ContainsKey("ZCSZDLV"))
                    {
                        dicYQFailItems["ZCSZDLV"] = "";
                    }
                }
                drBrake["SZDLV_PD"] = GetPDResult(model_BRAKE_ZJ.SZDLV_PD);
            }
            #endregion
            // The whole-vehicle brake row is added before the per-axle data, which goes into its
            // own row of dtBrakeD.
            dtBrake.Rows.Add(drBrake);
            #region//分轴数据
            #region//一轴
            // For each axle, a value column is written only when its value is non-empty, and its
            // PD code "2" then flags it and records the message. If the value is empty but the
            // code is "2", no message is recorded here, although the judgement column below is
            // still written.
            if (!string.IsNullOrEmpty(model_BRAKE_ZJ.YZZDLV))
            {
                if (model_BRAKE_ZJ.YZZDLV_PD == "2")
                {
                    drBrakeD["YZZDLV"] = model_BRAKE_ZJ.YZZDLV + FlagFails;
                    if (!dicYQFailItems.ContainsKey("YZZDLV"))
                    {
                        dicYQFailItems.Add("YZZDLV", "一轴制动率不合格、");
                    }
                    else
                    {
                        dicYQFailItems["YZZDLV"] = "一轴制动率不合格、";
                    }
                }
                else
                {
                    drBrakeD["YZZDLV"] = model_BRAKE_ZJ.YZZDLV;
                    if (dicYQFailItems.ContainsKey("YZZDLV"))
                    {
                        dicYQFailItems["YZZDLV"] = "";
                    }
                }
            }
            // The imbalance rate follows the same pattern as the braking rate. Its judgement
            // column, however, is built differently, further down.
            if (!string.IsNullOrEmpty(model_BRAKE_ZJ.YZBPHLV))
            {
                if (model_BRAKE_ZJ.YZBPHLV_PD == "2")
                {
                    drBrakeD["YZBPHLV"] = model_BRAKE_ZJ.YZBPHLV + FlagFails;
                    if (!dicYQFailItems.ContainsKey("YZBPHLV"))
                    {
                        dicYQFailItems.Add("YZBPHLV", "一轴不平衡率不合格、");
                    }
                    else
                    {
                        dicYQFailItems["YZBPHLV"] = "一轴不平衡率不合格、";
                    }
                }
                else
                {
                    drBrakeD["YZBPHLV"] = model_BRAKE_ZJ.YZBPHLV;
                    if (dicYQFailItems.ContainsKey("YZBPHLV"))
                    {
                        dicYQFailItems["YZBPHLV"] = "";
                    }
                }
            }
            // The two per-axle values here have no judgement and are simply copied when present.
            if (!string.IsNullOrEmpty(model_BRAKE_ZJ.YZZZDCZD))
                drBrakeD["YZZZDCZD"] = model_BRAKE_ZJ.YZZZDCZD;
            if (!string.IsNullOrEmpty(model_BRAKE_ZJ.YZYZDCZD))
                drBrakeD["YZYZDCZD"] = model_BRAKE_ZJ.YZYZDCZD;
            // The left-wheel drag value is judged by YZZZZL_PD, whose name lacks the V of the
            // value field. Keep the two names paired exactly as here when adding axles.
            if (!string.IsNullOrEmpty(model_BRAKE_ZJ.YZZZZLV))
            {
                if (model_BRAKE_ZJ.YZZZZL_PD == "2")
                {
                    drBrakeD["YZZZZLV"] = model_BRAKE_ZJ.YZZZZLV + FlagFails;
                    if (!dicYQFailItems.ContainsKey("YZZZZLV"))
                    {
                        dicYQFailItems.Add("YZZZZLV", "一轴左轮阻滞率不合格、");
                    }
                    else
                    {
                        dicYQFailItems["YZZZZLV"] = "一轴左轮阻滞率不合格、";
                    }
                }
                else
                {
                    drBrakeD["YZZZZLV"] = model_BRAKE_ZJ.YZZZZLV;
                    if (dicYQFailItems.ContainsKey("YZZZZLV"))
                    {
                        dicYQFailItems["YZZZZLV"] = "";
                    }
                }
            }
            // Right-wheel drag, judged by YZYZZL_PD in the same way as the left wheel.
            if (!string.IsNullOrEmpty(model_BRAKE_ZJ.YZYZZLV))
            {
                if (model_BRAKE_ZJ.YZYZZL_PD == "2")
                {
                    drBrakeD["YZYZZLV"] = model_BRAKE_ZJ.YZYZZLV + FlagFails;
                    if (!dicYQFailItems.ContainsKey("YZYZZLV"))
                    {
                        dicYQFailItems.Add("YZYZZLV", "一轴右轮阻滞率不合格、");
                    }
                    else
                    {
                        dicYQFailItems["YZYZZLV"] = "一轴右轮阻滞率不合格、";
                    }
                }
                else
                {
                    drBrakeD["YZYZZLV"] = model_BRAKE_ZJ.YZYZZLV;
                    if (dicYQFailItems.ContainsKey("YZYZZLV"))
                    {
                        dicYQFailItems["YZYZZLV"] = "";
                    }
                }
            }
            // The judgement columns are written whenever their codes are non-empty, independently
            // of whether the matching value column was filled above.
            if (!string.IsNullOrEmpty(model_BRAKE_ZJ.YZZDLV_PD))
                drBrakeD["YZZDLV_PD"] = GetPDResult(model_BRAKE_ZJ.YZZDLV_PD);
            // The imbalance judgement is recomputed instead of being mapped. The code must parse
            // with Convert.ToInt32, which throws FormatException on non-numeric text, and only
            // positive codes are used. The measured value is parsed as a float and passed with the
            // code to GetPDResultDJ, and element 0 of its result is stored. For example, YZBPHLV
            // "12.5" with code "1" gives GetPDResultDJ(12.5f, 1, true, true)[0], while code "0"
            // leaves the column untouched. The third argument is true for axle one.
            if (!string.IsNullOrEmpty(model_BRAKE_ZJ.YZBPHLV_PD) && Convert.ToInt32(model_BRAKE_ZJ.YZBPHLV_PD) > 0)
                drBrakeD["YZBPHLV_PD"] = GetPDResultDJ(float.Parse(model_BRAKE_ZJ.YZBPHLV), Convert.ToInt32(model_BRAKE_ZJ.YZBPHLV_PD), true, true)[0];
            // Drag judgements use the plain GetPDResult formatter, like the braking-rate
            // judgement.
            if (!string.IsNullOrEmpty(model_BRAKE_ZJ.YZZZZL_PD))
                drBrakeD["YZZZZL_PD"] = GetPDResult(model_BRAKE_ZJ.YZZZZL_PD);
            if (!string.IsNullOrEmpty(model_BRAKE_ZJ.YZYZZL_PD))
                drBrakeD["YZYZZL_PD"] = GetPDResult(model_BRAKE_ZJ.YZYZZL_PD);
            #endregion
            #region//二轴
            // The second axle repeats the first axle's rules with the EZ fields and their own
            // fail-item keys.
            if (!string.IsNullOrEmpty(model_BRAKE_ZJ.EZZDLV))
            {
                if (model_BRAKE_ZJ.EZZDLV_PD == "2")
                {
                    drBrakeD["EZZDLV"] = model_BRAKE_ZJ.EZZDLV + FlagFails;
                    if (!dicYQFailItems.ContainsKey("EZZDLV"))
                    {
                        dicYQFailItems.Add("EZZDLV", "二轴制动率不合格、");
                    }
                    else
                    {
                        dicYQFailItems["EZZDLV"] = "二轴制动率不合格、";
                    }
                }
                else
                {
                    drBrakeD["EZZDLV"] = model_BRAKE_ZJ.EZZDLV;
                    if (dicYQFailItems.ContainsKey("EZZDLV"))
                    {
                        dicYQFailItems["EZZDLV"] = "";
                    }
                }
            }
            // Second-axle imbalance is flagged on its PD code "2", exactly as for axle one.
            if (!string.IsNullOrEmpty(model_BRAKE_ZJ.EZBPHLV))
            {
                if (model_BRAKE_ZJ.EZBPHLV_PD == "2")
                {
                    drBrakeD["EZBPHLV"] = model_BRAKE_ZJ.EZBPHLV + FlagFails;
                    if (!dicYQFailItems.ContainsKey("EZBPHLV"))
                    {
                        dicYQFailItems.Add("EZBPHLV", "二轴不平衡率不合格、");
                    }
                    else
                    {
                        dicYQFailItems["EZBPHLV"] = "二轴不平衡率不合格、";
                    }
                }
                else
                {
                    drBrakeD["EZBPHLV"] = model_BRAKE_ZJ.EZBPHLV;
                    if (dicYQFailItems.ContainsKey("EZBPHLV"))
                    {
                        dicYQFailItems["EZBPHLV"] = "";
                    }
                }
            }
            if (!string.IsNullOrEmpty(model_BRAKE_ZJ.EZZZDCZD))
                drBrakeD["EZZZDCZD"] = model_BRAKE_ZJ.EZZZDCZD;
            if (!string.IsNullOrEmpty(model_BRAKE_ZJ.EZYZDCZD))
                drBrakeD["EZYZDCZD"] = model_BRAKE_ZJ.EZYZDCZD;
            // Second-axle left drag is judged by EZZZZL_PD.
            if (!string.IsNullOrEmpty(model_BRAKE_ZJ.EZZZZLV))
            {
                if (model_BRAKE_ZJ.EZZZZL_PD == "2")
                {
                    drBrakeD["EZZZZLV"] = model_BRAKE_ZJ.EZZZZLV + FlagFails;
                    if (!dicYQFailItems.ContainsKey("EZZZZLV"))
                    {
                        dicYQFailItems.Add("EZZZZLV", "二轴左轮阻滞率不合格、");
                    }
                    else
                    {
                        dicYQFailItems["EZZZZLV"] = "二轴左轮阻滞率不合格、";
                    }
                }
                else
                {
                    drBrakeD["EZZZZLV"] = model_BRAKE_ZJ.EZZZZLV;
                    if (dicYQFailItems.ContainsKey("EZZZZLV"))
                    {
                        dicYQFailItems["EZZZZLV"] = "";
                    }
                }
            }
            if (!string.IsNullOrEmpty(model_BRAKE_ZJ.EZYZZLV))
            {
                if (model_BRAKE_ZJ.EZYZZL_PD == "2")
                {
                    drBrakeD["EZYZZLV"] = model_BRAKE_ZJ.EZYZZLV + FlagFails;
                    if (!dicYQFailItems.ContainsKey("EZYZZLV"))
                    {
                        dicYQFailItems.Add("EZYZZLV", "二轴右轮阻滞率不合格、");
                    }
                    else
                    {
                        dicYQFailItems["EZYZZLV"] = "二轴右轮阻滞率不合格、";
                    }
                }
                else
                {
                    drBrakeD["EZYZZLV"] = model_BRAKE_ZJ.EZYZZLV;
                    if (dicYQFailItems.ContainsKey("EZYZZLV"))
                    {
                        dicYQFailItems["EZYZZLV"] = "";
                    }
                }
            }
            if (!string.IsNullOrEmpty(model_BRAKE_ZJ.EZZDLV_PD))
                drBrakeD["EZZDLV_PD"] = GetPDResult(model_BRAKE_ZJ.EZZDLV_PD);
            // For the second axle, the third argument to GetPDResultDJ is ZXZSL == 2. For example,
            // ZXZSL 2 passes true, as axle one always does, and ZXZSL 1 passes false, as axles
            // three to six always do.
            if (!string.IsNullOrEmpty(model_BRAKE_ZJ.EZBPHLV_PD) && Convert.ToInt32(model_BRAKE_ZJ.EZBPHLV_PD) > 0)
                drBrakeD["EZBPHLV_PD"] = GetPDResultDJ(float.Parse(model_BRAKE_ZJ.EZBPHLV), Convert.ToInt32(model_BRAKE_ZJ.EZBPHLV_PD), ZXZSL == 2, true)[0];
            if (!string.IsNullOrEmpty(model_BRAKE_ZJ.EZZZZL_PD))
                drBrakeD["EZZZZL_PD"] = GetPDResult(model_BRAKE_ZJ.EZZZZL_PD);
            if (!string.IsNullOrEmpty(model_BRAKE_ZJ.EZYZZL_PD))
                drBrakeD["EZYZZL_PD"] = GetPDResult(model_BRAKE_ZJ.EZYZZL_PD);
            #endregion
            #region//三轴
            // The third axle uses the SZ fields; its rules are the same as for the first two
            // axles.
            if (!string.IsNullOrEmpty(model_BRAKE_ZJ.SZZDLV))
            {
                if (model_BRAKE_ZJ.SZZDLV_PD == "2")
                {
                    drBrakeD["SZZDLV"] = model_BRAKE_ZJ.SZZDLV + FlagFails;
                    if (!dicYQFailItems.ContainsKey("SZZDLV"))
                    {
                        dicYQFailItems.Add("SZZDLV", "三轴制动率不合格、");
                    }
                    else
                    {
                        dicYQFailItems["SZZDLV"] = "三轴制动率不合格、";
                    }
                }
                else
                {
                    drBrakeD["SZZDLV"] = model_BRAKE_ZJ.SZZDLV;
                    if (dicYQFailItems.ContainsKey("SZZDLV"))
                    {
                        dicYQFailItems["SZZDLV"] = "";
                    }
                }
            }
            if (!string.IsNullOrEmpty(model_BRAKE_ZJ.SZBPHLV))
            {
                if (model_BRAKE_ZJ.SZBPHLV_PD == "2")
                {
                    drBrakeD["SZBPHLV"] = model_BRAKE_ZJ.SZBPHLV + FlagFails;
                    if (!dicYQFailItems.ContainsKey("SZBPHLV"))
                    {
                        dicYQFailItems.Add("SZBPHLV", "三轴不平衡率不合格、");
                    }
                    else
                    {
                        dicYQFailItems["SZBPHLV"] = "三轴不平衡率不合格、";
                    }
                }
                else
                {
                    drBrakeD["SZBPHLV"] = model_BRAKE_ZJ.SZBPHLV;
                    if (dicYQFailItems.ContainsKey("SZBPHLV"))
                    {
                        dicYQFailItems["SZBPHLV"] = "";
                    }
                }
            }
            if (!string.IsNullOrEmpty(model_BRAKE_ZJ.SZZZDCZD))
                drBrakeD["SZZZDCZD"] = model_BRAKE_ZJ.SZZZDCZD;
            if (!string.IsNullOrEmpty(model_BRAKE_ZJ.SZYZDCZD))
                drBrakeD["SZYZDCZD"] = model_BRAKE_ZJ.SZYZDCZD;
            if (!string.IsNullOrEmpty(model_BRAKE_ZJ.SZZZZLV))
            {
                if (model_BRAKE_ZJ.SZZZZL_PD == "2")
                {
                    drBrakeD["SZZZZLV"] = model_BRAKE_ZJ.SZZZZLV + FlagFails;
                    if (!dicYQFailItems.ContainsKey("SZZZZLV"))
                    {
                        dicYQFailItems.Add("SZZZZLV", "三轴左轮阻滞率不合格、");
                    }
                    else
                    {
                        dicYQFailItems["SZZZZLV"] = "三轴左轮阻滞率不合格、";
                    }
                }
                else
                {
                    drBrakeD["SZZZZLV"] = model_BRAKE_ZJ.SZZZZLV;
                    if (dicYQFailItems.ContainsKey("SZZZZLV"))
                    {
                        dicYQFailItems["SZZZZLV"] = "";
                    }
                }
            }
            if (!string.IsNullOrEmpty(model_BRAKE_ZJ.SZYZZLV))
            {
                if (model_BRAKE_ZJ.SZYZZL_PD == "2")
                {
                    drBrakeD["SZYZZLV"] = model_BRAKE_ZJ.SZYZZLV + FlagFails;
                    if (!dicYQFailItems.ContainsKey("SZYZZLV"))
                    {
                        dicYQFailItems.Add("SZYZZLV", "三轴右轮阻滞率不合格、");
                    }
                    else
                    {
                        dicYQFailItems["SZYZZLV"] = "三轴右轮阻滞率不合格、";
                    }
                }
                else
                {
                    drBrakeD["SZYZZLV"] = model_BRAKE_ZJ.SZYZZLV;
                    if (dicYQFailItems.ContainsKey("SZYZZLV"))
                    {
                        dicYQFailItems["SZYZZLV"] = "";
                    }
                }
            }
            if (!string.IsNullOrEmpty(model_BRAKE_ZJ.SZZDLV_PD))
                drBrakeD["SZZDLV_PD"] = GetPDResult(model_BRAKE_ZJ.SZZDLV_PD);
            // From axle three onward the third argument is always false.
            if (!string.IsNullOrEmpty(model_BRAKE_ZJ.SZBPHLV_PD) && Convert.ToInt32(model_BRAKE_ZJ.SZBPHLV_PD) > 0)
                drBrakeD["SZBPHLV_PD"] = GetPDResultDJ(float.Parse(model_BRAKE_ZJ.SZBPHLV), Convert.ToInt32(model_BRAKE_ZJ.SZBPHLV_PD), false, true)[0];
            if (!string.IsNullOrEmpty(model_BRAKE_ZJ.SZZZZL_PD))
                drBrakeD["SZZZZL_PD"] = GetPDResult(model_BRAKE_ZJ.SZZZZL_PD);
            if (!string.IsNullOrEmpty(model_BRAKE_ZJ.SZYZZL_PD))
                drBrakeD["SZYZZL_PD"] = GetPDResult(model_BRAKE_ZJ.SZYZZL_PD);
            #endregion
            #region//四轴
            // The fourth axle uses the SIZ fields and SIZ-prefixed fail keys.
            if (!string.IsNullOrEmpty(model_BRAKE_ZJ.SIZZDLV))
            {
                if (model_BRAKE_ZJ.SIZZDLV_PD == "2")
                {
                    drBrakeD["SIZZDLV"] = model_BRAKE_ZJ.SIZZDLV + FlagFails;
                    if (!dicYQFailItems.ContainsKey("SIZZDLV"))
                    {
                        dicYQFailItems.Add("SIZZDLV", "四轴制动率不合格、");
                    }
                    else
                    {
                        dicYQFailItems["SIZZDLV"] = "四轴制动率不合格、";
                    }
                }
                else
                {
                    drBrakeD["SIZZDLV"] = model_BRAKE_ZJ.SIZZDLV;
                    if (dicYQFailItems.ContainsKey("SIZZDLV"))
                    {
                        dicYQFailItems["SIZZDLV"] = "";
                    }
                }
            }
            if (!string.IsNullOrEmpty(model_BRAKE_ZJ.SIZBPHLV))
            {
                if (model_BRAKE_ZJ.SIZBPHLV_PD == "2")
                {
                    drBrakeD["SIZBPHLV"] = model_BRAKE_ZJ.SIZBPHLV + FlagFails;
                    if (!dicYQFailItems.ContainsKey("SIZBPHLV"))
                    {
                        dicYQFailItems.Add("SIZBPHLV", "四轴不平衡率不合格、");
                    }
                    else
                    {
                        dicYQFailItems["SIZBPHLV"] = "四轴不平衡率不合格、";
                    }
                }
                else
                {
                    drBrakeD["SIZBPHLV"] = model_BRAKE_ZJ.SIZBPHLV;
                    if (dicYQFailItems.ContainsKey("SIZBPHLV"))
                    {
                        dicYQFailItems["SIZBPHLV"] = "";
                    }
                }
            }
            if (!string.IsNullOrEmpty(model_BRAKE_ZJ.SIZZZDCZD))
                drBrakeD["SIZZZDCZD"] = model_BRAKE_ZJ.SIZZZDCZD;
            if (!string.IsNullOrEmpty(model_BRAKE_ZJ.SIZYZDCZD))
                drBrakeD["SIZYZDCZD"] = model_BRAKE_ZJ.SIZYZDCZD;
            if (!string.IsNullOrEmpty(model_BRAKE_ZJ.SIZZZZLV))
            {
                if (model_BRAKE_ZJ.SIZZZZL_PD == "2")
                {
                    drBrakeD["SIZZZZLV"] = model_BRAKE_ZJ.SIZZZZLV + FlagFails;
                    if (!dicYQFailItems.ContainsKey("SIZZZZLV"))
                    {
                        dicYQFailItems.Add("SIZZZZLV", "四轴左轮阻滞率不合格、");
                    }
                    else
                    {
                        dicYQFailItems["SIZZZZLV"] = "四轴左轮阻滞率不合格、";
                    }
                }
                else
                {
                    drBrakeD["SIZZZZLV"] = model_BRAKE_ZJ.SIZZZZLV;
                    if (dicYQFailItems.ContainsKey("SIZZZZLV"))
                    {
                        dicYQFailItems["SIZZZZLV"] = "";
                    }
                }
            }
            if (!string.IsNullOrEmpty(model_BRAKE_ZJ.SIZYZZLV))
            {
                if (model_BRAKE_ZJ.SIZYZZL_PD == "2")
                {
                    drBrakeD["SIZYZZLV"] = model_BRAKE_ZJ.SIZYZZLV + FlagFails;
                    if (!dicYQFailItems.ContainsKey("SIZYZZLV"))
                    {
                        dicYQFailItems.Add("SIZYZZLV", "四轴右轮阻滞率不合格、");
                    }
                    else
                    {
                        dicYQFailItems["SIZYZZLV"] = "四轴右轮阻滞率不合格、";
                    }
                }
                else
                {
                    drBrakeD["SIZYZZLV"] = model_BRAKE_ZJ.SIZYZZLV;
                    if (dicYQFailItems.ContainsKey("SIZYZZLV"))
                    {
                        dicYQFailItems["SIZYZZLV"] = "";
                    }
                }
            }
            if (!string.IsNullOrEmpty(model_BRAKE_ZJ.SIZZDLV_PD))
                drBrakeD["SIZZDLV_PD"] = GetPDResult(model_BRAKE_ZJ.SIZZDLV_PD);
            // Fourth-axle imbalance judgement, computed with a false third argument like axle
            // three.
            if (!string.IsNullOrEmpty(model_BRAKE_ZJ.SIZBPHLV_PD) && Convert.ToInt32(model_BRAKE_ZJ.SIZBPHLV_PD) > 0)
                drBrakeD["SIZBPHLV_PD"] = GetPDResultDJ(float.Parse(model_BRAKE_ZJ.SIZBPHLV), Convert.ToInt32(model_BRAKE_ZJ.SIZBPHLV_PD), false, true)[0];
            if (!string.IsNullOrEmpty(model_BRAKE_ZJ.SIZZZZL_PD))
                drBrakeD["SIZZZZL_PD"] = GetPDResult(model_BRAKE_ZJ.SIZZZZL_PD);
            if (!string.IsNullOrEmpty(model_BRAKE_ZJ.SIZYZZL_PD))
                drBrakeD["SIZYZZL_PD"] = GetPDResult(model_BRAKE_ZJ.SIZYZZL_PD);
            #endregion
            #region//五轴
            // The fifth axle uses the WZ fields, with the same value, flag and judgement rules.
            if (!string.IsNullOrEmpty(model_BRAKE_ZJ.WZZDLV))
            {
                if (model_BRAKE_ZJ.WZZDLV_PD == "2")
                {
                    drBrakeD["WZZDLV"] = model_BRAKE_ZJ.WZZDLV + FlagFails;
                    if (!dicYQFailItems.ContainsKey("WZZDLV"))
                    {
                        dicYQFailItems.Add("WZZDLV", "五轴制动率不合格、");
                    }
                    else
                    {
                        dicYQFailItems["WZZDLV"] = "五轴制动率不合格、";
                    }
                }
                else
                {
                    drBrakeD["WZZDLV"] = model_BRAKE_ZJ.WZZDLV;
                    if (dicYQFailItems.ContainsKey("WZZDLV"))
                    {
                        dicYQFailItems["WZZDLV"] = "";
                    }
                }
            }
            if (!string.IsNullOrEmpty(model_BRAKE_ZJ.WZBPHLV))
            {
                if (model_BRAKE_ZJ.WZBPHLV_PD == "2")
                {
                    drBrakeD["WZBPHLV"] = model_BRAKE_ZJ.WZBPHLV + FlagFails;
                    if (!dicYQFailItems.ContainsKey("WZBPHLV"))
                    {
                        dicYQFailItems.Add("WZBPHLV", "五轴不平衡率不合格、");
                    }
                    else
                    {
                        dicYQFailItems["WZBPHLV"] = "五轴不平衡率不合格、";
                    }
                }
                else
                {
                    drBrakeD["WZBPHLV"] = model_BRAKE_ZJ.WZBPHLV;
                    if (dicYQFailItems.ContainsKey("WZBPHLV"))
                    {
                        dicYQFailItems["WZBPHLV"] = "";
                    }
                }
            }
            if (!string.IsNullOrEmpty(model_BRAKE_ZJ.WZZZDCZD))
                drBrakeD["WZZZDCZD"] = model_BRAKE_ZJ.WZZZDCZD;
            if (!string.IsNullOrEmpty(model_BRAKE_ZJ.WZYZDCZD))
                drBrakeD["WZYZDCZD"] = model_BRAKE_ZJ.WZYZDCZD;
            if (!string.IsNullOrEmpty(model_BRAKE_ZJ.WZZZZLV))
            {
                if (model_BRAKE_ZJ.WZZZZL_PD == "2")
                {
                    drBrakeD["WZZZZLV"] = model_BRAKE_ZJ.WZZZZLV + FlagFails;
                    if (!dicYQFailItems.ContainsKey("WZZZZLV"))
                    {
                        dicYQFailItems.Add("WZZZZLV", "五轴左轮阻滞率不合格、");
                    }
                    else
                    {
                        dicYQFailItems["WZZZZLV"] = "五轴左轮阻滞率不合格、";
                    }
                }
                else
                {
                    drBrakeD["WZZZZLV"] = model_BRAKE_ZJ.WZZZZLV;
                    if (dicYQFailItems.ContainsKey("WZZZZLV"))
                    {
                        dicYQFailItems["WZZZZLV"] = "";
                    }
                }
            }
            if (!string.IsNullOrEmpty(model_BRAKE_ZJ.WZYZZLV))
            {
                if (model_BRAKE_ZJ.WZYZZL_PD == "2")
                {
                    drBrakeD["WZYZZLV"] = model_BRAKE_ZJ.WZYZZLV + FlagFails;
                    if (!dicYQFailItems.ContainsKey("WZYZZLV"))
                    {
                        dicYQFailItems.Add("WZYZZLV", "五轴右轮阻滞率不合格、");
                    }
                    else
                    {
                        dicYQFailItems["WZYZZLV"] = "五轴右轮阻滞率不合格、";
                    }
                }
                else
                {
                    drBrakeD["WZYZZLV"] = model_BRAKE_ZJ.WZYZZLV;
                    if (dicYQFailItems.ContainsKey("WZYZZLV"))
                    {
                        dicYQFailItems["WZYZZLV"] = "";
                    }
                }
            }
            if (!string.IsNullOrEmpty(model_BRAKE_ZJ.WZZDLV_PD))
                drBrakeD["WZZDLV_PD"] = GetPDResult(model_BRAKE_ZJ.WZZDLV_PD);
            // Fifth-axle imbalance judgement, again with a false third argument.
            if (!string.IsNullOrEmpty(model_BRAKE_ZJ.WZBPHLV_PD) && Convert.ToInt32(model_BRAKE_ZJ.WZBPHLV_PD) > 0)
                drBrakeD["WZBPHLV_PD"] = GetPDResultDJ(float.Parse(model_BRAKE_ZJ.WZBPHLV), Convert.ToInt32(model_BRAKE_ZJ.WZBPHLV_PD), false, true)[0];
            if (!string.IsNullOrEmpty(model_BRAKE_ZJ.WZZZZL_PD))
                drBrakeD["WZZZZL_PD"] = GetPDResult(model_BRAKE_ZJ.WZZZZL_PD);
            if (!string.IsNullOrEmpty(model_BRAKE_ZJ.WZYZZL_PD))
                drBrakeD["WZYZZL_PD"] = GetPDResult(model_BRAKE_ZJ.WZYZZL_PD);
            #endregion
            #region//六轴
            // The sixth axle uses the LZ fields and is the last per-axle block.
            if (!string.IsNullOrEmpty(model_BRAKE_ZJ.LZZDLV))
            {
                if (model_BRAKE_ZJ.LZZDLV_PD == "2")
                {
                    drBrakeD["LZZDLV"] = model_BRAKE_ZJ.LZZDLV + FlagFails;
                    if (!dicYQFailItems.ContainsKey("LZZDLV"))
                    {
                        dicYQFailItems.Add("LZZDLV", "六轴制动率不合格、");
                    }
                    else
                    {
                        dicYQFailItems["LZZDLV"] = "六轴制动率不合格、";
                    }
                }
                else
                {
                    drBrakeD["LZZDLV"] = model_BRAKE_ZJ.LZZDLV;
                    if (dicYQFailItems.ContainsKey("LZZDLV"))
                    {
                        dicYQFailItems["LZZDLV"] = "";
                    }
                }
            }
            if (!string.IsNullOrEmpty(model_BRAKE_ZJ.LZBPHLV))
            {
                if (model_BRAKE_ZJ.LZBPHLV_PD == "2")
                {
                    drBrakeD["LZBPHLV"] = model_BRAKE_ZJ.LZBPHLV + FlagFails;
                    if (!dicYQFailItems.ContainsKey("LZBPHLV"))
                    {
                        dicYQFailItems.Add("LZBPHLV", "六轴不平衡率不合格、");
                    }
                    else
                    {
                        dicYQFailItems["LZBPHLV"] = "六轴不平衡率不合格、";
                    }
                }
                else
                {
                    drBrakeD["LZBPHLV"] = model_BRAKE_ZJ.LZBPHLV;
                    if (dicYQFailItems.ContainsKey("LZBPHLV"))
                    {
                        dicYQFailItems["LZBPHLV"] = "";
                    }
                }
            }
            if (!string.IsNullOrEmpty(model_BRAKE_ZJ.LZZZDCZD))
                drBrakeD["LZZZDCZD"] = model_BRAKE_ZJ.LZZZDCZD;
            if (!string.IsNullOrEmpty(model_BRAKE_ZJ.LZYZDCZD))
                drBrakeD["LZYZDCZD"] = model_BRAKE_ZJ.LZYZDCZD;
            if (!string.IsNullOrEmpty(model_BRAKE_ZJ.LZZZZLV))
            {
                if (model_BRAKE_ZJ.LZZZZL_PD == "2")
                {
                    drBrakeD["LZZZZLV"] = model_BRAKE_ZJ.LZZZZLV + FlagFails;
                    if (!dicYQFailItems.ContainsKey("LZZZZLV"))
                    {
                        dicYQFailItems.Add("LZZZZLV", "六轴左轮阻滞率不合格、");
                    }
                    else
                    {
                        dicYQFailItems["LZZZZLV"] = "六轴左轮阻滞率不合格、";
                    }
                }
                else
                {
                    drBrakeD["LZZZZLV"] = model_BRAKE_ZJ.LZZZZLV;
                    if (dicYQFailItems.ContainsKey("LZZZZLV"))
                    {
                        dicYQFailItems["LZZZZLV"] = "";
                    }
                }
            }
            if (!string.IsNullOrEmpty(model_BRAKE_ZJ.LZYZZLV))
            {
                if (model_BRAKE_ZJ.LZYZZL_PD == "2")
                {
                    drBrakeD["LZYZZLV"] = model_BRAKE_ZJ.LZYZZLV + FlagFails;
                    if (!dicYQFailItems.ContainsKey("LZYZZLV"))
                    {
                        dicYQFailItems.Add("LZYZZLV", "六轴右轮阻滞率不合格、");
                    }
                    else
                    {
                        dicYQFailItems["LZYZZLV"] = "六轴右轮阻滞率不合格、";
                    }
                }
                else
                {
                    drBrakeD["LZYZZLV"] = model_BRAKE_ZJ.LZYZZLV;
                    if (dicYQFailItems.ContainsKey("LZYZZLV"))
                    {
                        dicYQFailItems["LZYZZLV"] = "";
                    }
                }
            }
            if (!string.IsNullOrEmpty(model_BRAKE_ZJ.LZZDLV_PD))
                drBrakeD["LZZDLV_PD"] = GetPDResult(model_BRAKE_ZJ.LZZDLV_PD);
            // Sixth-axle imbalance judgement; it requires a positive integer code like the others.
            if (!string.IsNullOrEmpty(model_BRAKE_ZJ.LZBPHLV_PD) && Convert.ToInt32(model_BRAKE_ZJ.LZBPHLV_PD) > 0)
                drBrakeD["LZBPHLV_PD"] = GetPDResultDJ(float.Parse(model_BRAKE_ZJ.LZBPHLV), Convert.ToInt32(model_BRAKE_ZJ.LZBPHLV_PD), false, true)[0];
            if (!string.IsNullOrEmpty(model_BRAKE_ZJ.LZZZZL_PD))
                drBrakeD["LZZZZL_PD"] = GetPDResult(model_BRAKE_ZJ.LZZZZL_PD);
            if (!string.IsNullOrEmpty(model_BRAKE_ZJ.LZYZZL_PD))
                drBrakeD["LZYZZL_PD"] = GetPDResult(model_BRAKE_ZJ.LZYZZL_PD);
            #endregion
            #endregion
            // One row holds the per-axle values and judgements for all six axles.
            dtBrakeD.Rows.Add(drBrakeD);
            #endregion
            #region//路试
            // Road-test values are copied as they are when present. Only the two judgements below
            // add or clear fail items, and neither appends FlagFails to a value.
            if (!string.IsNullOrEmpty(model_ROAD.LSZDCSD))
                drLS["LSZDCSD"] = model_ROAD.LSZDCSD;
            if (!string.IsNullOrEmpty(model_ROAD.LSZDSCDK))
                drLS["LSZDSCDK"] = model_ROAD.LSZDSCDK;
            if (!string.IsNullOrEmpty(model_ROAD.LSZDJL))
                drLS["LSZDJL"] = model_ROAD.LSZDJL;
            if (!string.IsNullOrEmpty(model_ROAD.MFDD))
                drLS["MFDD"] = model_ROAD.MFDD;
            // Any non-empty code other than "0" is shown as 不稳定. For example, "1" and "2" both
            // display 不稳定.
            if (!string.IsNullOrEmpty(model_ROAD.LSZDPPQK))
                drLS["LSZDPPQK"] = (model_ROAD.LSZDPPQK == "0" ? "稳定" : "不稳定");
            if (!string.IsNullOrEmpty(model_ROAD.LSZDXTSJ))
                drLS["LSZDXTSJ"] = model_ROAD.LSZDXTSJ;
            // The service-brake judgement goes through GetPDResult, and only "2" records a
            // failure. Every other non-empty code blanks an existing LSZD_PD message.
            if (!string.IsNullOrEmpty(model_ROAD.LSZD_PD))
            {
                drLS["LSZD_PD"] = GetPDResult(model_ROAD.LSZD_PD);
                if (model_ROAD.LSZD_PD == "2")
                {
                    if (!dicYQFailItems.ContainsKey("LSZD_PD"))
                    {
                        dicYQFailItems.Add("LSZD_PD", "行车制动不合格、");
                    }
                    else
                    {
                        dicYQFailItems["LSZD_PD"] = "行车制动不合格、";
                    }
                }
                else
                {
                    if (dicYQFailItems.ContainsKey("LSZD_PD"))
                    {
                        dicYQFailItems["LSZD_PD"] = "";
                    }
                }
            }
            // Copied raw; LSZCPD is a separate field from the LSZC_PD judgement below.
            if (!string.IsNullOrEmpty(model_ROAD.LSZCPD))
                drLS["LSZCPD"] = model_ROAD.LSZCPD;
            // Only "1" shows 不溜坡, and every other code shows 溜坡. For example, "2" shows 溜坡 and
            // records the failure, while "0" shows 溜坡 but blanks any LSZC_PD message.
            if (!string.IsNullOrEmpty(model_ROAD.LSZC_PD))
            {
                drLS["LSZC_PD"] = (model_ROAD.LSZC_PD == "1" ? "不溜坡" : "溜坡");
                if (model_ROAD.LSZC_PD == "2")
                {
                    if (!dicYQFailItems.ContainsKey("LSZC_PD"))
                    {
                        dicYQFailItems.Add("LSZC_PD", "路试制动不合格、");
                    }
                    else
                    {
                        dicYQFailItems["LSZC_PD"] = "路试制动不合格、";
                    }
                }
                else
                {
                    if (dicYQFailItems.ContainsKey("LSZC_PD"))
                    {
                        dicYQFailItems["LSZC_PD"] = "";
                    }
                }
            }
            dtLS.Rows.Add(drLS);
            #endregion

            #region//排放
            #region//双怠速

            // If the loop produced no two-speed idle record with a serial number, a record is
            // fetched under the serial number GetPQJCLSH returns for "X1". Each emission method
            // below has its own code for this fallback.
            if (string.IsNullOrEmpty(model_SDS.JCLSH))
                model_SDS = Get_RESULT_SDS(GetPQJCLSH("X1"));
            // The two-speed idle values share drPF with the other emission methods, so the row can
            // hold values from several methods at once.
            if (!string.IsNullOrEmpty(model_SDS.GDSCO))
                drPF["GDSCO"] = model_SDS.GDSCO;
            if (!string.IsNullOrEmpty(model_SDS.GDSHC))
                drPF["GDSHC"] = model_SDS.GDSHC;
            if (!string.IsNullOrEmpty(model_SDS.GLKQXS))
                drPF["GLKQXS"] = model_SDS.GLKQXS;
            if (!string.IsNullOrEmpty(model_SDS.DSCO))
                drPF["DSCO"] = model_SDS.DSCO;
            if (!string.IsNullOrEmpty(model_SDS.DSHC))
                drPF["DSHC"] = model_SDS.DSHC;

            #endregion
            #region//简易瞬态
            // The fallback for the simple transient method uses the code "X3".
            if (string.IsNullOrEmpty(model_VMAS.JCLSH))
                model_VMAS = Get_RESULT_VMAS(GetPQJCLSH("X3"));
            if (!string.IsNullOrEmpty(model_VMAS.COJG))
                drPF["COJG"] = model_VMAS.COJG;
            if (!string.IsNullOrEmpty(model_VMAS.HCJG))
                drPF["HCJG"] = model_VMAS.HCJG;
            if (!string.IsNullOrEmpty(model_VMAS.NOJG))
                drPF["NOJG"] = model_VMAS.NOJG;
            if (!string.IsNullOrEmpty(model_VMAS.HC_NOJG))
                drPF["HC_NOJG"] = model_VMAS.HC_NOJG;

            #endregion
            #region//稳态工况
            // The fallback for the steady-state method uses the code "X2".
            if (string.IsNullOrEmpty(model_ASM.JCLSH))
                model_ASM = Get_RESULT_ASM(GetPQJCLSH("X2"));
            // The six steady-state results are mapped by position into WTGK_1 to WTGK_6: CO, HC
            // and NO at 5025, then CO, HC and NO at 2540.
            if (!string.IsNullOrEmpty(model_ASM.CO5025JG))
                drPF["WTGK_1"] = model_ASM.CO5025JG;
            if (!string.IsNullOrEmpty(model_ASM.HC5025JG))
                drPF["WTGK_2"] = model_ASM.HC5025JG;
            if (!string.IsNullOrEmpty(model_ASM.NO5025JG))
                drPF["WTGK_3"] = model_ASM.NO5025JG;
            if (!string.IsNullOrEmpty(model_ASM.CO2540JG))
                drPF["WTGK_4"] = model_ASM.CO2540JG;
            if (!string.IsNullOrEmpty(model_ASM.HC2540JG))
                drPF["WTGK_5"] = model_ASM.HC2540JG;
            if (!string.IsNullOrEmpty(model_ASM.NO2540JG))
                drPF["WTGK_6"] = model_ASM.NO2540JG;
            #endregion
            #region//汽油车尾气
            // Only one method decides the petrol verdict, chosen in the order two-speed idle, then
            // steady-state, then simple transient. A method counts when its code is non-empty and
            // not 0. Each code must parse as an integer.
            if (!string.IsNullOrEmpty(model_SDS.SDS_PD) && System.Convert.ToInt32(model_SDS.SDS_PD) != 0)
            {
                // Codes other than 1 or 2 from the chosen method leave strQYCWQ_PD untouched
                // without falling through. For example, SDS_PD "3" writes nothing, and ASM_PD is
                // never consulted.
                if (System.Convert.ToInt32(model_SDS.SDS_PD) == 1)
                {
                    // All three methods share the single key QYCWQ, so whichever method decides
                    // also sets or blanks its message.
                    drPF["strQYCWQ_PD"] = Pass;
                    if (dicYQFailItems.ContainsKey("QYCWQ"))
                    {
                        dicYQFailItems["QYCWQ"] = "";
                    }
                }
                else if (System.Convert.ToInt32(model_SDS.SDS_PD) == 2)
                {
                    drPF["strQYCWQ_PD"] = Fail;
                    if (!dicYQFailItems.ContainsKey("QYCWQ"))
                    {
                        dicYQFailItems.Add("QYCWQ", "双怠速不合格、");
                    }
                    else
                    {
                        dicYQFailItems["QYCWQ"] = "双怠速不合格、";
                    }
                }
            }
            else if (!string.IsNullOrEmpty(model_ASM.ASM_PD) && System.Convert.ToInt32(model_ASM.ASM_PD) != 0)
            {
                // This branch is reached only when SDS_PD is empty or "0".
                if (System.Convert.ToInt32(model_ASM.ASM_PD) == 1)
                {
                    drPF["strQYCWQ_PD"] = Pass;
                    if (dicYQFailItems.ContainsKey("QYCWQ"))
                    {
                        dicYQFailItems["QYCWQ"] = "";
                    }
                }
                else if (System.Convert.ToInt32(model_ASM.ASM_PD) == 2)
                {
                    drPF["strQYCWQ_PD"] = Fail;
                    if (!dicYQFailItems.ContainsKey("QYCWQ"))
                    {
                        dicYQFailItems.Add("QYCWQ", "稳态工况不合格、");
                    }
                    else
                    {
                        dicYQFailItems["QYCWQ"] = "稳态工况不合格、";
                    }
                }
            }
            else if (!string.IsNullOrEmpty(model_VMAS.VMAS_PD) && System.Convert.ToInt32(model_VMAS.VMAS_PD) != 0)
            {
                // This branch is reached only when neither SDS_PD nor ASM_PD gives a non-zero
                // code.
                if (System.Convert.ToInt32(model_VMAS.VMAS_PD) == 1)
                {
                    drPF["strQYCWQ_PD"] = Pass;
                    if (dicYQFailItems.ContainsKey("QYCWQ"))
                    {
                        dicYQFailItems["QYCWQ"] = "";
                    }
                }
                else if (System.Convert.ToInt32(model_VMAS.VMAS_PD) == 2)
                {
                    drPF["strQYCWQ_PD"] = Fail;
                    if (!dicYQFailItems.ContainsKey("QYCWQ"))
                    {
                        dicYQFailItems.Add("QYCWQ", "简易瞬态工况不合格、");
                    }
                    else
                    {
                        dicYQFailItems["QYCWQ"] = "简易瞬态工况不合格、";
                    }
                }
            }

            #endregion
            #region//自由加速
            // ZYJS falls back through X4 first. The X6 record is loaded below only when neither
            // gave a record.
            if (string.IsNullOrEmpty(model_ZYJS.JCLSH))
                model_ZYJS = Get_RESULT_ZYJS(GetPQJCLSH("X4"));
            // jyxm is read from the vehicle record of the serial number model_ZYJS holds, and
            // again from the X6 record's vehicle when that record is loaded.
            string jyxm = bllVEHICLE.GetModel(model_ZYJS.JCLSH).JYXM;
            // The X4 layout is used when there is a serial number and that vehicle's JYXM contains
            // "X4"; the three results then map directly. If there is a serial number but JYXM
            // lacks "X4", neither this block nor the X6 load runs, and only the X6 check below can
            // still apply.
            if (!string.IsNullOrEmpty(model_ZYJS.JCLSH) && jyxm.Contains("X4"))
            {
                if (!string.IsNullOrEmpty(model_ZYJS.ZYJSJG1))
                    drPF["ZYJSJG1"] = model_ZYJS.ZYJSJG1;
                if (!string.IsNullOrEmpty(model_ZYJS.ZYJSJG2))
                    drPF["ZYJSJG2"] = model_ZYJS.ZYJSJG2;
                if (!string.IsNullOrEmpty(model_ZYJS.ZYJSJG3))
                    drPF["ZYJSJG3"] = model_ZYJS.ZYJSJG3;
            }
            else if (string.IsNullOrEmpty(model_ZYJS.JCLSH))
            {
                // The X6 record is loaded only when no serial number was found, and jyxm is
                // re-read so that the check below uses that record's vehicle.
                model_ZYJS = Get_RESULT_ZYJS(GetPQJCLSH("X6"));
                jyxm = bllVEHICLE.GetModel(model_ZYJS.JCLSH).JYXM;
            }
            // The X6 layout is shifted by one: ZYJSJG2, 3 and 4 fill columns ZYJSJG1, 2 and 3. If
            // an X4-path record's JYXM contains both "X4" and "X6", this block also runs and
            // overwrites the three columns set above.
            if (!string.IsNullOrEmpty(model_ZYJS.JCLSH) && jyxm.Contains("X6"))
            {
                if (!string.IsNullOrEmpty(model_ZYJS.ZYJSJG2))
                    drPF["ZYJSJG1"] = model_ZYJS.ZYJSJG2;
                if (!string.IsNullOrEmpty(model_ZYJS.ZYJSJG3))
                    drPF["ZYJSJG2"] = model_ZYJS.ZYJSJG3;
                if (!string.IsNullOrEmpty(model_ZYJS.ZYJSJG4))
                    drPF["ZYJSJG3"] = model_ZYJS.ZYJSJG4;
            }
            // The average is copied from whichever free-acceleration record was finally loaded.
            if (!string.IsNullOrEmpty(model_ZYJS.ZYJSPJZ))
                drPF["ZYJSPJZ"] = model_ZYJS.ZYJSPJZ;
            #endregion
            #region//加载减速
            // The fallback for the loaded-deceleration method uses the code "X5".
            if (string.IsNullOrEmpty(model_LD.JCLSH))
                model_LD = Get_RESULT_LD(GetPQJCLSH("X5"));
            // The three light-absorption values and GLJG are copied raw, with no per-value
            // judgement.
            if (!string.IsNullOrEmpty(model_LD.GXSXS100))
                drPF["GXSXS100"] = model_LD.GXSXS100;
            if (!string.IsNullOrEmpty(model_LD.GXSXS90))
                drPF["GXSXS90"] = model_LD.GXSXS90;
            if (!string.IsNullOrEmpty(model_LD.GXSXS80))
                drPF["GXSXS80"] = model_LD.GXSXS80;
            if (!string.IsNullOrEmpty(model_LD.GLJG))
                drPF["GLJG"] = model_LD.GLJG;

            #endregion
            #region//老式柴油车尾气
            // The diesel verdict uses free acceleration first, then loaded deceleration. Unlike
            // the petrol branches, any non-zero code other than 1 counts as Fail; for example,
            // ZYJS_PD "3" gives Fail and records the failure message.
            if (!string.IsNullOrEmpty(model_ZYJS.ZYJS_PD) && Convert.ToInt32(model_ZYJS.ZYJS_PD) != 0)
            {
                if (System.Convert.ToInt32(model_ZYJS.ZYJS_PD) == 1)
                {
                    drPF["strZYJS_PD"] = Pass;
                    if (dicYQFailItems.ContainsKey("CYCWQ"))
                    {
                        dicYQFailItems["CYCWQ"] = "";
                    }
                }
                else
                {
                    drPF["strZYJS_PD"] = Fail;
                    if (!dicYQFailItems.ContainsKey("CYCWQ"))
                    {
                        dicYQFailItems.Add("CYCWQ", "自由加速不合格、");
                    }
                    else
                    {
                        dicYQFailItems["CYCWQ"] = "自由加速不合格、";
                    }
                }
            }
            else if (!string.IsNullOrEmpty(model_LD.LD_PD) && Convert.ToInt32(model_LD.LD_PD) != 0)
            {
                // This branch is reached only when ZYJS_PD is empty or "0". Both diesel methods
                // share the key CYCWQ.
                if (System.Convert.ToInt32(model_LD.LD_PD) == 1)
                {
                    drPF["strZYJS_PD"] = Pass;
                    if (dicYQFailItems.ContainsKey("CYCWQ"))
                    {
                        dicYQFailItems["CYCWQ"] = "";
                    }
                }
                else
                {
                    drPF["strZYJS_PD"] = Fail;
                    if (!dicYQFailItems.ContainsKey("CYCWQ"))
                    {
                        dicYQFailItems.Add("CYCWQ", "加载减速不合格、");
                    }
                    else
                    {
                        dicYQFailItems["CYCWQ"] = "加载减速不合格、";
                    }
                }
            }
            // For a new vehicle, the emission row is replaced by a fresh default row, so every
            // value and verdict written above is discarded. Only the row is reset: dicYQFailItems
            // keeps the QYCWQ and CYCWQ messages the judgements above wrote.
            if (IsNewVehicle)
            {
                drPF = SetDataTableDefaultValue(ref dtPF, Nothing);
                // When IsQYC and IsCYC are both true, the IsCYC block runs second, and its values
                // are the ones kept.
                if (IsQYC)
                {
                    drPF["strQYCWQ_PD"] = Pass;
                    drPF["strZYJS_PD"] = Nothing;
                }
                if (IsCYC)
                {
                    drPF["strQYCWQ_PD"] = Nothing;
                    drPF["strZYJS_PD"] = Pass;
                }
            }
            #endregion
            // The row added here is either the filled emission row or, for new vehicles, the reset
            // one.
            dtPF.Rows.Add(drPF);
            #endregion
            #region//车辆性能
            #region//悬架性能检测
            // The front-axle suspension data is used only for a positive integer code. Its three
            // values are then copied without an empty check, unlike most columns in this method.
            if (!string.IsNullOrEmpty(model_SUSPENSION.QZ_PD) && System.Convert.ToInt32(model_SUSPENSION.QZ_PD) > 0)
            {
                drXJ["QZZLXSLV"] = model_SUSPENSION.QZZLXSLV;
                drXJ["QZYLXSLV"] = model_SUSPENSION.QZYLXSLV;
                drXJ["QZXSLVC"] = model_SUSPENSION.QZXSLVC;
                drXJ["QZ_PD"] = GetPDResult(model_SUSPENSION.QZ_PD);
                // Only "2" records a front-axle failure; the values themselves are never flagged.
                if (model_SUSPENSION.QZ_PD == "2")
                {
                    if (!dicYQFailItems.ContainsKey("QZ_PD"))
                    {
                        dicYQFailItems.Add("QZ_PD", "悬架前轴不合格、");
                    }
                    else
                    {
                        dicYQFailItems["QZ_PD"] = "悬架前轴不合格、";
                    }
                }
                else
                {
                    if (dicYQFailItems.ContainsKey("QZ_PD"))
                    {
                        dicYQFailItems["QZ_PD"] = "";
                    }
                }
            }
            // The rear axle follows the same rules as the front axle, with HZ fields and the HZ_PD
            // key.
            if (!string.IsNullOrEmpty(model_SUSPENSION.HZ_PD) && System.Convert.ToInt32(model_SUSPENSION.HZ_PD) > 0)
            {
                drXJ["HZZLXSLV"] = model_SUSPENSION.HZZLXSLV;
                drXJ["HZYLXSLV"] = model_SUSPENSION.HZYLXSLV;
                drXJ["HZXSLVC"] = model_SUSPENSION.HZXSLVC;
                drXJ["HZ_PD"] = GetPDResult(model_SUSPENSION.HZ_PD);
                if (model_SUSPENSION.HZ_PD == "2")
                {
                    if (!dicYQFailItems.ContainsKey("HZ_PD"))
                    {
                        dicYQFailItems.Add("HZ_PD", "悬架后轴不合格、");
                    }
                    else
                    {
                        dicYQFailItems["HZ_PD"] = "悬架后轴不合格、";
                    }
                }
                else
                {
                    if (dicYQFailItems.ContainsKey("HZ_PD"))
                    {
                        dicYQFailItems["HZ_PD"] = "";
                    }
                }
            }
            // The suspension row is added even when neither axle had a code, in which case it
            // holds only defaults.
            dtXJ.Rows.Add(drXJ);
            #endregion
            #region//前照灯检测
            // Per the messages, the four lamp blocks cover the left outer, left inner, right outer
            // and right inner lamps. A block runs only when its code is non-empty, differs from
            // Nothing and parses to a positive integer. Checking against Nothing first keeps that
            // placeholder from reaching Convert.ToInt32.
            if (!string.IsNullOrEmpty(model_LAMP_ZJ.ZWDZ_PD) && model_LAMP_ZJ.ZWDZ_PD != Nothing)
            {
                if (System.Convert.ToInt32(model_LAMP_ZJ.ZWDZ_PD) > 0)
                {
                    // The lamp's own overall judgement is written first; the light-height values
                    // that follow are copied only when present.
                    drLamp["ZWDZ_PD"] = GetPDResult(model_LAMP_ZJ.ZWDZ_PD);
                    if (!string.IsNullOrEmpty(model_LAMP_ZJ.ZWDJGDG))
                        drLamp["ZWDJGDG"] = model_LAMP_ZJ.ZWDJGDG;
                    if (!string.IsNullOrEmpty(model_LAMP_ZJ.ZWDYGDG))
                        drLamp["ZWDYGDG"] = model_LAMP_ZJ.ZWDYGDG;
                    // A failing value is always written, with FlagFails appended. A passing value
                    // is written only when it is non-empty, so a missing value on pass leaves the
                    // default.
                    if (model_LAMP_ZJ.ZWDYGGQ_PD == "2")
                    {
                        drLamp["ZWDYGGQ"] = model_LAMP_ZJ.ZWDYGGQ + FlagFails;
                        if (!dicYQFailItems.ContainsKey("ZWDYGGQ"))
                        {
                            dicYQFailItems.Add("ZWDYGGQ", "左外灯远光光强不合格、");
                        }
                        else
                        {
                            dicYQFailItems["ZWDYGGQ"] = "左外灯远光光强不合格、";
                        }
                    }
                    else
                    {
                        if (!string.IsNullOrEmpty(model_LAMP_ZJ.ZWDYGGQ))
                            drLamp["ZWDYGGQ"] = model_LAMP_ZJ.ZWDYGGQ;
                        if (dicYQFailItems.ContainsKey("ZWDYGGQ"))
                        {
                            dicYQFailItems["ZWDYGGQ"] = "";
                        }
                    }
                    // Vertical and horizontal offsets follow the same flag-or-copy rule, each with
                    // its own fail key.
                    if (model_LAMP_ZJ.ZWDYGCZPY_PD == "2")
                    {
                        drLamp["ZWDYGCZPY"] = model_LAMP_ZJ.ZWDYGCZPY + FlagFails;
                        if (!dicYQFailItems.ContainsKey("ZWDYGCZPY"))
                        {
                            dicYQFailItems.Add("ZWDYGCZPY", "左外灯远光垂直偏移不合格、");
                        }
                        else
                        {
                            dicYQFailItems["ZWDYGCZPY"] = "左外灯远光垂直偏移不合格、";
                        }
                    }
                    else
                    {
                        if (!string.IsNullOrEmpty(model_LAMP_ZJ.ZWDYGCZPY))
                            drLamp["ZWDYGCZPY"] = model_LAMP_ZJ.ZWDYGCZPY;
                        if (dicYQFailItems.ContainsKey("ZWDYGCZPY"))
                        {
                            dicYQFailItems["ZWDYGCZPY"] = "";
                        }
                    }
                    // The horizontal offset value columns end in L, for example ZWDYGSPPYL, while
                    // the judgement field is ZWDYGSPPY_PD without it. The same naming holds for
                    // every lamp below.
                    if (model_LAMP_ZJ.ZWDYGSPPY_PD == "2")
                    {
                        drLamp["ZWDYGSPPYL"] = model_LAMP_ZJ.ZWDYGSPPYL + FlagFails;
                        if (!dicYQFailItems.ContainsKey("ZWDYGSPPYL"))
                        {
                            dicYQFailItems.Add("ZWDYGSPPYL", "左外灯远光水平偏移不合格、");
                        }
                        else
                        {
                            dicYQFailItems["ZWDYGSPPYL"] = "左外灯远光水平偏移不合格、";
                        }
                    }
                    else
                    {
                        if (!string.IsNullOrEmpty(model_LAMP_ZJ.ZWDYGSPPYL))
                            drLamp["ZWDYGSPPYL"] = model_LAMP_ZJ.ZWDYGSPPYL;
                        if (dicYQFailItems.ContainsKey("ZWDYGSPPYL"))
                        {
                            dicYQFailItems["ZWDYGSPPYL"] = "";
                        }
                    }
                    if (model_LAMP_ZJ.ZWDJGCZPY_PD == "2")
                    {
                        drLamp["ZWDJGCZPY"] = model_LAMP_ZJ.ZWDJGCZPY + FlagFails;
                        if (!dicYQFailItems.ContainsKey("ZWDJGCZPY"))
                        {
                            dicYQFailItems.Add("ZWDJGCZPY", "左外灯近光垂直偏移不合格、");
                        }
                        else
                        {
                            dicYQFailItems["ZWDJGCZPY"] = "左外灯近光垂直偏移不合格、";
                        }
                    }
                    else
                    {
                        if (!string.IsNullOrEmpty(model_LAMP_ZJ.ZWDJGCZPY))
                            drLamp["ZWDJGCZPY"] = model_LAMP_ZJ.ZWDJGCZPY;
                        if (dicYQFailItems.ContainsKey("ZWDJGCZPY"))
                        {
                            dicYQFailItems["ZWDJGCZPY"] = "";
                        }
                    }
                    if (model_LAMP_ZJ.ZWDJGSPPY_PD == "2")
                    {
                        drLamp["ZWDJGSPPYL"] = model_LAMP_ZJ.ZWDJGSPPYL + FlagFails;
                        if (!dicYQFailItems.ContainsKey("ZWDJGSPPYL"))
                        {
                            dicYQFailItems.Add("ZWDJGSPPYL", "左外灯近光水平偏移不合格、");
                        }
                        else
                        {
                            dicYQFailItems["ZWDJGSPPYL"] = "左外灯近光水平偏移不合格、";
                        }
                    }
                    else
                    {
                        if (!string.IsNullOrEmpty(model_LAMP_ZJ.ZWDJGSPPYL))
                            drLamp["ZWDJGSPPYL"] = model_LAMP_ZJ.ZWDJGSPPYL;
                        if (dicYQFailItems.ContainsKey("ZWDJGSPPYL"))
                        {
                            dicYQFailItems["ZWDJGSPPYL"] = "";
                        }
                    }
                    // The five judgement columns are written after the values, each only when its
                    // code is non-empty.
                    if (!string.IsNullOrEmpty(model_LAMP_ZJ.ZWDYGGQ_PD))
                        drLamp["ZWDYGGQ_PD"] = GetPDResult(model_LAMP_ZJ.ZWDYGGQ_PD);
                    if (!string.IsNullOrEmpty(model_LAMP_ZJ.ZWDYGCZPY_PD))
                        drLamp["ZWDYGCZPY_PD"] = GetPDResult(model_LAMP_ZJ.ZWDYGCZPY_PD);
                    if (!string.IsNullOrEmpty(model_LAMP_ZJ.ZWDJGCZPY_PD))
                        drLamp["ZWDJGCZPY_PD"] = GetPDResult(model_LAMP_ZJ.ZWDJGCZPY_PD);
                    if (!string.IsNullOrEmpty(model_LAMP_ZJ.ZWDJGSPPY_PD))
                        drLamp["ZWDJGSPPY_PD"] = GetPDResult(model_LAMP_ZJ.ZWDJGSPPY_PD);
                    if (!string.IsNullOrEmpty(model_LAMP_ZJ.ZWDYGSPPY_PD))
                        drLamp["ZWDYGSPPY_PD"] = GetPDResult(model_LAMP_ZJ.ZWDYGSPPY_PD);
                }
            }
            // The left inner lamp uses the ZN fields with the same rules as the left outer lamp.
            if (!string.IsNullOrEmpty(model_LAMP_ZJ.ZNDZ_PD) && model_LAMP_ZJ.ZNDZ_PD != Nothing)
            {
                if (System.Convert.ToInt32(model_LAMP_ZJ.ZNDZ_PD) > 0)
                {
                    drLamp["ZNDZ_PD"] = GetPDResult(model_LAMP_ZJ.ZNDZ_PD);
                    if (!string.IsNullOrEmpty(model_LAMP_ZJ.ZNDJGDG))
                        drLamp["ZNDJGDG"] = model_LAMP_ZJ.ZNDJGDG;
                    if (!string.IsNullOrEmpty(model_LAMP_ZJ.ZNDYGDG))
                        drLamp["ZNDYGDG"] = model_LAMP_ZJ.ZNDYGDG;
                    if (model_LAMP_ZJ.ZNDYGGQ_PD == "2")
                    {
                        drLamp["ZNDYGGQ"] = model_LAMP_ZJ.ZNDYGGQ + FlagFails;
                        if (!dicYQFailItems.ContainsKey("ZNDYGGQ"))
                        {
                            dicYQFailItems.Add("ZNDYGGQ", "左内灯远光光强不合格、");
                        }
                        else
                        {
                            dicYQFailItems["ZNDYGGQ"] = "左内灯远光光强不合格、";
                        }
                    }
                    else
                    {
                        if (!string.IsNullOrEmpty(model_LAMP_ZJ.ZNDYGGQ))
                            drLamp["ZNDYGGQ"] = model_LAMP_ZJ.ZNDYGGQ;
                        if (dicYQFailItems.ContainsKey("ZNDYGGQ"))
                        {
                            dicYQFailItems["ZNDYGGQ"] = "";
                        }
                    }
                    if (model_LAMP_ZJ.ZNDYGCZPY_PD == "2")
                    {
                        drLamp["ZNDYGCZPY"] = model_LAMP_ZJ.ZNDYGCZPY + FlagFails;
                        if (!dicYQFailItems.ContainsKey("ZNDYGCZPY"))
                        {
                            dicYQFailItems.Add("ZNDYGCZPY", "左内灯远光垂直偏移不合格、");
                        }
                        else
                        {
                            dicYQFailItems["ZNDYGCZPY"] = "左内灯远光垂直偏移不合格、";
                        }
                    }
                    else
                    {
                        if (!string.IsNullOrEmpty(model_LAMP_ZJ.ZNDYGCZPY))
                            drLamp["ZNDYGCZPY"] = model_LAMP_ZJ.ZNDYGCZPY;
                        if (dicYQFailItems.ContainsKey("ZNDYGCZPY"))
                        {
                            dicYQFailItems["ZNDYGCZPY"] = "";
                        }
                    }
                    if (model_LAMP_ZJ.ZNDYGSPPY_PD == "2")
                    {
                        drLamp["ZNDYGSPPYL"] = model_LAMP_ZJ.ZNDYGSPPYL + FlagFails;
                        if (!dicYQFailItems.ContainsKey("ZNDYGSPPYL"))
                        {
                            dicYQFailItems.Add("ZNDYGSPPYL", "左内灯远光水平偏移不合格、");
                        }
                        else
                        {
                            dicYQFailItems["ZNDYGSPPYL"] = "左内灯远光水平偏移不合格、";
                        }
                    }
                    else
                    {
                        if (!string.IsNullOrEmpty(model_LAMP_ZJ.ZNDYGSPPYL))
                            drLamp["ZNDYGSPPYL"] = model_LAMP_ZJ.ZNDYGSPPYL;
                        if (dicYQFailItems.ContainsKey("ZNDYGSPPYL"))
                        {
                            dicYQFailItems["ZNDYGSPPYL"] = "";
                        }
                    }
                    if (model_LAMP_ZJ.ZNDJGCZPY_PD == "2")
                    {
                        drLamp["ZNDJGCZPY"] = model_LAMP_ZJ.ZNDJGCZPY + FlagFails;
                        if (!dicYQFailItems.ContainsKey("ZNDJGCZPY"))
                        {
                            dicYQFailItems.Add("ZNDJGCZPY", "左内灯近光垂直偏移不合格、");
                        }
                        else
                        {
                            dicYQFailItems["ZNDJGCZPY"] = "左内灯近光垂直偏移不合格、";
                        }
                    }
                    else
                    {
                        if (!string.IsNullOrEmpty(model_LAMP_ZJ.ZNDJGCZPY))
                            drLamp["ZNDJGCZPY"] = model_LAMP_ZJ.ZNDJGCZPY;
                        if (dicYQFailItems.ContainsKey("ZNDJGCZPY"))
                        {
                            dicYQFailItems["ZNDJGCZPY"] = "";
                        }
                    }
                    if (model_LAMP_ZJ.ZNDJGSPPY_PD == "2")
                    {
                        drLamp["ZNDJGSPPYL"] = model_LAMP_ZJ.ZNDJGSPPYL + FlagFails;
                        if (!dicYQFailItems.ContainsKey("ZNDJGSPPYL"))
                        {
                            dicYQFailItems.Add("ZNDJGSPPYL", "左内灯近光水平偏移不合格、");
                        }
                        else
                        {
                            dicYQFailItems["ZNDJGSPPYL"] = "左内灯近光水平偏移不合格、";
                        }
                    }
                    else
                    {
                        if (!string.IsNullOrEmpty(model_LAMP_ZJ.ZNDJGSPPYL))
                            drLamp["ZNDJGSPPYL"] = model_LAMP_ZJ.ZNDJGSPPYL;
                        if (dicYQFailItems.ContainsKey("ZNDJGSPPYL"))
                        {
                            dicYQFailItems["ZNDJGSPPYL"] = "";
                        }
                    }
                    if (!string.IsNullOrEmpty(model_LAMP_ZJ.ZNDYGGQ_PD))
                        drLamp["ZNDYGGQ_PD"] = GetPDResult(model_LAMP_ZJ.ZNDYGGQ_PD);
                    if (!string.IsNullOrEmpty(model_LAMP_ZJ.ZNDYGCZPY_PD))
                        drLamp["ZNDYGCZPY_PD"] = GetPDResult(model_LAMP_ZJ.ZNDYGCZPY_PD);
                    if (!string.IsNullOrEmpty(model_LAMP_ZJ.ZNDJGCZPY_PD))
                        drLamp["ZNDJGCZPY_PD"] = GetPDResult(model_LAMP_ZJ.ZNDJGCZPY_PD);
                    if (!string.IsNullOrEmpty(model_LAMP_ZJ.ZNDJGSPPY_PD))
                        drLamp["ZNDJGSPPY_PD"] = GetPDResult(model_LAMP_ZJ.ZNDJGSPPY_PD);
                    if (!string.IsNullOrEmpty(model_LAMP_ZJ.ZNDYGSPPY_PD))
                        drLamp["ZNDYGSPPY_PD"] = GetPDResult(model_LAMP_ZJ.ZNDYGSPPY_PD);
                }
            }
            // The right outer lamp uses the YW fields.
            if (!string.IsNullOrEmpty(model_LAMP_ZJ.YWDZ_PD) && model_LAMP_ZJ.YWDZ_PD != Nothing)
            {
                if (System.Convert.ToInt32(model_LAMP_ZJ.YWDZ_PD) > 0)
                {
                    drLamp["YWDZ_PD"] = GetPDResult(model_LAMP_ZJ.YWDZ_PD);
                    if (!string.IsNullOrEmpty(model_LAMP_ZJ.YWDJGDG))
                        drLamp["YWDJGDG"] = model_LAMP_ZJ.YWDJGDG;
                    if (!string.IsNullOrEmpty(model_LAMP_ZJ.YWDYGDG))
                        drLamp["YWDYGDG"] = model_LAMP_ZJ.YWDYGDG;
                    if (model_LAMP_ZJ.YWDYGGQ_PD == "2")
                    {
                        drLamp["YWDYGGQ"] = model_LAMP_ZJ.YWDYGGQ + FlagFails;
                        if (!dicYQFailItems.ContainsKey("YWDYGGQ"))
                        {
                            dicYQFailItems.Add("YWDYGGQ", "右外灯远光光强不合格、");
                        }
                        else
                        {
                            dicYQFailItems["YWDYGGQ"] = "右外灯远光光强不合格、";
                        }
                    }
                    else
                    {
                        if (!string.IsNullOrEmpty(model_LAMP_ZJ.YWDYGGQ))
                            drLamp["YWDYGGQ"] = model_LAMP_ZJ.YWDYGGQ;
                        if (dicYQFailItems.ContainsKey("YWDYGGQ"))
                        {
                            dicYQFailItems["YWDYGGQ"] = "";
                        }
                    }
                    if (model_LAMP_ZJ.YWDYGCZPY_PD == "2")
                    {
                        drLamp["YWDYGCZPY"] = model_LAMP_ZJ.YWDYGCZPY + FlagFails;
                        if (!dicYQFailItems.ContainsKey("YWDYGCZPY"))
                        {
                            dicYQFailItems.Add("YWDYGCZPY", "右外灯远光垂直偏移不合格、");
                        }
                        else
                        {
                            dicYQFailItems["YWDYGCZPY"] = "右外灯远光垂直偏移不合格、";
                        }
                    }
                    else
                    {
                        if (!string.IsNullOrEmpty(model_LAMP_ZJ.YWDYGCZPY))
                            drLamp["YWDYGCZPY"] = model_LAMP_ZJ.YWDYGCZPY;
                        if (dicYQFailItems.ContainsKey("YWDYGCZPY"))
                        {
                            dicYQFailItems["YWDYGCZPY"] = "";
                        }
                    }
                    if (model_LAMP_ZJ.YWDYGSPPY_PD == "2")
                    {
                        drLamp["YWDYGSPPYL"] = model_LAMP_ZJ.YWDYGSPPYL + FlagFails;
                        if (!dicYQFailItems.ContainsKey("YWDYGSPPYL"))
                        {
                            dicYQFailItems.Add("YWDYGSPPYL", "右外灯远光水平偏移不合格、");
                        }
                        else
                        {
                            dicYQFailItems["YWDYGSPPYL"] = "右外灯远光水平偏移不合格、";
                        }
                    }
                    else
                    {
                        if (!string.IsNullOrEmpty(model_LAMP_ZJ.YWDYGSPPYL))
                            drLamp["YWDYGSPPYL"] = model_LAMP_ZJ.YWDYGSPPYL;
                        if (dicYQFailItems.ContainsKey("YWDYGSPPYL"))
                        {
                            dicYQFailItems["YWDYGSPPYL"] = "";
                        }
                    }
                    if (model_LAMP_ZJ.YWDJGCZPY_PD == "2")
                    {
                        drLamp["YWDJGCZPY"] = model_LAMP_ZJ.YWDJGCZPY + FlagFails;
                        if (!dicYQFailItems.ContainsKey("YWDJGCZPY"))
                        {
                            dicYQFailItems.Add("YWDJGCZPY", "右外灯近光垂直偏移不合格、");
                        }
                        else
                        {
                            dicYQFailItems["YWDJGCZPY"] = "右外灯近光垂直偏移不合格、";
                        }
                    }
                    else
                    {
                        if (!string.IsNullOrEmpty(model_LAMP_ZJ.YWDJGCZPY))
                            drLamp["YWDJGCZPY"] = model_LAMP_ZJ.YWDJGCZPY;
                        if (dicYQFailItems.ContainsKey("YWDJGCZPY"))
                        {
                            dicYQFailItems["YWDJGCZPY"] = "";
                        }
                    }
                    if (model_LAMP_ZJ.YWDJGSPPY_PD == "2")
                    {
                        drLamp["YWDJGSPPYL"] = model_LAMP_ZJ.YWDJGSPPYL + FlagFails;
                        if (!dicYQFailItems.ContainsKey("YWDJGSPPYL"))
                        {
                            dicYQFailItems.Add("YWDJGSPPYL", "右外灯近光水平偏移不合格、");
                        }
                        else
                        {
                            dicYQFailItems["YWDJGSPPYL"] = "右外灯近光水平偏移不合格、";
                        }
                    }
                    else
                    {
                        if (!string.IsNullOrEmpty(model_LAMP_ZJ.YWDJGSPPYL))
                            drLamp["YWDJGSPPYL"] = model_LAMP_ZJ.YWDJGSPPYL;
                        if (dicYQFailItems.ContainsKey("YWDJGSPPYL"))
                        {
                            dicYQFailItems["YWDJGSPPYL"] = "";
                        }
                    }
                    if (!string.IsNullOrEmpty(model_LAMP_ZJ.YWDYGGQ_PD))
                        drLamp["YWDYGGQ_PD"] = GetPDResult(model_LAMP_ZJ.YWDYGGQ_PD);
                    if (!string.IsNullOrEmpty(model_LAMP_ZJ.YWDYGCZPY_PD))
                        drLamp["YWDYGCZPY_PD"] = GetPDResult(model_LAMP_ZJ.YWDYGCZPY_PD);
                    if (!string.IsNullOrEmpty(model_LAMP_ZJ.YWDJGCZPY_PD))
                        drLamp["YWDJGCZPY_PD"] = GetPDResult(model_LAMP_ZJ.YWDJGCZPY_PD);
                    if (!string.IsNullOrEmpty(model_LAMP_ZJ.YWDJGSPPY_PD))
                        drLamp["YWDJGSPPY_PD"] = GetPDResult(model_LAMP_ZJ.YWDJGSPPY_PD);
                    if (!string.IsNullOrEmpty(model_LAMP_ZJ.YWDYGSPPY_PD))
                        drLamp["YWDYGSPPY_PD"] = GetPDResult(model_LAMP_ZJ.YWDYGSPPY_PD);
                }
            }
            // The right inner lamp uses the YN fields; it is the last lamp block.
            if (!string.IsNullOrEmpty(model_LAMP_ZJ.YNDZ_PD) && model_LAMP_ZJ.YNDZ_PD != Nothing)
            {
                if (System.Convert.ToInt32(model_LAMP_ZJ.YNDZ_PD) > 0)
                {
                    drLamp["YNDZ_PD"] = GetPDResult(model_LAMP_ZJ.YNDZ_PD);
                    if (!string.IsNullOrEmpty(model_LAMP_ZJ.YNDJGDG))
                        drLamp["YNDJGDG"] = model_LAMP_ZJ.YNDJGDG;
                    if (!string.IsNullOrEmpty(model_LAMP_ZJ.YNDYGDG))
                        drLamp["YNDYGDG"] = model_LAMP_ZJ.YNDYGDG;
                    if (model_LAMP_ZJ.YNDYGGQ_PD == "2")
                    {
                        drLamp["YNDYGGQ"] = model_LAMP_ZJ.YNDYGGQ + FlagFails;
                        if (!dicYQFailItems.ContainsKey("YNDYGGQ"))
                        {
                            dicYQFailItems.Add("YNDYGGQ", "右内灯远光光强不合格、");
                        }
                        else
                        {
                            dicYQFailItems["YNDYGGQ"] = "右内灯远光光强不合格、";
                        }
                    }
                    else
                    {
                        if (!string.IsNullOrEmpty(model_LAMP_ZJ.YNDYGGQ))
                            drLamp["YNDYGGQ"] = model_LAMP_ZJ.YNDYGGQ;
                        if (dicYQFailItems.ContainsKey("YNDYGGQ"))
                        {
                            dicYQFailItems["YNDYGGQ"] = "";
                        }
                    }
                    if (model_LAMP_ZJ.YNDYGCZPY_PD == "2")
                    {
                        drLamp["YNDYGCZPY"] = model_LAMP_ZJ.YNDYGCZPY + FlagFails;
                        if (!dicYQFailItems.ContainsKey("YNDYGCZPY"))
                        {
                            dicYQFailItems.Add("YNDYGCZPY", "右内灯远光垂直偏移不合格、");
                        }
                        else
                        {
                            dicYQFailItems["YNDYGCZPY"] = "右内灯远光垂直偏移不合格、";
                        }
                    }
                    else
                    {
                        if (!string.IsNullOrEmpty(model_LAMP_ZJ.YNDYGCZPY))
                            drLamp["YNDYGCZPY"] = model_LAMP_ZJ.YNDYGCZPY;
                        if (dicYQFailItems.ContainsKey("YNDYGCZPY"))
                        {
                            dicYQFailItems["YNDYGCZPY"] = "";
                        }
                    }
                    if (model_LAMP_ZJ.YNDYGSPPY_PD == "2")
                    {
                        drLamp["YNDYGSPPYL"] = model_LAMP_ZJ.YNDYGSPPYL + FlagFails;
                        if (!dicYQFailItems.ContainsKey("YNDYGSPPYL"))
                        {
                            dicYQFailItems.Add("YNDYGSPPYL", "右内灯远光水平偏移不合格、");
                        }
                        else
                        {
                            dicYQFailItems["YNDYGSPPYL"] = "右内灯远光水平偏移不合格、";
                        }
                    }
                    else
                    {
                        if (!string.IsNullOrEmpty(model_LAMP_ZJ.YNDYGSPPYL))
                            drLamp["YNDYGSPPYL"] = model_LAMP_ZJ.YNDYGSPPYL;
                        if (dicYQFailItems.ContainsKey("YNDYGSPPYL"))
                        {
                            dicYQFailItems["YNDYGSPPYL"] = "";
                        }
                    }
                    if (model_LAMP_ZJ.YNDJGCZPY_PD == "2")
                    {
                        drLamp["YNDJGCZPY"] = model_LAMP_ZJ.YNDJGCZPY + FlagFails;
                        if (!dicYQFailItems.ContainsKey("YNDJGCZPY"))
                        {
                            dicYQFailItems.Add("YNDJGCZPY", "右内灯近光垂直偏移不合格、");
                        }
                        else
                        {
                            dicYQFailItems["YNDJGCZPY"] = "右内灯近光垂直偏移不合格、";
                        }
                    }
                    else
                    {
                        if (!string.IsNullOrEmpty(model_LAMP_ZJ.YNDJGCZPY))
                            drLamp["YNDJGCZPY"] = model_LAMP_ZJ.YNDJGCZPY;
                        if (dicYQFailItems.ContainsKey("YNDJGCZPY"))
                        {
                            dicYQFailItems["YNDJGCZPY"] = "";
                        }
                    }
                    if (model_LAMP_ZJ.YNDJGSPPY_PD == "2")
                    {
                        drLamp["YNDJGSPPYL"] = model_LAMP_ZJ.YNDJGSPPYL + FlagFails;
                        if (!dicYQFailItems.ContainsKey("YNDJGSPPYL"))
                        {
                            dicYQFailItems.Add("YNDJGSPPYL", "右内灯近光水平偏移不合格、");
                        }
                        else
                        {
                            dicYQFailItems["YNDJGSPPYL"] = "右内灯近光水平偏移不合格、";
                        }
                    }
                    else
                    {
                        if (!string.IsNullOrEmpty(model_LAMP_ZJ.YNDJGSPPYL))
                            drLamp["YNDJGSPPYL"] = model_LAMP_ZJ.YNDJGSPPYL;
                        if (dicYQFailItems.ContainsKey("YNDJGSPPYL"))
                        {
                            dicYQFailItems["YNDJGSPPYL"] = "";
                        }
                    }
                    if (!string.IsNullOrEmpty(model_LAMP_ZJ.YNDYGGQ_PD))
                        drLamp["YNDYGGQ_PD"] = GetPDResult(model_LAMP_ZJ.YNDYGGQ_PD);
                    if (!string.IsNullOrEmpty(model_LAMP_ZJ.YNDYGCZPY_PD))
                        drLamp["YNDYGCZPY_PD"] = GetPDResult(model_LAMP_ZJ.YNDYGCZPY_PD);
                    if (!string.IsNullOrEmpty(model_LAMP_ZJ.YNDJGCZPY_PD))
                        drLamp["YNDJGCZPY_PD"] = GetPDResult(model_LAMP_ZJ.YNDJGCZPY_PD);
                    if (!string.IsNullOrEmpty(model_LAMP_ZJ.YNDJGSPPY_PD))
                        drLamp["YNDJGSPPY_PD"] = GetPDResult(model_LAMP_ZJ.YNDJGSPPY_PD);
                    if (!string.IsNullOrEmpty(model_LAMP_ZJ.YNDYGSPPY_PD))
                        drLamp["YNDYGSPPY_PD"] = GetPDResult(model_LAMP_ZJ.YNDYGSPPY_PD);
                }
            }
            // The lamp row is added whether or not any lamp block ran.
            dtLamp.Rows.Add(drLamp);
            #endregion
            #region//车速 转向 喇叭 图像
            // Images are copied only when their fields are not null; the byte contents are not
            // checked.
            if (model_IMAGE.Brake_Image != null)
                drOthers["Image1"] = model_IMAGE.Brake_Image;
            if (model_IMAGE.Lamp_Image != null)
                drOthers["Image2"] = model_IMAGE.Lamp_Image;
            if (model_IMAGE.Power_Image != null)
                drOthers["Image3"] = model_IMAGE.Power_Image;
            // The speedometer reading and judgement are written only for a positive integer code
            // that differs from Nothing; only "2" records the failure.
            if (!string.IsNullOrEmpty(model_SPEED.SD_PD) && model_SPEED.SD_PD != Nothing)
            {
                if (System.Convert.ToInt32(model_SPEED.SD_PD) > 0)
                {
                    drOthers["SCSD"] = model_SPEED.SCSD;

                    drOthers["SD_PD"] = GetPDResult(model_SPEED.SD_PD);
                    if (model_SPEED.SD_PD == "2")
                    {
                        if (!dicYQFailItems.ContainsKey("SD_PD"))
                        {
                            dicYQFailItems.Add("SD_PD", "车速表不合格、");
                        }
                        else
                        {
                            dicYQFailItems["SD_PD"] = "车速表不合格、";
                        }
                    }
                    else
                    {
                        if (dicYQFailItems.ContainsKey("SD_PD"))
                        {
                            dicYQFailItems["SD_PD"] = "";
                        }
                    }
                }
            }
            // Per the messages, QQCH is the first steering wheel and HQCH the second. Each is
            // handled only when its code is positive.
            if (!string.IsNullOrEmpty(model_SIDESLIP.QQCH_PD) && model_SIDESLIP.QQCH_PD != Nothing)
            {
                if (System.Convert.ToInt32(model_SIDESLIP.QQCH_PD) > 0)
                {
                    drOthers["QQCHSCZ"] = model_SIDESLIP.QQCHSCZ;
                    drOthers["QQCH_PD"] = GetPDResult(model_SIDESLIP.QQCH_PD);
                    if (model_SIDESLIP.QQCH_PD == "2")
                    {
                        if (!dicYQFailItems.ContainsKey("QQCH_PD"))
                        {
                            dicYQFailItems.Add("QQCH_PD", "第一转向轮不合格、");
                        }
                        else
                        {
                            dicYQFailItems["QQCH_PD"] = "第一转向轮不合格、";
                        }
                    }
                    else
                    {
                        if (dicYQFailItems.ContainsKey("QQCH_PD"))
                        {
                            dicYQFailItems["QQCH_PD"] = "";
                        }
                    }
                }
            }
            // The second steering wheel follows the same rules as the first, with its own key.
            if (!string.IsNullOrEmpty(model_SIDESLIP.HQCH_PD) && model_SIDESLIP.HQCH_PD != Nothing)
            {
                if (System.Convert.ToInt32(model_SIDESLIP.HQCH_PD) > 0)
                {
                    drOthers["HQCHSCZ"] = model_SIDESLIP.HQCHSCZ;
                    drOthers["HQCH_PD"] = GetPDResult(model_SIDESLIP.HQCH_PD);
                    if (model_SIDESLIP.HQCH_PD == "2")
                    {
                        if (!dicYQFailItems.ContainsKey("HQCH_PD"))
                        {
                            dicYQFailItems.Add("HQCH_PD", "第二转向轮不合格、");
                        }
                        else
                        {
                            dicYQFailItems["HQCH_PD"] = "第二转向轮不合格、";
                        }
                    }
                    else
                    {
                        if (dicYQFailItems.ContainsKey("HQCH_PD"))
                        {
                            dicYQFailItems["HQCH_PD"] = "";
                        }
                    }
                }
            }
            // The horn sound-level block is the last section that touches dicYQFailItems before
            // the messages are joined.
            if (!string.IsNullOrEmpty(model_SPEAKER.SJZ_PD) && model_SPEAKER.SJZ_PD != Nothing)
            {
                if (System.Convert.ToInt32(model_SPEAKER.SJZ_PD) > 0)
                {
                    drOthers["SCSJZ"] = model_SPEAKER.SCSJZ;
                    drOthers["SJZ_PD"] = GetPDResult(model_SPEAKER.SJZ_PD);
                    if (model_SPEAKER.SJZ_PD == "2")
                    {
                        if (!dicYQFailItems.ContainsKey("SJZ_PD"))
                        {
                            dicYQFailItems.Add("SJZ_PD", "声压级不合格、");
                        }
                        else
                        {
                            dicYQFailItems["SJZ_PD"] = "声压级不合格、";
                        }
                    }
                    else
                    {
                        if (dicYQFailItems.ContainsKey("SJZ_PD"))
                        {
                            dicYQFailItems["SJZ_PD"] = "";
                        }
                    }
                }
            }
            // Joins every non-empty message in dicYQFailItems, including entries left by sections
            // whose codes were empty in this call, because those keys were never blanked.
            string sFailItems = "";
            // The keys are copied into a list so they can be indexed. Its count equals
            // dicYQFailItems.Keys.Count, which bounds the loop.
            List<string> lstFailKeys = dicYQFailItems.Keys.ToList();
            for (int i = 0; i < dicYQFailItems.Keys.Count; i++)
            {
                // Messages carry their own trailing "、". For example, failures on ZCZDLV and
                // YZZDLV join to 整车制动率不合格、一轴制动率不合格、 in the order the keys were enumerated,
                // trailing mark included.
                if (!string.IsNullOrEmpty(dicYQFailItems[lstFailKeys[i]]))
                    sFailItems += dicYQFailItems[lstFailKeys[i]];
            }
            // With no non-empty message at all, NothingC is shown instead of an empty string.
            if (string.IsNullOrEmpty(sFailItems))
            {
                sFailItems = NothingC;
            }
            // The fail summary lives in the dtOthers row alongside the speed, steering, horn and
            // image columns.
            drOthers["FailItems"] = sFailItems;
            dtOthers.Rows.Add(drOthers);
            #endregion
            #endregion
            // The tables are appended in the same order they were looked up at the start; the list
            // holds the table objects themselves, not copies.
            list.Add(dtYQ);
            list.Add(dtBrake);
            list.Add(dtBrakeD);
            list.Add(dtLS);
            list.Add(dtPF);
            list.Add(dtXJ);
            list.Add(dtLamp);
            list.Add(dtOthers);
            // Each returned table has gained exactly one row from this call.
            return list;
        }
    }
}
