/*
 * Fills a vehicle's test-item table with stored inspection results. It first loads one record per
 * result category for every inspection serial in lstJCLSH. The records from the first serial are
 * kept, and each later record is passed to AutoMapping together with the kept one. It then walks
 * the system codes in lstXN, and each recognised code rewrites fixed keys of dicTestItem with a
 * six-string tuple: sequence number, label, measured value, standard text, verdict and grade code.
 * Most rows are rewritten only when their stored verdict code is a positive integer, and a blank
 * limit keeps the standard already held under that key. New vehicles get rows filled with Check
 * for the power and emission items instead of stored values.
 */
using System;
using System.Collections.Generic;

namespace WelriRex
{
    public partial class ZJReport : VehicleBase
    {
        /// <summary>
        /// 浙江 获取牛系的检测项目和结果
        /// </summary>
        /// <param name="lstXN">各系统编号列表</param>
        /// <param name="dicTestItem">检测项目字典</param>
        private void ZJGetNXItemsResult(List<Tuple<string, string, int>> lstXN, Dictionary<string, Tuple<string, string, string, string, string, string>> dicTestItem)
        {
            // One business-layer object per result category. Each one is used only in the loading
            // loop below, where GetModel is called with an inspection serial. The switch never
            // queries the database through these objects again; the emission cases load fallbacks
            // through separate Get_RESULT_ helpers.
            BLL.RESULT_BRAKE_ZJ_BLL bllbzj = new BLL.RESULT_BRAKE_ZJ_BLL();
            BLL.RESULT_DPCG_BLL blldpcg = new BLL.RESULT_DPCG_BLL();
            BLL.RESULT_ROAD_BLL bllroad = new BLL.RESULT_ROAD_BLL();
            BLL.RESULT_SIDESLIP_BLL bllsideslip = new BLL.RESULT_SIDESLIP_BLL();
            BLL.RESULT_LAMP_ZJ_BLL bllheadlamp = new BLL.RESULT_LAMP_ZJ_BLL();
            BLL.RESULT_SUSPENSION_BLL bllsuspension = new BLL.RESULT_SUSPENSION_BLL();
            BLL.RESULT_SDS_BLL bllsds = new BLL.RESULT_SDS_BLL();
            BLL.RESULT_ASM_BLL bllasm = new BLL.RESULT_ASM_BLL();
            BLL.RESULT_VMAS_BLL bllvmas = new BLL.RESULT_VMAS_BLL();
            BLL.RESULT_ZYJS_BLL bllsmoke = new BLL.RESULT_ZYJS_BLL();
            BLL.RESULT_LD_BLL bllld = new BLL.RESULT_LD_BLL();
            BLL.RESULT_SPEED_BLL bllspeed = new BLL.RESULT_SPEED_BLL();
            BLL.RESULT_SPEAKER_BLL bllspeaker = new BLL.RESULT_SPEAKER_BLL();

            // Each category has a kept model, which the switch reads, and a temp model, which
            // receives every fetch. If lstJCLSH is empty the loop never runs, and the switch then
            // reads these freshly constructed instances, so no row is written unless their fields
            // already qualify.
            Model.RESULT_DPCG mdldpcg = new Model.RESULT_DPCG();
            Model.RESULT_DPCG mdldpcgtemp = new Model.RESULT_DPCG();
            Model.RESULT_BRAKE_ZJ mdlbzj = new Model.RESULT_BRAKE_ZJ();
            Model.RESULT_BRAKE_ZJ mdlbzjtemp = new Model.RESULT_BRAKE_ZJ();
            Model.RESULT_ROAD mdlroad = new Model.RESULT_ROAD();
            Model.RESULT_ROAD mdlroadtemp = new Model.RESULT_ROAD();
            Model.RESULT_SIDESLIP mdlsideslip = new Model.RESULT_SIDESLIP();
            Model.RESULT_SIDESLIP mdlsideslipTemp = new Model.RESULT_SIDESLIP();
            Model.RESULT_LAMP_ZJ mdlheadlamp = new Model.RESULT_LAMP_ZJ();
            Model.RESULT_LAMP_ZJ mdlheadTemp = new Model.RESULT_LAMP_ZJ();
            Model.RESULT_SUSPENSION mdlsuspension = new Model.RESULT_SUSPENSION();
            Model.RESULT_SUSPENSION mdlsuspensiontemp = new Model.RESULT_SUSPENSION();
            Model.RESULT_SDS mdlsds = new Model.RESULT_SDS();
            Model.RESULT_SDS mdlsdstemp = new Model.RESULT_SDS();
            Model.RESULT_ASM mdlasm = new Model.RESULT_ASM();
            Model.RESULT_ASM mdlasmtemp = new Model.RESULT_ASM();
            Model.RESULT_VMAS mdlvmas = new Model.RESULT_VMAS();
            Model.RESULT_VMAS mdlvmastemp = new Model.RESULT_VMAS();
            Model.RESULT_ZYJS mdlsmoke = new Model.RESULT_ZYJS();
            Model.RESULT_ZYJS mdlsmokeTemp = new Model.RESULT_ZYJS();
            Model.RESULT_LD mdlld = new Model.RESULT_LD();
            Model.RESULT_LD mdlldtemp = new Model.RESULT_LD();
            Model.RESULT_SPEED mdlspeed = new Model.RESULT_SPEED();
            Model.RESULT_SPEED mdlspeedtemp = new Model.RESULT_SPEED();
            Model.RESULT_SPEAKER mdlspeaker = new Model.RESULT_SPEAKER();
            Model.RESULT_SPEAKER mdlspeakertemp = new Model.RESULT_SPEAKER();

            // This single instance serves all thirteen AutoMapping calls in every iteration of the
            // loading loop, one call per result category.
            ModelReflection mr = new ModelReflection();

            #region 取得数据库的结果

            // Walks every serial in lstJCLSH in list order. All thirteen categories are fetched
            // for each serial whatever systems lstXN later asks for, so the loop makes thirteen
            // GetModel calls per serial: three serials give 39 calls.
            for (int i = 0; i < lstJCLSH.Count; i++)
            {
                // Every category is fetched with the same serial before any kept model is chosen,
                // so on the first pass all thirteen temps hold that serial's records.
                mdldpcgtemp = blldpcg.GetModel(lstJCLSH[i]);
                mdlbzjtemp = bllbzj.GetModel(lstJCLSH[i]);
                mdlroadtemp = bllroad.GetModel(lstJCLSH[i]);
                mdlsideslipTemp = bllsideslip.GetModel(lstJCLSH[i]);
                mdlheadTemp = bllheadlamp.GetModel(lstJCLSH[i]);
                mdlsuspensiontemp = bllsuspension.GetModel(lstJCLSH[i]);
                mdlsdstemp = bllsds.GetModel(lstJCLSH[i]);
                mdlasmtemp = bllasm.GetModel(lstJCLSH[i]);
                mdlvmastemp = bllvmas.GetModel(lstJCLSH[i]);
                mdlsmokeTemp = bllsmoke.GetModel(lstJCLSH[i]);
                mdlldtemp = bllld.GetModel(lstJCLSH[i]);
                mdlspeedtemp = bllspeed.GetModel(lstJCLSH[i]);
                mdlspeakertemp = bllspeaker.GetModel(lstJCLSH[i]);
                // Only the first serial's models become the kept ones. Later iterations never
                // reassign the kept references, so the objects read by the switch are always the
                // first serial's records, in whatever state the AutoMapping calls leave them.
                if (i == 0)
                {
                    mdldpcg = mdldpcgtemp;
                    mdlbzj = mdlbzjtemp;
                    mdlroad = mdlroadtemp;
                    mdlsideslip = mdlsideslipTemp;
                    mdlheadlamp = mdlheadTemp;
                    mdlsuspension = mdlsuspensiontemp;
                    mdlsds = mdlsdstemp;
                    mdlasm = mdlasmtemp;
                    mdlvmas = mdlvmastemp;
                    mdlsmoke = mdlsmokeTemp;
                    mdlld = mdlldtemp;
                    mdlspeed = mdlspeedtemp;
                    mdlspeaker = mdlspeakertemp;

                }
                // Each freshly fetched model is the first argument and the kept model is the
                // second. On the first pass both arguments are the same object, because of the
                // assignment just above. On later passes they are distinct objects from different
                // serials.
                mr.AutoMapping<Model.RESULT_DPCG, Model.RESULT_DPCG>(mdldpcgtemp, mdldpcg);
                mr.AutoMapping<Model.RESULT_BRAKE_ZJ, Model.RESULT_BRAKE_ZJ>(mdlbzjtemp, mdlbzj);
                mr.AutoMapping<Model.RESULT_ROAD, Model.RESULT_ROAD>(mdlroadtemp, mdlroad);
                mr.AutoMapping<Model.RESULT_SIDESLIP, Model.RESULT_SIDESLIP>(mdlsideslipTemp, mdlsideslip);
                mr.AutoMapping<Model.RESULT_LAMP_ZJ, Model.RESULT_LAMP_ZJ>(mdlheadTemp, mdlheadlamp);
                mr.AutoMapping<Model.RESULT_SUSPENSION, Model.RESULT_SUSPENSION>(mdlsuspensiontemp, mdlsuspension);
                mr.AutoMapping<Model.RESULT_SDS, Model.RESULT_SDS>(mdlsdstemp, mdlsds);
                mr.AutoMapping<Model.RESULT_ASM, Model.RESULT_ASM>(mdlasmtemp, mdlasm);
                mr.AutoMapping<Model.RESULT_VMAS, Model.RESULT_VMAS>(mdlvmastemp, mdlvmas);
                mr.AutoMapping<Model.RESULT_ZYJS, Model.RESULT_ZYJS>(mdlsmokeTemp, mdlsmoke);
                mr.AutoMapping<Model.RESULT_LD, Model.RESULT_LD>(mdlldtemp, mdlld);
                mr.AutoMapping<Model.RESULT_SPEED, Model.RESULT_SPEED>(mdlspeedtemp, mdlspeed);
                mr.AutoMapping<Model.RESULT_SPEAKER, Model.RESULT_SPEAKER>(mdlspeakertemp, mdlspeaker);

            }
            #endregion

            #region 获取结果和值

            // strJCDJ holds the grade code of the row being built, strPDVlue the power verdict and
            // strStandard the limit text. All three are shared by every case and are set again
            // before each use, so a value from one row never reaches another row's tuple.
            string strJCDJ = "";
            string strPDVlue = "";
            string strStandard = "";
            // tpl receives a key's current entry so that its fourth field, the standard text
            // already there, can be reused when the record has no limit. Reading a key through the
            // indexer requires that key to exist on entry, otherwise Dictionary throws
            // KeyNotFoundException.
            Tuple<string, string, string, string, string, string> tpl = null;

            // Only Item1, the system code, of each tuple is used; Item2 and Item3 are ignored. A
            // code with no matching case writes nothing. A repeated code runs its case again and
            // rewrites the same keys.
            foreach (Tuple<string, string, int> itemXN in lstXN)
            {
                // Cleared per system code so that a grade set while handling the previous code
                // cannot leak into rows written for this one.
                strJCDJ = "";

                // Each case owns a fixed key range: G0 and G5 keys 1 and 2; B1 to B6 four keys per
                // axle, 3 to 26; B9 key 27; B0 key 28; road tests 29 to 32; sideslip 33 and 34;
                // emissions 35 to 54; headlamps 55 to 70; speedometer 71; horn 72; suspension 73
                // to 78.
                switch (itemXN.Item1)
                {
                    #region 动力性判定
                    // Power check from the dpcg record. The verdict comes from GK_PD, the
                    // displayed value from GK_WDCS and the minimum from GK_EDCS.
                    case "G0":
                        {
                            // For a new vehicle no stored result is read. key1 gets Check as both
                            // value and standard, Level1 as verdict and grade YJX, and the break
                            // leaves the whole switch at once, skipping the stored-result path.
                            if (IsNewVehicle)
                            {
                                strJCDJ = "YJX";
                                // This row is written without reading key1 first, so a new
                                // vehicle's power row does not need key1 to exist on entry.
                                dicTestItem["key1"] = new Tuple<string, string, string, string, string, string>("1", "动力性(km/h)", Check, Check, Level1, strJCDJ);

                                break;
                            }

                            // Nothing is written unless GK_PD parses as a positive integer. When
                            // GK_PD is empty or "0", key1 keeps the entry it had on entry. Text
                            // that is not an integer makes Convert.ToInt32 throw FormatException.
                            if (!string.IsNullOrEmpty(mdldpcg.GK_PD) && Convert.ToInt32(mdldpcg.GK_PD) > 0)
                            {
                                strJCDJ = "";
                                strPDVlue = "";
                                // With bJSDJPD set, codes 10 and 11 map to the two levels with
                                // grades YJX and EJX, and every other code falls back to pass or
                                // fail. Example: GK_PD "11" gives Level2 and EJX, while "1" gives
                                // PassC with a blank grade.
                                if (bJSDJPD)
                                {
                                    if (Convert.ToInt32(mdldpcg.GK_PD) == 10)
                                    {
                                        strPDVlue = Level1;
                                        strJCDJ = "YJX";
                                    }
                                    else if (Convert.ToInt32(mdldpcg.GK_PD) == 11)
                                    {
                                        strPDVlue = Level2;
                                        strJCDJ = "EJX";
                                    }
                                    else
                                    {
                                        // Any positive code other than 1, 10 or 11 shows as FailC,
                                        // so codes 2 and 3 both fail. Only code 2 also gets a
                                        // grade, set just below.
                                        strPDVlue = Convert.ToInt32(mdldpcg.GK_PD) == 1 ? (PassC) : (FailC);
                                    }

                                }
                                else
                                {
                                    // Without bJSDJPD only code 1 passes. Codes 10 and 11 become
                                    // FailC like any other positive code other than 1, and their
                                    // grade stays blank.
                                    strPDVlue = Convert.ToInt32(mdldpcg.GK_PD) == 1 ? (PassC) : (FailC);
                                }

                                // Code 2 sets grade GJX after either branch. Level codes 10 and 11
                                // never equal 2, so a YJX or EJX grade chosen above is kept.
                                // Example: "2" gives FailC with GJX in both modes.
                                if (Convert.ToInt32(mdldpcg.GK_PD) == 2)
                                {
                                    strJCDJ = "GJX";
                                }

                                // The standard is the MoreThan prefix followed by the stored
                                // minimum, so it reads as a lower bound. The fuel and drag items
                                // instead use LessThan for upper bounds.
                                strStandard = MoreThan + mdldpcg.GK_EDCS;
                                tpl = dicTestItem["key1"];
                                // A blank or whitespace-only GK_EDCS replaces the bare prefix with
                                // the standard text already stored under key1, so a missing limit
                                // never shows as the prefix alone.
                                if (string.IsNullOrEmpty(mdldpcg.GK_EDCS.Trim()))
                                {
                                    strStandard = tpl.Item4;
                                }


                                // Sequence number "1" and the label are rewritten with the same
                                // text, so only the value, standard, verdict and grade can change
                                // for this key.
                                dicTestItem["key1"] = new Tuple<string, string, string, string, string, string>("1", "动力性(km/h)", mdldpcg.GK_WDCS, strStandard, strPDVlue, strJCDJ);

                            }
                        }
                        break;
                    #endregion
                    #region 燃油经济性判定
                    // Fuel economy, also from the dpcg record, written to key2.
                    case "G5":
                        // A new vehicle skips the stored result only when RLLBDH is "A" or "B" and
                        // ZZL exceeds 3500. A new vehicle with ZZL exactly 3500, or with another
                        // RLLBDH value, goes on to read YH_PD below like any other vehicle.
                        if (IsNewVehicle &&(RLLBDH=="A"||RLLBDH=="B") && ZZL > 3500)
                        {
                            strJCDJ = "";
                            // Unlike the power row, this placeholder carries PassC as its verdict
                            // and a blank grade rather than a level.
                            dicTestItem["key2"] = new Tuple<string, string, string, string, string, string>("2", "燃油经济性(L/100km)", Check, Check, PassC, strJCDJ);
                            break;
                        }
                        // Positive YH_PD writes key2; an empty or zero code leaves key2 untouched.
                        if (!string.IsNullOrEmpty(mdldpcg.YH_PD) && Convert.ToInt32(mdldpcg.YH_PD) > 0)
                        {
                            strJCDJ = "";
                            // Code 2 marks the grade GJX and any other positive code leaves it
                            // blank. The verdict text itself comes from GetPDResult, so the grade
                            // and the verdict are chosen separately.
                            if (Convert.ToInt32(mdldpcg.YH_PD) == 2)
                            {
                                strJCDJ = "GJX";
                            }
                            // LessThan plus YH_BZ forms an upper-bound standard. When YH_BZ is
                            // blank, the standard already in key2 is kept.
                            strStandard = LessThan + mdldpcg.YH_BZ;
                            tpl = dicTestItem["key2"];
                            if (string.IsNullOrEmpty(mdldpcg.YH_BZ.Trim()))
                            {
                                strStandard = tpl.Item4;
                            }
                            dicTestItem["key2"] = new Tuple<string, string, string, string, string, string>("2", "燃油经济性(L/100km)", mdldpcg.YH_SCZ, strStandard, GetPDResult(mdldpcg.YH_PD), strJCDJ);

                        }
                        break;
                    #endregion
                    #region 一轴制动率判定
                    // First-axle brake items from the brake record: braking ratio (key3),
                    // imbalance (key4) and left and right drag (keys 5 and 6). Each item has its
                    // own verdict-code test, so one axle can fill some keys and leave others as
                    // they came in.
                    case "B1":
                        // The braking ratio takes a lower-bound standard, MoreThan YZZDLVBZ, and
                        // the usual grade rule: GJX only for code 2.
                        if (!string.IsNullOrEmpty(mdlbzj.YZZDLV_PD) && Convert.ToInt32(mdlbzj.YZZDLV_PD) > 0)
                        {
                            strJCDJ = "";
                            if (Convert.ToInt32(mdlbzj.YZZDLV_PD) == 2)
                            {
                                strJCDJ = "GJX";
                            }
                            strStandard = MoreThan + mdlbzj.YZZDLVBZ;
                            tpl = dicTestItem["key3"];
                            if (string.IsNullOrEmpty(mdlbzj.YZZDLVBZ.Trim()))
                            {
                                strStandard = tpl.Item4;
                            }
                            dicTestItem["key3"] = new Tuple<string, string, string, string, string, string>("3", "一轴制动率(%)", mdlbzj.YZZDLV, strStandard, GetPDResult(mdlbzj.YZZDLV_PD), strJCDJ);
                        }
                        // The imbalance row takes its verdict and grade from GetPDResultDJ instead
                        // of the code-2 rule. Element 0 of the returned array becomes the verdict
                        // and element 1 the grade.
                        if (!string.IsNullOrEmpty(mdlbzj.YZBPHLV_PD) && Convert.ToInt32(mdlbzj.YZBPHLV_PD) > 0)
                        {

                            // YZBPHLV is converted with float.Parse, so text that is not a number
                            // throws FormatException even when the verdict code is valid. The
                            // first axle passes true as the third argument, and every axle passes
                            // true as the fourth.
                            string[] strTemp = GetPDResultDJ(float.Parse(mdlbzj.YZBPHLV), Convert.ToInt32(mdlbzj.YZBPHLV_PD), true, true);
                            strStandard = LessThan + mdlbzj.YZBPHLVBZ;
                            tpl = dicTestItem["key4"];
                            if (string.IsNullOrEmpty(mdlbzj.YZBPHLVBZ.Trim()))
                            {
                                strStandard = tpl.Item4;
                            }
                            dicTestItem["key4"] = new Tuple<string, string, string, string, string, string>("4", "一轴不平衡率(%)", mdlbzj.YZBPHLV, strStandard, strTemp[0], strTemp[1]);
                        }
                        // Left-wheel drag is judged by YZZZZL_PD and shows YZZZZLV, against the
                        // upper bound in YZZZLVXZBZ.
                        if (!string.IsNullOrEmpty(mdlbzj.YZZZZL_PD) && Convert.ToInt32(mdlbzj.YZZZZL_PD) > 0)
                        {
                            strJCDJ = "";
                            if (Convert.ToInt32(mdlbzj.YZZZZL_PD) == 2)
                            {
                                strJCDJ = "GJX";
                            }
                            // Both drag rows of this axle build their standard from YZZZLVXZBZ, so
                            // the left and right rows always show the same limit text.
                            strStandard = LessThan + mdlbzj.YZZZLVXZBZ;
                            tpl = dicTestItem["key5"];
                            if (string.IsNullOrEmpty(mdlbzj.YZZZLVXZBZ.Trim()))
                            {
                                strStandard = tpl.Item4;
                            }
                            dicTestItem["key5"] = new Tuple<string, string, string, string, string, string>("5", "一轴左轮阻滞率(%)", mdlbzj.YZZZZLV, strStandard, GetPDResult(mdlbzj.YZZZZL_PD), strJCDJ);
                        }
                        // Right-wheel drag has its own verdict code YZYZZL_PD and value YZYZZLV
                        // but reuses the axle's shared drag limit.
                        if (!string.IsNullOrEmpty(mdlbzj.YZYZZL_PD) && Convert.ToInt32(mdlbzj.YZYZZL_PD) > 0)
                        {
                            strJCDJ = "";
                            if (Convert.ToInt32(mdlbzj.YZYZZL_PD) == 2)
                            {
                                strJCDJ = "GJX";
                            }
                            // Same shared limit as the left wheel. A blank limit here falls back
                            // to key6's own stored standard, not key5's.
                            strStandard = LessThan + mdlbzj.YZZZLVXZBZ;
                            tpl = dicTestItem["key6"];
                            if (string.IsNullOrEmpty(mdlbzj.YZZZLVXZBZ.Trim()))
                            {
                                strStandard = tpl.Item4;
                            }
                            dicTestItem["key6"] = new Tuple<string, string, string, string, string, string>("6", "一轴右轮阻滞率(%)", mdlbzj.YZYZZLV, strStandard, GetPDResult(mdlbzj.YZYZZL_PD), strJCDJ);
                        }
                        break;
                    #endregion
                    #region 二轴制动率判定
                    // Second-axle brake items follow the same four-row pattern as the first axle,
                    // written to keys 7 to 10 from the EZ fields.
                    case "B2":
                        // Braking ratio from EZZDLV against the minimum EZZDLVBZ, with GJX for
                        // code 2.
                        if (!string.IsNullOrEmpty(mdlbzj.EZZDLV_PD) && Convert.ToInt32(mdlbzj.EZZDLV_PD) > 0)
                        {
                            strJCDJ = "";
                            if (Convert.ToInt32(mdlbzj.EZZDLV_PD) == 2)
                            {
                                strJCDJ = "GJX";
                            }
                            strStandard = MoreThan + mdlbzj.EZZDLVBZ;
                            tpl = dicTestItem["key7"];
                            if (string.IsNullOrEmpty(mdlbzj.EZZDLVBZ.Trim()))
                            {
                                strStandard = tpl.Item4;
                            }
                            dicTestItem["key7"] = new Tuple<string, string, string, string, string, string>("7", "二轴制动率(%)", mdlbzj.EZZDLV, strStandard, GetPDResult(mdlbzj.EZZDLV_PD), strJCDJ);

                        }
                        // The second-axle imbalance also goes through GetPDResultDJ, but the third
                        // argument is not fixed.
                        if (!string.IsNullOrEmpty(mdlbzj.EZBPHLV_PD) && Convert.ToInt32(mdlbzj.EZBPHLV_PD) > 0)
                        {
                            // The flag is true only when ZXZSL equals 2; any other value,
                            // including 1 or 3, passes false.
                            bool bHalf = ZXZSL == 2 ? true : false;
                            // Example: ZXZSL 2 with EZBPHLV "12.5" and code "1" calls
                            // GetPDResultDJ(12.5f, 1, true, true); ZXZSL 1 makes the same call
                            // with false as the third argument.
                            string[] strTemp = GetPDResultDJ(float.Parse(mdlbzj.EZBPHLV), Convert.ToInt32(mdlbzj.EZBPHLV_PD), bHalf, true);
                            strStandard = LessThan + mdlbzj.EZBPHLVBZ;
                            tpl = dicTestItem["key8"];
                            if (string.IsNullOrEmpty(mdlbzj.EZBPHLVBZ.Trim()))
                            {
                                strStandard = tpl.Item4;
                            }
                            dicTestItem["key8"] = new Tuple<string, string, string, string, string, string>("8", "二轴不平衡率(%)", mdlbzj.EZBPHLV, strStandard, strTemp[0], strTemp[1]);
                        }
                        // Second-axle left drag uses the shared EZZZLVXZBZ limit, with GJX only
                        // for code 2.
                        if (!string.IsNullOrEmpty(mdlbzj.EZZZZL_PD) && Convert.ToInt32(mdlbzj.EZZZZL_PD) > 0)
                        {
                            strJCDJ = "";
                            if (Convert.ToInt32(mdlbzj.EZZZZL_PD) == 2)
                            {
                                strJCDJ = "GJX";
                            }
                            strStandard = LessThan + mdlbzj.EZZZLVXZBZ;
                            tpl = dicTestItem["key9"];
                            if (string.IsNullOrEmpty(mdlbzj.EZZZLVXZBZ.Trim()))
                            {
                                strStandard = tpl.Item4;
                            }
                            dicTestItem["key9"] = new Tuple<string, string, string, string, string, string>("9", "二轴左轮阻滞率(%)", mdlbzj.EZZZZLV, strStandard, GetPDResult(mdlbzj.EZZZZL_PD), strJCDJ);
                        }
                        // Second-axle right drag: the same limit as the left row, with its own
                        // code EZYZZL_PD and value EZYZZLV.
                        if (!string.IsNullOrEmpty(mdlbzj.EZYZZL_PD) && Convert.ToInt32(mdlbzj.EZYZZL_PD) > 0)
                        {
                            strJCDJ = "";
                            if (Convert.ToInt32(mdlbzj.EZYZZL_PD) == 2)
                            {
                                strJCDJ = "GJX";
                            }
                            strStandard = LessThan + mdlbzj.EZZZLVXZBZ;
                            tpl = dicTestItem["key10"];
                            if (string.IsNullOrEmpty(mdlbzj.EZZZLVXZBZ.Trim()))
                            {
                                strStandard = tpl.Item4;
                            }
                            dicTestItem["key10"] = new Tuple<string, string, string, string, string, string>("10", "二轴右轮阻滞率(%)", mdlbzj.EZYZZLV, strStandard, GetPDResult(mdlbzj.EZYZZL_PD), strJCDJ);
                        }
                        break;
                    #endregion
                    #region 三轴制动率判定
                    // Third-axle brake items go to keys 11 to 14, read from the SZ fields of the
                    // brake record.
                    case "B3":
                        if (!string.IsNullOrEmpty(mdlbzj.SZZDLV_PD) && Convert.ToInt32(mdlbzj.SZZDLV_PD) > 0)
                        {
                            strJCDJ = "";
                            if (Convert.ToInt32(mdlbzj.SZZDLV_PD) == 2)
                            {
                                strJCDJ = "GJX";
                            }
                            strStandard = MoreThan + mdlbzj.SZZDLVBZ;
                            tpl = dicTestItem["key11"];
                            if (string.IsNullOrEmpty(mdlbzj.SZZDLVBZ.Trim()))
                            {
                                strStandard = tpl.Item4;
                            }
                            dicTestItem["key11"] = new Tuple<string, string, string, string, string, string>("11", "三轴制动率(%)", mdlbzj.SZZDLV, strStandard, GetPDResult(mdlbzj.SZZDLV_PD), strJCDJ);

                        }
                        // Third-axle imbalance: verdict and grade come from GetPDResultDJ.
                        if (!string.IsNullOrEmpty(mdlbzj.SZBPHLV_PD) && Convert.ToInt32(mdlbzj.SZBPHLV_PD) > 0)
                        {
                            // Axles three to six all pass false as the third argument, so only the
                            // first and second axles can pass true.
                            string[] strTemp = GetPDResultDJ(float.Parse(mdlbzj.SZBPHLV), Convert.ToInt32(mdlbzj.SZBPHLV_PD), false, true);
                            strStandard = LessThan + mdlbzj.SZBPHLVBZ;
                            tpl = dicTestItem["key12"];
                            if (string.IsNullOrEmpty(mdlbzj.SZBPHLVBZ.Trim()))
                            {
                                strStandard = tpl.Item4;
                            }
                            dicTestItem["key12"] = new Tuple<string, string, string, string, string, string>("12", "三轴不平衡率(%)", mdlbzj.SZBPHLV, strStandard, strTemp[0], strTemp[1]);

                        }
                        // Third-axle left drag against SZZZLVXZBZ.
                        if (!string.IsNullOrEmpty(mdlbzj.SZZZZL_PD) && Convert.ToInt32(mdlbzj.SZZZZL_PD) > 0)
                        {
                            strJCDJ = "";
                            if (Convert.ToInt32(mdlbzj.SZZZZL_PD) == 2)
                            {
                                strJCDJ = "GJX";
                            }
                            strStandard = LessThan + mdlbzj.SZZZLVXZBZ;
                            tpl = dicTestItem["key13"];
                            if (string.IsNullOrEmpty(mdlbzj.SZZZLVXZBZ.Trim()))
                            {
                                strStandard = tpl.Item4;
                            }
                            dicTestItem["key13"] = new Tuple<string, string, string, string, string, string>("13", "三轴左轮阻滞率(%)", mdlbzj.SZZZZLV, strStandard, GetPDResult(mdlbzj.SZZZZL_PD), strJCDJ);
                        }
                        // Third-axle right drag shares the left row's limit field.
                        if (!string.IsNullOrEmpty(mdlbzj.SZYZZL_PD) && Convert.ToInt32(mdlbzj.SZYZZL_PD) > 0)
                        {
                            strJCDJ = "";
                            if (Convert.ToInt32(mdlbzj.SZYZZL_PD) == 2)
                            {
                                strJCDJ = "GJX";
                            }
                            strStandard = LessThan + mdlbzj.SZZZLVXZBZ;
                            tpl = dicTestItem["key14"];
                            if (string.IsNullOrEmpty(mdlbzj.SZZZLVXZBZ.Trim()))
                            {
                                strStandard = tpl.Item4;
                            }
                            dicTestItem["key14"] = new Tuple<string, string, string, string, string, string>("14", "三轴右轮阻滞率(%)", mdlbzj.SZYZZLV, strStandard, GetPDResult(mdlbzj.SZYZZL_PD), strJCDJ);
                        }
                        break;
                    #endregion
                    #region 四轴制动率判定
                    // Fourth-axle items go to keys 15 to 18. The SIZ prefix distinguishes them
                    // from the third axle's SZ fields.
                    case "B4":
                        if (!string.IsNullOrEmpty(mdlbzj.SIZZDLV_PD) && Convert.ToInt32(mdlbzj.SIZZDLV_PD) > 0)
                        {
                            strJCDJ = "";
                            if (Convert.ToInt32(mdlbzj.SIZZDLV_PD) == 2)
                            {
                                strJCDJ = "GJX";
                            }
                            strStandard = MoreThan + mdlbzj.SIZZDLVBZ;
                            tpl = dicTestItem["key15"];
                            if (string.IsNullOrEmpty(mdlbzj.SIZZDLVBZ.Trim()))
                            {
                                strStandard = tpl.Item4;
                            }
                            dicTestItem["key15"] = new Tuple<string, string, string, string, string, string>("15", "四轴制动率(%)", mdlbzj.SIZZDLV, strStandard, GetPDResult(mdlbzj.SIZZDLV_PD), strJCDJ);
                        }
                        // Fourth-axle imbalance, parsed from SIZBPHLV; a non-numeric value throws
                        // before any row is written.
                        if (!string.IsNullOrEmpty(mdlbzj.SIZBPHLV_PD) && Convert.ToInt32(mdlbzj.SIZBPHLV_PD) > 0)
                        {
                            string[] strTemp = GetPDResultDJ(float.Parse(mdlbzj.SIZBPHLV), Convert.ToInt32(mdlbzj.SIZBPHLV_PD), false, true);
                            strStandard = LessThan + mdlbzj.SIZBPHLVBZ;
                            tpl = dicTestItem["key16"];
                            if (string.IsNullOrEmpty(mdlbzj.SIZBPHLVBZ.Trim()))
                            {
                                strStandard = tpl.Item4;
                            }
                            dicTestItem["key16"] = new Tuple<string, string, string, string, string, string>("16", "四轴不平衡率(%)", mdlbzj.SIZBPHLV, strStandard, strTemp[0], strTemp[1]);

                        }
                        // Fourth-axle left drag, limit SIZZZLVXZBZ.
                        if (!string.IsNullOrEmpty(mdlbzj.SIZZZZL_PD) && Convert.ToInt32(mdlbzj.SIZZZZL_PD) > 0)
                        {
                            strJCDJ = "";
                            if (Convert.ToInt32(mdlbzj.SIZZZZL_PD) == 2)
                            {
                                strJCDJ = "GJX";
                            }
                            strStandard = LessThan + mdlbzj.SIZZZLVXZBZ;
                            tpl = dicTestItem["key17"];
                            if (string.IsNullOrEmpty(mdlbzj.SIZZZLVXZBZ.Trim()))
                            {
                                strStandard = tpl.Item4;
                            }
                            dicTestItem["key17"] = new Tuple<string, string, string, string, string, string>("17", "四轴左轮阻滞率(%)", mdlbzj.SIZZZZLV, strStandard, GetPDResult(mdlbzj.SIZZZZL_PD), strJCDJ);
                        }
                        // Fourth-axle right drag, the same limit as the left wheel.
                        if (!string.IsNullOrEmpty(mdlbzj.SIZYZZL_PD) && Convert.ToInt32(mdlbzj.SIZYZZL_PD) > 0)
                        {
                            strJCDJ = "";
                            if (Convert.ToInt32(mdlbzj.SIZYZZL_PD) == 2)
                            {
                                strJCDJ = "GJX";
                            }
                            strStandard = LessThan + mdlbzj.SIZZZLVXZBZ;
                            tpl = dicTestItem["key18"];
                            if (string.IsNullOrEmpty(mdlbzj.SIZZZLVXZBZ.Trim()))
                            {
                                strStandard = tpl.Item4;
                            }
                            dicTestItem["key18"] = new Tuple<string, string, string, string, string, string>("18", "四轴右轮阻滞率(%)", mdlbzj.SIZYZZLV, strStandard, GetPDResult(mdlbzj.SIZYZZL_PD), strJCDJ);
                        }
                        break;
                    #endregion
                    #region 五轴制动率判定
                    // Fifth-axle items go to keys 19 to 22 from the WZ fields.
                    case "B5":
                        if (!string.IsNullOrEmpty(mdlbzj.WZZDLV_PD) && Convert.ToInt32(mdlbzj.WZZDLV_PD) > 0)
                        {
                            strJCDJ = "";
                            if (Convert.ToInt32(mdlbzj.WZZDLV_PD) == 2)
                            {
                                strJCDJ = "GJX";
                            }
                            strStandard = MoreThan + mdlbzj.WZZDLVBZ;
                            tpl = dicTestItem["key19"];
                            if (string.IsNullOrEmpty(mdlbzj.WZZDLVBZ.Trim()))
                            {
                                strStandard = tpl.Item4;
                            }
                            // The verdict is formed inline here: code 1 gives PassC and any other
                            // positive code gives FailC, rather than going through GetPDResult as
                            // the other axles' braking ratios do.
                            dicTestItem["key19"] = new Tuple<string, string, string, string, string, string>("19", "五轴制动率(%)", mdlbzj.WZZDLV, strStandard, Convert.ToInt32(mdlbzj.WZZDLV_PD) == 1 ? (PassC) : (FailC), strJCDJ);

                        }
                        // Fifth-axle imbalance passes false as the third argument, like axles
                        // three, four and six.
                        if (!string.IsNullOrEmpty(mdlbzj.WZBPHLV_PD) && Convert.ToInt32(mdlbzj.WZBPHLV_PD) > 0)
                        {
                            string[] strTemp = GetPDResultDJ(float.Parse(mdlbzj.WZBPHLV), Convert.ToInt32(mdlbzj.WZBPHLV_PD), false, true);
                            strStandard = LessThan + mdlbzj.WZBPHLVBZ;
                            tpl = dicTestItem["key20"];
                            if (string.IsNullOrEmpty(mdlbzj.WZBPHLVBZ.Trim()))
                            {
                                strStandard = tpl.Item4;
                            }
                            dicTestItem["key20"] = new Tuple<string, string, string, string, string, string>("20", "五轴不平衡率(%)", mdlbzj.WZBPHLV, strStandard, strTemp[0], strTemp[1]);

                        }
                        // Fifth-axle left drag against WZZZLVXZBZ; GetPDResult supplies the
                        // verdict.
                        if (!string.IsNullOrEmpty(mdlbzj.WZZZZL_PD) && Convert.ToInt32(mdlbzj.WZZZZL_PD) > 0)
                        {
                            strJCDJ = "";
                            if (Convert.ToInt32(mdlbzj.WZZZZL_PD) == 2)
                            {
                                strJCDJ = "GJX";
                            }
                            strStandard = LessThan + mdlbzj.WZZZLVXZBZ;
                            tpl = dicTestItem["key21"];
                            if (string.IsNullOrEmpty(mdlbzj.WZZZLVXZBZ.Trim()))
                            {
                                strStandard = tpl.Item4;
                            }
                            dicTestItem["key21"] = new Tuple<string, string, string, string, string, string>("21", "五轴左轮阻滞率(%)", mdlbzj.WZZZZLV, strStandard, GetPDResult(mdlbzj.WZZZZL_PD), strJCDJ);
                        }
                        // Fifth-axle right drag with the shared limit.
                        if (!string.IsNullOrEmpty(mdlbzj.WZYZZL_PD) && Convert.ToInt32(mdlbzj.WZYZZL_PD) > 0)
                        {
                            strJCDJ = "";
                            if (Convert.ToInt32(mdlbzj.WZYZZL_PD) == 2)
                            {
                                strJCDJ = "GJX";
                            }
                            strStandard = LessThan + mdlbzj.WZZZLVXZBZ;
                            tpl = dicTestItem["key22"];
                            if (string.IsNullOrEmpty(mdlbzj.WZZZLVXZBZ.Trim()))
                            {
                                strStandard = tpl.Item4;
                            }
                            dicTestItem["key22"] = new Tuple<string, string, string, string, string, string>("22", "五轴右轮阻滞率(%)", mdlbzj.WZYZZLV, strStandard, GetPDResult(mdlbzj.WZYZZL_PD), strJCDJ);
                        }
                        break;
                    #endregion
                    #region 六轴制动率判定
                    // Sixth-axle items go to keys 23 to 26 from the LZ fields.
                    case "B6":
                        if (!string.IsNullOrEmpty(mdlbzj.LZZDLV_PD) && Convert.ToInt32(mdlbzj.LZZDLV_PD) > 0)
                        {
                            strJCDJ = "";
                            if (Convert.ToInt32(mdlbzj.LZZDLV_PD) == 2)
                            {
                                strJCDJ = "GJX";
                            }
                            strStandard = MoreThan + mdlbzj.LZZDLVBZ;
                            tpl = dicTestItem["key23"];
                            if (string.IsNullOrEmpty(mdlbzj.LZZDLVBZ.Trim()))
                            {
                                strStandard = tpl.Item4;
                            }
                            dicTestItem["key23"] = new Tuple<string, string, string, string, string, string>("23", "六轴制动率(%)", mdlbzj.LZZDLV, strStandard, GetPDResult(mdlbzj.LZZDLV_PD), strJCDJ);

                        }
                        // Sixth-axle imbalance through GetPDResultDJ with false as the third
                        // argument.
                        if (!string.IsNullOrEmpty(mdlbzj.LZBPHLV_PD) && Convert.ToInt32(mdlbzj.LZBPHLV_PD) > 0)
                        {
                            string[] strTemp = GetPDResultDJ(float.Parse(mdlbzj.LZBPHLV), Convert.ToInt32(mdlbzj.LZBPHLV_PD), false, true);
                            strStandard = LessThan + mdlbzj.LZBPHLVBZ;
                            tpl = dicTestItem["key24"];
                            if (string.IsNullOrEmpty(mdlbzj.LZBPHLVBZ.Trim()))
                            {
                                strStandard = tpl.Item4;
                            }
                            dicTestItem["key24"] = new Tuple<string, string, string, string, string, string>("24", "六轴不平衡率(%)", mdlbzj.LZBPHLV, strStandard, strTemp[0], strTemp[1]);

                        }
                        // Sixth-axle left drag against LZZZLVXZBZ.
                        if (!string.IsNullOrEmpty(mdlbzj.LZZZZL_PD) && Convert.ToInt32(mdlbzj.LZZZZL_PD) > 0)
                        {
                            strJCDJ = "";
                            if (Convert.ToInt32(mdlbzj.LZZZZL_PD) == 2)
                            {
                                strJCDJ = "GJX";
                            }
                            strStandard = LessThan + mdlbzj.LZZZLVXZBZ;
                            tpl = dicTestItem["key25"];
                            if (string.IsNullOrEmpty(mdlbzj.LZZZLVXZBZ.Trim()))
                            {
                                strStandard = tpl.Item4;
                            }
                            dicTestItem["key25"] = new Tuple<string, string, string, string, string, string>("25", "六轴左轮阻滞率(%)", mdlbzj.LZZZZLV, strStandard, GetPDResult(mdlbzj.LZZZZL_PD), strJCDJ);
                        }
                        // Sixth-axle right drag with the shared limit.
                        if (!string.IsNullOrEmpty(mdlbzj.LZYZZL_PD) && Convert.ToInt32(mdlbzj.LZYZZL_PD) > 0)
                        {
                            strJCDJ = "";
                            if (Convert.ToInt32(mdlbzj.LZYZZL_PD) == 2)
                            {
                                strJCDJ = "GJX";
                            }
                            strStandard = LessThan + mdlbzj.LZZZLVXZBZ;
                            tpl = dicTestItem["key26"];
                            if (string.IsNullOrEmpty(mdlbzj.LZZZLVXZBZ.Trim()))
                            {
                                strStandard = tpl.Item4;
                            }
                            dicTestItem["key26"] = new Tuple<string, string, string, string, string, string>("26", "六轴右轮阻滞率(%)", mdlbzj.LZYZZLV, strStandard, GetPDResult(mdlbzj.LZYZZL_PD), strJCDJ);
                        }
                        break;
                    #endregion
                    #region 整车制动率判定
                    // Whole-vehicle braking ratio goes to key27, read from ZCZDLV with ZCZDLVBZ as
                    // the minimum and GJX for code 2.
                    case "B9":
                        if (!string.IsNullOrEmpty(mdlbzj.ZCZDLV_PD) && Convert.ToInt32(mdlbzj.ZCZDLV_PD) > 0)
                        {
                            strJCDJ = "";
                            if (Convert.ToInt32(mdlbzj.ZCZDLV_PD) == 2)
                            {
                                strJCDJ = "GJX";
                            }
                            strStandard = MoreThan + mdlbzj.ZCZDLVBZ;
                            tpl = dicTestItem["key27"];
                            if (string.IsNullOrEmpty(mdlbzj.ZCZDLVBZ.Trim()))
                            {
                                strStandard = tpl.Item4;
                            }
                            dicTestItem["key27"] = new Tuple<string, string, string, string, string, string>("27", "整车制动率(%)", mdlbzj.ZCZDLV, strStandard, GetPDResult(mdlbzj.ZCZDLV_PD), strJCDJ);

                        }
                        break;
                    #endregion
                    #region 驻车制动率判定
                    // Parking brake goes to key28. Its verdict and limit come from the SZDLV
                    // fields.
                    case "B0":
                        if (!string.IsNullOrEmpty(mdlbzj.SZDLV_PD) && Convert.ToInt32(mdlbzj.SZDLV_PD) > 0)
                        {
                            strJCDJ = "";
                            if (Convert.ToInt32(mdlbzj.SZDLV_PD) == 2)
                            {
                                strJCDJ = "GJX";
                            }
                            strStandard = MoreThan + mdlbzj.SZDLVBZ;
                            tpl = dicTestItem["key28"];
                            if (string.IsNullOrEmpty(mdlbzj.SZDLVBZ.Trim()))
                            {
                                strStandard = tpl.Item4;
                            }
                            // The displayed value is ZCSZDLV, while the verdict code and the limit
                            // are SZDLV_PD and SZDLVBZ.
                            dicTestItem["key28"] = new Tuple<string, string, string, string, string, string>("28", "驻车制动率(%)", mdlbzj.ZCSZDLV, strStandard, GetPDResult(mdlbzj.SZDLV_PD), strJCDJ);

                        }
                        break;
                    #endregion
                    #region 路试制动稳定性判定
                    // Road-test braking stability goes to key29, from the road record.
                    case "R1":
                        if (!string.IsNullOrEmpty(mdlroad.LSZD_PD) && Convert.ToInt32(mdlroad.LSZD_PD) > 0)
                        {

                            string strTemp = "";
                            // LSZDPPQK equal to 0 shows 稳定. Any other integer, or an empty field,
                            // shows 不稳定, and non-integer text throws FormatException.
                            if (!string.IsNullOrEmpty(mdlroad.LSZDPPQK) && Convert.ToInt32(mdlroad.LSZDPPQK) == 0)
                            {
                                strTemp = "稳定";
                            }
                            else
                            {
                                strTemp = "不稳定";
                                
                            }
                              // The standard column is always the literal 稳定 and the grade is
                              // always blank, so this row never reads key29 for a fallback.
                              dicTestItem["key29"] = new Tuple<string, string, string, string, string, string>("29", "路试制动稳定性", strTemp, "稳定", GetPDResult(mdlroad.LSZD_PD), "");
                             
                        }
                        break;
                    #endregion
                    #region 坡道驻车判定
                    // Road-test hill parking goes to key30, gated by LSZC_PD.
                    case "R2":
                        if (!string.IsNullOrEmpty(mdlroad.LSZC_PD) && Convert.ToInt32(mdlroad.LSZC_PD) > 0)
                        {

                            string strTemp = "";
                            // LSZCJL equal to 0 shows 不溜坡; any other integer, or an empty field,
                            // shows 溜坡.
                            if (!string.IsNullOrEmpty(mdlroad.LSZCJL) && Convert.ToInt32(mdlroad.LSZCJL) == 0)
                            {
                                strTemp = "不溜坡";
                            }
                            else
                            {
                                strTemp = "溜坡";
                               
                            }
                            // The standard is fixed at 不溜坡 and the grade is blank. As with key29,
                            // the existing entry is not read.
                            dicTestItem["key30"] = new Tuple<string, string, string, string, string, string>("30", "路试坡道驻车", strTemp, "不溜坡", GetPDResult(mdlroad.LSZC_PD), "");
                        }
                        break;
                    #endregion
                    #region 路试制动距离判定
                    // Road-test braking distance goes to key31. There is no code-2 grade rule
                    // here: the grade is always written blank.
                    case "R3":
                        if (!string.IsNullOrEmpty(mdlroad.LSZDJL_PD) && Convert.ToInt32(mdlroad.LSZDJL_PD) > 0)
                        {

                            // Upper-bound standard from LSZDJLXZ. A blank limit keeps key31's
                            // existing standard text.
                            strStandard = LessThan + mdlroad.LSZDJLXZ;
                            tpl = dicTestItem["key31"];
                            if (string.IsNullOrEmpty(mdlroad.LSZDJLXZ.Trim()))
                            {
                                strStandard = tpl.Item4;
                            }
                            dicTestItem["key31"] = new Tuple<string, string, string, string, string, string>("31", "路试制动距离", mdlroad.LSZDJL, strStandard, GetPDResult(mdlroad.LSZDJL_PD), "");
                        }
                        break;
                    #endregion
                    #region 路试MDFF判定
                    // Road-test MFDD goes to key32, with a lower-bound standard from MFDDXZ and a
                    // blank grade.
                    case "R4":
                        if (!string.IsNullOrEmpty(mdlroad.MFDD_PD) && Convert.ToInt32(mdlroad.MFDD_PD) > 0)
                        {
                            strStandard = MoreThan + mdlroad.MFDDXZ;
                            tpl = dicTestItem["key32"];
                            if (string.IsNullOrEmpty(mdlroad.MFDDXZ.Trim()))
                            {
                                strStandard = tpl.Item4;
                            }
                            dicTestItem["key32"] = new Tuple<string, string, string, string, string, string>("32", "路试MDFF(m/s²)", mdlroad.MFDD, strStandard, GetPDResult(mdlroad.MFDD_PD), "");

                        }
                        break;
                    #endregion
                    #region 前侧滑量判定
                    // Sideslip: the first steering wheel goes to key33 and the second to key34,
                    // each with its own verdict code.
                    case "A1":
                        if (!string.IsNullOrEmpty(mdlsideslip.QQCH_PD) && Convert.ToInt32(mdlsideslip.QQCH_PD) > 0)
                        {
                            strJCDJ = "";
                            if (Convert.ToInt32(mdlsideslip.QQCH_PD) == 2)
                            {
                                strJCDJ = "GJX";
                            }
                            // A range standard: lower bound, the FromTo separator, then the upper
                            // bound. Example: "-5" and "5" give -5, FromTo, 5.
                            strStandard = mdlsideslip.QQCHXZXX + FromTo + mdlsideslip.QQCHXZSX;
                            tpl = dicTestItem["key33"];
                            // Either bound being blank is enough to discard the whole range and
                            // keep key33's stored standard, so a half-filled range is never
                            // displayed.
                            if (string.IsNullOrEmpty(mdlsideslip.QQCHXZXX.Trim()) || string.IsNullOrEmpty(mdlsideslip.QQCHXZSX.Trim()))
                            {
                                strStandard = tpl.Item4;
                            }
                            dicTestItem["key33"] = new Tuple<string, string, string, string, string, string>("33", "第一转向轮侧滑量(m/km)", mdlsideslip.QQCHSCZ, strStandard, GetPDResult(mdlsideslip.QQCH_PD), strJCDJ);

                        }
                        if (!string.IsNullOrEmpty(mdlsideslip.HQCH_PD) && Convert.ToInt32(mdlsideslip.HQCH_PD) > 0)
                        {
                            strJCDJ = "";
                            if (Convert.ToInt32(mdlsideslip.HQCH_PD) == 2)
                            {
                                strJCDJ = "GJX";
                            }
                            // The second wheel builds its range from the HQCH bounds under the
                            // same either-blank fallback rule.
                            strStandard = mdlsideslip.HQCHXZXX + FromTo + mdlsideslip.HQCHXZSX;
                            tpl = dicTestItem["key34"];
                            if (string.IsNullOrEmpty(mdlsideslip.HQCHXZXX.Trim()) || string.IsNullOrEmpty(mdlsideslip.HQCHXZSX.Trim()))
                            {
                                strStandard = tpl.Item4;
                            }
                            // The verdict is inline: code 1 gives PassC and any other positive
                            // code gives FailC.
                            dicTestItem["key34"] = new Tuple<string, string, string, string, string, string>("34", "第二转向轮侧滑量(m/km)", mdlsideslip.HQCHSCZ, strStandard, Convert.ToInt32(mdlsideslip.HQCH_PD) == 1 ? (PassC) : (FailC), strJCDJ);
                        }
                        break;
                    #endregion
                    #region 怠速判定
                    // Two-speed idle emissions go to keys 35 to 39.
                    case "X1":
                        // A new vehicle gets five rows with Check as value and standard, PassC as
                        // verdict and a blank grade, then leaves the switch.
                        if (IsNewVehicle)
                        {
                            strJCDJ = "";
                            dicTestItem["key35"] = new Tuple<string, string, string, string, string, string>("35", "高怠速HC(10-6)", Check, Check, PassC, strJCDJ);
                            dicTestItem["key36"] = new Tuple<string, string, string, string, string, string>("36", "高怠速CO(%)", Check, Check, PassC, strJCDJ);
                            dicTestItem["key37"] = new Tuple<string, string, string, string, string, string>("37", "高怠速(λ)", Check, Check, PassC, strJCDJ);
                            dicTestItem["key38"] = new Tuple<string, string, string, string, string, string>("38", "怠速HC(10-6)", Check, Check, PassC, strJCDJ);
                            dicTestItem["key39"] = new Tuple<string, string, string, string, string, string>("39", "怠速CO(%)", Check, Check, PassC, strJCDJ);
                            break;
                        }
                        // If the kept SDS record has no JCLSH, it is replaced by the record for
                        // the serial GetPQJCLSH returns for this system code. The replacement
                        // stays in mdlsds for the rest of the loop, so a repeated X1 reuses it
                        // whenever it carries a JCLSH.
                        if (string.IsNullOrEmpty(mdlsds.JCLSH))
                        {
                            mdlsds = Get_RESULT_SDS(GetPQJCLSH(itemXN.Item1));
                        }
                        // High-idle HC goes to key35. The verdict is inline (1 passes, other
                        // positive codes fail) and code 2 adds GJX.
                        if (!string.IsNullOrEmpty(mdlsds.GDSHC_PD) && Convert.ToInt32(mdlsds.GDSHC_PD) > 0)
                        {
                            strJCDJ = "";
                            if (Convert.ToInt32(mdlsds.GDSHC_PD) == 2)
                            {
                                strJCDJ = "GJX";
                            }
                            strStandard = LessThan + mdlsds.GDSHCXZ;
                            tpl = dicTestItem["key35"];
                            if (string.IsNullOrEmpty(mdlsds.GDSHCXZ.Trim()))
                            {
                                strStandard = tpl.Item4;
                            }
                            dicTestItem["key35"] = new Tuple<string, string, string, string, string, string>("35", "高怠速HC(10-6)", mdlsds.GDSHC, strStandard, Convert.ToInt32(mdlsds.GDSHC_PD) == 1 ? (PassC) : (FailC), strJCDJ);
                        }
                        // High-idle CO goes to key36 against the upper bound GDSCOXZ.
                        if (!string.IsNullOrEmpty(mdlsds.GDSCO_PD) && Convert.ToInt32(mdlsds.GDSCO_PD) > 0)
                        {
                            strJCDJ = "";
                            if (Convert.ToInt32(mdlsds.GDSCO_PD) == 2)
                            {
                                strJCDJ = "GJX";
                            }
                            strStandard = LessThan + mdlsds.GDSCOXZ;
                            tpl = dicTestItem["key36"];
                            if (string.IsNullOrEmpty(mdlsds.GDSCOXZ.Trim()))
                            {
                                strStandard = tpl.Item4;
                            }
                            dicTestItem["key36"] = new Tuple<string, string, string, string, string, string>("36", "高怠速CO(%)", mdlsds.GDSCO, strStandard, Convert.ToInt32(mdlsds.GDSCO_PD) == 1 ? (PassC) : (FailC), strJCDJ);
                        }
                        // High-idle lambda goes to key37 and is the only idle row with a range
                        // standard.
                        if (!string.IsNullOrEmpty(mdlsds.GLKQXS_PD) && Convert.ToInt32(mdlsds.GLKQXS_PD) > 0)
                        {
                            strJCDJ = "";
                            if (Convert.ToInt32(mdlsds.GLKQXS_PD) == 2)
                            {
                                strJCDJ = "GJX";
                            }

                            // The range is GLKQXSXX, FromTo, GLKQXSSX. If either bound is blank,
                            // key37's stored standard is used instead.
                            strStandard = mdlsds.GLKQXSXX + FromTo + mdlsds.GLKQXSSX;
                            tpl = dicTestItem["key37"];
                            if (string.IsNullOrEmpty(mdlsds.GLKQXSXX.Trim()) || string.IsNullOrEmpty(mdlsds.GLKQXSSX.Trim()))
                            {
                                strStandard = tpl.Item4;
                            }
                            dicTestItem["key37"] = new Tuple<string, string, string, string, string, string>("37", "高怠速(λ)", mdlsds.GLKQXS, strStandard, GetPDResult(mdlsds.GLKQXS_PD), strJCDJ);
                        }

                        // Low-idle HC goes to key38 with an inline verdict.
                        if (!string.IsNullOrEmpty(mdlsds.DSHC_PD) && Convert.ToInt32(mdlsds.DSHC_PD) > 0)
                        {
                            strJCDJ = "";
                            if (Convert.ToInt32(mdlsds.DSHC_PD) == 2)
                            {
                                strJCDJ = "GJX";
                            }

                            strStandard = LessThan + mdlsds.DSHCXZ;
                            tpl = dicTestItem["key38"];
                            if (string.IsNullOrEmpty(mdlsds.DSHCXZ.Trim()))
                            {
                                strStandard = tpl.Item4;
                            }
                            dicTestItem["key38"] = new Tuple<string, string, string, string, string, string>("38", "怠速HC(10-6)", mdlsds.DSHC, strStandard, Convert.ToInt32(mdlsds.DSHC_PD) == 1 ? (PassC) : (FailC), strJCDJ);
                        }
                        // Low-idle CO goes to key39; its verdict comes from GetPDResult rather
                        // than the inline form used for low-idle HC.
                        if (!string.IsNullOrEmpty(mdlsds.DSCO_PD) && Convert.ToInt32(mdlsds.DSCO_PD) > 0)
                        {
                            strJCDJ = "";
                            if (Convert.ToInt32(mdlsds.DSCO_PD) == 2)
                            {
                                strJCDJ = "GJX";
                            }

                            strStandard = LessThan + mdlsds.DSCOXZ;
                            tpl = dicTestItem["key39"];
                            if (string.IsNullOrEmpty(mdlsds.DSCOXZ.Trim()))
                            {
                                strStandard = tpl.Item4;
                            }
                            dicTestItem["key39"] = new Tuple<string, string, string, string, string, string>("39", "怠速CO(%)", mdlsds.DSCO, strStandard, GetPDResult(mdlsds.DSCO_PD), strJCDJ);

                        }
                        break;
                    #endregion
                    #region 稳态工况法（或者双怠速法）排放物测量
                    // Steady-state loaded-mode emissions go to keys 40 to 45: three gases at each
                    // of two load points.
                    case "X2":
                        // A new vehicle gets six Check rows with PassC and a blank grade, then
                        // leaves the switch.
                        if (IsNewVehicle)
                        {
                            strJCDJ = "";
                            dicTestItem["key40"] = new Tuple<string, string, string, string, string, string>("40", "稳态5025工况CO(%)", Check, Check, PassC, strJCDJ);
                            dicTestItem["key41"] = new Tuple<string, string, string, string, string, string>("41", "稳态5025工况HC(10-6)", Check, Check, PassC, strJCDJ);
                            dicTestItem["key42"] = new Tuple<string, string, string, string, string, string>("42", "稳态5025工况NO(10-6)", Check, Check, PassC, strJCDJ);
                            dicTestItem["key43"] = new Tuple<string, string, string, string, string, string>("43", "稳态2540工况CO(%)", Check, Check, PassC, strJCDJ);
                            dicTestItem["key44"] = new Tuple<string, string, string, string, string, string>("44", "稳态2540工况HC(10-6)", Check, Check, PassC, strJCDJ);
                            dicTestItem["key45"] = new Tuple<string, string, string, string, string, string>("45", "稳态2540工况NO(10-6)", Check, Check, PassC, strJCDJ);
                            break;
                        }
                        // If the kept ASM record has no JCLSH, the record for the GetPQJCLSH
                        // serial of this code replaces it.
                        if (string.IsNullOrEmpty(mdlasm.JCLSH))
                        {
                            mdlasm = Get_RESULT_ASM(GetPQJCLSH(itemXN.Item1));
                        }
                        // Each of the six gas rows has its own verdict-code test, so a partial
                        // record writes only the rows whose codes are positive.
                        if (!string.IsNullOrEmpty(mdlasm.CO5025_PD) && Convert.ToInt32(mdlasm.CO5025_PD) > 0)
                        {
                            strJCDJ = "";
                            if (Convert.ToInt32(mdlasm.CO5025_PD) == 2)
                            {
                                strJCDJ = "GJX";
                            }

                            strStandard = LessThan + mdlasm.CO5025XZ;
                            tpl = dicTestItem["key40"];
                            if (string.IsNullOrEmpty(mdlasm.CO5025XZ.Trim()))
                            {
                                strStandard = tpl.Item4;
                            }
                            dicTestItem["key40"] = new Tuple<string, string, string, string, string, string>("40", "稳态5025工况CO(%)", mdlasm.CO5025JG, strStandard, GetPDResult(mdlasm.CO5025_PD), strJCDJ);

                        }
                        // HC at the first load point goes to key41.
                        if (!string.IsNullOrEmpty(mdlasm.HC5025_PD) && Convert.ToInt32(mdlasm.HC5025_PD) > 0)
                        {
                            strJCDJ = "";
                            if (Convert.ToInt32(mdlasm.HC5025_PD) == 2)
                            {
                                strJCDJ = "GJX";
                            }

                            strStandard = LessThan + mdlasm.HC5025XZ;
                            tpl = dicTestItem["key41"];
                            if (string.IsNullOrEmpty(mdlasm.HC5025XZ.Trim()))
                            {
                                strStandard = tpl.Item4;
                            }
                            // This row and the NO row below use the inline verdict, while the CO
                            // row above and the three rows of the second load point call
                            // GetPDResult.
                            dicTestItem["key41"] = new Tuple<string, string, string, string, string, string>("41", "稳态5025工况HC(10-6)", mdlasm.HC5025JG, strStandard, Convert.ToInt32(mdlasm.HC5025_PD) == 1 ? (PassC) : (FailC), strJCDJ);

                        }
                        if (!string.IsNullOrEmpty(mdlasm.NO5025_PD) && Convert.ToInt32(mdlasm.NO5025_PD) > 0)
                        {
                            strJCDJ = "";
                            if (Convert.ToInt32(mdlasm.NO5025_PD) == 2)
                            {
                                strJCDJ = "GJX";
                            }

                            strStandard = LessThan + mdlasm.NO5025XZ;
                            tpl = dicTestItem["key42"];
                            if (string.IsNullOrEmpty(mdlasm.NO5025XZ.Trim()))
                            {
                                strStandard = tpl.Item4;
                            }
                            dicTestItem["key42"] = new Tuple<string, string, string, string, string, string>("42", "稳态5025工况NO(10-6)", mdlasm.NO5025JG, strStandard, Convert.ToInt32(mdlasm.NO5025_PD) == 1 ? (PassC) : (FailC), strJCDJ);

                        }

                        // The second load point's CO, HC and NO go to keys 43 to 45, each against
                        // its own upper-bound limit field.
                        if (!string.IsNullOrEmpty(mdlasm.CO2540_PD) && Convert.ToInt32(mdlasm.CO2540_PD) > 0)
                        {
                            strJCDJ = "";
                            if (Convert.ToInt32(mdlasm.CO2540_PD) == 2)
                            {
                                strJCDJ = "GJX";
                            }
                            strStandard = LessThan + mdlasm.CO2540XZ;
                            tpl = dicTestItem["key43"];
                            if (string.IsNullOrEmpty(mdlasm.CO2540XZ.Trim()))
                            {
                                strStandard = tpl.Item4;
                            }
                            dicTestItem["key43"] = new Tuple<string, string, string, string, string, string>("43", "稳态2540工况CO(%)", mdlasm.CO2540JG, strStandard, GetPDResult(mdlasm.CO2540_PD), strJCDJ);

                        }

                        if (!string.IsNullOrEmpty(mdlasm.HC2540_PD) && Convert.ToInt32(mdlasm.HC2540_PD) > 0)
                        {
                            strJCDJ = "";
                            if (Convert.ToInt32(mdlasm.HC2540_PD) == 2)
                            {
                                strJCDJ = "GJX";
                            }

                            strStandard = LessThan + mdlasm.HC2540XZ;
                            tpl = dicTestItem["key44"];
                            if (string.IsNullOrEmpty(mdlasm.HC2540XZ.Trim()))
                            {
                                strStandard = tpl.Item4;
                            }
                            dicTestItem["key44"] = new Tuple<string, string, string, string, string, string>("44", "稳态2540工况HC(10-6)", mdlasm.HC2540JG, strStandard, GetPDResult(mdlasm.HC2540_PD), strJCDJ);

                        }
                        if (!string.IsNullOrEmpty(mdlasm.NO2540_PD) && Convert.ToInt32(mdlasm.NO2540_PD) > 0)
                        {
                            strJCDJ = "";
                            if (Convert.ToInt32(mdlasm.NO2540_PD) == 2)
                            {
                                strJCDJ = "GJX";
                            }

                            strStandard = LessThan + mdlasm.NO2540XZ;
                            tpl = dicTestItem["key45"];
                            if (string.IsNullOrEmpty(mdlasm.NO2540XZ.Trim()))
                            {
                                strStandard = tpl.Item4;
                            }
                            dicTestItem["key45"] = new Tuple<string, string, string, string, string, string>("45", "稳态2540工况NO(10-6)", mdlasm.NO2540JG, strStandard, GetPDResult(mdlasm.NO2540_PD), strJCDJ);

                        }
                        break;
                    #endregion
                    #region 简易瞬态工况法排放物测量
                    // Simplified transient emissions go to keys 46 to 49.
                    case "X3":
                        // A new vehicle gets all four Check rows, including both the combined and
                        // the separate hydrocarbon rows.
                        if (IsNewVehicle)
                        {
                            strJCDJ = "";
                            dicTestItem["key46"] = new Tuple<string, string, string, string, string, string>("46", "简易瞬态工况CO(g/km)", Check, Check, PassC, strJCDJ);
                            dicTestItem["key47"] = new Tuple<string, string, string, string, string, string>("47", "简易瞬态工况HC+NO(g/km)", Check, Check, PassC, strJCDJ);
                            dicTestItem["key48"] = new Tuple<string, string, string, string, string, string>("48", "简易瞬态工况HC(g/km)", Check, Check, PassC, strJCDJ);
                            dicTestItem["key49"] = new Tuple<string, string, string, string, string, string>("49", "简易瞬态工况NO(g/km)", Check, Check, PassC, strJCDJ);
                            break;
                        }
                        // If the kept VMAS record has no JCLSH, the record for the GetPQJCLSH
                        // serial of this code replaces it.
                        if (string.IsNullOrEmpty(mdlvmas.JCLSH))
                        {
                            mdlvmas = Get_RESULT_VMAS(GetPQJCLSH(itemXN.Item1));
                        }
                        // CO goes to key46 whatever PDFS holds, provided CO_PD is positive.
                        if (!string.IsNullOrEmpty(mdlvmas.CO_PD) && Convert.ToInt32(mdlvmas.CO_PD) > 0)
                        {
                            strJCDJ = "";
                            if (Convert.ToInt32(mdlvmas.CO_PD) == 2)
                            {
                                strJCDJ = "GJX";
                            }
                            strStandard = LessThan + mdlvmas.COXZ;
                            tpl = dicTestItem["key46"];
                            if (string.IsNullOrEmpty(mdlvmas.COXZ.Trim()))
                            {
                                strStandard = tpl.Item4;
                            }
                            dicTestItem["key46"] = new Tuple<string, string, string, string, string, string>("46", "简易瞬态工况CO(g/km)", mdlvmas.COJG, strStandard, GetPDResult(mdlvmas.CO_PD), strJCDJ);
                        }
                        // PDFS selects the hydrocarbon rows. "1" writes only the combined HC+NO
                        // row, key47. "0" writes the separate HC and NO rows, keys 48 and 49. Any
                        // other value, null included, writes neither and leaves only the CO row.
                        if (mdlvmas.PDFS == "1")
                        {
                            // The combined row uses HC_NOJG as value and HC_NOXZ as upper bound.
                            if (!string.IsNullOrEmpty(mdlvmas.HC_NO_PD) && Convert.ToInt32(mdlvmas.HC_NO_PD) > 0)
                            {
                                strJCDJ = "";
                                if (Convert.ToInt32(mdlvmas.HC_NO_PD) == 2)
                                {
                                    strJCDJ = "GJX";
                                }

                                strStandard = LessThan + mdlvmas.HC_NOXZ;

                                tpl = dicTestItem["key47"];
                                if (string.IsNullOrEmpty(mdlvmas.HC_NOXZ.Trim()))
                                {
                                    strStandard = tpl.Item4;
                                }

                                dicTestItem["key47"] = new Tuple<string, string, string, string, string, string>("47", "简易瞬态工况HC+NO(g/km)", mdlvmas.HC_NOJG, strStandard, GetPDResult(mdlvmas.HC_NO_PD), strJCDJ);
                            }
                        }
                        else if (mdlvmas.PDFS == "0")
                        {
                            // Separate HC goes to key48, checked independently of NO.
                            if (!string.IsNullOrEmpty(mdlvmas.HC_PD) && Convert.ToInt32(mdlvmas.HC_PD) > 0)
                            {
                                strJCDJ = "";
                                if (Convert.ToInt32(mdlvmas.HC_PD) == 2)
                                {
                                    strJCDJ = "GJX";
                                }

                                strStandard = LessThan + mdlvmas.HCXZ;

                                tpl = dicTestItem["key48"];
                                if (string.IsNullOrEmpty(mdlvmas.HCXZ.Trim()))
                                {
                                    strStandard = tpl.Item4;
                                }

                                dicTestItem["key48"] = new Tuple<string, string, string, string, string, string>("48", "简易瞬态工况HC(g/km)", mdlvmas.HCJG, strStandard, GetPDResult(mdlvmas.HC_PD), strJCDJ);
                            }
                            // Separate NO goes to key49; its limit is NOXZ.
                            if (!string.IsNullOrEmpty(mdlvmas.NO_PD) && Convert.ToInt32(mdlvmas.NO_PD) > 0)
                            {
                                strJCDJ = "";
                                if (Convert.ToInt32(mdlvmas.NO_PD) == 2)
                                {
                                    strJCDJ = "GJX";
                                }

                                strStandard = LessThan + mdlvmas.NOXZ;
                                tpl = dicTestItem["key49"];
                                if (string.IsNullOrEmpty(mdlvmas.NOXZ.Trim()))
                                {
                                    strStandard = tpl.Item4;
                                }
                                dicTestItem["key49"] = new Tuple<string, string, string, string, string, string>("49", "简易瞬态工况NO(g/km)", mdlvmas.NOJG, strStandard, GetPDResult(mdlvmas.NO_PD), strJCDJ);
                            }

                        }
                        break;
                    #endregion
                    #region 自由加速烟度法排放物测量
                    // X4 and X6 share this case, the smoke record and the single key50.
                    case "X4":
                    case "X6":
                        // A new vehicle gets one Check row for key50 and leaves the switch.
                        if (IsNewVehicle)
                        {
                            strJCDJ = "";
                            dicTestItem["key50"] = new Tuple<string, string, string, string, string, string>("50", "光吸收系数(m-1)", Check, Check, PassC, strJCDJ);
                            break;
                        }
                        // If the kept smoke record has no JCLSH, the record for the GetPQJCLSH
                        // serial of this code replaces it. With both X4 and X6 listed, the same
                        // record serves both.
                        if (string.IsNullOrEmpty(mdlsmoke.JCLSH))
                        {
                            mdlsmoke = Get_RESULT_ZYJS(GetPQJCLSH(itemXN.Item1));
                        }
                        // The displayed value is ZYJSPJZ and the upper bound is ZYJSXZ.
                        if (!string.IsNullOrEmpty(mdlsmoke.ZYJS_PD) && Convert.ToInt32(mdlsmoke.ZYJS_PD) > 0)
                        {
                            strJCDJ = "";
                            if (Convert.ToInt32(mdlsmoke.ZYJS_PD) == 2)
                            {
                                strJCDJ = "GJX";
                            }

                            strStandard = LessThan + mdlsmoke.ZYJSXZ;
                            tpl = dicTestItem["key50"];
                            if (string.IsNullOrEmpty(mdlsmoke.ZYJSXZ.Trim()))
                            {
                                strStandard = tpl.Item4;
                            }
                            dicTestItem["key50"] = new Tuple<string, string, string, string, string, string>("50", "光吸收系数(m-1)", mdlsmoke.ZYJSPJZ, strStandard, GetPDResult(mdlsmoke.ZYJS_PD), strJCDJ);
                        }
                        break;
                    #endregion
                    #region 轮边功率判定
                    // Lug-down results go to keys 51 to 54: opacity at three points and maximum
                    // wheel power.
                    case "X5":
                        // A new vehicle gets four Check rows and leaves the switch.
                        if (IsNewVehicle)
                        {
                            strJCDJ = "";
                            dicTestItem["key51"] = new Tuple<string, string, string, string, string, string>("51", "光吸收系数(80%)", Check, Check, PassC, strJCDJ);
                            dicTestItem["key52"] = new Tuple<string, string, string, string, string, string>("52", "光吸收系数(90%)", Check, Check, PassC, strJCDJ);
                            dicTestItem["key53"] = new Tuple<string, string, string, string, string, string>("53", "光吸收系数(100%)", Check, Check, PassC, strJCDJ);
                            dicTestItem["key54"] = new Tuple<string, string, string, string, string, string>("54", "最大轮边功率", Check, Check, PassC, strJCDJ);
                            break;
                        }
                        // If the kept lug-down record has no JCLSH, the record for the GetPQJCLSH
                        // serial of this code replaces it.
                        if (string.IsNullOrEmpty(mdlld.JCLSH))
                        {
                            mdlld = Get_RESULT_LD(GetPQJCLSH(itemXN.Item1));
                        }
                        // The opacity points have no verdict code of their own. A row is written
                        // whenever the measured value is non-empty, and the verdict is computed
                        // here from the numbers; with a blank limit it is NoAudit, with no grade.
                        if (!string.IsNullOrEmpty(mdlld.GXSXS80))
                        {
                            // Example: GXSXS80 "1.8" with GXSXSXZ "1.5" gives grade GJX and
                            // verdict FailC, while "1.5" against "1.5" passes with a blank grade
                            // because the grade test uses > and the verdict test uses <=.
                            strJCDJ = "";
                            if (!string.IsNullOrEmpty(mdlld.GXSXSXZ.Trim()) && Convert.ToDouble(mdlld.GXSXS80) > Convert.ToDouble(mdlld.GXSXSXZ))
                            {
                                strJCDJ = "GJX";
                            }
                            strStandard = LessThan + mdlld.GXSXSXZ;
                            tpl = dicTestItem["key51"];
                            if (string.IsNullOrEmpty(mdlld.GXSXSXZ.Trim()))
                            {
                                strStandard = tpl.Item4;
                            }
                            dicTestItem["key51"] = new Tuple<string, string, string, string, string, string>("51", "光吸收系数(80%)", mdlld.GXSXS80, strStandard, string.IsNullOrEmpty(mdlld.GXSXSXZ.Trim()) ? NoAudit : Convert.ToDouble(mdlld.GXSXS80) <= Convert.ToDouble(mdlld.GXSXSXZ) ? (PassC) : (FailC), strJCDJ);
                        }
                        // The 90 percent point is judged against the same GXSXSXZ limit as the 80
                        // percent point.
                        if (!string.IsNullOrEmpty(mdlld.GXSXS90))
                        {
                            strJCDJ = "";
                            if (!string.IsNullOrEmpty(mdlld.GXSXSXZ.Trim()) && Convert.ToDouble(mdlld.GXSXS90) > Convert.ToDouble(mdlld.GXSXSXZ))
                            {
                                strJCDJ = "GJX";
                            }
                            strStandard = LessThan + mdlld.GXSXSXZ;
                            tpl = dicTestItem["key52"];
                            if (string.IsNullOrEmpty(mdlld.GXSXSXZ.Trim()))
                            {
                                strStandard = tpl.Item4;
                            }
                            dicTestItem["key52"] = new Tuple<string, string, string, string, string, string>("52", "光吸收系数(90%)", mdlld.GXSXS90, strStandard, string.IsNullOrEmpty(mdlld.GXSXSXZ.Trim()) ? NoAudit : Convert.ToDouble(mdlld.GXSXS90) <= Convert.ToDouble(mdlld.GXSXSXZ) ? (PassC) : (FailC), strJCDJ);
                        }
                        // The 100 percent point also uses GXSXSXZ. All three opacity rows
                        // therefore share one standard text.
                        if (!string.IsNullOrEmpty(mdlld.GXSXS100))
                        {
                            strJCDJ = "";
                            if (!string.IsNullOrEmpty(mdlld.GXSXSXZ.Trim()) && Convert.ToDouble(mdlld.GXSXS100) > Convert.ToDouble(mdlld.GXSXSXZ))
                            {
                                strJCDJ = "GJX";
                            }
                            strStandard = LessThan + mdlld.GXSXSXZ;
                            tpl = dicTestItem["key53"];
                            if (string.IsNullOrEmpty(mdlld.GXSXSXZ.Trim()))
                            {
                                strStandard = tpl.Item4;
                            }
                            dicTestItem["key53"] = new Tuple<string, string, string, string, string, string>("53", "光吸收系数(100%)", mdlld.GXSXS100, strStandard, string.IsNullOrEmpty(mdlld.GXSXSXZ.Trim()) ? NoAudit : Convert.ToDouble(mdlld.GXSXS100) <= Convert.ToDouble(mdlld.GXSXSXZ) ? (PassC) : (FailC), strJCDJ);
                        }
                        // Maximum wheel power goes back to a stored verdict code, GL_PD, with a
                        // lower-bound standard from GLXZ.
                        if (!string.IsNullOrEmpty(mdlld.GL_PD) && Convert.ToInt32(mdlld.GL_PD) > 0)
                        {
                            strJCDJ = "";
                            if (Convert.ToInt32(mdlld.GL_PD) == 2)
                            {
                                strJCDJ = "GJX";
                            }
                            strStandard = MoreThan + mdlld.GLXZ;
                            tpl = dicTestItem["key54"];
                            if (string.IsNullOrEmpty(mdlld.GLXZ.Trim()))
                            {
                                strStandard = tpl.Item4;
                            }
                            dicTestItem["key54"] = new Tuple<string, string, string, string, string, string>("54", "最大轮边功率", mdlld.GLJG, strStandard, GetPDResult(mdlld.GL_PD), strJCDJ);

                        }
                        break;
                    #endregion
                    #region 外灯光轴偏移量判定
                    // Left outer lamp: high-beam intensity (key55), high-beam vertical and
                    // horizontal offsets (56, 57) and low-beam vertical and horizontal offsets
                    // (58, 59).
                    case "H1":
                        // Each lamp item needs a verdict code that is non-empty and, once trimmed,
                        // differs from Nothing before it is parsed. Only then does a positive code
                        // write a row.
                        if (!string.IsNullOrEmpty(mdlheadlamp.ZWDYGGQ_PD) && mdlheadlamp.ZWDYGGQ_PD.Trim() != Nothing)
                        {
                            if (Convert.ToInt32(mdlheadlamp.ZWDYGGQ_PD) > 0)
                            {
                                strJCDJ = "";
                                if (Convert.ToInt32(mdlheadlamp.ZWDYGGQ_PD) == 2)
                                {
                                    strJCDJ = "GJX";
                                }
                                // The intensity minimum DGGQXZ is shared by every lamp's intensity
                                // row.
                                strStandard = MoreThan + mdlheadlamp.DGGQXZ;
                                tpl = dicTestItem["key55"];
                                if (string.IsNullOrEmpty(mdlheadlamp.DGGQXZ.Trim()))
                                {
                                    strStandard = tpl.Item4;
                                }
                                dicTestItem["key55"] = new Tuple<string, string, string, string, string, string>("55", "左外灯远光光强(cd)", mdlheadlamp.ZWDYGGQ, strStandard, GetPDResult(mdlheadlamp.ZWDYGGQ_PD), strJCDJ);
                            }

                        }
                        // The vertical offset uses grade YBX for code 2, where the intensity rows
                        // use GJX.
                        if (!string.IsNullOrEmpty(mdlheadlamp.ZWDYGCZPY_PD) && mdlheadlamp.ZWDYGCZPY_PD.Trim() != Nothing)
                        {
                            if (Convert.ToInt32(mdlheadlamp.ZWDYGCZPY_PD) > 0)
                            {

                                strJCDJ = "";
                                if (Convert.ToInt32(mdlheadlamp.ZWDYGCZPY_PD) == 2)
                                {
                                    strJCDJ = "YBX";
                                }
                                // The high-beam vertical range comes from YGCZPYXZXX and
                                // YGCZPYXZSX. If either bound is blank, key56's stored standard is
                                // used.
                                strStandard = mdlheadlamp.YGCZPYXZXX + FromTo + mdlheadlamp.YGCZPYXZSX;
                                tpl = dicTestItem["key56"];
                                if (string.IsNullOrEmpty(mdlheadlamp.YGCZPYXZXX.Trim()) || string.IsNullOrEmpty(mdlheadlamp.YGCZPYXZSX.Trim()))
                                {
                                    strStandard = tpl.Item4;
                                }
                                dicTestItem["key56"] = new Tuple<string, string, string, string, string, string>("56", "左外灯远光垂直偏移量(H)", mdlheadlamp.ZWDYGCZPY, strStandard, GetPDResult(mdlheadlamp.ZWDYGCZPY_PD), strJCDJ);
                            }
                        }

                        // The horizontal offset shows a side-prefixed value instead of the raw
                        // reading.
                        if (!string.IsNullOrEmpty(mdlheadlamp.ZWDYGSPPY_PD) && mdlheadlamp.ZWDYGSPPY_PD.Trim() != Nothing)
                        {
                            if (Convert.ToInt32(mdlheadlamp.ZWDYGSPPY_PD) > 0)
                            {
                                string strTemp = "";
                                // A negative reading shows as 右 with its magnitude, and any other
                                // reading shows as 左 with the stored text. "-15" becomes 右15, "20"
                                // becomes 左20 and "0" becomes 左0. The negative branch goes through
                                // Convert.ToInt32, so it expects whole-number text.
                                if (Convert.ToDecimal(mdlheadlamp.ZWDYGSPPYL) < 0)
                                {
                                    strTemp = "右" + Math.Abs(Convert.ToInt32(mdlheadlamp.ZWDYGSPPYL));
                                }
                                else
                                {
                                    strTemp = "左" + mdlheadlamp.ZWDYGSPPYL;
                                }
                                // The standard reads 右 with the right limit, the FromTo separator,
                                // then 左 with the left limit. It is still computed when
                                // bShowDGSPPY is off, but it is not written.
                                strStandard = "右" + mdlheadlamp.YGZDYPXZ + FromTo + "左" + mdlheadlamp.YGZDZPXZ;
                                tpl = dicTestItem["key57"];
                                if (string.IsNullOrEmpty(mdlheadlamp.YGZDYPXZ.Trim()) || string.IsNullOrEmpty(mdlheadlamp.YGZDZPXZ.Trim()))
                                {
                                    strStandard = tpl.Item4;
                                }
                                // Horizontal rows are written only while bShowDGSPPY is set. They
                                // always carry NoAudit as verdict and a blank grade, whichever
                                // positive code is stored.
                                if (bShowDGSPPY)
                                {
                                    dicTestItem["key57"] = new Tuple<string, string, string, string, string, string>("57", "左外灯远光水平偏移量", strTemp, strStandard, NoAudit, "");

                                }
                            }
                        }

                        // The low-beam vertical offset uses the JGCZPY range fields and YBX for
                        // code 2.
                        if (!string.IsNullOrEmpty(mdlheadlamp.ZWDJGCZPY_PD) && mdlheadlamp.ZWDJGCZPY_PD.Trim() != Nothing)
                        {
                            if (Convert.ToInt32(mdlheadlamp.ZWDJGCZPY_PD) > 0)
                            {

                                strJCDJ = "";
                                if (Convert.ToInt32(mdlheadlamp.ZWDJGCZPY_PD) == 2)
                                {
                                    strJCDJ = "YBX";
                                }
                                strStandard = mdlheadlamp.JGCZPYXZXX + FromTo + mdlheadlamp.JGCZPYXZSX;
                                tpl = dicTestItem["key58"];
                                if (string.IsNullOrEmpty(mdlheadlamp.JGCZPYXZXX.Trim()) || string.IsNullOrEmpty(mdlheadlamp.JGCZPYXZSX.Trim()))
                                {
                                    strStandard = tpl.Item4;
                                }
                                dicTestItem["key58"] = new Tuple<string, string, string, string, string, string>("58", "左外灯近光垂直偏移量(H)", mdlheadlamp.ZWDJGCZPY, strStandard, GetPDResult(mdlheadlamp.ZWDJGCZPY_PD), strJCDJ);
                            }
                        }
                        // The low-beam horizontal offset uses the JGZD limits and the same 右/左
                        // formatting.
                        if (!string.IsNullOrEmpty(mdlheadlamp.ZWDJGSPPY_PD) && mdlheadlamp.ZWDJGSPPY_PD.Trim() != Nothing)
                        {
                            if (Convert.ToInt32(mdlheadlamp.ZWDJGSPPY_PD) > 0)
                            {
                                string strTemp = "";
                                if (Convert.ToDecimal(mdlheadlamp.ZWDJGSPPYL) < 0)
                                {
                                    strTemp = "右" + Math.Abs(Convert.ToInt32(mdlheadlamp.ZWDJGSPPYL));
                                }
                                else
                                {
                                    strTemp = "左" + mdlheadlamp.ZWDJGSPPYL;
                                }
                                strStandard = "右" + mdlheadlamp.JGZDYPXZ + FromTo + "左" + mdlheadlamp.JGZDZPXZ;
                                tpl = dicTestItem["key59"];
                                if (string.IsNullOrEmpty(mdlheadlamp.JGZDYPXZ.Trim()) || string.IsNullOrEmpty(mdlheadlamp.JGZDZPXZ.Trim()))
                                {
                                    strStandard = tpl.Item4;
                                }
                                if (bShowDGSPPY)
                                {
                                    dicTestItem["key59"] = new Tuple<string, string, string, string, string, string>("59", "左外灯近光水平偏移量", strTemp, strStandard, NoAudit, "");

                                }
                            }
                        }
                        #endregion
                        break;
                    #region 内灯光轴偏移量判定
                    // Left inner lamp, keys 60 to 62: high-beam intensity and the high-beam
                    // vertical and horizontal offsets.
                    case "H2":
                        if (!string.IsNullOrEmpty(mdlheadlamp.ZNDYGGQ_PD) && mdlheadlamp.ZNDYGGQ_PD.Trim() != Nothing)
                        {
                            if (Convert.ToInt32(mdlheadlamp.ZNDYGGQ_PD) > 0)
                            {
                                strJCDJ = "";
                                if (Convert.ToInt32(mdlheadlamp.ZNDYGGQ_PD) == 2)
                                {
                                    strJCDJ = "GJX";
                                }

                                // Same shared intensity minimum as the outer lamps.
                                strStandard = MoreThan + mdlheadlamp.DGGQXZ;
                                tpl = dicTestItem["key60"];
                                if (string.IsNullOrEmpty(mdlheadlamp.DGGQXZ.Trim()))
                                {
                                    strStandard = tpl.Item4;
                                }
                                dicTestItem["key60"] = new Tuple<string, string, string, string, string, string>("60", "左内灯远光光强(cd)", mdlheadlamp.ZNDYGGQ, strStandard, GetPDResult(mdlheadlamp.ZNDYGGQ_PD), strJCDJ);
                            }

                        }
                        if (!string.IsNullOrEmpty(mdlheadlamp.ZNDYGCZPY_PD) && mdlheadlamp.ZNDYGCZPY_PD.Trim() != Nothing)
                        {
                            if (Convert.ToInt32(mdlheadlamp.ZNDYGCZPY_PD) > 0)
                            {
                                strJCDJ = "";
                                if (Convert.ToInt32(mdlheadlamp.ZNDYGCZPY_PD) == 2)
                                {
                                    strJCDJ = "YBX";
                                }

                                // Same high-beam vertical range fields as the outer lamps.
                                strStandard = mdlheadlamp.YGCZPYXZXX + FromTo + mdlheadlamp.YGCZPYXZSX;
                                tpl = dicTestItem["key61"];
                                if (string.IsNullOrEmpty(mdlheadlamp.YGCZPYXZXX.Trim()) || string.IsNullOrEmpty(mdlheadlamp.YGCZPYXZSX.Trim()))
                                {
                                    strStandard = tpl.Item4;
                                }
                                // The verdict is inline here, while the left outer lamp's matching
                                // row calls GetPDResult.
                                dicTestItem["key61"] = new Tuple<string, string, string, string, string, string>("61", "左内灯远光垂直偏移量(H)", mdlheadlamp.ZNDYGCZPY, strStandard, Convert.ToInt32(mdlheadlamp.ZNDYGCZPY_PD) == 1 ? (PassC) : (FailC), strJCDJ);
                            }
                        }

                        // The horizontal standard uses the same YGZD limits as the left outer high
                        // beam; the blank check simply tests them in the opposite order.
                        if (!string.IsNullOrEmpty(mdlheadlamp.ZNDYGSPPY_PD) && mdlheadlamp.ZNDYGSPPY_PD.Trim() != Nothing)
                        {
                            if (Convert.ToInt32(mdlheadlamp.ZNDYGSPPY_PD) > 0)
                            {
                                string strTemp = "";
                                if (Convert.ToDecimal(mdlheadlamp.ZNDYGSPPYL) < 0)
                                {
                                    strTemp = "右" + Math.Abs(Convert.ToInt32(mdlheadlamp.ZNDYGSPPYL));
                                }
                                else
                                {
                                    strTemp = "左" + mdlheadlamp.ZNDYGSPPYL;
                                }
                                strStandard = "右" + mdlheadlamp.YGZDYPXZ + FromTo + "左" + mdlheadlamp.YGZDZPXZ;
                                tpl = dicTestItem["key62"];
                                if (string.IsNullOrEmpty(mdlheadlamp.YGZDZPXZ.Trim()) || string.IsNullOrEmpty(mdlheadlamp.YGZDYPXZ.Trim()))
                                {
                                    strStandard = tpl.Item4;
                                }
                                if (bShowDGSPPY)
                                {
                                    dicTestItem["key62"] = new Tuple<string, string, string, string, string, string>("62", "左内灯远光水平偏移量", strTemp, strStandard, NoAudit, "");

                                }
                            }
                        }
                        #endregion
                        break;
                    #region 右外灯光轴偏移量
                    // Right outer lamp, keys 63 to 67, with the same five items as the left outer
                    // lamp.
                    case "H4":
                        if (!string.IsNullOrEmpty(mdlheadlamp.YWDYGGQ_PD) && mdlheadlamp.YWDYGGQ_PD.Trim() != Nothing)
                        {
                            if (Convert.ToInt32(mdlheadlamp.YWDYGGQ_PD) > 0)
                            {
                                strJCDJ = "";
                                if (Convert.ToInt32(mdlheadlamp.YWDYGGQ_PD) == 2)
                                {
                                    strJCDJ = "GJX";
                                }
                                strStandard = MoreThan + mdlheadlamp.DGGQXZ;
                                tpl = dicTestItem["key63"];
                                if (string.IsNullOrEmpty(mdlheadlamp.DGGQXZ.Trim()))
                                {
                                    strStandard = tpl.Item4;
                                }
                                dicTestItem["key63"] = new Tuple<string, string, string, string, string, string>("63", "右外灯远光光强(cd)", mdlheadlamp.YWDYGGQ, strStandard, GetPDResult(mdlheadlamp.YWDYGGQ_PD), strJCDJ);

                            }

                        }
                        if (!string.IsNullOrEmpty(mdlheadlamp.YWDYGCZPY_PD) && mdlheadlamp.YWDYGCZPY_PD.Trim() != Nothing)
                        {
                            if (Convert.ToInt32(mdlheadlamp.YWDYGCZPY_PD) > 0)
                            {
                                strJCDJ = "";
                                if (Convert.ToInt32(mdlheadlamp.YWDYGCZPY_PD) == 2)
                                {
                                    strJCDJ = "YBX";
                                }

                                strStandard = mdlheadlamp.YGCZPYXZXX + FromTo + mdlheadlamp.YGCZPYXZSX;
                                tpl = dicTestItem["key64"];
                                if (string.IsNullOrEmpty(mdlheadlamp.YGCZPYXZXX.Trim()) || string.IsNullOrEmpty(mdlheadlamp.YGCZPYXZSX.Trim()))
                                {
                                    strStandard = tpl.Item4;
                                }
                                dicTestItem["key64"] = new Tuple<string, string, string, string, string, string>("64", "右外灯远光垂直偏移量(H)", mdlheadlamp.YWDYGCZPY, strStandard, GetPDResult(mdlheadlamp.YWDYGCZPY_PD), strJCDJ);
                            }
                        }
                        // The right-side high-beam horizontal offset takes its limits from the
                        // YGYD fields, not the left lamp's YGZD fields.
                        if (!string.IsNullOrEmpty(mdlheadlamp.YWDYGSPPY_PD) && mdlheadlamp.YWDYGSPPY_PD.Trim() != Nothing)
                        {
                            if (Convert.ToInt32(mdlheadlamp.YWDYGSPPY_PD) > 0)
                            {
                                string strTemp = "";
                                if (Convert.ToDecimal(mdlheadlamp.YWDYGSPPYL) < 0)
                                {
                                    strTemp = "右" + Math.Abs(Convert.ToInt32(mdlheadlamp.YWDYGSPPYL));
                                }
                                else
                                {
                                    strTemp = "左" + mdlheadlamp.YWDYGSPPYL;
                                }
                                // The format matches the left side: 右 right limit, FromTo, 左 left
                                // limit, here from YGYDYPXZ and YGYDZPXZ.
                                strStandard = "右" + mdlheadlamp.YGYDYPXZ + FromTo + "左" + mdlheadlamp.YGYDZPXZ;
                                tpl = dicTestItem["key65"];
                                if (string.IsNullOrEmpty(mdlheadlamp.YGYDYPXZ.Trim()) || string.IsNullOrEmpty(mdlheadlamp.YGYDZPXZ.Trim()))
                                {
                                    strStandard = tpl.Item4;
                                }
                                if (bShowDGSPPY)
                                {
                                    dicTestItem["key65"] = new Tuple<string, string, string, string, string, string>("65", "右外灯远光水平偏移量", strTemp, strStandard, NoAudit, "");

                                }
                            }
                        }
                        // The low-beam vertical offset reuses the JGCZPY range fields shared with
                        // the left lamp.
                        if (!string.IsNullOrEmpty(mdlheadlamp.YWDJGCZPY_PD) && mdlheadlamp.YWDJGCZPY_PD.Trim() != Nothing)
                        {
                            if (Convert.ToInt32(mdlheadlamp.YWDJGCZPY_PD) > 0)
                            {
                                strJCDJ = "";
                                if (Convert.ToInt32(mdlheadlamp.YWDJGCZPY_PD) == 2)
                                {
                                    strJCDJ = "YBX";
                                }

                                strStandard = mdlheadlamp.JGCZPYXZXX + FromTo + mdlheadlamp.JGCZPYXZSX;
                                tpl = dicTestItem["key66"];
                                if (string.IsNullOrEmpty(mdlheadlamp.JGCZPYXZXX.Trim()) || string.IsNullOrEmpty(mdlheadlamp.JGCZPYXZSX.Trim()))
                                {
                                    strStandard = tpl.Item4;
                                }
                                dicTestItem["key66"] = new Tuple<string, string, string, string, string, string>("66", "右外灯近光垂直偏移量(H)", mdlheadlamp.YWDJGCZPY, strStandard, GetPDResult(mdlheadlamp.YWDJGCZPY_PD), strJCDJ);
                            }
                        }
                        // The low-beam horizontal offset uses the right-side JGYD limits.
                        if (!string.IsNullOrEmpty(mdlheadlamp.YWDJGSPPY_PD) && mdlheadlamp.YWDJGSPPY_PD.Trim() != Nothing)
                        {
                            if (Convert.ToInt32(mdlheadlamp.YWDJGSPPY_PD) > 0)
                            {
                                string strTemp = "";
                                if (Convert.ToDecimal(mdlheadlamp.YWDJGSPPYL) < 0)
                                {
                                    strTemp = "右" + Math.Abs(Convert.ToInt32(mdlheadlamp.YWDJGSPPYL));
                                }
                                else
                                {
                                    strTemp = "左" + mdlheadlamp.YWDJGSPPYL;
                                }
                                strStandard = "右" + mdlheadlamp.JGYDYPXZ + FromTo + "左" + mdlheadlamp.JGYDZPXZ;
                                tpl = dicTestItem["key67"];
                                if (string.IsNullOrEmpty(mdlheadlamp.JGYDYPXZ.Trim()) || string.IsNullOrEmpty(mdlheadlamp.JGYDZPXZ.Trim()))
                                {
                                    strStandard = tpl.Item4;
                                }
                                if (bShowDGSPPY)
                                {
                                    dicTestItem["key67"] = new Tuple<string, string, string, string, string, string>("67", "右外灯近光水平偏移量", strTemp, strStandard, NoAudit, "");

                                }
                            }
                        }
                        break;
                    #endregion
                    #region 右内灯光轴偏移量
                    // Right inner lamp, keys 68 to 70, with the same three items as the left inner
                    // lamp.
                    case "H3":
                        if (!string.IsNullOrEmpty(mdlheadlamp.YNDYGGQ_PD) && mdlheadlamp.YNDYGGQ_PD.Trim() != Nothing)
                        {
                            if (Convert.ToInt32(mdlheadlamp.YNDYGGQ_PD) > 0)
                            {
                                strJCDJ = "";
                                if (Convert.ToInt32(mdlheadlamp.YNDYGGQ_PD) == 2)
                                {
                                    strJCDJ = "GJX";
                                }

                                strStandard = MoreThan + mdlheadlamp.DGGQXZ;
                                tpl = dicTestItem["key68"];
                                if (string.IsNullOrEmpty(mdlheadlamp.DGGQXZ.Trim()))
                                {
                                    strStandard = tpl.Item4;
                                }
                                dicTestItem["key68"] = new Tuple<string, string, string, string, string, string>("68", "右内灯远光光强(cd)", mdlheadlamp.YNDYGGQ, strStandard, GetPDResult(mdlheadlamp.YNDYGGQ_PD), strJCDJ);
                            }

                        }
                        if (!string.IsNullOrEmpty(mdlheadlamp.YNDYGCZPY_PD) && mdlheadlamp.YNDYGCZPY_PD.Trim() != Nothing)
                        {
                            if (Convert.ToInt32(mdlheadlamp.YNDYGCZPY_PD) > 0)
                            {
                                strJCDJ = "";
                                if (Convert.ToInt32(mdlheadlamp.YNDYGCZPY_PD) == 2)
                                {
                                    strJCDJ = "YBX";
                                }

                                strStandard = mdlheadlamp.YGCZPYXZXX + FromTo + mdlheadlamp.YGCZPYXZSX;
                                tpl = dicTestItem["key69"];
                                if (string.IsNullOrEmpty(mdlheadlamp.YGCZPYXZXX.Trim()) || string.IsNullOrEmpty(mdlheadlamp.YGCZPYXZSX.Trim()))
                                {
                                    strStandard = tpl.Item4;
                                }
                                // The verdict is inline, as in the left inner lamp's vertical row.
                                dicTestItem["key69"] = new Tuple<string, string, string, string, string, string>("69", "右内灯远光垂直偏移量(H)", mdlheadlamp.YNDYGCZPY, strStandard, Convert.ToInt32(mdlheadlamp.YNDYGCZPY_PD) == 1 ? (PassC) : (FailC), strJCDJ);
                            }
                        }
                        // The horizontal offset uses the right-side YGYD limits and is written
                        // only while bShowDGSPPY is set.
                        if (!string.IsNullOrEmpty(mdlheadlamp.YNDYGSPPY_PD) && mdlheadlamp.YNDYGSPPY_PD.Trim() != Nothing)
                        {
                            if (Convert.ToInt32(mdlheadlamp.YNDYGSPPY_PD) > 0)
                            {
                                string strTemp = "";
                                if (Convert.ToDecimal(mdlheadlamp.YNDYGSPPYL) < 0)
                                {
                                    strTemp = "右" + Math.Abs(Convert.ToInt32(mdlheadlamp.YNDYGSPPYL));
                                }
                                else
                                {
                                    strTemp = "左" + mdlheadlamp.YNDYGSPPYL;
                                }
                                strStandard = "右" + mdlheadlamp.YGYDYPXZ + FromTo + "左" + mdlheadlamp.YGYDZPXZ;
                                tpl = dicTestItem["key70"];
                                if (string.IsNullOrEmpty(mdlheadlamp.YGYDZPXZ.Trim()) || string.IsNullOrEmpty(mdlheadlamp.YGYDYPXZ.Trim()))
                                {
                                    strStandard = tpl.Item4;
                                }
                                if (bShowDGSPPY)
                                {
                                    dicTestItem["key70"] = new Tuple<string, string, string, string, string, string>("70", "右内灯远光水平偏移量", strTemp, strStandard, NoAudit, "");
                                }
                            }
                        }
                        #endregion
                        break;
                    #region 车速表判定
                    // Speedometer goes to key71 with a range standard and YBX as the code-2 grade.
                    case "S1":
                        if (!string.IsNullOrEmpty(mdlspeed.SD_PD) && Convert.ToInt32(mdlspeed.SD_PD) > 0)
                        {
                            strJCDJ = "";
                            if (Convert.ToInt32(mdlspeed.SD_PD) == 2)
                            {
                                strJCDJ = "YBX";
                            }
                            // The range is SDBZXX, FromTo, SDBZSX. If either bound is blank,
                            // key71's stored standard is used. The displayed value is SCSD.
                            strStandard = mdlspeed.SDBZXX + FromTo + mdlspeed.SDBZSX;
                            tpl = dicTestItem["key71"];
                            if (string.IsNullOrEmpty(mdlspeed.SDBZXX.Trim()) || string.IsNullOrEmpty(mdlspeed.SDBZSX.Trim()))
                            {
                                strStandard = tpl.Item4;
                            }
                            dicTestItem["key71"] = new Tuple<string, string, string, string, string, string>("71", "车速表(km/h)", mdlspeed.SCSD, strStandard, GetPDResult(mdlspeed.SD_PD), strJCDJ);
                        }
                        #endregion
                        break;
                    #region 喇叭判定
                    // Horn sound level goes to key72 with a range standard and GJX for code 2.
                    case "L1":
                        if (!string.IsNullOrEmpty(mdlspeaker.SJZ_PD) && Convert.ToInt32(mdlspeaker.SJZ_PD) > 0)
                        {
                            strJCDJ = "";
                            if (Convert.ToInt32(mdlspeaker.SJZ_PD) == 2)
                            {
                                strJCDJ = "GJX";
                            }
                            // The range is SJXZXX, FromTo, SJXZSX, with the same either-blank
                            // fallback.
                            strStandard = mdlspeaker.SJXZXX + FromTo + mdlspeaker.SJXZSX;
                            tpl = dicTestItem["key72"];
                            if (string.IsNullOrEmpty(mdlspeaker.SJXZXX.Trim()) || string.IsNullOrEmpty(mdlspeaker.SJXZSX.Trim()))
                            {
                                strStandard = tpl.Item4;
                            }
                            dicTestItem["key72"] = new Tuple<string, string, string, string, string, string>("72", "喇叭声压级(dB(A))", mdlspeaker.SCSJZ, strStandard, GetPDResult(mdlspeaker.SJZ_PD), strJCDJ);
                        }
                        #endregion
                        break;
                    #region 前轴减震器判定
                    // Front suspension, keys 73 to 75: left and right absorption and their
                    // difference, all graded YBX for code 2.
                    case "U0":
                        if (!string.IsNullOrEmpty(mdlsuspension.QZZLXSLV_PD) && Convert.ToInt32(mdlsuspension.QZZLXSLV_PD) > 0)
                        {
                            strJCDJ = "";
                            if (Convert.ToInt32(mdlsuspension.QZZLXSLV_PD) == 2)
                            {
                                strJCDJ = "YBX";
                            }
                            // Both wheels use the lower bound QZXSLVXZXX, so the left and right
                            // rows show the same standard.
                            strStandard = MoreThan + mdlsuspension.QZXSLVXZXX;
                            tpl = dicTestItem["key73"];
                            if (string.IsNullOrEmpty(mdlsuspension.QZXSLVXZXX.Trim()))
                            {
                                strStandard = tpl.Item4;
                            }
                            dicTestItem["key73"] = new Tuple<string, string, string, string, string, string>("73", "前轴左轮吸收率(%)", mdlsuspension.QZZLXSLV, strStandard, GetPDResult(mdlsuspension.QZZLXSLV_PD), strJCDJ);
                        }
                        if (!string.IsNullOrEmpty(mdlsuspension.QZYLXSLV_PD) && Convert.ToInt32(mdlsuspension.QZYLXSLV_PD) > 0)
                        {
                            strJCDJ = "";
                            if (Convert.ToInt32(mdlsuspension.QZYLXSLV_PD) == 2)
                            {
                                strJCDJ = "YBX";
                            }
                            strStandard = MoreThan + mdlsuspension.QZXSLVXZXX;
                            tpl = dicTestItem["key74"];
                            if (string.IsNullOrEmpty(mdlsuspension.QZXSLVXZXX.Trim()))
                            {
                                strStandard = tpl.Item4;
                            }
                            dicTestItem["key74"] = new Tuple<string, string, string, string, string, string>("74", "前轴右轮吸收率(%)", mdlsuspension.QZYLXSLV, strStandard, GetPDResult(mdlsuspension.QZYLXSLV_PD), strJCDJ);
                        }
                        if (!string.IsNullOrEmpty(mdlsuspension.QZXSLVC_PD) && Convert.ToInt32(mdlsuspension.QZXSLVC_PD) > 0)
                        {
                            strJCDJ = "";
                            if (Convert.ToInt32(mdlsuspension.QZXSLVC_PD) == 2)
                            {
                                strJCDJ = "YBX";
                            }
                            // The difference row uses an upper bound, QZXSLVCXZSX, with the
                            // LessThan prefix.
                            strStandard = LessThan + mdlsuspension.QZXSLVCXZSX;
                            tpl = dicTestItem["key75"];
                            if (string.IsNullOrEmpty(mdlsuspension.QZXSLVCXZSX.Trim()))
                            {
                                strStandard = tpl.Item4;
                            }
                            dicTestItem["key75"] = new Tuple<string, string, string, string, string, string>("75", "前轴吸收率差(%)", mdlsuspension.QZXSLVC, strStandard, GetPDResult(mdlsuspension.QZXSLVC_PD), strJCDJ);
                        }
                        break;
                    #endregion
                    #region 后轴减震器判定
                    // Rear suspension, keys 76 to 78, mirrors the front from the HZ fields.
                    case "U1":
                        if (!string.IsNullOrEmpty(mdlsuspension.HZZLXSLV_PD) && Convert.ToInt32(mdlsuspension.HZZLXSLV_PD) > 0)
                        {
                            strJCDJ = "";
                            if (Convert.ToInt32(mdlsuspension.HZZLXSLV_PD) == 2)
                            {
                                strJCDJ = "YBX";
                            }
                            strStandard = MoreThan + mdlsuspension.HZXSLVXZXX;
                            tpl = dicTestItem["key76"];
                            if (string.IsNullOrEmpty(mdlsuspension.HZXSLVXZXX.Trim()))
                            {
                                strStandard = tpl.Item4;
                            }
                            dicTestItem["key76"] = new Tuple<string, string, string, string, string, string>("76", "后轴左轮吸收率(%)", mdlsuspension.HZZLXSLV, strStandard, GetPDResult(mdlsuspension.HZZLXSLV_PD), strJCDJ);

                        }
                        if (!string.IsNullOrEmpty(mdlsuspension.HZYLXSLV_PD) && Convert.ToInt32(mdlsuspension.HZYLXSLV_PD) > 0)
                        {
                            strJCDJ = "";
                            if (Convert.ToInt32(mdlsuspension.HZYLXSLV_PD) == 2)
                            {
                                strJCDJ = "YBX";
                            }
                            strStandard = MoreThan + mdlsuspension.HZXSLVXZXX;
                            tpl = dicTestItem["key77"];
                            if (string.IsNullOrEmpty(mdlsuspension.HZXSLVXZXX.Trim()))
                            {
                                strStandard = tpl.Item4;
                            }
                            dicTestItem["key77"] = new Tuple<string, string, string, string, string, string>("77", "后轴右轮吸收率(%)", mdlsuspension.HZYLXSLV, strStandard, GetPDResult(mdlsuspension.HZYLXSLV_PD), strJCDJ);
                        }
                        if (!string.IsNullOrEmpty(mdlsuspension.HZXSLVC_PD) && Convert.ToInt32(mdlsuspension.HZXSLVC_PD) > 0)
                        {
                            strJCDJ = "";
                            if (Convert.ToInt32(mdlsuspension.HZXSLVC_PD) == 2)
                            {
                                strJCDJ = "YBX";
                            }
                            // The rear difference is judged against the upper bound HZXSLVCXZSX. A
                            // blank value keeps key78's stored standard.
                            strStandard = LessThan + mdlsuspension.HZXSLVCXZSX;
                            tpl = dicTestItem["key78"];
                            if (string.IsNullOrEmpty(mdlsuspension.HZXSLVCXZSX.Trim()))
                            {
                                strStandard = tpl.Item4;
                            }
                            dicTestItem["key78"] = new Tuple<string, string, string, string, string, string>("78", "后轴吸收率差(%)", mdlsuspension.HZXSLVC, strStandard, GetPDResult(mdlsuspension.HZXSLVC_PD), strJCDJ);
                        }
                        break;
                        #endregion
                }
            }
            #endregion
        }
    }
}
