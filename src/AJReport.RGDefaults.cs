/*
 * Builds the default result table for one group of inspection items. Every key from PD_1 to PD_50,
 * plus PD_LW, starts as Pass. The vehicle's category flags then pick which keys are switched to
 * Nothing. IsKC, IsZYC, IsHC, IsQCLC and IsMTC are tried in that order, and only the first one
 * that is true applies its list, so a vehicle that matches none of them keeps every item at Pass.
 * Inside a branch, checks on Vehicle_Info.JYLBDH, CYS, Vehicle_Info.CCDJRQ, IsXXKCAndWXKC, IsYYC
 * and IsZSLMTC widen or narrow that list, so all of these values must be set before this method
 * runs.
 */
using System;
using System.Collections.Generic;

namespace WelriRex
{
    public partial class AJReport : VehicleBase
    {
        #region 默认项目
        /// <summary>
        /// 初始化任意一组车管所项目
        /// </summary>
        private Dictionary<string, string> GetAllItemsByRG()
        {
            // After the first fill, only keys that already exist are overwritten, so the returned
            // dictionary always holds exactly 51 entries (PD_1 to PD_50 and PD_LW), whichever
            // branch runs.
            Dictionary<string, string> rsDictionary = new Dictionary<string, string>();
            // The bound t < 51 makes the range 1 to 50 inclusive. Add works here only because each
            // key is new, since Dictionary.Add throws ArgumentException on a duplicate key.
            for (int t = 1; t < 51; t++)
            {
                rsDictionary.Add("PD_" + t, Pass);
            }
            // No branch below sets PD_LW to Nothing, so it is Pass in every result.
            rsDictionary.Add("PD_LW", Pass);
            // Because this is an else-if chain, a vehicle with both IsKC and IsMTC true gets only
            // the IsKC list.
            if (IsKC)
            {
                // This branch needs IsXXKCAndWXKC true and IsYYC false. Any other IsKC vehicle
                // goes to the else branch below, which differs in making PD_6 depend on JYLBDH and
                // in never changing PD_42 to PD_50.
                if (IsXXKCAndWXKC && !IsYYC)
                {
                    //不检 6 7 8 11到41
                    rsDictionary["PD_6"] = Nothing;
                    rsDictionary["PD_7"] = Nothing;
                    rsDictionary["PD_8"] = Nothing;
                    rsDictionary["PD_11"] = Nothing;
                    rsDictionary["PD_12"] = Nothing;
                    rsDictionary["PD_13"] = Nothing;
                    rsDictionary["PD_14"] = Nothing;
                    rsDictionary["PD_15"] = Nothing;
                    rsDictionary["PD_24"] = Nothing;
                    rsDictionary["PD_25"] = Nothing;
                    rsDictionary["PD_26"] = Nothing;
                    rsDictionary["PD_27"] = Nothing;
                    rsDictionary["PD_28"] = Nothing;
                    rsDictionary["PD_29"] = Nothing;
                    rsDictionary["PD_30"] = Nothing;
                    rsDictionary["PD_31"] = Nothing;
                    rsDictionary["PD_32"] = Nothing;
                    rsDictionary["PD_33"] = Nothing;
                    rsDictionary["PD_34"] = Nothing;
                    rsDictionary["PD_35"] = Nothing;
                    rsDictionary["PD_36"] = Nothing;
                    rsDictionary["PD_37"] = Nothing;
                    rsDictionary["PD_38"] = Nothing;
                    rsDictionary["PD_39"] = Nothing;
                    rsDictionary["PD_40"] = Nothing;
                    rsDictionary["PD_41"] = Nothing;
                    // Both conditions must hold: CYS below 7, and the current time still before
                    // CCDJRQ plus ten years. Example: CYS 5 with CCDJRQ eight years ago sets PD_42
                    // to PD_50 to Nothing, while CYS 7, or a date eleven years ago, leaves them
                    // Pass. A null CCDJRQ converts to DateTime.MinValue, so that window has
                    // already passed. Text that cannot be parsed as a date makes
                    // Convert.ToDateTime throw.
                    if (CYS < 7 && DateTime.Compare(DateTime.Now, System.Convert.ToDateTime(Vehicle_Info.CCDJRQ).AddYears(10)) < 0)
                    {
                        rsDictionary["PD_42"] = Nothing;
                        rsDictionary["PD_43"] = Nothing;
                        rsDictionary["PD_44"] = Nothing;
                        rsDictionary["PD_45"] = Nothing;
                        rsDictionary["PD_46"] = Nothing;
                        rsDictionary["PD_47"] = Nothing;
                        rsDictionary["PD_48"] = Nothing;
                        rsDictionary["PD_49"] = Nothing;
                        rsDictionary["PD_50"] = Nothing;
                    }
                }
                else
                {
                    // PD_6 becomes Nothing only when JYLBDH contains "02"; otherwise it stays
                    // Pass. The branch above, by contrast, sets PD_6 to Nothing unconditionally.
                    if (Vehicle_Info.JYLBDH.Contains("02"))
                    {
                        rsDictionary["PD_6"] = Nothing;
                    }
                    // From here the list matches the first IsKC branch's list for PD_7 through
                    // PD_41.
                    rsDictionary["PD_7"] = Nothing;
                    rsDictionary["PD_8"] = Nothing;
                    rsDictionary["PD_11"] = Nothing;
                    rsDictionary["PD_12"] = Nothing;
                    rsDictionary["PD_13"] = Nothing;
                    rsDictionary["PD_14"] = Nothing;
                    rsDictionary["PD_15"] = Nothing;
                    rsDictionary["PD_24"] = Nothing;
                    rsDictionary["PD_25"] = Nothing;
                    rsDictionary["PD_26"] = Nothing;
                    rsDictionary["PD_27"] = Nothing;
                    rsDictionary["PD_28"] = Nothing;
                    rsDictionary["PD_29"] = Nothing;
                    rsDictionary["PD_30"] = Nothing;
                    rsDictionary["PD_31"] = Nothing;
                    rsDictionary["PD_32"] = Nothing;
                    rsDictionary["PD_33"] = Nothing;
                    rsDictionary["PD_34"] = Nothing;
                    rsDictionary["PD_35"] = Nothing;
                    rsDictionary["PD_36"] = Nothing;
                    rsDictionary["PD_37"] = Nothing;
                    rsDictionary["PD_38"] = Nothing;
                    rsDictionary["PD_39"] = Nothing;
                    rsDictionary["PD_40"] = Nothing;
                    rsDictionary["PD_41"] = Nothing;
                }
            }
            else if (IsZYC)
            {
                // Compared with the IsKC lists, this one leaves PD_7, PD_8, PD_12 and PD_26 at
                // Pass. PD_6 again depends on JYLBDH containing "02".
                if (Vehicle_Info.JYLBDH.Contains("02"))
                {
                    rsDictionary["PD_6"] = Nothing;
                }
                rsDictionary["PD_11"] = Nothing;
                rsDictionary["PD_13"] = Nothing;
                rsDictionary["PD_14"] = Nothing;
                rsDictionary["PD_15"] = Nothing;
                rsDictionary["PD_24"] = Nothing;
                rsDictionary["PD_25"] = Nothing;
                rsDictionary["PD_27"] = Nothing;
                rsDictionary["PD_28"] = Nothing;
                rsDictionary["PD_29"] = Nothing;
                rsDictionary["PD_30"] = Nothing;
                rsDictionary["PD_31"] = Nothing;
                rsDictionary["PD_32"] = Nothing;
                rsDictionary["PD_33"] = Nothing;
                rsDictionary["PD_34"] = Nothing;
                rsDictionary["PD_35"] = Nothing;
                rsDictionary["PD_36"] = Nothing;
                rsDictionary["PD_37"] = Nothing;
                rsDictionary["PD_38"] = Nothing;
                rsDictionary["PD_39"] = Nothing;
                rsDictionary["PD_40"] = Nothing;
                rsDictionary["PD_41"] = Nothing;
            }
            else if (IsHC)
            {
                // This branch has no JYLBDH check, so PD_6 stays Pass. It is the only list that
                // includes PD_4 and PD_10, and it sets PD_42 to PD_45 to Nothing while leaving
                // PD_46 to PD_50 at Pass.
                rsDictionary["PD_4"] = Nothing;
                rsDictionary["PD_10"] = Nothing;
                rsDictionary["PD_11"] = Nothing;
                rsDictionary["PD_13"] = Nothing;
                rsDictionary["PD_14"] = Nothing;
                rsDictionary["PD_15"] = Nothing;
                rsDictionary["PD_22"] = Nothing;
                rsDictionary["PD_23"] = Nothing;
                rsDictionary["PD_24"] = Nothing;
                rsDictionary["PD_25"] = Nothing;
                rsDictionary["PD_27"] = Nothing;
                rsDictionary["PD_28"] = Nothing;
                rsDictionary["PD_29"] = Nothing;
                rsDictionary["PD_30"] = Nothing;
                rsDictionary["PD_31"] = Nothing;
                rsDictionary["PD_32"] = Nothing;
                rsDictionary["PD_33"] = Nothing;
                rsDictionary["PD_34"] = Nothing;
                rsDictionary["PD_35"] = Nothing;
                rsDictionary["PD_36"] = Nothing;
                rsDictionary["PD_37"] = Nothing;
                rsDictionary["PD_38"] = Nothing;
                rsDictionary["PD_39"] = Nothing;
                rsDictionary["PD_40"] = Nothing;
                rsDictionary["PD_41"] = Nothing;
                rsDictionary["PD_42"] = Nothing;
                rsDictionary["PD_43"] = Nothing;
                rsDictionary["PD_44"] = Nothing;
                rsDictionary["PD_45"] = Nothing;
            }
            else if (IsQCLC)
            {
                // PD_8, PD_15 and PD_26 stay Pass in this branch, and PD_9, PD_17 and PD_21 are
                // added.
                if (Vehicle_Info.JYLBDH.Contains("02"))
                {
                    rsDictionary["PD_6"] = Nothing;
                }
                rsDictionary["PD_7"] = Nothing;
                rsDictionary["PD_9"] = Nothing;
                rsDictionary["PD_11"] = Nothing;
                rsDictionary["PD_12"] = Nothing;
                rsDictionary["PD_13"] = Nothing;
                rsDictionary["PD_14"] = Nothing;
                rsDictionary["PD_21"] = Nothing;
                rsDictionary["PD_22"] = Nothing;
                // PD_17 is out of numeric order, which has no effect because each assignment
                // targets a different key.
                rsDictionary["PD_17"] = Nothing;
                rsDictionary["PD_24"] = Nothing;
                rsDictionary["PD_25"] = Nothing;
                rsDictionary["PD_27"] = Nothing;
                rsDictionary["PD_28"] = Nothing;
                rsDictionary["PD_29"] = Nothing;
                rsDictionary["PD_30"] = Nothing;
                rsDictionary["PD_31"] = Nothing;
                rsDictionary["PD_32"] = Nothing;
                rsDictionary["PD_33"] = Nothing;
                rsDictionary["PD_34"] = Nothing;
                rsDictionary["PD_35"] = Nothing;
                rsDictionary["PD_36"] = Nothing;
                rsDictionary["PD_37"] = Nothing;
                rsDictionary["PD_38"] = Nothing;
                rsDictionary["PD_39"] = Nothing;
                rsDictionary["PD_40"] = Nothing;
                rsDictionary["PD_41"] = Nothing;
            }
            else if (IsMTC)
            {
                // These assignments apply to every vehicle that reaches this branch, whatever its
                // CYS or registration date. PD_42 to PD_45 are never changed here and stay Pass.
                rsDictionary["PD_7"] = Nothing;
                rsDictionary["PD_11"] = Nothing;
                rsDictionary["PD_12"] = Nothing;
                rsDictionary["PD_13"] = Nothing;
                rsDictionary["PD_14"] = Nothing;
                rsDictionary["PD_15"] = Nothing;
                rsDictionary["PD_17"] = Nothing;
                rsDictionary["PD_21"] = Nothing;
                rsDictionary["PD_22"] = Nothing;
                rsDictionary["PD_23"] = Nothing;
                rsDictionary["PD_24"] = Nothing;
                rsDictionary["PD_25"] = Nothing;
                rsDictionary["PD_26"] = Nothing;
                rsDictionary["PD_27"] = Nothing;
                rsDictionary["PD_28"] = Nothing;
                rsDictionary["PD_29"] = Nothing;
                rsDictionary["PD_30"] = Nothing;
                rsDictionary["PD_31"] = Nothing;
                rsDictionary["PD_32"] = Nothing;
                rsDictionary["PD_33"] = Nothing;
                rsDictionary["PD_34"] = Nothing;
                rsDictionary["PD_35"] = Nothing;
                rsDictionary["PD_36"] = Nothing;
                rsDictionary["PD_37"] = Nothing;
                rsDictionary["PD_38"] = Nothing;
                rsDictionary["PD_39"] = Nothing;
                rsDictionary["PD_40"] = Nothing;
                rsDictionary["PD_41"] = Nothing;
                // PD_46 to PD_50 are set to Nothing unconditionally here, unlike the IsKC branch,
                // where they depend on CYS and the date.
                rsDictionary["PD_46"] = Nothing;
                rsDictionary["PD_47"] = Nothing;
                rsDictionary["PD_48"] = Nothing;
                rsDictionary["PD_49"] = Nothing;
                rsDictionary["PD_50"] = Nothing;
                // Only when IsZSLMTC is also true are PD_8 and PD_9 added, with PD_6 again
                // depending on JYLBDH containing "02". This runs after the common list, but the
                // order does not matter since no key in it was set above.
                if (IsZSLMTC)
                {
                    if (Vehicle_Info.JYLBDH.Contains("02"))
                    {
                        rsDictionary["PD_6"] = Nothing;
                    }
                    rsDictionary["PD_8"] = Nothing;
                    rsDictionary["PD_9"] = Nothing;
                }
            }
            // Each call builds and returns a new dictionary, so a caller changing the result does
            // not affect later calls.
            return rsDictionary;
        }
        #endregion
    }
}
