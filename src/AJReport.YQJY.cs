/*
 * Builds the brake and lamp parts of a report from stored test results, one DataTable row per
 * axle, per lamp and for the brake totals. GetDataTableYQ_YQJY takes ten tables by name from the
 * given DataSet and gets a row for each from SetDataTableDefaultValue. It then fetches one brake
 * model and one lamp model for each entry of lstJCLSH and passes each one through
 * ModelReflection.AutoMapping into a single model. It copies each non-empty field of that model
 * into its row, and only then adds the rows to their tables. GetAJResult_YQ combines two pass/fail
 * verdict strings into one.
 */
using System;
using System.Data;

namespace WelriRex
{
    public partial class AJReport : VehicleBase
    {
        #region YQ&&YQJY
        /// <summary>
        /// Takes the result keys from the class field lstJCLSH and may append to the class field
        /// YQRemark. Each call adds exactly one row to each of the ten tables, whether or not any
        /// brake or lamp result was found. A call that fails part-way, for example on a non-numeric
        /// verdict, adds no rows, because the adds come last. The DataSet must hold all ten tables
        /// under these exact names.
        /// </summary>
        public void GetDataTableYQ_YQJY(DataSet ds)
        {
            // DataTableCollection's string indexer returns null for a name that isn't in the set,
            // so a missing table reaches SetDataTableDefaultValue as null.
            DataTable dtYZ = ds.Tables["dtYZ"];
            DataTable dtEZ = ds.Tables["dtEZ"];
            DataTable dtSZ = ds.Tables["dtSZ"];
            DataTable dtSIZ = ds.Tables["dtSIZ"];
            DataTable dtWZ = ds.Tables["dtWZ"];
            DataTable dtBrake = ds.Tables["dtBrake"];
            DataTable dtLampZW = ds.Tables["dtLampZW"];
            DataTable dtLampZN = ds.Tables["dtLampZN"];
            DataTable dtLampYW = ds.Tables["dtLampYW"];
            DataTable dtLampYN = ds.Tables["dtLampYN"];
            // Each table goes in by ref, so the local variable holds whatever table the helper
            // leaves in it. That is the table the matching row is added to at the end. The rows
            // are created here, before any lookup, so that every table gets a row even when no
            // results exist.
            DataRow rowYZ = SetDataTableDefaultValue(ref dtYZ, null);
            DataRow rowEZ = SetDataTableDefaultValue(ref dtEZ, null);
            DataRow rowSZ = SetDataTableDefaultValue(ref dtSZ, null);
            DataRow rowSIZ = SetDataTableDefaultValue(ref dtSIZ, null);
            DataRow rowWZ = SetDataTableDefaultValue(ref dtWZ, null);
            DataRow rowBrake = SetDataTableDefaultValue(ref dtBrake, null);
            DataRow rowLampZW = SetDataTableDefaultValue(ref dtLampZW, null);
            DataRow rowLampZN = SetDataTableDefaultValue(ref dtLampZN, null);
            DataRow rowLampYW = SetDataTableDefaultValue(ref dtLampYW, null);
            DataRow rowLampYN = SetDataTableDefaultValue(ref dtLampYN, null);

            #region 查询制动结果
            // mdBK and mdBKTEMP start as fresh models. If lstJCLSH is empty the loop never runs,
            // and mdBK stays the freshly built model with whatever JCLSH it starts with.
            BLL.RESULT_BRAKE_BLL bllBk = new BLL.RESULT_BRAKE_BLL();
            Model.RESULT_BRAKE mdBK = new Model.RESULT_BRAKE();
            Model.RESULT_BRAKE mdBKTEMP = new Model.RESULT_BRAKE();
            ModelReflection mr = new ModelReflection();
            for (int i = 0; i < lstJCLSH.Count; i++)
            {
                mdBKTEMP = bllBk.GetModel(lstJCLSH[i]);
                // On the first pass mdBK becomes the object GetModel returned. The AutoMapping
                // call on the next line then gets the same object as both arguments. From the
                // second key on, each fetched model is passed to AutoMapping with that first model
                // as the second argument.
                if (i == 0) mdBK = mdBKTEMP;
                mr.AutoMapping(mdBKTEMP, mdBK);
            }
            // Every brake field below is read only when the combined model carries a JCLSH value.
            // Otherwise all five axle rows and rowBrake go to their tables holding only the values
            // SetDataTableDefaultValue gave them.
            if (!string.IsNullOrEmpty(mdBK.JCLSH))
            {
                #region 一轴参数

                // The FHT-prefixed weight wins over the plain one. With FHTYZZLZ "350" and YZZLZ
                // "360", the column gets "350". With FHTYZZLZ empty, it gets "360". With both
                // empty, the column keeps its default.
                if (!string.IsNullOrEmpty(mdBK.FHTYZZLZ))
                    rowYZ["YZZLZ"] = mdBK.FHTYZZLZ;
                else if (!string.IsNullOrEmpty(mdBK.YZZLZ))
                    rowYZ["YZZLZ"] = mdBK.YZZLZ;//左轮静态重
                
                // The right-wheel weight uses the same FHT-first rule as the left one above.
                if (!string.IsNullOrEmpty(mdBK.FHTYZYLZ))
                    rowYZ["YZYLZ"] = mdBK.FHTYZYLZ;
                else if (!string.IsNullOrEmpty(mdBK.YZYLZ))//右轮静态重
                    rowYZ["YZYLZ"] = mdBK.YZYLZ;

                // Plain copies like this one write only non-empty strings. An empty or null source
                // leaves the column at the value the row had after SetDataTableDefaultValue.
                if (!string.IsNullOrEmpty(mdBK.YZZZDZDL))
                    rowYZ["YZZZDZDL"] = mdBK.YZZZDZDL;//左轮最大阻滞率
                if (!string.IsNullOrEmpty(mdBK.YZYZDZDL))
                    rowYZ["YZYZDZDL"] = mdBK.YZYZDZDL;//右轮最大阻滞率
                if (!string.IsNullOrEmpty(mdBK.YZZZDCZD))
                    rowYZ["YZZZDCZD"] = mdBK.YZZZDCZD;//左轮最大车轮阻滞率
                if (!string.IsNullOrEmpty(mdBK.YZYZDCZD))
                    rowYZ["YZYZDCZD"] = mdBK.YZYZDCZD;//右轮最大车轮阻滞率
                // A rate and its verdict travel together. The rate column YZZDLV is written only
                // when the verdict YZZDLV_PD is non-empty, so a rate without a verdict never
                // reaches the report. The verdict is stored as GetPDResult's output, not as the
                // raw string.
                if (!string.IsNullOrEmpty(mdBK.YZZDLV_PD))
                {
                    rowYZ["YZZDLV_PD"] = GetPDResult(mdBK.YZZDLV_PD);
                    rowYZ["YZZDLV"] = mdBK.YZZDLV;
                }//左轮制动率
                // Same pairing as above: YZBPHLV is copied only when its verdict YZBPHLV_PD is
                // present.
                if (!string.IsNullOrEmpty(mdBK.YZBPHLV_PD))
                {
                    rowYZ["YZBPHLV_PD"] = GetPDResult(mdBK.YZBPHLV_PD);
                    rowYZ["YZBPHLV"] = mdBK.YZBPHLV;
                }//左右轮制动率差
                if (!string.IsNullOrEmpty(mdBK.YZSZDL))
                    rowYZ["YZSZDL"] = mdBK.YZSZDL;//左轮阻滞力
                if (!string.IsNullOrEmpty(mdBK.YZJZZZ))
                    rowYZ["YZJZZZ"] = mdBK.YZJZZZ;//可充满信号左轮静载重量

                //左轮驻车制动
                if (!string.IsNullOrEmpty(mdBK.YZJZZDLV_PD))
                {
                    // The JZ pair follows the same verdict-gated pattern as YZZDLV above, with
                    // YZJZZDLV_PD controlling whether YZJZZDLV is copied.
                    rowYZ["YZJZZDLV_PD"] = GetPDResult(mdBK.YZJZZDLV_PD);
                    rowYZ["YZJZZDLV"] = mdBK.YZJZZDLV;
                }//左轮驻车制动率
                if (!string.IsNullOrEmpty(mdBK.YZJZBPHLV_PD))
                {
                    rowYZ["YZJZBPHLV_PD"] = GetPDResult(mdBK.YZJZBPHLV_PD);
                    rowYZ["YZJZBPHLV"] = mdBK.YZJZBPHLV;              
                }//左右轮驻车制动不平衡

                // The source field ZDYZJCCS is copied under the same column name ZDYZJCCS, while
                // the axle-wide verdict below goes from YZZDZ_PD into a column named YZZPD.
                if (!string.IsNullOrEmpty(mdBK.ZDYZJCCS))
                    rowYZ["ZDYZJCCS"] = mdBK.ZDYZJCCS;//左轮驻车阻滞力
                if (!string.IsNullOrEmpty(mdBK.YZZDZ_PD))
                    rowYZ["YZZPD"] = GetPDResult(mdBK.YZZDZ_PD);

                #endregion
                #region 二轴参数
                // The second-axle block repeats the first-axle pattern exactly, with EZ names in
                // place of YZ. A rule changed in one axle block has to be repeated in all five.
                if (!string.IsNullOrEmpty(mdBK.FHTEZZLZ))
                    rowEZ["EZZLZ"] = mdBK.FHTEZZLZ;
                else if (!string.IsNullOrEmpty(mdBK.EZZLZ))
                    rowEZ["EZZLZ"] = mdBK.EZZLZ;//左轮静态重

                if (!string.IsNullOrEmpty(mdBK.FHTEZYLZ))
                    rowEZ["EZYLZ"] = mdBK.FHTEZYLZ;
                else if (!string.IsNullOrEmpty(mdBK.EZYLZ))
                    rowEZ["EZYLZ"] = mdBK.EZYLZ;//右轮静态重

                if (!string.IsNullOrEmpty(mdBK.EZZZDZDL))
                    rowEZ["EZZZDZDL"] = mdBK.EZZZDZDL;//左轮最大阻滞率
                if (!string.IsNullOrEmpty(mdBK.EZYZDZDL))
                    rowEZ["EZYZDZDL"] = mdBK.EZYZDZDL;//右轮最大阻滞率
                if (!string.IsNullOrEmpty(mdBK.EZZZDCZD))
                    rowEZ["EZZZDCZD"] = mdBK.EZZZDCZD;//左轮最大车轮阻滞率
                if (!string.IsNullOrEmpty(mdBK.EZYZDCZD))
                    rowEZ["EZYZDCZD"] = mdBK.EZYZDCZD;//右轮最大车轮阻滞率
                // Same verdict-gated pair as on the first axle, with EZZDLV copied only when
                // EZZDLV_PD is non-empty.
                if (!string.IsNullOrEmpty(mdBK.EZZDLV_PD))
                {
                    rowEZ["EZZDLV_PD"] = GetPDResult(mdBK.EZZDLV_PD);
                    rowEZ["EZZDLV"] = mdBK.EZZDLV;
                }//左轮制动率
                if (!string.IsNullOrEmpty(mdBK.EZBPHLV_PD))
                {
                    rowEZ["EZBPHLV_PD"] = GetPDResult(mdBK.EZBPHLV_PD);
                    rowEZ["EZBPHLV"] = mdBK.EZBPHLV;                
                }//左右轮制动率差
                if (!string.IsNullOrEmpty(mdBK.EZSZDL))
                    rowEZ["EZSZDL"] = mdBK.EZSZDL;//左轮阻滞力
                if (!string.IsNullOrEmpty(mdBK.EZJZZZ))
                    rowEZ["EZJZZZ"] = mdBK.EZJZZZ;//可充满信号左轮静载重量

                //左轮驻车制动
                if (!string.IsNullOrEmpty(mdBK.EZJZZDLV_PD))
                {
                    rowEZ["EZJZZDLV_PD"] = GetPDResult(mdBK.EZJZZDLV_PD);
                    rowEZ["EZJZZDLV"] = mdBK.EZJZZDLV;
                }//左轮驻车制动率
                if (!string.IsNullOrEmpty(mdBK.EZJZBPHLV_PD))
                 {
                     rowEZ["EZJZBPHLV_PD"] = GetPDResult(mdBK.EZJZBPHLV_PD);
                     rowEZ["EZJZBPHLV"] = mdBK.EZJZBPHLV;
                 }//左右轮驻车制动不平衡
                if (!string.IsNullOrEmpty(mdBK.ZDEZJCCS))
                    rowEZ["ZDEZJCCS"] = mdBK.ZDEZJCCS;//左轮驻车阻滞力

                // The axle-wide verdict EZZDZ_PD goes into the column EZZPD, mirroring YZZDZ_PD to
                // YZZPD on the first axle.
                if (!string.IsNullOrEmpty(mdBK.EZZDZ_PD))
                    rowEZ["EZZPD"] = GetPDResult(mdBK.EZZDZ_PD);

                #endregion
                #region 三轴参数
                // Third axle, same pattern with SZ names, including the FHT-first weight rule.
                if (!string.IsNullOrEmpty(mdBK.FHTSZZLZ))
                    rowSZ["SZZLZ"] = mdBK.FHTSZZLZ;
                else if (!string.IsNullOrEmpty(mdBK.SZZLZ))
                    rowSZ["SZZLZ"] = mdBK.SZZLZ;//左轮静态重

                if (!string.IsNullOrEmpty(mdBK.FHTSZYLZ))
                    rowSZ["SZYLZ"] = mdBK.FHTSZYLZ;
                else if (!string.IsNullOrEmpty(mdBK.SZYLZ))
                    rowSZ["SZYLZ"] = mdBK.SZYLZ;//右轮静态重

                if (!string.IsNullOrEmpty(mdBK.SZZZDZDL))
                    rowSZ["SZZZDZDL"] = mdBK.SZZZDZDL;//左轮最大阻滞率
                if (!string.IsNullOrEmpty(mdBK.SZYZDZDL))
                    rowSZ["SZYZDZDL"] = mdBK.SZYZDZDL;//右轮最大阻滞率
                if (!string.IsNullOrEmpty(mdBK.SZZZDCZD))
                    rowSZ["SZZZDCZD"] = mdBK.SZZZDCZD;//左轮最大车轮阻滞率
                if (!string.IsNullOrEmpty(mdBK.SZYZDCZD))
                    rowSZ["SZYZDCZD"] = mdBK.SZYZDCZD;//右轮最大车轮阻滞率
                if (!string.IsNullOrEmpty(mdBK.SZZDLV_PD))
                {
                    rowSZ["SZZDLV_PD"] = GetPDResult(mdBK.SZZDLV_PD);
                    rowSZ["SZZDLV"] = mdBK.SZZDLV;
                }//左轮制动率
                if (!string.IsNullOrEmpty(mdBK.SZBPHLV_PD))
                {
                    rowSZ["SZBPHLV_PD"] = GetPDResult(mdBK.SZBPHLV_PD);
                    rowSZ["SZBPHLV"] = mdBK.SZBPHLV;
                }//左右轮制动率差
                
                if (!string.IsNullOrEmpty(mdBK.SZSZDL))
                    rowSZ["SZSZDL"] = mdBK.SZSZDL;//左轮阻滞力
                if (!string.IsNullOrEmpty(mdBK.SZJZZZ))
                    rowSZ["SZJZZZ"] = mdBK.SZJZZZ;//可充满信号左轮静载重量

                //左轮驻车制动
                if (!string.IsNullOrEmpty(mdBK.SZJZZDLV_PD))
                {
                    rowSZ["SZJZZDLV_PD"] = GetPDResult(mdBK.SZJZZDLV_PD);
                    rowSZ["SZJZZDLV"] = mdBK.SZJZZDLV;
                }//左轮驻车制动率
                if (!string.IsNullOrEmpty(mdBK.SZJZBPHLV_PD))
                {
                    rowSZ["SZJZBPHLV_PD"] = GetPDResult(mdBK.SZJZBPHLV_PD);
                    rowSZ["SZJZBPHLV"] = mdBK.SZJZBPHLV;
                }//左右轮驻车制动不平衡
                if (!string.IsNullOrEmpty(mdBK.ZDSZJCCS))
                    rowSZ["ZDSZJCCS"] = mdBK.ZDSZJCCS;//左轮驻车阻滞力
                if (!string.IsNullOrEmpty(mdBK.SZZDZ_PD))
                    rowSZ["SZZPD"] = GetPDResult(mdBK.SZZDZ_PD);

                #endregion
                #region 四轴参数
                // Fourth axle, same pattern with SIZ names, including the FHT-first weight rule.
                if (!string.IsNullOrEmpty(mdBK.FHTSIZZLZ))
                    rowSIZ["SIZZLZ"] = mdBK.FHTSIZZLZ;
                else if (!string.IsNullOrEmpty(mdBK.SIZZLZ))
                    rowSIZ["SIZZLZ"] = mdBK.SIZZLZ;//左轮静态重

                if (!string.IsNullOrEmpty(mdBK.FHTSIZYLZ))
                    rowSIZ["SIZYLZ"] = mdBK.FHTSIZYLZ;
                else if (!string.IsNullOrEmpty(mdBK.SIZYLZ))
                    rowSIZ["SIZYLZ"] = mdBK.SIZYLZ;//右轮静态重

                if (!string.IsNullOrEmpty(mdBK.SIZZZDZDL))
                    rowSIZ["SIZZZDZDL"] = mdBK.SIZZZDZDL;//左轮最大阻滞率
                if (!string.IsNullOrEmpty(mdBK.SIZYZDZDL))
                    rowSIZ["SIZYZDZDL"] = mdBK.SIZYZDZDL;//右轮最大阻滞率
                if (!string.IsNullOrEmpty(mdBK.SIZZZDCZD))
                    rowSIZ["SIZZZDCZD"] = mdBK.SIZZZDCZD;//左轮最大车轮阻滞率
                if (!string.IsNullOrEmpty(mdBK.SIZYZDCZD))
                    rowSIZ["SIZYZDCZD"] = mdBK.SIZYZDCZD;//右轮最大车轮阻滞率
                if (!string.IsNullOrEmpty(mdBK.SIZZDLV_PD))
                {
                    rowSIZ["SIZZDLV_PD"] = GetPDResult(mdBK.SIZZDLV_PD);
                    rowSIZ["SIZZDLV"] = mdBK.SIZZDLV;
                }//左轮制动率
                if (!string.IsNullOrEmpty(mdBK.SIZBPHLV_PD))
                {
                    rowSIZ["SIZBPHLV_PD"] = GetPDResult(mdBK.SIZBPHLV_PD);
                    rowSIZ["SIZBPHLV"] = mdBK.SIZBPHLV;
                }//左右轮制动率差

                if (!string.IsNullOrEmpty(mdBK.SIZSZDL))
                    rowSIZ["SIZSZDL"] = mdBK.SIZSZDL;//左轮阻滞力
                if (!string.IsNullOrEmpty(mdBK.SIZJZZZ))
                    rowSIZ["SIZJZZZ"] = mdBK.SIZJZZZ;//可充满信号左轮静载重量

                //左轮驻车制动
                if (!string.IsNullOrEmpty(mdBK.SIZJZZDLV_PD))
                {   rowSIZ["SIZJZZDLV_PD"] = GetPDResult(mdBK.SIZJZZDLV_PD);
                    rowSIZ["SIZJZZDLV"] = mdBK.SIZJZZDLV;
                }//左轮驻车制动率
                if (!string.IsNullOrEmpty(mdBK.SIZJZBPHLV_PD))
                {
                    rowSIZ["SIZJZBPHLV_PD"] = GetPDResult(mdBK.SIZJZBPHLV_PD);
                    rowSIZ["SIZJZBPHLV"] = mdBK.SIZJZBPHLV;
                }//左右轮驻车制动不平衡

                if (!string.IsNullOrEmpty(mdBK.ZDSIZJCCS))
                    rowSIZ["ZDSIZJCCS"] = mdBK.ZDSIZJCCS;//左轮驻车阻滞力
                if (!string.IsNullOrEmpty(mdBK.SIZZDZ_PD))
                    rowSIZ["SIZZPD"] = GetPDResult(mdBK.SIZZDZ_PD);

                #endregion
                #region 五轴参数
                // Fifth axle, same pattern with WZ names. No fields beyond a fifth axle are read.
                if (!string.IsNullOrEmpty(mdBK.FHTWZZLZ))
                    rowWZ["WZZLZ"] = mdBK.FHTWZZLZ;
                else if (!string.IsNullOrEmpty(mdBK.WZZLZ))
                    rowWZ["WZZLZ"] = mdBK.WZZLZ;//左轮静态重

                if (!string.IsNullOrEmpty(mdBK.FHTWZYLZ))
                    rowWZ["WZYLZ"] = mdBK.FHTWZYLZ;
                else if (!string.IsNullOrEmpty(mdBK.WZYLZ))
                    rowWZ["WZYLZ"] = mdBK.WZYLZ;//右轮静态重

                if (!string.IsNullOrEmpty(mdBK.WZZZDZDL))
                    rowWZ["WZZZDZDL"] = mdBK.WZZZDZDL;//左轮最大阻滞率
                if (!string.IsNullOrEmpty(mdBK.WZYZDZDL))
                    rowWZ["WZYZDZDL"] = mdBK.WZYZDZDL;//右轮最大阻滞率
                if (!string.IsNullOrEmpty(mdBK.WZZZDCZD))
                    rowWZ["WZZZDCZD"] = mdBK.WZZZDCZD;//左轮最大车轮阻滞率
                if (!string.IsNullOrEmpty(mdBK.WZYZDCZD))
                    rowWZ["WZYZDCZD"] = mdBK.WZYZDCZD;//右轮最大车轮阻滞率
                if (!string.IsNullOrEmpty(mdBK.WZZDLV_PD))
                {
                    rowWZ["WZZDLV_PD"] = GetPDResult(mdBK.WZZDLV_PD);
                    rowWZ["WZZDLV"] = mdBK.WZZDLV;
                }//左轮制动率
                if (!string.IsNullOrEmpty(mdBK.WZBPHLV_PD))
                {
                    rowWZ["WZBPHLV_PD"] = GetPDResult(mdBK.WZBPHLV_PD);
                    rowWZ["WZBPHLV"] = mdBK.WZBPHLV;
                }//左右轮制动率差

                if (!string.IsNullOrEmpty(mdBK.WZSZDL))
                    rowWZ["WZSZDL"] = mdBK.WZSZDL;//左轮阻滞力
                if (!string.IsNullOrEmpty(mdBK.WZJZZZ))
                    rowWZ["WZJZZZ"] = mdBK.WZJZZZ;//可充满信号左轮静载重量

                //左轮驻车制动
                if (!string.IsNullOrEmpty(mdBK.WZJZZDLV_PD))
                {
                    rowWZ["WZJZZDLV_PD"] = GetPDResult(mdBK.WZJZZDLV_PD);
                    rowWZ["WZJZZDLV"] = mdBK.WZJZZDLV;
                }//左轮驻车制动率
                if (!string.IsNullOrEmpty(mdBK.WZJZBPHLV_PD))
                {
                    rowWZ["WZJZBPHLV_PD"] = GetPDResult(mdBK.WZJZBPHLV_PD);
                    rowWZ["WZJZBPHLV"] = mdBK.WZJZBPHLV;
                }//左右轮驻车制动不平衡
                if (!string.IsNullOrEmpty(mdBK.ZDWZJCCS))
                    rowWZ["ZDWZJCCS"] = mdBK.ZDWZJCCS;//左轮驻车阻滞力
                if (!string.IsNullOrEmpty(mdBK.WZZDZ_PD))
                    rowWZ["WZZPD"] = GetPDResult(mdBK.WZZDZ_PD);
                #endregion
                #region 总质量及合计
                //总质量及合计
                if (!string.IsNullOrEmpty(mdBK.ZCZDLV_PD))
                {
                    // The whole-vehicle totals go to rowBrake. ZCZDLV is copied only when its
                    // verdict ZCZDLV_PD is present, the same pairing as on the axles.
                    rowBrake["ZCZDLV_PD"] = GetPDResult(mdBK.ZCZDLV_PD);
                    rowBrake["ZCZDLV"] = mdBK.ZCZDLV;
                }//整车制动率
                if(!string.IsNullOrEmpty(mdBK.ZCZZ))
                    rowBrake["ZCZZ"] = mdBK.ZCZZ;
                if (!string.IsNullOrEmpty(mdBK.ZCZDL))
                    rowBrake["ZCZDL"] = mdBK.ZCZDL;
                if(!string.IsNullOrEmpty(mdBK.ZDZCJCCS))
                    rowBrake["ZDZCJCCS"] = mdBK.ZDZCJCCS;
                // One verdict gates two values here. With SZDLV_PD present, both ZSZDL and ZCSZDLV
                // are copied. With it empty, neither is written, even if they hold values.
                if (!string.IsNullOrEmpty(mdBK.SZDLV_PD))
                {
                    rowBrake["SZDLV_PD"] = GetPDResult(mdBK.SZDLV_PD);
                    rowBrake["ZSZDL"] = mdBK.ZSZDL;
                    rowBrake["ZCSZDLV"] = mdBK.ZCSZDLV;
                }//整车驻车制动率

                if (!string.IsNullOrEmpty(mdBK.ZDSZDJCCS))
                    rowBrake["ZDSZDJCCS"] = mdBK.ZDSZDJCCS;//最大驻车阻滞力
                // These four values exist only for the first two axles, and they land in rowBrake
                // rather than in the axle rows.
                if (!string.IsNullOrEmpty(mdBK.YZZDTLH))
                    rowBrake["YZZDTLH"] = mdBK.YZZDTLH;
                if (!string.IsNullOrEmpty(mdBK.YZYDTLH))
                    rowBrake["YZYDTLH"] = mdBK.YZYDTLH;
                if (!string.IsNullOrEmpty(mdBK.EZZDTLH))
                    rowBrake["EZZDTLH"] = mdBK.EZZDTLH;
                if (!string.IsNullOrEmpty(mdBK.EZYDTLH))
                    rowBrake["EZYDTLH"] = mdBK.EZYDTLH;
                if (!string.IsNullOrEmpty(mdBK.QCLCZC_PD))
                {
                    // The verdict is parsed as an integer. "1" appends the remark, while "0" or
                    // "-1" append nothing. A non-numeric string makes Convert.ToInt32 throw a
                    // FormatException out of the method before any row is added.
                    if (Convert.ToInt32(mdBK.QCLCZC_PD) > 0)
                    {
                        // The remark is appended with +=, so each call that reaches this line adds
                        // another copy to YQRemark. The value is concatenated as stored, and a
                        // null QCLCZCZDLV adds only the label.
                        YQRemark += "                汽车列车整车制动率：" + mdBK.QCLCZCZDLV;
                    }
                }
                #endregion
            }
            #endregion

            #region 查询灯光结果
            // Lamp results are combined the same way as brake results, reusing the same
            // ModelReflection instance. The first fetched model becomes mdLp, and each fetched
            // model is passed to AutoMapping with it.
            BLL.RESULT_LAMP_BLL bllLp = new BLL.RESULT_LAMP_BLL();
            Model.RESULT_LAMP mdLp = new Model.RESULT_LAMP();
            Model.RESULT_LAMP mdLpTemp = new Model.RESULT_LAMP();
            for (int i = 0; i < lstJCLSH.Count; i++)
            {
                mdLpTemp = bllLp.GetModel(lstJCLSH[i]);
                if (i == 0) mdLp = mdLpTemp;
                mr.AutoMapping(mdLpTemp, mdLp);
            }
            // The four lamp rows are filled only when the combined lamp model has a JCLSH value.
            // Otherwise they reach their tables with default values only.
            if (!string.IsNullOrEmpty(mdLp.JCLSH))
            {
                #region 近光灯参数

                #region 左前灯
                // Lamp items use a stricter gate than brake rates. The verdict must be non-empty
                // and must parse to an integer above zero. "2" writes the value and its verdict,
                // while "0" leaves both columns at their defaults. Non-numeric text throws
                // FormatException.
                if (!string.IsNullOrEmpty(mdLp.ZWDYGGQ_PD) && mdLp.ZWDYGGQ_PD != null)
                {
                    if (Convert.ToInt32(mdLp.ZWDYGGQ_PD) > 0)
                    {
                        rowLampZW["ZWDYGGQ"] = mdLp.ZWDYGGQ;
                        rowLampZW["ZWDYGGQ_PD"] = GetPDResult(mdLp.ZWDYGGQ_PD);
                    }
                }//左前灯远光光强
                // One positive verdict writes three columns: ZWDYGCZPYL, ZWDYGCZPY and the
                // converted verdict.
                if (!string.IsNullOrEmpty(mdLp.ZWDYGCZPY_PD) && mdLp.ZWDYGCZPY_PD != null)
                {
                    if (Convert.ToInt32(mdLp.ZWDYGCZPY_PD) > 0)
                    {
                        rowLampZW["ZWDYGCZPYL"] = mdLp.ZWDYGCZPYL;
                        rowLampZW["ZWDYGCZPY"] = mdLp.ZWDYGCZPY;
                        rowLampZW["ZWDYGCZPY_PD"] = GetPDResult(mdLp.ZWDYGCZPY_PD);
                    }
                }//左前灯远光垂直偏移    
                // The JG offset pair uses the same positive-integer gate as the YG pair above and
                // writes three columns the same way.
                if (!string.IsNullOrEmpty(mdLp.ZWDJGCZPY_PD)&&mdLp.ZWDJGCZPY_PD!=null)
                {
                    if (Convert.ToInt32(mdLp.ZWDJGCZPY_PD) > 0)
                    {
                        rowLampZW["ZWDJGCZPYL"] = mdLp.ZWDJGCZPYL;
                        rowLampZW["ZWDJGCZPY"] = mdLp.ZWDJGCZPY;
                        rowLampZW["ZWDJGCZPY_PD"] = GetPDResult(mdLp.ZWDJGCZPY_PD);
                    }
                }//左前灯近光垂直偏移   
                // The DG values and the test-parameter field are copied whenever non-empty, with
                // no verdict gate. They can therefore appear even when the matching offset verdict
                // was zero.
                if (!string.IsNullOrEmpty(mdLp.ZWDYGDG))
                    rowLampZW["ZWDYGDG"] = mdLp.ZWDYGDG;//左前灯远光垂直偏移角度
                if (!string.IsNullOrEmpty(mdLp.ZWDJGDG))
                    rowLampZW["ZWDJGDG"] = mdLp.ZWDJGDG;//左前灯近光垂直偏移角度    
                if(!string.IsNullOrEmpty(mdLp.DGZWDJCCS))
                   rowLampZW["DGZWDJCCS"] = mdLp.DGZWDJCCS;//左灯光灯近光测试参数
                // The lamp-wide verdict ZWDZ_PD is written only through GetPDResult, into the
                // column ZWZPD.
                if (!string.IsNullOrEmpty(mdLp.ZWDZ_PD))
                    rowLampZW["ZWZPD"] = GetPDResult(mdLp.ZWDZ_PD);//左前灯总判定结果    
                #endregion
                #region 左后灯
                // rowLampZN follows the rowLampZW pattern field for field, with ZND names and the
                // same positive-integer gate.
                if (!string.IsNullOrEmpty(mdLp.ZNDYGGQ_PD) && mdLp.ZNDYGGQ_PD != null)
                {
                    if (Convert.ToInt32(mdLp.ZNDYGGQ_PD) > 0)
                    {
                        rowLampZN["ZNDYGGQ"] = mdLp.ZNDYGGQ;
                        rowLampZN["ZNDYGGQ_PD"] = GetPDResult(mdLp.ZNDYGGQ_PD);
                    }
                }//左后灯远光光强
                if (!string.IsNullOrEmpty(mdLp.ZNDYGCZPY_PD) && mdLp.ZNDYGCZPY_PD != null)
                {
                    if (Convert.ToInt32(mdLp.ZNDYGCZPY_PD) > 0)
                    {
                        rowLampZN["ZNDYGCZPYL"] = mdLp.ZNDYGCZPYL;
                        rowLampZN["ZNDYGCZPY"] = mdLp.ZNDYGCZPY;
                        rowLampZN["ZNDYGCZPY_PD"] = GetPDResult(mdLp.ZNDYGCZPY_PD);
                    }
                }//左后灯远光垂直偏移    
                if (!string.IsNullOrEmpty(mdLp.ZNDJGCZPY_PD) && mdLp.ZNDJGCZPY_PD != null)
                {
                    if (Convert.ToInt32(mdLp.ZNDJGCZPY_PD) > 0)
                    {
                        rowLampZN["ZNDJGCZPYL"] = mdLp.ZNDJGCZPYL;
                        rowLampZN["ZNDJGCZPY"] = mdLp.ZNDJGCZPY;
                        rowLampZN["ZNDJGCZPY_PD"] = GetPDResult(mdLp.ZNDJGCZPY_PD);
                    }
                }//左后灯近光垂直偏移
                if (!string.IsNullOrEmpty(mdLp.ZNDYGDG))
                    rowLampZN["ZNDYGDG"] = mdLp.ZNDYGDG;//左后灯远光垂直偏移角度
                if (!string.IsNullOrEmpty(mdLp.ZNDJGDG))
                    rowLampZN["ZNDJGDG"] = mdLp.ZNDJGDG;//左后灯近光垂直偏移角度
                if (!string.IsNullOrEmpty(mdLp.DGZNDJCCS))
                    rowLampZN["DGZNDJCCS"] = mdLp.DGZNDJCCS;//左灯光灯近光测试参数
                if (!string.IsNullOrEmpty(mdLp.ZNDZ_PD))
                    rowLampZN["ZNZPD"] = GetPDResult(mdLp.ZNDZ_PD);//左后灯总判定结果   
                #endregion
                #region 右前灯
                // rowLampYW repeats the same pattern with YWD names.
                if (!string.IsNullOrEmpty(mdLp.YWDYGGQ_PD) && mdLp.YWDYGGQ_PD != null)
                {
                    if (Convert.ToInt32(mdLp.YWDYGGQ_PD) > 0)
                    {
                        rowLampYW["YWDYGGQ"] = mdLp.YWDYGGQ;
                        rowLampYW["YWDYGGQ_PD"] = GetPDResult(mdLp.YWDYGGQ_PD);
                    }
                }//右前灯远光光强
                if (!string.IsNullOrEmpty(mdLp.YWDYGCZPY_PD) && mdLp.YWDYGCZPY_PD != null)
                {
                    if (Convert.ToInt32(mdLp.YWDYGCZPY_PD) > 0)
                    {
                        rowLampYW["YWDYGCZPYL"] = mdLp.YWDYGCZPYL;
                        rowLampYW["YWDYGCZPY"] = mdLp.YWDYGCZPY;
                        rowLampYW["YWDYGCZPY_PD"] = GetPDResult(mdLp.YWDYGCZPY_PD);
                    }
                }//右前灯远光垂直偏移  
                if (!string.IsNullOrEmpty(mdLp.YWDJGCZPY_PD) && mdLp.YWDJGCZPY_PD != null)
                {
                    if (Convert.ToInt32(mdLp.YWDJGCZPY_PD) > 0)
                    {
                        rowLampYW["YWDJGCZPYL"] = mdLp.YWDJGCZPYL;
                        rowLampYW["YWDJGCZPY"] = mdLp.YWDJGCZPY;
                        rowLampYW["YWDJGCZPY_PD"] = GetPDResult(mdLp.YWDJGCZPY_PD);
                    }
                }//右前灯近光垂直偏移
                if (!string.IsNullOrEmpty(mdLp.YWDYGDG))
                    rowLampYW["YWDYGDG"] = mdLp.YWDYGDG;//右前灯远光垂直偏移角度
                if (!string.IsNullOrEmpty(mdLp.YWDJGDG))
                    rowLampYW["YWDJGDG"] = mdLp.YWDJGDG;//右前灯近光垂直偏移角度
                if (!string.IsNullOrEmpty(mdLp.DGYWDJCCS))
                    rowLampYW["DGYWDJCCS"] = mdLp.DGYWDJCCS;//右灯光灯近光测试参数
                if (!string.IsNullOrEmpty(mdLp.YWDZ_PD))
                    rowLampYW["YWZPD"] = GetPDResult(mdLp.YWDZ_PD);//右前灯总判定结果    
                #endregion
                #region 右后灯
                // rowLampYN repeats the same pattern with YND names. These four blocks must stay
                // in step when one changes.
                if (!string.IsNullOrEmpty(mdLp.YNDYGGQ_PD) && mdLp.YNDYGGQ_PD != null)
                {
                    if (Convert.ToInt32(mdLp.YNDYGGQ_PD) > 0)
                    {
                        rowLampYN["YNDYGGQ"] = mdLp.YNDYGGQ;
                        rowLampYN["YNDYGGQ_PD"] = GetPDResult(mdLp.YNDYGGQ_PD);
                    }
                }//右后灯远光光强
                if (!string.IsNullOrEmpty(mdLp.YNDYGCZPY_PD) && mdLp.YNDYGCZPY_PD != null)
                {
                    if (Convert.ToInt32(mdLp.YNDYGCZPY_PD) > 0)
                    {
                        rowLampYN["YNDYGCZPYL"] = mdLp.YNDYGCZPYL;
                        rowLampYN["YNDYGCZPY"] = mdLp.YNDYGCZPY;
                        rowLampYN["YNDYGCZPY_PD"] = GetPDResult(mdLp.YNDYGCZPY_PD);
                    }
                }//右后灯远光垂直偏移    
                if (!string.IsNullOrEmpty(mdLp.YNDJGCZPY_PD) && mdLp.YNDJGCZPY_PD != null)
                {
                    if (Convert.ToInt32(mdLp.YNDJGCZPY_PD) > 0)
                    {
                        rowLampYN["YNDJGCZPYL"] = mdLp.YNDJGCZPYL;
                        rowLampYN["YNDJGCZPY"] = mdLp.YNDJGCZPY;
                        rowLampYN["YNDJGCZPY_PD"] = GetPDResult(mdLp.YNDJGCZPY_PD);
                    }
                }//右后灯近光垂直偏移   
                if (!string.IsNullOrEmpty(mdLp.YNDYGDG))
                    rowLampYN["YNDYGDG"] = mdLp.YNDYGDG;//右后灯远光垂直偏移角度
                if (!string.IsNullOrEmpty(mdLp.YNDJGDG))
                    rowLampYN["YNDJGDG"] = mdLp.YNDJGDG;//右后灯近光垂直偏移角度
                if (!string.IsNullOrEmpty(mdLp.DGYNDJCCS))
                    rowLampYN["DGYNDJCCS"] = mdLp.DGYNDJCCS;//右灯光灯近光测试参数
                if (!string.IsNullOrEmpty(mdLp.YNDZ_PD))
                    rowLampYN["YNZPD"] = GetPDResult(mdLp.YNDZ_PD);//右后灯总判定结果   
                #endregion

                #endregion
            }
            #endregion

            // The rows are added only after every field has been set, and in a fixed order
            // matching the retrieval at the top. Each row goes into the table variable that
            // SetDataTableDefaultValue received by ref.
            dtYZ.Rows.Add(rowYZ);
            dtEZ.Rows.Add(rowEZ);
            dtSZ.Rows.Add(rowSZ);
            dtSIZ.Rows.Add(rowSIZ);
            dtWZ.Rows.Add(rowWZ);
            dtBrake.Rows.Add(rowBrake);
            dtLampZW.Rows.Add(rowLampZW);
            dtLampZN.Rows.Add(rowLampZN);
            dtLampYW.Rows.Add(rowLampYW);
            dtLampYN.Rows.Add(rowLampYN);
        }

        #endregion

        /// <summary>
        /// Combines two verdict strings, where 合格 means pass and 不合格 means fail. Checks run in
        /// order and a later match overwrites an earlier one. For example, 合格 with 不合格 gives 不合格,
        /// and 合格 with null or Nothing (an absent lamp) gives 合格.
        /// </summary>
        private string GetAJResult_YQ(string strPD1, string strPD2)
        {
            // The result stays an empty string when no case matches. This happens when both inputs
            // are null or Nothing, or when neither is 不合格 and either holds any other text.
            // Nothing (an absent lamp) counts as null.
            strPD1 = strPD1 == Nothing ? null : strPD1;
            // With both arguments set to null when they equal Nothing, the checks below only need
            // to compare against null, 合格 and 不合格.
            strPD2 = strPD2 == Nothing ? null : strPD2;
            string strPD = "";
            // The first three checks cover the cases where the first argument is 合格. For example,
            // 合格 with 合格 gives 合格, and 合格 with null gives 合格.
            if (strPD1 == "合格" && strPD2 == "合格")
                strPD = "合格";
            if (strPD1 == "合格" && strPD2 == "不合格")
                strPD = "不合格";
            if (strPD1 == "合格" && strPD2 == null)
                strPD = "合格";
            // Any 不合格 in either argument gives 不合格, whatever the other argument is.
            if (strPD1 == "不合格" || strPD2 == "不合格")
                strPD = "不合格";
            if (strPD1 == null && strPD2 == "不合格")
                strPD = "不合格";
            // This mirrors the 合格-with-null case with the arguments swapped, so null with 合格 gives
            // 合格. Because it comes after the 不合格 check, it can't override a failing result, since
            // that case needs the second argument to be 合格.
            if (strPD1 == null && strPD2 == "合格")
                strPD = "合格";
            // Some tracings: 不合格 with 合格 matches only the 不合格 check, giving 不合格. 合格 with "x"
            // matches nothing, giving "".
            return strPD;
        }
    }
}
