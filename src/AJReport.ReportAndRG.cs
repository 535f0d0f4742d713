/*
 * Builds the rows of vehicle inspection report tables: base vehicle data, manual chassis verdicts,
 * size, kerb-mass and road-test figures, the list of standard codes, a verdict message and a
 * suggested next-inspection window. Each builder writes into a DataTable or DataSet that the
 * caller passes in and returns that same object. The builders read shared class state:
 * Vehicle_Info, JCLSH, the lstJCLSH list of serial numbers, lstJYXM, bTestRG and the vehicle
 * category flags. Where one vehicle has several serial numbers, the result records are loaded for
 * each number in list order and merged into the first one with ModelReflection.AutoMapping.
 * BindReportResource_RG fills the base table and then the verdict table of one DataSet.
 */
using BLL;
using DBUtility;
using Model;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace WelriRex
{
    /// <summary>
    /// 检测报告
    /// </summary>
    public partial class AJReport : VehicleBase
    {
        /// <summary>
        /// Returns true as soon as the vehicle record of any serial number in lstJCLSH has a JYXM
        /// containing "B0", "B1" or "B2". The match is a substring test, so a code list such as
        /// "A1,B1,C1" qualifies. An empty lstJCLSH gives false.
        /// </summary>
        private bool IsRoadTest()
        {
           bool IsRoad=false;
           RESULT_VEHICLE_INFO_BLL blRoad = new RESULT_VEHICLE_INFO_BLL();
            RESULT_VEHICLE_INFO modelRoad;
            foreach (var item in lstJCLSH)
            {
                modelRoad = blRoad.GetModel(item);
                if (modelRoad.JYXM.Contains("B0") || modelRoad.JYXM.Contains("B1") || modelRoad.JYXM.Contains("B2"))
                {
                    IsRoad = true; break;
                }
            }
            return IsRoad;
        }

     /// <summary>
     /// Fills the JY_Mess and JYJH columns of row 0 of the dtBase table and returns the same
     /// DataSet. The failed items go out through dicFailItems.
     /// </summary>
     public DataSet BindReportResource_Report(DataSet ds, out Dictionary<string,Tuple<string, string, string, string, string>>dicFailItems)
        {
            // The helpers look up tables by name, so ds must hold tables named dtBase and dtRG.
            // GetDataTableReport_YQ receives the whole DataSet.
            DataTable dtBase = GetDataTableReport_Base(ds.Tables["dtBase"]);
            Dictionary< string,Tuple<string, string, string, string>> dicPD;
            DataTable dtPd = GetDataTableReport_RG(ds.Tables["dtRG"], out dicPD);

            Dictionary<string, Tuple<string, string, string, string, string, string>> dicYQBrakeInfo;
            Dictionary<string, Tuple<string, string, string, string, string, string, string>> dicYQItemInfo;
            List<DataTable> dtYQ = GetDataTableReport_YQ(ds, out  dicYQBrakeInfo, out  dicYQItemInfo);
            // The message lists the Item1 text of each entry of dicYQFailItems in key order, with
            // "、" between entries. For example, entries "A" and "B" give "您的爱车A、B" followed by the
            // fixed request to repair and retest.
            string JYMess = "您的爱车";
                List<string> lstFailItem = dicYQFailItems.Keys.ToList();
                for (int i = 0; i < dicYQFailItems.Keys.Count; i++)
                {
                    if (i != dicYQFailItems.Keys.Count - 1)
                    {
                        JYMess += dicYQFailItems[lstFailItem[i]].Item1 + "、";
                    }
                    else
                    {
                        JYMess += dicYQFailItems[lstFailItem[i]].Item1;
                    }
                }
                // With no failed items, the built prefix is thrown away and the message becomes
                // exactly "合格".
                if (dicYQFailItems.Keys.Count > 0)
                {
                    JYMess += "不合格，请及时调修后复检，消除安全隐患。";
                }
                else { JYMess = "合格"; }
                // Row 0 must already exist in dtBase, or the indexer throws.
                ds.Tables["dtBase"].Rows[0]["JY_Mess"] = JYMess;
           // JCLSH and IsSingle select the suggestion record. See AJGetSuggestItems.
           ds.Tables["dtBase"].Rows[0]["JYJH"] = AJGetSuggestItems(JCLSH, IsSingle);


            // The caller receives the same dictionary object as dicYQFailItems, so changes made
            // through either reference show up in both.
            dicFailItems = dicYQFailItems;
            return ds;
        }

        /// <summary>
        /// Turns the SuggestItems list of the first matching BGD_SUGGEST record into text. Each
        /// comma-separated number is looked up in CONST_DEFINE_WEB_BLL and its Remark is appended.
        /// When there is no record or SuggestItems is empty, the result is "".
        /// </summary>
        private string AJGetSuggestItems(string JCLSH, bool bSingle)
        {
            string strJYJH = "";

            BGD_SUGGEST_BLL bllSuggest = new BGD_SUGGEST_BLL();
            // Single quotes are doubled so the serial number stays inside the SQL literal, and a
            // null JCLSH becomes an empty string. The bool is written in its ToString form, "True"
            // or "False".
            BGD_SUGGEST[] modelSuggest = bllSuggest.GetModelList("JCLSH='" + (JCLSH ?? "").Replace("'", "''") + "' and SingleFlag='" + bSingle + "'");

            if (modelSuggest.Length == 0)
            {
                return strJYJH;
            }

            // Only the first record is used, even when several match.
            if (!string.IsNullOrEmpty(modelSuggest[0].SuggestItems))
            {


                string strsSuggestItems = modelSuggest[0].SuggestItems;
    
                    CONST_DEFINE_WEB_BLL blDefine = new CONST_DEFINE_WEB_BLL();
                

                // The last character is always dropped, so SuggestItems must end with a separator.
                // For example, "3,7," becomes "3,7".
                strsSuggestItems = strsSuggestItems.Substring(0, strsSuggestItems.Length - 1);

                // With several ids, each Remark gets a trailing "\r\n". For example, "3,7" gives
                // Remark(3) + "\r\n" + Remark(7) + "\r\n". A single id such as "5" gives Remark(5)
                // with no line break.
                if (strsSuggestItems.Contains(","))
                {
                    string[] l_strSuggestItems = strsSuggestItems.Split(',');


                    foreach (string item in l_strSuggestItems)
                    {
                       
                        // Convert.ToInt32 throws FormatException for an empty or non-numeric id,
                        // and the exception reaches the caller.
                        strJYJH += blDefine.GetModel(Convert.ToInt32(item)).Remark + "\r\n";
                        
                    }
                }
                else
                {
                    strJYJH+=  blDefine.GetModel(Convert.ToInt32(strsSuggestItems)).Remark;
                }
            }
            return strJYJH;
        }


        /// <summary>
        /// Returns the start and end of the suggested next inspection window, each as "yyyy年MM月"
        /// with the month padded to two digits. A window stored in BGD_SUGGEST takes priority.
        /// Otherwise the window is computed from vInfo.CCDJRQ and vInfo.JCRQ, using month offsets
        /// that depend on the vehicle category flags.
        /// </summary>
        private string[] AJGetStartEndTime(RESULT_VEHICLE_INFO vInfo)
        {
            string[] strTime = new string[2];

            BGD_SUGGEST_BLL bll = new BGD_SUGGEST_BLL();
            // This lookup filters by JCLSH only, unlike AJGetSuggestItems, which also filters by
            // SingleFlag.
            BGD_SUGGEST[] model = bll.GetModelList("JCLSH='" + (vInfo.JCLSH ?? "").Replace("'", "''") + "'");

            if (model.Length > 0)
            {
                // The stored window is used only when both ends are non-empty, and it is returned
                // unchanged with no reformatting.
                if (!string.IsNullOrEmpty(model[0].SugNextStartTime) && !string.IsNullOrEmpty(model[0].SugNextEndTime))
                {
                    strTime[0] = model[0].SugNextStartTime;
                    strTime[1] = model[0].SugNextEndTime;
                    return strTime;
                }
            }

            // boolJJC is true when CLZLDH starts with "K" and IsXXKCAndWXKC is false. An empty
            // CLZLDH makes Substring throw.
            bool boolJJC = (((vInfo.CLZLDH.Substring(0, 1) == "K") && (!IsXXKCAndWXKC)) ? true : false);

            // Both dates go through Convert.ToDateTime, so an unparsable CCDJRQ or JCRQ throws
            // here.
            DateTime dtCCDJRQ = Convert.ToDateTime(vInfo.CCDJRQ);
            DateTime dtJCRQ = Convert.ToDateTime(vInfo.JCRQ);
            int iYear = Convert.ToDateTime(vInfo.JCRQ).Year;
            int iMonth = Convert.ToDateTime(vInfo.JCRQ).Month;
            bool bNextPor;

            // The branches are tested in order: IsYYC first, then IsHC or boolJJC, then
            // IsXXKCAndWXKC, then IsMTC. The first match decides the window. When none matches,
            // both array entries stay null.
            if (IsYYC)
            {

                if (GetTimeSpan(0, 5, dtCCDJRQ, dtJCRQ, out  bNextPor))
                {
                    // The window covers the two months before the anniversary one calendar year
                    // past the JCRQ year. For example, with CCDJRQ 2020-03-15 and JCRQ 2022-06-10,
                    // the year difference is 2, so the offsets are 34 and 36 months, giving
                    // "2023年01月" to "2023年03月". Only calendar years count here, not whether the
                    // anniversary has passed.
                    DateTime dtStart = dtCCDJRQ.AddMonths(((dtJCRQ.Year - dtCCDJRQ.Year) + 1) * 12 - 2);
                    DateTime dtEnd = dtCCDJRQ.AddMonths(((dtJCRQ.Year - dtCCDJRQ.Year) + 1) * 12);
                    strTime[0] = dtStart.Year + "年" + dtStart.Month.ToString("D2") + "月";
                    strTime[1] = dtEnd.Year + "年" + dtEnd.Month.ToString("D2") + "月";
                }
                else
                {
                    // After the first period, the window comes from 6-month periods that start 60
                    // months after CCDJRQ, and the first period opens 2 months early, at 58
                    // months. For example, with CCDJRQ 2015-03-15 and JCRQ 2020-06-01, i=0 covers
                    // 2020-01-15 to 2020-09-15, and the window is months 64 to 66: "2020年07月" to
                    // "2020年09月". After 20 periods with no match, the array stays null.
                    for (int i = 0; i < 20; i++)
                    {
                        DateTime dtStart = dtCCDJRQ.AddMonths(60 + i * 6);
                        DateTime dtEnd = dtCCDJRQ.AddMonths(66 + i * 6);
                        if (i == 0)
                        {
                            dtStart = dtCCDJRQ.AddMonths(58 + i * 6);
                        }

                        if (dtJCRQ >= dtStart && dtJCRQ < dtEnd)
                        {

                            // When JCRQ falls in the same month as the period end, the window
                            // moves to the next period. In the example above, a JCRQ of 2020-09-10
                            // gives offsets 70 and 72 months.
                            if (dtEnd.Month == dtJCRQ.Month)
                            {
                                i++;
                            }
                            iYear = dtCCDJRQ.AddMonths(64 + i * 6).Year;
                            iMonth = dtCCDJRQ.AddMonths(64 + i * 6).Month;
                            strTime[0] = iYear.ToString() + "年" + iMonth.ToString("D2") + "月";

                            iYear = dtCCDJRQ.AddMonths(66 + i * 6).Year;
                            iMonth = dtCCDJRQ.AddMonths(66 + i * 6).Month;

                            strTime[1] = iYear.ToString() + "年" + iMonth.ToString("D2") + "月";
                            break;
                        }
                    }
                }

            }
            else if (!IsYYC && (IsHC || boolJJC))
            {


                // Same scheme as the IsYYC branch, but with a 10-year first period, 6-month
                // periods from 120 months (the first opening at 118), and up to 30 periods.
                if (GetTimeSpan(0, 10, dtCCDJRQ, dtJCRQ, out  bNextPor))
                {
                    DateTime dtStart = dtCCDJRQ.AddMonths(((dtJCRQ.Year - dtCCDJRQ.Year) + 1) * 12 - 2);
                    DateTime dtEnd = dtCCDJRQ.AddMonths(((dtJCRQ.Year - dtCCDJRQ.Year) + 1) * 12);
                    strTime[0] = dtStart.Year + "年" + dtStart.Month.ToString("D2") + "月";
                    strTime[1] = dtEnd.Year + "年" + dtEnd.Month.ToString("D2") + "月";
                }
                else
                {
                    // For a match at period i, the window runs from 124+6i to 126+6i months after
                    // CCDJRQ. The same-month rule moves it one period later.
                    for (int i = 0; i < 30; i++)
                    {
                        DateTime dtStart = dtCCDJRQ.AddMonths(120 + i * 6);
                        DateTime dtEnd = dtCCDJRQ.AddMonths(126 + i * 6);
                        if (i == 0)
                        {
                            dtStart = dtCCDJRQ.AddMonths(118 + i * 6);
                        }

                        if (dtJCRQ >= dtStart && dtJCRQ < dtEnd)
                        {

                            if (dtEnd.Month == dtJCRQ.Month)
                            {
                                i++;
                            }
                            iYear = dtCCDJRQ.AddMonths(124 + i * 6).Year;
                            iMonth = dtCCDJRQ.AddMonths(124 + i * 6).Month;
                            strTime[0] = iYear.ToString() + "年" + iMonth.ToString("D2") + "月";

                            iYear = dtCCDJRQ.AddMonths(126 + i * 6).Year;
                            iMonth = dtCCDJRQ.AddMonths(126 + i * 6).Month;

                            strTime[1] = iYear.ToString() + "年" + iMonth.ToString("D2") + "月";
                            break;
                        }
                    }
                }
                
            }
            else if (IsXXKCAndWXKC)
            {

                // Within the first 70 months (6 years less 2 months), fixed windows apply. JCRQ in
                // the first 24 months gives months 22 to 24, 24 to 48 months gives 46 to 48, and
                // 48 to 70 months gives 70 to 72.
                if (GetTimeSpan(0, 6, dtCCDJRQ, dtJCRQ, out  bNextPor))
                {
                    // The comparison is strict, so a JCRQ equal to CCDJRQ matches no sub-range and
                    // leaves the array null.
                    if (dtJCRQ > dtCCDJRQ && dtJCRQ < dtCCDJRQ.AddMonths(24))
                    {
                        iYear = dtCCDJRQ.AddMonths(22).Year;
                        iMonth = dtCCDJRQ.AddMonths(22).Month;

                        strTime[0] = iYear.ToString() + "年" + iMonth.ToString("D2") + "月";

                        iYear = dtCCDJRQ.AddMonths(24).Year;
                        iMonth = dtCCDJRQ.AddMonths(24).Month;

                        strTime[1] = iYear.ToString() + "年" + iMonth.ToString("D2") + "月";
                    }
                    else if (dtJCRQ >= dtCCDJRQ.AddMonths(24) && dtJCRQ < dtCCDJRQ.AddMonths(48))
                    {
                        iYear = dtCCDJRQ.AddMonths(46).Year;
                        iMonth = dtCCDJRQ.AddMonths(46).Month;

                        strTime[0] = iYear.ToString() + "年" + iMonth.ToString("D2") + "月";

                        iYear = dtCCDJRQ.AddMonths(48).Year;
                        iMonth = dtCCDJRQ.AddMonths(48).Month;

                        strTime[1] = iYear.ToString() + "年" + iMonth.ToString("D2") + "月";
                    }
                    else if (dtJCRQ >= dtCCDJRQ.AddMonths(48) && dtJCRQ < dtCCDJRQ.AddMonths(70))
                    {
                        // Here the window starts at the 70-month mark itself, the same point where
                        // this range ends.
                        iYear = dtCCDJRQ.AddMonths(70).Year;
                        iMonth = dtCCDJRQ.AddMonths(70).Month;

                        strTime[0] = iYear.ToString() + "年" + iMonth.ToString("D2") + "月";

                        iYear = dtCCDJRQ.AddMonths(72).Year;
                        iMonth = dtCCDJRQ.AddMonths(72).Month;

                        strTime[1] = iYear.ToString() + "年" + iMonth.ToString("D2") + "月";
                    }
                }

                else if (GetTimeSpan(6, 15, dtCCDJRQ, dtJCRQ, out  bNextPor))
                {
                    // GetTimeSpan(6, 15) covers from 6 years less 2 months up to 15 years less 2
                    // months. This range uses the same yearly formula as the first-period
                    // branches.
                    DateTime dtStart = dtCCDJRQ.AddMonths(((dtJCRQ.Year - dtCCDJRQ.Year) + 1) * 12 - 2);
                    DateTime dtEnd = dtCCDJRQ.AddMonths(((dtJCRQ.Year - dtCCDJRQ.Year) + 1) * 12);
                    strTime[0] = dtStart.Year + "年" + dtStart.Month.ToString("D2") + "月";
                    strTime[1] = dtEnd.Year + "年" + dtEnd.Month.ToString("D2") + "月";
                }
                else
                {
                    // From 180 months on, 6-month periods apply, with the first opening 2 months
                    // early at 178. A match at period i gives the window 184+6i to 186+6i months.
                    for (int i = 0; i < 30; i++)
                    {
                        DateTime dtStart = dtCCDJRQ.AddMonths(180 + i * 6);
                        DateTime dtEnd = dtCCDJRQ.AddMonths(186 + i * 6);
                        if (i == 0)
                        {
                            dtStart = dtCCDJRQ.AddMonths(178 + i * 6);
                        }

                        if (dtJCRQ >= dtStart && dtJCRQ < dtEnd)
                        {

                            if (dtEnd.Month == dtJCRQ.Month)
                            {
                                i++;
                            }
                            iYear = dtCCDJRQ.AddMonths(184 + i * 6).Year;
                            iMonth = dtCCDJRQ.AddMonths(184 + i * 6).Month;
                            strTime[0] = iYear.ToString() + "年" + iMonth.ToString("D2") + "月";

                            iYear = dtCCDJRQ.AddMonths(186 + i * 6).Year;
                            iMonth = dtCCDJRQ.AddMonths(186 + i * 6).Month;

                            strTime[1] = iYear.ToString() + "年" + iMonth.ToString("D2") + "月";
                            break;
                        }
                    }
                }
            }

            else if (IsMTC)
            {
                // Within the first 46 months (4 years less 2 months), the first 24 months give the
                // window 22 to 24 months and the rest give 46 to 48 months.
                if (GetTimeSpan(0, 4, dtCCDJRQ, dtJCRQ, out  bNextPor))
                {
                    if (dtJCRQ > dtCCDJRQ && dtJCRQ < dtCCDJRQ.AddMonths(24))
                    {
                        iYear = dtCCDJRQ.AddMonths(22).Year;
                        iMonth = dtCCDJRQ.AddMonths(22).Month;

                        strTime[0] = iYear.ToString() + "年" + iMonth.ToString("D2") + "月";

                        iYear = dtCCDJRQ.AddMonths(24).Year;
                        iMonth = dtCCDJRQ.AddMonths(24).Month;

                        strTime[1] = iYear.ToString() + "年" + iMonth.ToString("D2") + "月";
                    }
                    else if (dtJCRQ >= dtCCDJRQ.AddMonths(24) && dtJCRQ < dtCCDJRQ.AddMonths(46))
                    {
                        iYear = dtCCDJRQ.AddMonths(46).Year;
                        iMonth = dtCCDJRQ.AddMonths(46).Month;

                        strTime[0] = iYear.ToString() + "年" + iMonth.ToString("D2") + "月";

                        iYear = dtCCDJRQ.AddMonths(48).Year;
                        iMonth = dtCCDJRQ.AddMonths(48).Month;

                        strTime[1] = iYear.ToString() + "年" + iMonth.ToString("D2") + "月";
                    }
                }
                else
                {
                    // Later windows come from 12-month periods starting at 48 months, with the
                    // first opening at 46. A match at period i gives the window 58+12i to 60+12i
                    // months. The same-month rule moves it one period later, and no match within
                    // 20 periods leaves the array null.
                    for (int i = 0; i < 20; i++)
                    {
                        DateTime dtStart = dtCCDJRQ.AddMonths(48 + i * 12);
                        DateTime dtEnd = dtCCDJRQ.AddMonths(60 + i * 12);
                        if (i == 0)
                        {
                            dtStart = dtCCDJRQ.AddMonths(46 + i * 12);
                        }

                        if (dtJCRQ >= dtStart && dtJCRQ < dtEnd)
                        {

                            if (dtEnd.Month == dtJCRQ.Month)
                            {
                                i++;
                            }
                            iYear = dtCCDJRQ.AddMonths(58 + i * 12).Year;
                            iMonth = dtCCDJRQ.AddMonths(58 + i * 12).Month;
                            strTime[0] = iYear.ToString() + "年" + iMonth.ToString("D2") + "月";

                            iYear = dtCCDJRQ.AddMonths(60 + i * 12).Year;
                            iMonth = dtCCDJRQ.AddMonths(60 + i * 12).Month;

                            strTime[1] = iYear.ToString() + "年" + iMonth.ToString("D2") + "月";
                            break;
                        }
                    }

                }
            }



            // Entries of the array that no branch filled are null, not empty strings.
            return strTime;
        }

        /// <summary>
        /// Returns true when dtJCRQ lies in [start, end). Start is dtCCDJRQ plus iStart years,
        /// moved back 2 months when iStart is not zero. End is dtCCDJRQ plus iEnd years less 2
        /// months. For example, with iStart 6, iEnd 15 and dtCCDJRQ 2010-05-20, the range is
        /// 2016-03-20 up to 2025-03-20.
        /// </summary>
        private bool GetTimeSpan(int iStart, int iEnd, DateTime dtCCDJRQ, DateTime dtJCRQ, out bool bNextPor)
        {
            bool bResult = false;
            bNextPor = false;

            DateTime dtStart = dtCCDJRQ.AddYears(iStart);
            if (iStart != 0)
            {
                dtStart = dtCCDJRQ.AddYears(iStart).AddMonths(-2);
            }

            DateTime dtNextEnd = dtCCDJRQ.AddYears(iEnd).AddMonths(-2);
            // bNextPor marks a dtJCRQ in the two months after the end, up to and including the
            // iEnd anniversary. That span never overlaps the range that returns true.
            if (dtJCRQ > dtNextEnd && dtJCRQ <= dtNextEnd.AddMonths(2))
            {
                bNextPor = true;
            }

            if (dtJCRQ >= dtStart && dtJCRQ < dtNextEnd)
            {
                bResult = true;
            }
            else
            {
                bResult = false;
            }
            return bResult;
        }

        /// <summary>
        /// Builds the list of standard codes shown on the report, joined with "、 ". Every list
        /// starts with the two base codes, and more are appended according to the category flags
        /// and vehicle data.
        /// </summary>
        private string GetAJ_GB(RESULT_VEHICLE_INFO vInfo)
        {
            string GB = "GB7258-2017、 GB21861-2014";

            // IsHC appears in both conditions, so a vehicle with that flag gets both extra codes,
            // in this order.
            if (bQYC || IsZYC || IsHC)
            {
                GB += "、 GB23254-2009";
            }

            if (IsHC || IsGC)
            {
                GB += "、 GB1589-2016";
            }

           
            DateTime outdt;
            // The last code is considered only when CCRQ parses as a date. Without a valid CCRQ it
            // is left out even for the IsGC case, which itself ignores the date.
            if (DateTime.TryParse(vInfo.CCRQ, out outdt))
            {
                DateTime dt = Convert.ToDateTime(vInfo.CCRQ);
                // The IsHC and IsZYC cases need CCRQ after a cutoff date fixed in the code and ZZL
                // above 12000. The IsGC case needs a non-empty CSC above 8000, and a non-numeric
                // CSC throws.
                if ((IsHC && dt > Convert.ToDateTime("2012-09-01") && ZZL > 12000) ||
                   (IsGC && !string.IsNullOrEmpty(vInfo.CSC) && Convert.ToInt32(vInfo.CSC) > 8000) ||
                   (IsZYC && dt > Convert.ToDateTime("2014-01-01") && ZZL > 12000))
                {
                    GB += "、 GB25990-2010";
                }
            }
            return GB;
        }

        /// <summary>
        /// Returns true when any serial number in lstJCLSH returns a manual chassis model with a
        /// non-empty JCLSH. A model whose JCLSH is null or empty counts as having no record. An
        /// empty list gives false.
        /// </summary>
        private bool GetIsTestRG()
        {
            bool TestRG = false;

            RESULT_CHASISS_MANUAL_BLL blRG = new RESULT_CHASISS_MANUAL_BLL();
            for (int i = 0; i < lstJCLSH.Count; i++)
            {
                RESULT_CHASISS_MANUAL modelRG = blRG.GetModel(lstJCLSH[i]);
                if (!string.IsNullOrEmpty(modelRG.JCLSH))
                {
                    TestRG = true;
                    break;
                }
            }
            return TestRG;
        }

        /// <summary>
        /// Maps a raw result string to display text. Blank or whitespace-only input becomes
        /// Nothing, input equal to Nothing becomes NothingC, and anything else is returned
        /// untrimmed.
        /// </summary>
        private string GetMSResult(string str)
        {
            string strMSResult = "";

            OUTLOOK_CHASISS_SUBITEM_BLL bllMs = new OUTLOOK_CHASISS_SUBITEM_BLL();
            // Trim is called on str directly, so a null str throws.
            if (!string.IsNullOrEmpty(str.Trim()))
            {
                if (str == Nothing)
                {
                    strMSResult = NothingC;
                }
                else
                {
                    strMSResult = str;
                }
            }
            else
            {
                strMSResult = Nothing;
            }
            return strMSResult;
        }

        /// <summary>
        /// Appends one row built from Vehicle_Info to dtBase and returns the same table. The table
        /// must already define every column named here.
        /// </summary>
        public DataTable GetDataTableRG_Base(DataTable dtBase)
        {
            DataRow drow = dtBase.NewRow();
            drow["HPHM"] = Vehicle_Info.HPHM;
            drow["CLZL"] = Vehicle_Info.CLZL;
            drow["AJLSH"] = Vehicle_Info.AJLSH;
            drow["SYXZ"] = Vehicle_Info.SYXZ;
            drow["LJXSLC"] = Vehicle_Info.LJXSLC;
            DateTime outdt;
            // CCRQ is reformatted as yyyy-MM-dd when it parses and left empty otherwise.
            if (DateTime.TryParse(Vehicle_Info.CCRQ, out outdt))
            {
                drow["CCRQ"] = Convert.ToDateTime(Vehicle_Info.CCRQ).ToString("yyyy-MM-dd");
            }
            else
            {
                drow["CCRQ"] = string.Empty;
            }

            // CCDJRQ and CLXXSJ are converted without a parse check, so an invalid value throws
            // and the row is not added.
            drow["CCDJRQ"] = Convert.ToDateTime(Vehicle_Info.CCDJRQ).ToString("yyyy-MM-dd");
            // The JCRQ column takes its value from CLXXSJ. LCBDS and LJXSLC both receive LJXSLC.
            drow["JCRQ"] = Convert.ToDateTime(Vehicle_Info.CLXXSJ).ToString("yyyy-MM-dd");
            drow["LXDZ"] = Vehicle_Info.LXDZ;
            drow["SYR"] = Vehicle_Info.SYR;
            drow["LXDH"] = Vehicle_Info.LXDH;
            drow["JCLSH"] = JCLSH;
            drow["LCBDS"] = Vehicle_Info.LJXSLC;

            dtBase.Rows.Add(drow);
            return dtBase;
        }

        /// <summary>
        /// Fills one result row. Every column starts as Pass, and everything becomes Nothing when
        /// no manual chassis inspection exists. An exception while filling, such as a failure code
        /// that is not a number, is thrown on to the caller, and no row is added.
        /// </summary>
        public DataTable GetDataTableRG_Result(DataTable dtResult)
        {

            // The row only gets verdict texts, in this order: defaults, values from
            // GetAllItemsByRG, forced passes, failure codes, LWCX result, not-checked codes,
            // remarks. Each later step overwrites the columns it touches.
            RESULT_CHASISS_MANUAL_BLL bllRG = new RESULT_CHASISS_MANUAL_BLL();
            DataRow dr = dtResult.NewRow();
            dr["JCLSH"] = JCLSH;

            // The row used from here on is the one SetDataTableDefaultValue returns, with every
            // column preset to Pass.
            dr = SetDataTableDefaultValue(ref dtResult, Pass);


            try
            {
                if (bTestRG)
                {
                    // Each key of the dictionary must name a column of dtResult, or the DataRow
                    // indexer throws.
                    Dictionary<string, string> dicResult = GetAllItemsByRG();
                    List<string> lstColumn = dicResult.Keys.ToList();
                    for (int i = 0; i < lstColumn.Count; i++)
                    {
                        dr[lstColumn[i]] = dicResult[lstColumn[i]];
                    }

                    // When lstJYXM contains "DC", the four columns PD_42 to PD_45 are forced to
                    // Pass, overriding the dictionary values. A failure code later on can still
                    // set them to Fail.
                    if (lstJYXM.Contains("DC"))
                    {
                        for (int i = 42; i < 46; i++)
                        {
                            dr["PD_" + i] = Pass;
                        }
                    }

                    // Likewise, "C1" forces the five columns PD_46 to PD_50 to Pass.
                    if (lstJYXM.Contains("C1"))
                    {
                        for (int i = 46; i < 51; i++)
                        {
                            dr["PD_" + i] = Pass;
                        }
                    }

                    RESULT_CHASISS_MANUAL modelRG = new RESULT_CHASISS_MANUAL();
                    RESULT_CHASISS_MANUAL modelRG_1 = new RESULT_CHASISS_MANUAL();
                    ModelReflection reflect = new ModelReflection();
                    // The first record loaded becomes the target, and each record, the first one
                    // included, is passed to AutoMapping onto it. With an empty lstJCLSH, modelRG
                    // stays a fresh empty model.
                    for (int i = 0; i < lstJCLSH.Count; i++)
                    {
                        modelRG_1 = bllRG.GetModel(lstJCLSH[i]);
                        if (i == 0)
                        {
                            modelRG = modelRG_1;
                        }
                        reflect.AutoMapping(modelRG_1, modelRG);

                    }

                    // RGJYBHGX is a comma list of "number-text" entries. Each number names a PD_
                    // column to mark Fail. The string is first given a trailing comma, which is
                    // then stripped again, so exactly one trailing comma is removed whether or not
                    // it was there.
                    if (!string.IsNullOrEmpty(modelRG.RGJYBHGX) && modelRG.RGJYBHGX != Nothing)
                    {

                        if (modelRG.RGJYBHGX.Substring(modelRG.RGJYBHGX.Length - 1, 1) != ",")
                        {
                            modelRG.RGJYBHGX += ",";
                        }

                        // For example, "12-a,35-b," becomes "12-a,35-b", and PD_12 and PD_35
                        // become Fail. Each number must parse and name an existing PD_ column, or
                        // the exception goes to the caller.
                        string msg = modelRG.RGJYBHGX.Substring(0, modelRG.RGJYBHGX.Length - 1);
                        if (msg.IndexOf(',') > 0)
                        {
                            string[] lstRow = msg.Split(',');
                            string[] strCol;
                            int iCol;
                            foreach (string str in lstRow)
                            {
                                strCol = str.Split('-');
                                iCol = Convert.ToInt32(strCol[0]);
                                // Code 80 never sets a column.
                                if (iCol != 80)
                                {
                                    dr["PD_" + iCol] = Fail;
                                }
                            }
                        }
                        else
                        {
                            if (!string.IsNullOrEmpty(msg))
                            {
                                string[] strCol = msg.Split('-');
                                int iCol = Convert.ToInt32(strCol[0]);
                                if (iCol != 80)
                                {
                                    dr["PD_" + iCol] = Fail;
                                }
                            }
                        }

                    }
                    // DGJYBHGX is handled like RGJYBHGX, except that every trailing comma is
                    // removed first. For example, "7-x,,," becomes "7-x" and marks PD_7 as Fail.
                    if (!string.IsNullOrEmpty(modelRG.DGJYBHGX) && modelRG.DGJYBHGX != Nothing)
                    {
                        while (modelRG.DGJYBHGX.Substring(modelRG.DGJYBHGX.Length - 1, 1) == ",")
                        {

                            modelRG.DGJYBHGX = modelRG.DGJYBHGX.Substring(0, modelRG.DGJYBHGX.Length - 1);
                        }
                        if (modelRG.DGJYBHGX.Substring(modelRG.DGJYBHGX.Length - 1, 1) != ",")
                        {

                            modelRG.DGJYBHGX += ",";
                        }
                        string msg = modelRG.DGJYBHGX.Substring(0, modelRG.DGJYBHGX.Length - 1);


                        if (msg.IndexOf(',') > 0)
                        {
                            string[] lstRow = msg.Split(',');
                            string[] strCol;
                            int iCol;
                            foreach (string str in lstRow)
                            {
                                strCol = str.Split('-');
                                iCol = Convert.ToInt32(strCol[0]);
                                if (iCol != 80)
                                {
                                    dr["PD_" + iCol] = Fail;
                                }
                            }
                        }
                        else
                        {
                            if (!string.IsNullOrEmpty(msg))
                            {
                                string[] strCol = msg.Split('-');
                                // In the single-entry case, an entry with nothing before the "-"
                                // is skipped instead of parsed.
                                if (!string.IsNullOrEmpty(strCol[0]))
                                {
                                    int iCol = Convert.ToInt32(strCol[0]);
                                    if (iCol != 80)
                                    {
                                        dr["PD_" + iCol] = Fail;
                                    }
                                }
                            }
                        }

                    }
                    // An LWCX_PD equal to Nothing sets PD_LW to NoTest. The values 1 and 2 set
                    // Pass and Fail. Other numbers leave the default, and a non-numeric value
                    // throws.
                    if (!string.IsNullOrEmpty(modelRG.LWCX_PD))
                    {
                        if (modelRG.LWCX_PD == Nothing)
                        {
                            dr["PD_LW"] = NoTest;
                        }
                        else
                        {
                            if (Convert.ToInt32(modelRG.LWCX_PD) > 0)
                            {
                                if (Convert.ToInt32(modelRG.LWCX_PD) == 1)
                                {
                                    dr["PD_LW"] = Pass;
                                }
                                else if (Convert.ToInt32(modelRG.LWCX_PD) == 2)
                                {
                                    dr["PD_LW"] = Fail;
                                }
                            }
                        }
                    }
                    // Entries of RGJYBJCX set their columns to Nothing. This step runs after the
                    // failure lists, so a column named in both ends as Nothing. Empty entries and
                    // entries without "-" are skipped.
                    if (!string.IsNullOrEmpty(modelRG.RGJYBJCX) && modelRG.RGJYBJCX != Nothing)
                    {

                        if (modelRG.RGJYBJCX.Substring(modelRG.RGJYBJCX.Length - 1, 1) != ",")
                        {

                            modelRG.RGJYBJCX += ",";
                        }
                        string[] lstRow = modelRG.RGJYBJCX.Split(',');
                        for (int i = 0; i < lstRow.Length; i++)
                        {
                            if (!string.IsNullOrEmpty(lstRow[i]))
                            {
                                if (lstRow[i].Contains("-"))
                                {
                                    string[] p = lstRow[i].Split('-');
                                    // The prefix is not parsed as a number, so "07-x" targets the
                                    // column "PD_07" exactly as written.
                                    dr["PD_" + p[0]] = Nothing;

                                }
                            }
                        }

                    }

                    // Joins the seven remark fields that are not empty with commas. For example,
                    // BZ_CLWGJC "a" and BZ_LWCX "b" give "a,b".
                    string strRG = "";

                    if (!string.IsNullOrEmpty(modelRG.BZ_CLWYXJC))
                    {
                        strRG += modelRG.BZ_CLWYXJC + ",";
                    }
                    if (!string.IsNullOrEmpty(modelRG.BZ_CLTZCSJC))
                    {
                        strRG += modelRG.BZ_CLTZCSJC + ",";
                    }
                    if (!string.IsNullOrEmpty(modelRG.BZ_CLWGJC))
                    {
                        strRG += modelRG.BZ_CLWGJC + ",";
                    }
                    if (!string.IsNullOrEmpty(modelRG.BZ_AQZZJC))
                    {
                        strRG += modelRG.BZ_AQZZJC + ",";
                    }
                    if (!string.IsNullOrEmpty(modelRG.BZ_LWCX))
                    {
                        strRG += modelRG.BZ_LWCX + ",";
                    }
                    if (!string.IsNullOrEmpty(modelRG.BZ_DTDPJY))
                    {
                        strRG += modelRG.BZ_DTDPJY + ",";
                    }
                    if (!string.IsNullOrEmpty(modelRG.BZ_DPBJJC))
                    {
                        strRG += modelRG.BZ_DPBJJC + ",";
                    }

                    // RGJY is left untouched when every remark field is empty.
                    if (!string.IsNullOrEmpty(strRG))
                    {
                        dr["RGJY"] = strRG.Substring(0, strRG.Length - 1);
                    }


                }
                else
                {
                    // Without a manual inspection, the row is replaced by one whose columns all
                    // hold Nothing.
                    dr = SetDataTableDefaultValue(ref dtResult, Nothing);
                }

            }
            catch (Exception)
            {
                // A bare throw keeps the original stack trace, and because the exception skips the
                // Add below, no row is added.
                throw;
            }

            // The row is added only after every step has succeeded.
            dtResult.Rows.Add(dr);
            return dtResult;
        }
        /// <summary>
        /// Adds one row to dtBase and one row to dtPD in place. The returned DataSet is the same
        /// instance, so the locals only repeat references to its tables.
        /// </summary>
        public DataSet BindReportResource_RG(DataSet ds)
        {
            DataTable dt = GetDataTableRG_Base(ds.Tables["dtBase"]);
            DataTable dtRG = GetDataTableRG_Result(ds.Tables["dtPD"]);

            return ds;
        }

        /// <summary>
        /// The result depends only on strPDValue after trimming: "1" gives PassC, "2" gives FailC,
        /// "3" gives NoAudit, and any other value, including "0", "-" or blank, gives Nothing. Both
        /// arguments must be non-null, since Contains and Trim are called on them.
        /// </summary>
        private string AJGetLampPDResult(string strValue, string strPDValue)
        {
            string strResult = "";
            if (strValue.Contains("+"))
            {
                strValue = strValue.Replace("+", "");
            }

            if (!string.IsNullOrEmpty(strPDValue.Trim()))
            {
               
                switch (strPDValue.Trim())
                {
                    case "1":
                        strResult = PassC;
                        break;
                    case "2":
                        strResult = FailC;
                        break;
                    case "0":
                        strResult = Nothing;
                        break;
                    case "3":
                        strResult = NoAudit;
                        break;
                    case "-":
                        strResult = Nothing;
                        break;
                    default:
                        strResult = Nothing;
                        break;
                }
            }
            else
            {
                strResult = Nothing;
            }
            return strResult;
        }
        /// <summary>
        /// Appends the base row for the size, weight and road-test report. It also merges the size,
        /// kerb-mass and road-test records across all JCLSH values.
        /// </summary>
        public DataTable GetDataTableReportSLMT_Base(DataTable dtBase)
        {
            // Every field is copied straight from Vehicle_Info or StationInfo, except JYRQ, CCRQ
            // and the fixed light texts.
            DataRow drow = dtBase.NewRow();
            drow["JCLSH"] = Vehicle_Info.JCLSH;
            drow["AJLSH"] = Vehicle_Info.AJLSH;
            drow["YCY"] = Vehicle_Info.YCY;
            // JYRQ is JCRQ reformatted as yyyy-MM-dd, and an invalid JCRQ throws here. CCDJRQ, by
            // contrast, is copied as stored.
            drow["JYRQ"] = Convert.ToDateTime(Vehicle_Info.JCRQ).ToString("yyyy-MM-dd");
            drow["JYLB"] = Vehicle_Info.JYLB;
            drow["JYXM"] = Vehicle_Info.JYXM;
             drow["DLY"] = Vehicle_Info.DLY;
            drow["JCXH"] = Vehicle_Info.JCXH;
            drow["HPHM"] = Vehicle_Info.HPHM;
            drow["SYR"] = Vehicle_Info.SYR;
            drow["HPZL"] = Vehicle_Info.HPZL;
            drow["CLLX"] = Vehicle_Info.CLZL;
            drow["PPXH"] = Vehicle_Info.PPXH;
            drow["VIN"] = Vehicle_Info.VIN;
            drow["FDJH"] = Vehicle_Info.FDJH;
            drow["RLLB"] = Vehicle_Info.RLLB;
            drow["CCDJRQ"] = Vehicle_Info.CCDJRQ;
            DateTime outdt;
            // CCRQ keeps its stored text when it parses as a date and is left empty otherwise.
            if (DateTime.TryParse(Vehicle_Info.CCRQ, out outdt))
            {
                drow["CCRQ"] = Vehicle_Info.CCRQ;
            }
            else
            {
                drow["CCRQ"] = string.Empty;
            }

            drow["LCBDS"] = Vehicle_Info.LJXSLC;
            drow["ZBZL"] = Vehicle_Info.ZBZL;
            // Only the exact value "一" gives the one-lamp text. Any other value, null included,
            // gives the two-lamp text.
            if (Vehicle_Info.QZDZ == "一")
            {
                drow["QZDZ"] = "一灯远光";
            }
            else { drow["QZDZ"] = "二灯远光"; }
            drow["YGGSNFKT"] = "不能单独调整";
            drow["ZJCS"] = Vehicle_Info.JCCS;
            drow["RZBH"] = StationInfo.LICENSE_NO;
            drow["ADDRESS"] = StationInfo.STATION_ADDRESS;
            drow["TEL"] = StationInfo.STATION_TEL;
           

            RESULT_OVERALLSIZE_BLL bllWKCC = new RESULT_OVERALLSIZE_BLL();
            RESULT_OVERALLSIZE modelWKCC = new RESULT_OVERALLSIZE();
            RESULT_OVERALLSIZE modelWKCCTmp = new RESULT_OVERALLSIZE();
            ModelReflection reflect = new ModelReflection();
            // The size records are merged the same way as in GetDataTableRG_Result: the first is
            // the target and AutoMapping runs for each.
            for (int i = 0; i < lstJCLSH.Count; i++)
            {
                modelWKCCTmp = bllWKCC.GetModel(lstJCLSH[i]);
                if (i == 0)
                {
                    modelWKCC = modelWKCCTmp;
                }
                reflect.AutoMapping(modelWKCCTmp, modelWKCC);
            }
            // Without a merged size record (empty JCLSH), the size columns stay unset.
            if (!string.IsNullOrEmpty(modelWKCC.JCLSH))
            {
                // Length, width and height are joined with "×", for example "4500×1800×1500".
                drow["CLWKCC"] = modelWKCC.ZCSCWKCCCD + "×" + modelWKCC.ZCSCWKCCKD + "×" + modelWKCC.ZCSCWKCCGD;

                drow["CLWKCC_PD"] = GetPDResult(modelWKCC.ZCWKCC_PD);
                drow["WKCCDXCS"] = modelWKCC.WKCCJCCS;
            }


            RESULT_KERBMASS_BLL bllZBZL = new RESULT_KERBMASS_BLL();
            RESULT_KERBMASS modelZBZL = new RESULT_KERBMASS();
            RESULT_KERBMASS modelZBZLTmp = new RESULT_KERBMASS();
            for (int i = 0; i < lstJCLSH.Count; i++)
            {
                modelZBZLTmp = bllZBZL.GetModel(lstJCLSH[i]);
                if (i == 0)
                {
                    modelZBZL = modelZBZLTmp;
                }
                reflect.AutoMapping(modelZBZLTmp, modelZBZL);
            }

            // The kerb-mass columns are written even when no record exists. ZBZL_PD is converted
            // only when it is non-null, so GetPDResult never receives null here.
            drow["ZBZLCLZ"] = modelZBZL.SCZBZL;
            drow["ZBZLDXCS"] = modelZBZL.ZBZLJCCS;
            drow["ZBZL_PD"] = modelZBZL.ZBZL_PD == null ? null : GetPDResult(modelZBZL.ZBZL_PD);


            RESULT_ROAD_BLL blRoad = new RESULT_ROAD_BLL();
            RESULT_ROAD modelRoad = new RESULT_ROAD();            
            RESULT_ROAD modelRoad1 = new RESULT_ROAD();
            // The road-test records are merged in the same way.
            for (int i = 0; i < lstJCLSH.Count; i++)
            {
                modelRoad1 = blRoad.GetModel(lstJCLSH[i]);
                if (i == 0)
                {
                    modelRoad = modelRoad1;
                }
                reflect.AutoMapping(modelRoad1, modelRoad);
            }
            if (!string.IsNullOrEmpty(modelRoad.JCLSH))
            {
                // The road-test text is written only when LSZD_PD is non-empty and parses to a
                // number above zero. A non-numeric value throws.
                if (!string.IsNullOrEmpty(modelRoad.LSZD_PD)&&Convert.ToInt32(modelRoad.LSZD_PD)>0)
                {
                    string strXN = "";
                    if (!string.IsNullOrEmpty(modelRoad.LSZDJL))
                    {
                        strXN += string.Format("制动距离(m):{0},", modelRoad.LSZDJL);
                    }
                    if (!string.IsNullOrEmpty(modelRoad.MFDD))
                    {
                        strXN += string.Format("MFDD(米每秒二次方):{0},", modelRoad.MFDD);
                    }
                    if (!string.IsNullOrEmpty(modelRoad.LSZDXTSJ))
                    {
                        strXN += string.Format("协调时间(s):{0},", modelRoad.LSZDXTSJ);
                    }
                    // LSZDPPQK 1 means no deviation, as in the instrument report.
                    if (!string.IsNullOrEmpty(modelRoad.LSZDPPQK)) 
                    {
                        if (Convert.ToInt32(modelRoad.LSZDPPQK) == 1)
                        {
                            strXN += "制动稳定性:不跑偏,";
                        }
                        else
                        {
                            strXN += "制动稳定性:跑偏,";
                        }
                    }

                    // The parking slope is 20% unless ZZL is below 1.2 times ZBZL, in which case
                    // it is 15%. For example, ZBZL 1500 gives a limit of 1800, so ZZL 1700 gives
                    // 15 and ZZL 2000 gives 20.
                    int pd = 20;
                    if (Convert.ToInt32(Vehicle_Info.ZZL) < Convert.ToInt32(Vehicle_Info.ZBZL) * 1.2)
                    {
                        pd = 15;
                    }

                    // Each measured part ends with a comma, and the slope sentence always closes
                    // the text. For example: "制动距离(m):5.2,协调时间(s):0.3," followed by the slope
                    // sentence.
                    strXN += string.Format("坡度驻车：在{0}%坡度上正反向停车保持5min固定不变。", pd);

                    drow["LSJYY"] = modelRoad.LSJYY;
                    drow["LSZDXN"] = strXN;
                    drow["LSZDXN_PD"] = GetPDResult(modelRoad.LSZD_PD);
                    drow["LSZDXNDXCS"] = modelRoad.LSJCCS;
                }
        
            }




            // The row is appended even when the size and road-test sections were skipped.
            dtBase.Rows.Add(drow);
            return dtBase;
        }

    }
}
