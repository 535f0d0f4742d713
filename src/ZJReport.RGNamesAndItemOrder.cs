/*
 * Grades six manual chassis checks and turns check-item ids into item names. Both steps add to the
 * shared dicLevel defect counters (FJX_F, FJX_YJ_T, FJX_EJ_T, GJX_F, YBX_F), so each call raises
 * those tallies. The bJSDJPD flag decides whether ids are first converted to JSDJPDNUM values by
 * GetMSResult, and whether GetRGNameAndLevel matches on JSDJPDNUM or on MID. Both steps read the
 * OUTLOOK_CHASISS_SUBITEM table with the same filter. ZJSortJYXMByJCLSH builds the report's list
 * of test items as (code, result table, rank) from the vehicle record's JYXM field plus some fixed
 * extra items, then orders them by rank.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using Model;
using BLL;
using System.Data;
using System.Data.SqlClient;
using DBUtility;

namespace WelriRex
{
    /// <summary>
    /// 转鼓检测报告
    /// </summary>
    public partial class ZJReport : VehicleBase
    {
        /// <summary>
        /// 根据公司的报告要求，获取底盘检查等级
        /// </summary>
        /// <param name="M_RESULT_CHASISS_MANUAL_ZJ"></param>
        /// <returns></returns>
        private string[] GetRG_FJX_Info(Model.RESULT_CHASISS_MANUAL_ZJ M_RESULT_CHASISS_MANUAL_ZJ)
        {
            // Slot 0 is the grade, which stays NothingC until some item is graded "2" and then
            // becomes FailC. Slot 1 gathers the failed items, and is PassC when there is none.
            string[] arrResult = new string[] { NothingC, "" };
            #region 获取轮胎花纹深度状况检验结果
            if (!string.IsNullOrEmpty(M_RESULT_CHASISS_MANUAL_ZJ.LTHWSD_PD))
            {
                // Code "2" counts one FJX_F failure and fails the grade. Code "10" counts one
                // FJX_YJ_T and "11" one FJX_EJ_T. Empty or other codes change nothing.
                if (M_RESULT_CHASISS_MANUAL_ZJ.LTHWSD_PD == "2")
                {
                    dicLevel["FJX_F"] = dicLevel["FJX_F"] + 1;
                    arrResult[0] = FailC;
                    // This assigns rather than appends because tread depth is the first check and
                    // slot 1 is still empty here.
                    arrResult[1] = "轮胎花纹深度、";
                }
                else if (M_RESULT_CHASISS_MANUAL_ZJ.LTHWSD_PD == "10")
                {
                    dicLevel["FJX_YJ_T"] = dicLevel["FJX_YJ_T"] + 1;
                }
                else if (M_RESULT_CHASISS_MANUAL_ZJ.LTHWSD_PD == "11")
                {
                    dicLevel["FJX_EJ_T"] = dicLevel["FJX_EJ_T"] + 1;
                }
            }
            #endregion
            #region 获取门窗玻璃检验结果
            if (!string.IsNullOrEmpty(M_RESULT_CHASISS_MANUAL_ZJ.MCBL_PD))
            {
                if (M_RESULT_CHASISS_MANUAL_ZJ.MCBL_PD == "2")
                {
                    dicLevel["FJX_F"] = dicLevel["FJX_F"] + 1;
                    arrResult[0] = FailC;
                    // Later checks append their names, so failing tread depth and glass gives
                    // "轮胎花纹深度、门窗玻璃、", trailing separator included.
                    arrResult[1] = arrResult[1] + "门窗玻璃、";
                }
                else if (M_RESULT_CHASISS_MANUAL_ZJ.MCBL_PD == "10")
                {
                    dicLevel["FJX_YJ_T"] = dicLevel["FJX_YJ_T"] + 1;
                }
                else if (M_RESULT_CHASISS_MANUAL_ZJ.MCBL_PD == "11")
                {
                    dicLevel["FJX_EJ_T"] = dicLevel["FJX_EJ_T"] + 1;
                }
            }
            #endregion
            #region 车身与驾驶室漆面颜色（喷漆施工质量）如果检验结果是2，结果为不合格
            if (!string.IsNullOrEmpty(M_RESULT_CHASISS_MANUAL_ZJ.CSYJSSL_PD))
            {
                if (M_RESULT_CHASISS_MANUAL_ZJ.CSYJSSL_PD == "2")
                {
                    dicLevel["FJX_F"] = dicLevel["FJX_F"] + 1;
                    arrResult[0] = FailC;
                    arrResult[1] = arrResult[1] + "车身与驾驶室、";
                }
                else if (M_RESULT_CHASISS_MANUAL_ZJ.CSYJSSL_PD == "10")
                {
                    dicLevel["FJX_YJ_T"] = dicLevel["FJX_YJ_T"] + 1;
                }
                else if (M_RESULT_CHASISS_MANUAL_ZJ.CSYJSSL_PD == "11")
                {
                    dicLevel["FJX_EJ_T"] = dicLevel["FJX_EJ_T"] + 1;
                }
            }
            #endregion
            #region 对称部位高度差
            if (!string.IsNullOrEmpty(M_RESULT_CHASISS_MANUAL_ZJ.DCBWGDC_PD))
            {
                if (M_RESULT_CHASISS_MANUAL_ZJ.DCBWGDC_PD == "2")
                {
                    dicLevel["FJX_F"] = dicLevel["FJX_F"] + 1;
                    arrResult[0] = FailC;
                    arrResult[1] = arrResult[1] + "对称部位高度差、";
                }
                else if (M_RESULT_CHASISS_MANUAL_ZJ.DCBWGDC_PD == "10")
                {
                    dicLevel["FJX_YJ_T"] = dicLevel["FJX_YJ_T"] + 1;
                }
                else if (M_RESULT_CHASISS_MANUAL_ZJ.DCBWGDC_PD == "11")
                {
                    dicLevel["FJX_EJ_T"] = dicLevel["FJX_EJ_T"] + 1;
                }
            }            
            #endregion
            #region 车身表面涂装检验结果
            if (!string.IsNullOrEmpty(M_RESULT_CHASISS_MANUAL_ZJ.CSBMTZ_PD))
            {
                if (M_RESULT_CHASISS_MANUAL_ZJ.CSBMTZ_PD == "2")
                {
                    dicLevel["FJX_F"] = dicLevel["FJX_F"] + 1;
                    arrResult[0] = FailC;
                    arrResult[1] = arrResult[1] + "车身表面涂装、";
                }
                else if (M_RESULT_CHASISS_MANUAL_ZJ.CSBMTZ_PD == "10")
                {
                    dicLevel["FJX_YJ_T"] = dicLevel["FJX_YJ_T"] + 1;
                }
                else if (M_RESULT_CHASISS_MANUAL_ZJ.CSBMTZ_PD == "11")
                {
                    dicLevel["FJX_EJ_T"] = dicLevel["FJX_EJ_T"] + 1;
                }
            }
            #endregion
            #region 转向盘最大自由转动量 如果检验结果是2，结果为不合格
            // This follows the same rule as the checks above. Each of the six checks adds one to
            // at most one counter, so one record adds at most six in total across FJX_F, FJX_YJ_T
            // and FJX_EJ_T.
            if (!string.IsNullOrEmpty(M_RESULT_CHASISS_MANUAL_ZJ.ZXPZDZYZDL_PD))
            {
                if (M_RESULT_CHASISS_MANUAL_ZJ.ZXPZDZYZDL_PD == "2")
                {
                    dicLevel["FJX_F"] = dicLevel["FJX_F"] + 1;
                    arrResult[0] = FailC;
                    arrResult[1] = arrResult[1] + "转向盘最大自由转动量、";
                }
                else if (M_RESULT_CHASISS_MANUAL_ZJ.ZXPZDZYZDL_PD == "10")
                {
                    dicLevel["FJX_YJ_T"] = dicLevel["FJX_YJ_T"] + 1;
                }
                else if (M_RESULT_CHASISS_MANUAL_ZJ.ZXPZDZYZDL_PD == "11")
                {
                    dicLevel["FJX_EJ_T"] = dicLevel["FJX_EJ_T"] + 1;
                }
            }
            #endregion
            // Slot 1 is empty only when no check scored "2". Slot 0 is then still NothingC, so a
            // pass comes back as { NothingC, PassC }.
            if (arrResult[1] == "")
            {
                arrResult[1] = PassC;
            }
            return arrResult;
        }

        /// <summary>
        /// 要求检查项目序号，转换为名称
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        private string GetRGNameByIndex(string str)
        {
            string strResult = "";
            // The input is read as a list only if it contains a comma. A single id with no comma,
            // or an empty string, yields Nothing rather than a name.
            if (str.Contains(","))
            {
                // Empty pieces are skipped, so "3,5," splits into "3", "5" and "" and gives the
                // two names, each followed by "、". An id with no matching row still adds a bare
                // "、", because its name is "".
                string[] strArray = str.Split(',');
                for (int i = 0; i < strArray.Length; i++)
                {
                    if (!string.IsNullOrEmpty(strArray[i]))
                    {
                        // Every lookup also raises the level counters, so converting the same
                        // string twice counts its defects twice.
                        strResult = strResult + GetRGNameAndLevel(strArray[i]) + "、";
                    }
                }
            }
            else
            {
                strResult = Nothing;
            }
            return strResult;
        }

        /// <summary>
        /// 车型自动过滤规则
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        private string GetMSResult(string str)
        {
            string strResult = "";
            BLL.OUTLOOK_CHASISS_SUBITEM_BLL bllOutLook = new OUTLOOK_CHASISS_SUBITEM_BLL();
            // Blank or whitespace-only input gives Nothing. The NothingC and Nothing markers pass
            // through unchanged, so they are never split as ids.
            if (!string.IsNullOrEmpty(str.Trim()))
            {
                if (str == NothingC)
                {
                    strResult = NothingC;
                }
                else if (str == Nothing)
                {
                    strResult = Nothing;
                }
                else
                {
                    #region 添加：只有公安交管需要此规则
                    // With bJSDJPD set, each non-empty id is replaced by its JSDJPDNUM and
                    // followed by a comma, so "a,b" becomes "numA,numB,", the comma-ended form
                    // GetRGNameByIndex splits. Otherwise the string is returned as given,
                    // untrimmed.
                    if (bJSDJPD)
                    {
                        string[] strArray = str.Split(',');
                        for (int i = 0; i < strArray.Length; i++)
                        {
                            if (!string.IsNullOrEmpty(strArray[i]))
                            {
                                strResult = strResult + GetIndexChangedJSDJ(strArray[i]) + ",";
                            }
                        }
                    }
                    else
                    {
                        strResult = str;
                    }
                    #endregion
                }
            }
            else
            {
                strResult = Nothing;
            }
            return strResult;
        }

        private string GetIndexChangedJSDJ(string strRG)
        {
            try
            {
                // The query restricts to APPLYCLASS '2' and MITEMID 2 to 7, the same filter
                // GetRGNameAndLevel uses, so a converted number can be looked up there again.
                // Quotes in the id are doubled to keep it inside the SQL literal, and the ordering
                // puts the lowest JSDJPDNUM first.
                string strSql = " SELECT JSDJPDNUM FROM OUTLOOK_CHASISS_SUBITEM where APPLYCLASS='2' and MITEMID>1 and MITEMID<8 and MID='" + strRG.Replace("'", "''") + "'  order by JSDJPDNUM asc";
                return DbHelper.GetValue(strSql);
            }
            catch (Exception)
            {

                // A query failure is thrown on, so that no empty code takes the item's place.
                throw;
            }
            
        }
        /// <summary>
        /// 根据检查项目序号获取检测项目名称和缺陷等级
        /// </summary>
        /// <param name="strIndex"></param>
        /// <returns></returns>
        private string GetRGNameAndLevel(string strIndex)
        {
            BLL.OUTLOOK_CHASISS_SUBITEM_BLL bllOutLook = new OUTLOOK_CHASISS_SUBITEM_BLL();
            #region 获取记录缺陷等级
            // The input is matched on JSDJPDNUM when bJSDJPD is set, the form GetMSResult produces
            // under that flag, and on MID otherwise.
            if (bJSDJPD)
            {
                var modelArray = bllOutLook.GetModelList("APPLYCLASS='2' and MITEMID>1 and MITEMID<8 and JSDJPDNUM='" + strIndex.Replace("'", "''") + "'");
                if (modelArray.Length > 0)
                {
                    // Only the first matching row is used. JSDJPDType 1 adds to GJX_F, 2 to YBX_F
                    // and 3 to FJX_F. Any other type counts nothing, but the name is still
                    // returned.
                    if (modelArray[0].JSDJPDType == 1)
                    {
                        dicLevel["GJX_F"] = dicLevel["GJX_F"] + 1;
                    }
                    else if (modelArray[0].JSDJPDType == 2)
                    {
                        dicLevel["YBX_F"] = dicLevel["YBX_F"] + 1;
                    }
                    else if (modelArray[0].JSDJPDType == 3)
                    {
                        dicLevel["FJX_F"] = dicLevel["FJX_F"] + 1;
                    }
                    return modelArray[0].MNAME;
                }
            }
            else
            {
                // The MID branch applies the same first-row and type-to-counter rule as the
                // JSDJPDNUM branch above.
                var modelArray = bllOutLook.GetModelList("APPLYCLASS='2' and MITEMID>1 and MITEMID<8 and MID='" + strIndex.Replace("'", "''") + "'");
                if (modelArray.Length > 0)
                {
                    if (modelArray[0].JSDJPDType == 1)
                    {
                        dicLevel["GJX_F"] = dicLevel["GJX_F"] + 1;
                    }
                    else if (modelArray[0].JSDJPDType == 2)
                    {
                        dicLevel["YBX_F"] = dicLevel["YBX_F"] + 1;
                    }
                    else if (modelArray[0].JSDJPDType == 3)
                    {
                        dicLevel["FJX_F"] = dicLevel["FJX_F"] + 1;
                    }
                    return modelArray[0].MNAME;
                }
            }
            #endregion
            // When no row matches, the name is empty and no counter changes.
            return "";
        }

        /// <summary>
        /// 车辆检查项目排序
        /// 轴重报告顺序：1.底盘常规 2.制动（和整车一起） 3.道路试验 4.侧滑 5.排放 6.车灯 7.车速 8.悬挂 9.喇叭
        /// 其他项目在最后面添加排序，用于取数时候没有取到的数据项目排序  
        /// 注意排序方式：报告中的项目必须排成要求的顺序；其他项目可以不按顺序添加
        /// </summary>
        /// <param name="lst"></param>
        /// <param name="jclsh"></param>
        /// <returns></returns>
        private List<Tuple<string, string, int>> ZJSortJYXMByJCLSH(List<Tuple<string, string, int>> lst, string jclsh)
        {
            #region 添加项目后起名加S1 S2等做区分的项目名称
            RESULT_VEHICLE_INFO_BLL bllVehclieInfo = new RESULT_VEHICLE_INFO_BLL();
            // This reads the JYXM item list of the record whose key is jclsh.
            RESULT_VEHICLE_INFO model = bllVehclieInfo.GetModel(jclsh);
            if (!string.IsNullOrEmpty(model.JYXM))
            {
                // JYXM is used only when it contains a comma and ends with one. "B1,H1," is cut to
                // "B1,H1" and adds B1 and H1, and "B1," adds B1. "B1" with no trailing comma adds
                // nothing.
                if (model.JYXM.Contains(",") && model.JYXM.Substring(model.JYXM.Length - 1, 1) == ",")
                {
                    string strjyxm = model.JYXM.Substring(0, model.JYXM.Length - 1);
                    if (strjyxm.Contains(","))
                    {
                        // Every piece must have at least one character, because ZJAddJYXMToList
                        // reads the first character of each code.
                        string[] arrjyxm = strjyxm.Split(',');
                        foreach (var itemjyxm in arrjyxm)
                        {
                            ZJAddJYXMToList(lst, itemjyxm);
                        }
                    }
                    else
                    {
                        ZJAddJYXMToList(lst, strjyxm);
                    }
                }
            }
            #endregion
            // If any brake item is listed but B9 is not, B9 is added at rank 2 so it sorts among
            // the brake items. Both tests ignore case.
            if (lst.Where(x => x.Item1.Substring(0, 1).ToLower() == "b").ToList().Count > 0 && lst.Where(x => x.Item1.ToLower() == "b9").ToList().Count == 0)
            {
                lst.Add(new Tuple<string, string, int>("B9", "RESULT_BRAKE", 2));
            }
            // R4 is added at rank 3 whenever any road item is present, whether or not R4 is
            // already in the list.
            if (lst.Where(x => x.Item1.Substring(0, 1).ToLower() == "r").ToList().Count > 0)
            {
                lst.Add(new Tuple<string, string, int>("R4", "RESULT_ROAD", 3));
            }
            #region 添加生产一致性检验结果
            //是否是新车
            if (IsNewVehicle && !IsGC)
            {
                // For a new vehicle that is not IsGC, G0 and G5 join the chassis group at rank 1.
                // X4 is added when IsCYC and X1 when IsQYC, both at rank 5.
                lst.Add(new Tuple<string, string, int>("G0", "RESULT_DPCG", 1));
                lst.Add(new Tuple<string, string, int>("G5", "RESULT_DPCG", 1));
                if (IsCYC)
                {
                    lst.Add(new Tuple<string, string, int>("X4", "RESULT_ZYJS", 5));
                }
                if (IsQYC)
                {
                    lst.Add(new Tuple<string, string, int>("X1", "RESULT_SDS", 5));
                }
            }
            #endregion
            // OrderBy is a stable sort, so items of equal rank keep the order they were added in.
            // For example, B1 (2), H1 (6), G0 (1) come out as G0, B1, H1.
            return lst.OrderBy(x => x.Item3).ToList();
        }

        /// <summary>
        /// The first letter of the code, ignoring case, chooses the result table and report rank: g
        /// 1, b 2, r 3, a 4, x 5, h 6, s 7, u 8, l 9. These ranks follow the order given in
        /// ZJSortJYXMByJCLSH's summary, and the code is stored as given.
        /// </summary>
        private void ZJAddJYXMToList(List<Tuple<string, string, int>> lst, string jyxm)
        {
            switch (jyxm.Substring(0, 1).ToLower())
            {
                case "s":
                    lst.Add(new Tuple<string, string, int>(jyxm, "RESULT_SPEED", 7));
                    break;
                case "b":
                    lst.Add(new Tuple<string, string, int>(jyxm, "RESULT_BRAKE", 2));
                    break;
                case "g":
                    lst.Add(new Tuple<string, string, int>(jyxm, "RESULT_DPCG", 1));
                    break;
                case "h":
                    lst.Add(new Tuple<string, string, int>(jyxm, "RESULT_LAMP_ZJ", 6));
                    break;
                case "a":
                    lst.Add(new Tuple<string, string, int>(jyxm, "RESULT_SIDESLIP", 4));
                    break;
                case "r":
                    lst.Add(new Tuple<string, string, int>(jyxm, "RESULT_ROAD", 3));
                    break;
                case "u":
                    lst.Add(new Tuple<string, string, int>(jyxm, "RESULT_SUSPENSION", 8));
                    break;
                case "l":
                    lst.Add(new Tuple<string, string, int>(jyxm, "RESULT_SPEAKER", 9));
                    break;
                case "x":
                    // Every emission code ranks 5 but names its own table, with x4 and x6 sharing
                    // RESULT_ZYJS. An x code outside x1 to x6 is not added.
                    if (jyxm.ToLower() == "x4" || jyxm.ToLower() == "x6")
                    {
                        lst.Add(new Tuple<string, string, int>(jyxm, "RESULT_ZYJS", 5));
                    }
                    else
                    {
                        if (jyxm.ToLower() == "x1")
                        {
                            lst.Add(new Tuple<string, string, int>(jyxm, "RESULT_SDS", 5));
                        }
                        else 
                        {
                            if (jyxm.ToLower() == "x2")
                            {
                                lst.Add(new Tuple<string, string, int>(jyxm, "RESULT_ASM", 5));
                            }
                            else
                            {
                                if (jyxm.ToLower() == "x3")
                                {
                                    lst.Add(new Tuple<string, string, int>(jyxm, "RESULT_VMAS", 5));
                                }
                                else
                                {
                                    if (jyxm.ToLower() == "x5")
                                    {
                                        lst.Add(new Tuple<string, string, int>(jyxm, "RESULT_LD", 5));
                                    }
                                }
                            }
                        }
                    }
                    break;
                // A code with an unlisted first letter is not added, so it never appears in the
                // ordered list.
                default:
                    break;
            }
        }
    }
}
