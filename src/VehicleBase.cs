/*
 * Derives flags, counts and lists from one vehicle inspection record, so that code built on this
 * class can format results. The parameterless constructor fills the display markers. The record
 * constructor chains to it and then classifies the vehicle by prefix or exact match on code
 * strings in the record. It also expands the inspection number into the list of related numbers
 * and loads station details through the BLL layer. lstJCLSH is the shared state: GetAllJYXM,
 * GetJYXM and AJGetJYXM each fetch one record per entry, so it must be filled before any of them
 * runs.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Model;
using System.Data;
using BLL;

namespace WelriRex
{
    public class VehicleBase
    {
        /// <summary>
        /// Display markers returned by the result helpers. The parameterless constructor assigns
        /// them, and their public setters let a caller replace them, which changes what GetPDResult
        /// returns from then on.
        /// </summary>
        private string _pass;
        private string _fail;
        private string _notest;
        private string _noaudit;
        private string _nothing;
        private string _nothingC;
        private string _passC;
        private string _failC;
        private string _moreThan;
        private string _lessThan;
        private string _empty;
        private string _check;
        private string _fromTo;
        /// <summary>
        /// The values from here down are computed once from the vehicle record in the second
        /// constructor, and most are exposed only through private setters.
        /// </summary>
        private bool _isSingle;
        private bool _isGC;
        private bool _isMTC;
        private bool _IsZSLMTC;
        private int _CYS;
        private int _ZXZSL;
        private int _QDZSL;
        private bool _IsNewVehicle;
        private bool _IsQCLC;
        private bool _IsKC;
        private bool _IsZYC;
        private bool _IsQYC;
        private bool _IsCYC;
        private bool _IsXXKCAndWXKC;
        private bool _IsYYC;
        private int _ZZL;
        private int _ZZS;
        private bool _IsHC;
        private bool _bQYC;
        private List<string> _lstJCLSH;
        private List<string> _lstJYXM;
        private string _JCLSH;
        private string _RLLBDH;
        private bool _bShowAllJCLSH;
        private int _JCXH;
        private INSPECTION_STATION_INFO _StationInfo;

        /// <summary>
        /// Only sets the display markers, so every derived property keeps its default of false, 0
        /// or null. Because lstJCLSH stays null, GetJYXM, and AJGetJYXM when IsSingle is false,
        /// throw a NullReferenceException on an instance built this way.
        /// </summary>
        public VehicleBase()
        {
            this.Pass = "○";
            this.Fail = "×";
            this.NoTest = "未检";
            this.NoAudit = "不判定";
            this.Nothing = "-";
            this.NothingC = "无";
            this.PassC = "合格";
            this.FailC = "不合格";
            this.MoreThan = "≥";
            this.LessThan = "≤";
            this.Empty = "";
            this.Check = "√";
            this.FromTo = "～";
        }
        /// <summary>
        /// Several helpers called here index into code strings with Substring. JCLSH needs at least
        /// 8 characters, SYXZDH at least one, and CLZLDH at least two for GetXXKCAndWXKC. Shorter
        /// or null values throw before the object is built.
        /// </summary>
        public VehicleBase(RESULT_VEHICLE_INFO result_vehicle_info, bool bSingleTest)
            : this()
        {
            this.IsGC = GetIsGC(result_vehicle_info.JCLSH);    //是否高磁
            this.CYS = GetCYS(result_vehicle_info.CYS);        //齿轮数
            this.ZXZSL = GetZXZSL(result_vehicle_info.ZXZLXDH);  //支重轴数-双胎
            this.QDZSL = GetQDZSL(result_vehicle_info.QDZWZ); //牵引装置数
            this.IsNewVehicle = GetIsNewVehicle(result_vehicle_info.CCDJRQ, result_vehicle_info.GXRQ);//新车过渡
            this.IsQCLC = GetIsQCLC(result_vehicle_info.SFSQCLC);//汽车里程
            this.IsKC = GetIsKC(result_vehicle_info.CLZLDH); //客车总质量代号
            this.IsQYC = GetIsQYC(result_vehicle_info.RLLBDH);
            this.IsCYC = GetIsCYC(result_vehicle_info.RLLBDH);//裁用车
            this.ZZL = GetZZL(result_vehicle_info.ZZL);     //总质量
            // An empty string gives 0. Any other text goes to Convert.ToInt32, which turns null
            // into 0 and throws FormatException on non-numeric text.
            this.ZZS = result_vehicle_info.ZZS == string.Empty ? 0 : Convert.ToInt32(result_vehicle_info.ZZS);    //总座数
            this.RLLBDH = result_vehicle_info.RLLBDH;  //燃料类型代号
            this.IsHC = GetIsHC(result_vehicle_info.CLZLDH);//货车
            // GetAllJCLSH receives bSingleTest directly, because IsSingle is only assigned further
            // down.
            this.lstJCLSH = GetAllJCLSH(result_vehicle_info.JCLSH, bSingleTest);  //同一车辆的所有检测流水号组成的集合
            this.JCLSH = result_vehicle_info.JCLSH;  //唯一的检测流水号
            // Each construction queries the station data once, on top of the one record read per
            // entry of lstJCLSH that GetAllJYXM makes below.
            this.StationInfo = GetStationInfo();  //线路信息
            this.IsYYC = GetYYC(result_vehicle_info.SYXZDH);  //营运车
            this.IsXXKCAndWXKC = GetXXKCAndWXKC(result_vehicle_info.CLZLDH); //校学客T3  危险品客T4
            this.IsZYC = GetZYC(result_vehicle_info.CLZLDH);
            this.IsSingle = bSingleTest;
            // JCXH is nullable in the record, and a missing value is stored as 0.
            this.JCXH = result_vehicle_info.JCXH == null ? 0 : result_vehicle_info.JCXH.Value;
            this.bQYC = GetBQYC(result_vehicle_info.CLZLDH); //是否牵引车
            this.IsMTC = GetIsMTC(result_vehicle_info.CLZLDH);
            this.IsZSLMTC = GetZSLMTC(result_vehicle_info.CLZLDH);

            // This has to run after lstJCLSH is set above, because GetAllJYXM reads every
            // inspection number in that list.
            this.lstJYXM = GetAllJYXM(result_vehicle_info.JYXM);//所有的检测项目集合   
        }

        public string Pass
        {
            get { return this._pass; }
            set { this._pass = value; }
        }
        public string Fail
        {
            get { return _fail; }
            set { _fail = value; }
        }
        public string NoTest
        {
            get { return _notest; }
            set { _notest = value; }
        }
        public string NoAudit
        {
            get { return _noaudit; }
            set { _noaudit = value; }
        }
        public string Nothing
        {
            get { return _nothing; }
            set { _nothing = value; }
        }
        public string NothingC
        {
            get { return _nothingC; }
            set { _nothingC = value; }
        }
        public string PassC
        {
            get { return _passC; }
            set { _passC = value; }
        }
        public string FailC
        {
            get { return _failC; }
            set { _failC = value; }
        }
        public string MoreThan
        {
            get { return _moreThan; }
            set { _moreThan = value; }
        }
        public string LessThan
        {
            get { return _lessThan; }
            set { _lessThan = value; }
        }

        public string Empty
        {
            get { return _empty; }
            set { _empty = value; }
        }

        public string Check
        {
            get { return _check; }
            set { _check = value; }
        }
        public string FromTo
        {
            get { return _fromTo; }
            set { _fromTo = value; }
        }
        /// <summary>
        /// Chooses the path in AJGetJYXM: true parses the string passed in, while false reads every
        /// record in lstJCLSH.
        /// </summary>
        public bool IsSingle
        {
            get { return _isSingle; }
            set { _isSingle = value; }
        }
        public bool IsGC
        {
            get { return _isGC; }
            private set { _isGC = value; }
        }
        public bool IsMTC
        {
            get { return _isMTC; }
            private set { _isMTC = value; }
        }
        public bool IsZSLMTC
        {
            get { return _IsZSLMTC; }
            // Unlike the other derived flags, this one has a public setter, so a caller can
            // overwrite the value computed in the constructor.
            set { _IsZSLMTC = value; }
        }
        public int CYS
        {
            get { return _CYS; }
            private set { _CYS = value; }
        }
        public int ZXZSL
        {
            get { return _ZXZSL; }
            private set { _ZXZSL = value; }
        }
        public int QDZSL
        {
            get { return _QDZSL; }
            private set { _QDZSL = value; }
        }
        public bool IsNewVehicle
        {
            get { return _IsNewVehicle; }
            private set { _IsNewVehicle = value; }
        }
        public bool IsQCLC
        {
            get { return _IsQCLC; }
            private set { _IsQCLC = value; }
        }
        public bool IsKC
        {
            get { return _IsKC; }
            private set { _IsKC = value; }
        }
        public bool IsZYC
        {
            get { return _IsZYC; }
            private set { _IsZYC = value; }
        }
        public bool IsQYC
        {
            get { return _IsQYC; }
            private set { _IsQYC = value; }
        }
        public bool IsCYC
        {
            get { return _IsCYC; }
            private set { _IsCYC = value; }
        }
        public bool IsXXKCAndWXKC
        {
            get { return _IsXXKCAndWXKC; }
            private set { _IsXXKCAndWXKC = value; }
        }
        public bool IsYYC
        {
            get { return _IsYYC; }
            private set { _IsYYC = value; }
        }
        public int ZZL
        {
            get { return _ZZL; }
            private set { _ZZL = value; }
        }
        public int ZZS
        {
            get { return _ZZS; }
            private set { _ZZS = value; }
        }
        public bool IsHC
        {
            get { return _IsHC; }
            private set { _IsHC = value; }
        }
        /// <summary>
        /// 牵引车
        /// </summary>
        public bool bQYC
        {
            get { return _bQYC; }
            private set { _bQYC = value; }
        }
        public List<string> lstJCLSH
        {
            get { return _lstJCLSH; }
            private set { _lstJCLSH = value; }
        }
        public List<string> lstJYXM
        {
            get { return _lstJYXM; }
            private set { _lstJYXM = value; }
        }
        public string JCLSH
        {
            get { return _JCLSH; }
            private set { _JCLSH = value; }
        }
        public string RLLBDH
        {
            get { return _RLLBDH; }
            private set { _RLLBDH = value; }
        }
        /// <summary>
        /// Not assigned anywhere in this class, so it stays false unless a caller sets it.
        /// </summary>
        public bool bShowAllJCLSH
        {
            get { return _bShowAllJCLSH; }
            set { _bShowAllJCLSH = value; }
        }
        public int JCXH
        {
            get { return _JCXH; }
            private set { _JCXH = value; }
        }
        public INSPECTION_STATION_INFO StationInfo
        {
            get { return _StationInfo; }
            private set { _StationInfo = value; }
        }

        /// <summary>
        /// In single mode the list holds only the given number. Otherwise a number with a dash is
        /// read as a base plus a count: the part after the first dash is parsed as an integer n,
        /// and the list gets base-01 through base-n with two-digit padding. So "X-03" yields
        /// "X-01", "X-02", "X-03". A count of 0 yields an empty list, a non-numeric count throws,
        /// and any pieces after a second dash are ignored.
        /// </summary>
        public List<string> GetAllJCLSH(string strJCLSH, bool bSingle)
        {
            List<string> lst = new List<string>();
            if (bSingle)
            {
                lst.Add(strJCLSH);
            }
            else
            {
                if (strJCLSH.Contains("-"))
                {
                    string[] str = strJCLSH.Split('-');
                    int iMax = Convert.ToInt32(str[1]) + 1;
                    for (int i = 1; i < iMax; i++)
                    {
                        lst.Add(str[0] + "-" + i.ToString("d2"));
                    }
                }
                else
                {
                    lst.Add(strJCLSH);
                }
            }
            return lst;
        }
        private bool GetIsGC(string strJCLSH)
        {
            // Tests only the eighth character (index 7) for "G", so the string must be at least 8
            // characters long.
            return strJCLSH.Substring(7, 1) == "G" ? true : false;
        }
        /// <summary>
        /// Like GetIsKC, GetIsHC, GetBQYC and GetZYC, this classifies by the first character of
        /// CLZLDH only. The five prefixes differ, so at most one of these flags is true for a
        /// vehicle.
        /// </summary>
        private bool GetIsMTC(string strCLZLDH)
        {
            if (strCLZLDH.Substring(0, 1) == "M")
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        /// <summary>
        /// Matches exactly, on four codes that all start with "M". Whenever this is true, IsMTC is
        /// true as well.
        /// </summary>
        private bool GetZSLMTC(string strCLZLDH)
        {
            if (strCLZLDH == "M11" || strCLZLDH == "M12" || strCLZLDH == "M13" || strCLZLDH == "M14")
            {
                return true;
            }
            else
                return false;
        }
        /// <summary>
        /// Null or empty gives 0. Other text must parse as an integer, or Convert.ToInt32 throws
        /// FormatException; GetZZL follows the same rule.
        /// </summary>
        private int GetCYS(string strCYS)
        {
            if (!string.IsNullOrEmpty(strCYS))
            {
                return Convert.ToInt32(strCYS);
            }
            else
                return 0;
        }

        /// <summary>
        /// Only the first character is checked, so SYXZDH must not be null or empty.
        /// </summary>
        private bool GetYYC(string strSYXZDH)
        {
            if (strSYXZDH.Substring(0, 1) == "Y")
            {
                return true;
            }
            else
                return false;
        }
        /// <summary>
        /// Only "2" gives 2. "1", null, empty and every other value give 1, so the result is always
        /// 1 or 2.
        /// </summary>
        private int GetZXZSL(string strZXZSLDH)
        {
            if (strZXZSLDH == "1")
            {
                return 1;
            }
            else if (strZXZSLDH == "2")
            {
                return 2;
            }
            else
            {
                return 1;
            }
        }
        /// <summary>
        /// Expects a list ending in one separator character, which is cut off before counting.
        /// "1,3," becomes "1,3" and gives 2, and "1," becomes "1" and gives 1. A one-character
        /// input becomes empty but still gives 1 because it has no comma, while null or empty input
        /// gives 0.
        /// </summary>
        private int GetQDZSL(string strQDZWZ)
        {
            int i = 0;
            if (!string.IsNullOrEmpty(strQDZWZ))
            {
                strQDZWZ = strQDZWZ.Substring(0, strQDZWZ.Length - 1);
                if (strQDZWZ.Contains(","))
                {
                    i = strQDZWZ.Split(',').Length;
                }
                else
                {
                    i = 1;
                }
            }
            return i;
        }
        /// <summary>
        /// True when CCDJRQ plus three months is strictly later than GXRQ. For example, GXRQ two
        /// months after CCDJRQ gives true, while exactly three or four months after gives false. If
        /// either value is null or empty the result is false, and unparsable text throws
        /// FormatException.
        /// </summary>
        private bool GetIsNewVehicle(string strCCDJRQ, string strGXRQ)
        {
            if (!string.IsNullOrEmpty(strCCDJRQ) && !string.IsNullOrEmpty(strGXRQ))
            {
                return Convert.ToDateTime(strCCDJRQ).AddMonths(3) > Convert.ToDateTime(strGXRQ) ? true : false;
            }
            else
                return false;
        }

        /// <summary>
        /// Only a value that parses to 1 gives true. Null or empty gives false, and non-numeric
        /// text throws.
        /// </summary>
        private bool GetIsQCLC(string strSFSQCLC)
        {
            if (!string.IsNullOrEmpty(strSFSQCLC))
            {
                return Convert.ToInt32(strSFSQCLC) == 1 ? true : false;
            }
            else
                return false;
        }
        private bool GetIsKC(string strCLZLDH)
        {
            if (strCLZLDH.Substring(0, 1) == "K")
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        private bool GetIsHC(string strCLZLDH)
        {
            if (strCLZLDH.Substring(0, 1) == "H")
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        private bool GetBQYC(string strCLZLDH)
        {
            if (strCLZLDH.Substring(0, 1) == "Q")
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        /// <summary>
        /// Compares the whole RLLBDH, so multi-character codes never match. These letters do not
        /// overlap those in GetIsQYC, so IsCYC and IsQYC are never both true, and a code in neither
        /// set leaves both false.
        /// </summary>
        private bool GetIsCYC(string strRLLBDH)
        {
            if (strRLLBDH == "B" || strRLLBDH == "D" || strRLLBDH == "F")
            {
                return true;
            }
            else
                return false;
        }
        private bool GetXXKCAndWXKC(string strCLZLDH)
        {
            // Takes the first two characters, so "K31" and "K4" both match.
            string prefix = strCLZLDH.Substring(0, 2);
            if (prefix == "K3" || prefix == "K4")
            {
                return true;
            }
            else
                return false;
        }
        private bool GetIsQYC(string strRLLBDH)
        {
            if (strRLLBDH == "A" || strRLLBDH == "E" || strRLLBDH == "O" || strRLLBDH == "L" || strRLLBDH == "G")
            {
                return true;
            }
            else
                return false;
        }
        private bool GetZYC(string strCLZLDH)
        {
            if (strCLZLDH.Substring(0, 1) == "Z")
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        private int GetZZL(string strZZL)
        {
            if (!string.IsNullOrEmpty(strZZL))
            {
                return Convert.ToInt32(strZZL);
            }
            else
                return 0;
        }
        /// <summary>
        /// Maps a trimmed result code to a marker: "1" to PassC, "2" to FailC, "0" to NoTest and
        /// "3" to NoAudit. "-", blank text and every other value map to Nothing. The input must not
        /// be null, because Trim runs before the emptiness check.
        /// </summary>
        protected string GetPDResult(string str)
        {
            string strResult = "";
            if (!string.IsNullOrEmpty(str.Trim()))
            {
                switch (str.Trim())
                {
                    case "1":
                        strResult = PassC;
                        break;
                    case "2":
                        strResult = FailC;
                        break;
                    case "0":
                        strResult = NoTest;
                        break;
                    case "3":
                        strResult = NoAudit;
                        break;
                    case "-":
                        strResult = Nothing;
                        break;
                    default: strResult = Nothing; break;
                }
            }
            else
            {
                strResult = Nothing;
            }

            return strResult;
        }

        /// <summary>
        /// Uses the same mapping but returns two entries: [0] is the marker, and [1] is strItemName
        /// when the code is "2" and an empty string otherwise, so a caller can collect the names of
        /// failed items. For example, " 2 " with "X" gives FailC and "X".
        /// </summary>
        protected List<string> GetPDResult(string str,string strItemName)
        {
            List<string> l = new List<string>();
            string strResult = "";
            string strItem = "";
            if (!string.IsNullOrEmpty(str.Trim()))
            {
                switch (str.Trim())
                {
                    case "1":
                        strResult = PassC;
                        break;
                    case "2":
                        strResult = FailC;
                        strItem = strItemName;
                        break;
                    case "0":
                        strResult = NoTest;
                        break;
                    case "3":
                        strResult = NoAudit;
                        break;
                    case "-":
                        strResult = Nothing;
                        break;
                    default: strResult = Nothing; break;
                }
            }
            else
            {
                strResult = Nothing;
            }
            l.Add(strResult);
            l.Add(strItem);

            return l;

        }

        /// <summary>
        /// Builds a new row from the schema of dt without adding it to dt, so adding it is left to
        /// the caller. The JCLSH column gets this instance's JCLSH, columns whose name contains
        /// "image" in any letter case get null, and every other column gets defaultValue.
        /// </summary>
        public DataRow SetDataTableDefaultValue(ref DataTable dt,string defaultValue = global.NullValue)
        {
            DataRow dr = dt.NewRow();
            for (int i = 0; i < dt.Columns.Count; i++)
            {
                if (dt.Columns[i].ColumnName == "JCLSH")
                {
                    dr[dt.Columns[i].ColumnName] = JCLSH;
                }
                else if (dt.Columns[i].ColumnName.ToLower().Contains("image"))
                {
                    try
                    {
                        dr[dt.Columns[i].ColumnName] = null;
                    }
                    catch(Exception)
                    {
                        // Reached when the column rejects null; an empty string is written
                        // instead.
                        dr[dt.Columns[i].ColumnName] = "";
                    }
                }
                else
                {
                    try
                    {
                        dr[dt.Columns[i].ColumnName] = defaultValue;
                    }
                    catch (Exception)
                    {
                        // Reached when defaultValue cannot be stored in the column, such as text
                        // in a numeric column, and "1" is written instead. If that also fails, the
                        // exception leaves the method.
                        dr[dt.Columns[i].ColumnName] = "1";
                        continue;
                    }
                }       
            }
            return dr;
        }

        /// <summary>
        /// 获取检测线路信息
        /// </summary>
        /// <returns></returns>
        private INSPECTION_STATION_INFO GetStationInfo()
        {
            // Returns the first record from GetModelList, or a new empty instance when the array
            // is empty, so StationInfo is not null once construction finishes.
            INSPECTION_STATION_INFO jcxlInfo = new INSPECTION_STATION_INFO();
            INSPECTION_STATION_INFO_BLL bll = new INSPECTION_STATION_INFO_BLL();
            INSPECTION_STATION_INFO[] InfoArr = bll.GetModelList();
            if (InfoArr.Length > 0)
            {
                jcxlInfo = InfoArr[0];
            }
            return jcxlInfo;
        }
        /// <summary>
        /// 安检项目
        /// </summary>
        /// <param name="jyxm"></param>
        /// <returns></returns>
        public string AJGetJYXM(string jyxm)
        {
            // Returns the distinct leading letters of the inspection items, in first-seen order,
            // keeping only B, H, S and A. Items containing "Z" anywhere are skipped, and a letter
            // is added only if no earlier entry contains it. For example, single mode with
            // "B1,H2,Z1,B2," drops the trailing comma, keeps B and H, and returns "BH".
            List<string> l = new List<string>();
            RESULT_VEHICLE_INFO_BLL result_vehicleBLL = new RESULT_VEHICLE_INFO_BLL();
            if (!IsSingle)
            {
                foreach (string strJCLSH in lstJCLSH)
                {
                    RESULT_VEHICLE_INFO model = result_vehicleBLL.GetModel(strJCLSH);
                    string[] str = model.JYXM.Split(',');
                    foreach (var item in str)
                    {
                        if (!string.IsNullOrEmpty(item))
                        {
                            // The first letter is compared against every entry collected so far,
                            // across all related records, so a letter seen in an earlier record is
                            // not added again.
                            if (l.Where(x => x.ToUpper().Contains(item.Substring(0, 1))).ToList().Count == 0 && !item.Contains("Z"))
                            {
                                l.Add(item.Substring(0, 1));
                            }
                        }
                    }
                }
            }
            else
            {
                if (!string.IsNullOrEmpty(jyxm))
                {
                    // Removes the last character, which is expected to be a trailing comma, before
                    // splitting.
                    jyxm = jyxm.Substring(0, jyxm.Length - 1);
                }

                if (jyxm.Contains(","))
                {
                    string[] str = jyxm.Split(',');
                    foreach (var item in str)
                    {
                        if (l.Where(x => x.ToUpper().Contains(item.Substring(0, 1))).ToList().Count == 0 && !item.Contains("Z"))
                        {
                            l.Add(item.Substring(0, 1));
                        }
                    }
                }
                else
                {
                    // With no comma, the first letter is added without the Z check; the B, H, S
                    // and A filter below still applies.
                    l.Add(jyxm.Substring(0, 1));
                }
            }
            #region 测试书输出
            // The filter runs after collection, so letters outside B, H, S and A are dropped here
            // rather than during the loops.
            l = l.Where(x => x == "B" || x == "H" || x == "S" || x == "A").ToList();
            string st = "";
            foreach (var item in l)
            {
                st += item;
            }
            #endregion
            return st;
        }
        /// <summary>
        /// Joins the JYXM of every record in lstJCLSH without adding separators, so each stored
        /// value must end in a comma to keep items apart. It then drops empty and repeated items
        /// and rejoins the rest with a trailing comma, in first-seen order. For example, "A1,B1,"
        /// and "B1,C1," give "A1,B1,C1,".
        /// </summary>
        protected string GetJYXM()
        {
            string strResult = "";
            RESULT_VEHICLE_INFO_BLL result_vehicleBLL = new RESULT_VEHICLE_INFO_BLL();
            for (int i = 0; i < lstJCLSH.Count; i++)
            {
                RESULT_VEHICLE_INFO model = result_vehicleBLL.GetModel(lstJCLSH[i]);
                strResult += model.JYXM;
            }
            string[] str = strResult.Split(',');
            List<string> l = new List<string>();
            for (int i = 0; i < str.Length; i++)
            {
                if (!string.IsNullOrEmpty(str[i]))
                {
                    if (!l.Contains(str[i]))
                    {
                        l.Add(str[i]);
                    }
                }
            }
            strResult = "";
            for (int j = 0; j < l.Count; j++)
            {
                strResult = strResult + l[j] + ",";
            }
            return strResult;
        }

        /// <summary>
        /// First collects R1 and R2 from every related record by substring match, so they come
        /// first in the list even when strJYXM lacks them. The items of strJYXM follow, split on
        /// commas, with empty and repeated entries skipped. For example, records containing "R1"
        /// with strJYXM "B1,R1," give "R1" then "B1".
        /// </summary>
        private List<string> GetAllJYXM(string strJYXM)
        {
            List<string> lst = new List<string>();
            RESULT_VEHICLE_INFO_BLL result_vehicleBLL = new RESULT_VEHICLE_INFO_BLL();
            foreach (string strJCLSH in lstJCLSH)
            {
                RESULT_VEHICLE_INFO model = result_vehicleBLL.GetModel(strJCLSH);
                if (model.JYXM.Contains("R1") && !lst.Contains("R1"))
                {
                    lst.Add("R1");
                }
                if (model.JYXM.Contains("R2") && !lst.Contains("R2"))
                {
                    lst.Add("R2");
                }
            }
            if (!string.IsNullOrEmpty(strJYXM))
            {
                if (strJYXM.Contains(","))
                {
                    string[] strArray = strJYXM.Split(',');
                    foreach (string s in strArray)
                    {
                        if (!string.IsNullOrEmpty(s) && !lst.Contains(s))
                        {
                            lst.Add(s);
                        }
                    }
                }
                else
                {
                    // A string with no comma is added whole as a single item.
                    lst.Add(strJYXM);
                }
            }
            return lst;
        }
    }
}
