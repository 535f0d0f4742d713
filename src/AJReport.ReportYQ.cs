/*
 * Builds the two report rows for one inspection. For every number in lstJCLSH it loads brake,
 * lamp, speed, side-slip, road, size, mass and emission results, turns them into display items,
 * and writes them into two tables of the supplied DataSet. Each result kind follows the same
 * steps: fetch records through a BLL class, merge them with reflect.AutoMapping, and, if the
 * merged record holds data, fill a ztItem slot, a dicYQItemInfo entry and a dicYQFailItems update.
 * Brake values are first staged in dr_brake, a scratch row that the display step reads back. Slots
 * are filled under fixed keys and packed in key order at the end, so each key sets a report
 * position.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace WelriRex
{
    public partial class AJReport : VehicleBase
    {
          /// <summary>
          /// 获取PDF和图表的表格
          /// </summary>
          public List<DataTable> GetDataTableReport_YQ(DataSet ds,out Dictionary<string,Tuple<string,string,string,string,string,string>> dicYQBrakeInfo,out Dictionary<string, Tuple<string, string, string, string, string, string, string>> dicYQItemInfo)
          {
              // Returns two tables, the inspection row then the item-list row, in that order.
              // dicYQBrakeInfo collects the raw brake-force entries; dicYQItemInfo collects
              // every rate, lamp, speed, slip, road, size and mass entry. Both are created fresh
              // on each call, so each key can be added only once per call. dicYQFailItems is not
              // reset here: each item adds its key when the verdict equals FailC and removes it
              // otherwise, so the failed items always follow the latest call.
              List<DataTable> allTable = new List<DataTable>();
              // The kerb-mass block near the end also adds one entry here, under "SCZBZL". So this
              // dictionary is not limited to brake values, and a caller must be ready for that
              // key.
              dicYQBrakeInfo = new Dictionary<string, Tuple<string, string, string, string, string, string>>();
              // Brake rows use ModelColumnName names as keys. Lamp, speed, slip, road, size and
              // mass rows use fixed literals such as "ZWDYGGQ", "SCSD" or "QQCHSCZ". Callers must
              // look up exactly these texts.
              dicYQItemInfo = new Dictionary<string, Tuple<string, string, string, string, string, string, string>>();
              // Both tables are looked up by name in the caller's DataSet. DataTableCollection
              // returns null for an unknown name, so NewRow below fails if either table is absent.
              DataTable dt = ds.Tables[GlobalDataSetName.DtYQ.ToString()];
              DataTable dt_item = ds.Tables[GlobalDataSetName.DtYQ_Item.ToString()];
              // The two new rows stay detached until Rows.Add near the end. If anything throws
              // part-way, neither table gains a half-filled row.
              DataRow dr = dt.NewRow();
              DataRow dr_item = dt_item.NewRow();
              //检测流水号
              dr["JCLSH"] = this.JCLSH;
              dr_item["JCLSH"] = this.JCLSH;
              //检测项目
              Dictionary<string, Tuple<string, string, string, string, string>> ztItem = new Dictionary<string, Tuple<string, string, string, string, string>>();
              // Pre-creates slots key1 to key29, with i running 1..29, each holding an empty
              // tuple. Each section overwrites its own fixed key. The packing loop at the end
              // skips any slot whose first item is still empty, so an untouched key leaves no gap
              // in the report.
              for (int i = 1; i < 30; i++)
              {
                  // Slot layout: item name, shown value, limit text, verdict, and a remark that
                  // ends up in the BZ_Item column of the item row.
                  Tuple<string, string, string, string, string> t = new Tuple<string, string, string, string, string>("", "", "", "", "");
                  ztItem.Add("key" + i, t);
              }
              #region 制动
              // Shared scratch for the five-part tuples stored in dicYQFailItems: item name, shown
              // value, limit text, then two extra fields. Only the unloaded first- and second-axle
              // items and the parking item fill the extra fields. Every other item leaves them
              // empty.
              Tuple<string, string, string, string,string> tempReport=null;
              // Limit texts for axles one and two. The unloaded block and then the loaded block
              // each rebuild them before use, so one block's values never leak into the next.
              string strYZZDLVBZ = "";
              string strYZBPHLVBZ = "";
              string strEZZDLVBZ = "";
              string strEZBPHLVBZ = "";
              BLL.RESULT_BRAKE_BLL result_brake_bll = new BLL.RESULT_BRAKE_BLL();
              Model.RESULT_BRAKE model_brake=new Model.RESULT_BRAKE ();
              Model.RESULT_BRAKE brake_tmp = new Model.RESULT_BRAKE();
              // One ModelReflection instance serves every merge loop in this method.
              ModelReflection reflect = new ModelReflection();
              // dtTmp starts empty and is filled through the ref parameter of GetModelList.
              DataTable dtTmp = new DataTable();
              // Loads the brake rows for this JCLSH. A null JCLSH becomes an empty string and
              // every single quote is doubled, so a value like O'B is sent as O''B inside the
              // quoted filter.
              result_brake_bll.GetModelList(ref dtTmp,"JCLSH='" + (JCLSH ?? "").Replace("'", "''") + "'");
              // dr_brake is the row returned by SetDataTableDefaultValue for dtTmp. The first
              // brake pass writes raw values into it and the display blocks read them back. Any
              // column the first pass skips keeps whatever that method put there.
              DataRow dr_brake=this.SetDataTableDefaultValue(ref dtTmp);
              // Merges the brake record of every number in lstJCLSH. The first record becomes
              // model_brake itself, so at i == 0 AutoMapping receives the same object twice. Each
              // later record is passed together with model_brake. With an empty lstJCLSH the model
              // stays the object created above.
              for (int i = 0; i < lstJCLSH.Count; i++)
              {
                  // GetModel is called once per number in list order. The first number's record is
                  // the base object, so reordering lstJCLSH can change the merged result.
                  brake_tmp = result_brake_bll.GetModel(lstJCLSH[i]);
                  if (i == 0)
                  {
                      model_brake = brake_tmp;
                  }
                  reflect.AutoMapping<Model.RESULT_BRAKE, Model.RESULT_BRAKE>(brake_tmp, model_brake);
              }
              #region 安架
              // All brake work is skipped when the merged record has no JCLSH. Inside, the first
              // pass copies each value whose verdict code is a positive integer into dr_brake and
              // dicYQBrakeInfo. The second pass builds the report slots from dr_brake.
              if (!string.IsNullOrEmpty(model_brake.JCLSH))
              {
                  #region 一轴
                  //一轴制动力
                  if (!string.IsNullOrEmpty(model_brake.YZZDLV_PD) && Convert.ToInt32(model_brake.YZZDLV_PD) > 0)
                  {
                      // Value and limit are trimmed before storage. The verdict column gets
                      // GetPDResult's converted form, while dicYQBrakeInfo keeps the raw trimmed
                      // code. The guard uses Convert.ToInt32, so a code of "0" skips the item and
                      // a non-numeric code throws FormatException.
                      dr_brake[ModelColumnName.YZZDLV.ToString()] = model_brake.YZZDLV.Trim();
                      dr_brake[ModelColumnName.YZZDLVBZ.ToString()] = model_brake.YZZDLVBZ.Trim();
                      dr_brake[ModelColumnName.YZZDLV_PD.ToString()] = GetPDResult(model_brake.YZZDLV_PD.Trim());
                      // The sixth tuple field stays empty for every axle item. Only the parking
                      // and whole-vehicle entries put a count field there.
                      dicYQBrakeInfo.Add(ModelColumnName.YZZDLV.ToString(), new Tuple<string, string, string, string, string, string>("YZZDLV", "一轴制动力", model_brake.YZZDLV.Trim(), model_brake.YZZDLVBZ.Trim(), model_brake.YZZDLV_PD.Trim(), ""));
                  }
                  //一轴不平衡率
                  if (!string.IsNullOrEmpty(model_brake.YZBPHLV_PD) && Convert.ToInt32(model_brake.YZBPHLV_PD) > 0)
                  {
                      // The same copy as the rate above, applied to the imbalance value, its limit
                      // and its code. Because it runs under its own guard, a rate can be stored
                      // while the imbalance is not.
                      dr_brake[ModelColumnName.YZBPHLV.ToString()] = model_brake.YZBPHLV.Trim();
                      dr_brake[ModelColumnName.YZBPHLVBZ.ToString()] = model_brake.YZBPHLVBZ.Trim();
                      dr_brake[ModelColumnName.YZBPHLV_PD.ToString()] = GetPDResult(model_brake.YZBPHLV_PD.Trim());
                      dicYQBrakeInfo.Add(ModelColumnName.YZBPHLV.ToString(), new Tuple<string, string, string, string, string, string>("YZBPHLV", "一轴不平衡率", model_brake.YZBPHLV.Trim(), model_brake.YZBPHLVBZ.Trim(), model_brake.YZBPHLV_PD.Trim(), ""));
                  }
                  //一轴加载制动力
                  if (!string.IsNullOrEmpty(model_brake.YZJZZDLV_PD) && Convert.ToInt32(model_brake.YZJZZDLV_PD) > 0)
                  {

                      // Loaded-axle values use their own YZJZ columns. The loaded display block
                      // that builds key2 reads them back from there.
                      dr_brake[ModelColumnName.YZJZZDLV.ToString()] = model_brake.YZJZZDLV.Trim();
                      dr_brake[ModelColumnName.YZJZZDLVBZ.ToString()] = model_brake.YZJZZDLVBZ.Trim();
                      dr_brake[ModelColumnName.YZJZZDLV_PD.ToString()] = GetPDResult(model_brake.YZJZZDLV_PD.Trim());
                      dicYQBrakeInfo.Add(ModelColumnName.YZJZZDLV.ToString(), new Tuple<string, string, string, string, string, string>("YZJZZDLV", "一轴加载制动力", model_brake.YZJZZDLV.Trim(), model_brake.YZJZZDLVBZ.Trim(), model_brake.YZJZZDLV_PD.Trim(), ""));
                  }
                  //一轴加载不平衡率
                  if (!string.IsNullOrEmpty(model_brake.YZJZBPHLV_PD) && Convert.ToInt32(model_brake.YZJZBPHLV_PD) > 0)
                  {
                      // Stores the loaded imbalance value and converted verdict, which the key2
                      // block reads back.
                      dr_brake[ModelColumnName.YZJZBPHLV.ToString()] = model_brake.YZJZBPHLV.Trim();
                      dr_brake[ModelColumnName.YZJZBPHLVBZ.ToString()] = model_brake.YZBPHLVBZ.Trim();
                      dr_brake[ModelColumnName.YZJZBPHLV_PD.ToString()] = GetPDResult(model_brake.YZJZBPHLV_PD.Trim());
                      dicYQBrakeInfo.Add(ModelColumnName.YZJZBPHLV.ToString(), new Tuple<string, string, string, string, string, string>("YZJZBPHLV", "一轴加载不平衡率", model_brake.YZJZBPHLV.Trim(), model_brake.YZBPHLVBZ.Trim(), model_brake.YZJZBPHLV_PD.Trim(), ""));
                  }
                  #endregion

                  #region 二轴
                  //二轴制动力

                  if (!string.IsNullOrEmpty(model_brake.EZZDLV_PD) && Convert.ToInt32(model_brake.EZZDLV_PD) > 0)
                  {
                      // Axle two repeats the axle-one pattern with EZ columns. These four items
                      // are not gated by ZZS, unlike axles three to five.
                      dr_brake[ModelColumnName.EZZDLV.ToString()] = model_brake.EZZDLV.Trim();
                      dr_brake[ModelColumnName.EZZDLVBZ.ToString()] = model_brake.EZZDLVBZ.Trim();
                      dr_brake[ModelColumnName.EZZDLV_PD.ToString()] = GetPDResult(model_brake.EZZDLV_PD.Trim());
                      dicYQBrakeInfo.Add(ModelColumnName.EZZDLV.ToString(), new Tuple<string, string, string, string, string, string>("EZZDLV", "二轴制动力", model_brake.EZZDLV.Trim(), model_brake.EZZDLVBZ.Trim(), model_brake.EZZDLV_PD.Trim(), ""));
                  }
                  //二轴不平衡率

                  if (!string.IsNullOrEmpty(model_brake.EZBPHLV_PD) && Convert.ToInt32(model_brake.EZBPHLV_PD) > 0)
                  {
                      dr_brake[ModelColumnName.EZBPHLV.ToString()] = model_brake.EZBPHLV.Trim();
                      dr_brake[ModelColumnName.EZBPHLVBZ.ToString()] = model_brake.EZBPHLVBZ.Trim();
                      dr_brake[ModelColumnName.EZBPHLV_PD.ToString()] = GetPDResult(model_brake.EZBPHLV_PD.Trim());
                      dicYQBrakeInfo.Add(ModelColumnName.EZBPHLV.ToString(), new Tuple<string, string, string, string, string, string>("EZBPHLV", "二轴不平衡率", model_brake.EZBPHLV.Trim(), model_brake.EZBPHLVBZ.Trim(), model_brake.EZBPHLV_PD.Trim(), ""));
                  }
                  //二轴加载制动力

                  if (!string.IsNullOrEmpty(model_brake.EZJZZDLV_PD) && Convert.ToInt32(model_brake.EZJZZDLV_PD) > 0)
                  {
                      dr_brake[ModelColumnName.EZJZZDLV.ToString()] = model_brake.EZJZZDLV.Trim();
                      dr_brake[ModelColumnName.EZJZZDLVBZ.ToString()] = model_brake.EZJZZDLVBZ.Trim();
                      dr_brake[ModelColumnName.EZJZZDLV_PD.ToString()] = GetPDResult(model_brake.EZJZZDLV_PD.Trim());
                      dicYQBrakeInfo.Add(ModelColumnName.EZJZZDLV.ToString(), new Tuple<string, string, string, string, string, string>("EZJZZDLV", "二轴加载制动力", model_brake.EZJZZDLV.Trim(), model_brake.EZJZZDLVBZ.Trim(), model_brake.EZJZZDLV_PD.Trim(), ""));
                  }
                  //二轴加载不平衡率

                  if (!string.IsNullOrEmpty(model_brake.EZJZBPHLV_PD) && Convert.ToInt32(model_brake.EZJZBPHLV_PD) > 0)
                  {
                      dr_brake[ModelColumnName.EZJZBPHLV.ToString()] = model_brake.EZJZBPHLV.Trim();
                      dr_brake[ModelColumnName.EZJZBPHLVBZ.ToString()] = model_brake.EZBPHLVBZ.Trim();
                      dr_brake[ModelColumnName.EZJZBPHLV_PD.ToString()] = GetPDResult(model_brake.EZJZBPHLV_PD.Trim());
                      dicYQBrakeInfo.Add(ModelColumnName.EZJZBPHLV.ToString(), new Tuple<string, string, string, string, string, string>("EZJZBPHLV", "二轴加载不平衡率", model_brake.EZJZBPHLV.Trim(), model_brake.EZBPHLVBZ.Trim(), model_brake.EZJZBPHLV_PD.Trim(), ""));
                  }
                  #endregion

                  #region 三轴
                  // Axle three runs only when ZZS is above 2, axle four only above 3, and axle
                  // five only above 4. With ZZS of 3, for example, axles four and five add nothing
                  // in this pass.
                  if (this.ZZS > 2)
                  {
                      //三轴制动力

                      if (!string.IsNullOrEmpty(model_brake.SZZDLV_PD) && Convert.ToInt32(model_brake.SZZDLV_PD) > 0)
                      {
                          dr_brake[ModelColumnName.SZZDLV.ToString()] = model_brake.SZZDLV.Trim();
                          dr_brake[ModelColumnName.SZZDLVBZ.ToString()] = model_brake.SZZDLVBZ.Trim();
                          dr_brake[ModelColumnName.SZZDLV_PD.ToString()] = GetPDResult(model_brake.SZZDLV_PD.Trim());
                          dicYQBrakeInfo.Add(ModelColumnName.SZZDLV.ToString(), new Tuple<string, string, string, string, string, string>("SZZDLV", "三轴制动力", model_brake.SZZDLV.Trim(), model_brake.SZZDLVBZ.Trim(), model_brake.SZZDLV_PD.Trim(), ""));
                      }
                      //三轴不平衡率

                      if (!string.IsNullOrEmpty(model_brake.SZBPHLV_PD) && Convert.ToInt32(model_brake.SZBPHLV_PD) > 0)
                      {
                          dr_brake[ModelColumnName.SZBPHLV.ToString()] = model_brake.SZBPHLV.Trim();
                          dr_brake[ModelColumnName.SZBPHLVBZ.ToString()] = model_brake.SZBPHLVBZ.Trim();
                          dr_brake[ModelColumnName.SZBPHLV_PD.ToString()] = GetPDResult(model_brake.SZBPHLV_PD.Trim());
                          dicYQBrakeInfo.Add(ModelColumnName.SZBPHLV.ToString(), new Tuple<string, string, string, string, string, string>("SZBPHLV", "三轴不平衡率", model_brake.SZBPHLV.Trim(), model_brake.SZBPHLVBZ.Trim(), model_brake.SZBPHLV_PD.Trim(), ""));
                      }
                      //三轴加载制动力

                      if (!string.IsNullOrEmpty(model_brake.SZJZZDLV_PD) && Convert.ToInt32(model_brake.SZJZZDLV_PD) > 0)
                      {
                          // Axle three is the last axle with loaded items. Axles four and five
                          // store only rate and imbalance.
                          dr_brake[ModelColumnName.SZJZZDLV.ToString()] = model_brake.SZJZZDLV.Trim();
                          dr_brake[ModelColumnName.SZJZZDLVBZ.ToString()] = model_brake.SZJZZDLVBZ.Trim();
                          dr_brake[ModelColumnName.SZJZZDLV_PD.ToString()] = GetPDResult(model_brake.SZJZZDLV_PD.Trim());
                          dicYQBrakeInfo.Add(ModelColumnName.SZJZZDLV.ToString(), new Tuple<string, string, string, string, string, string>("SZJZZDLV", "三轴加载制动力", model_brake.SZJZZDLV.Trim(), model_brake.SZJZZDLVBZ.Trim(), model_brake.SZJZZDLV_PD.Trim(), ""));
                      }
                      //三轴加载不平衡率

                      if (!string.IsNullOrEmpty(model_brake.SZJZBPHLV_PD) && Convert.ToInt32(model_brake.SZJZBPHLV_PD) > 0)
                      {
                          dr_brake[ModelColumnName.SZJZBPHLV.ToString()] = model_brake.SZJZBPHLV.Trim();
                          dr_brake[ModelColumnName.SZJZBPHLVBZ.ToString()] = model_brake.SZBPHLVBZ.Trim();
                          dr_brake[ModelColumnName.SZJZBPHLV_PD.ToString()] = GetPDResult(model_brake.SZJZBPHLV_PD.Trim());
                          dicYQBrakeInfo.Add(ModelColumnName.SZJZBPHLV.ToString(), new Tuple<string, string, string, string, string, string>("SZJZBPHLV", "三轴加载不平衡率", model_brake.SZJZBPHLV.Trim(), model_brake.SZBPHLVBZ.Trim(), model_brake.SZJZBPHLV_PD.Trim(), ""));
                      }
                  }
                  #endregion
                  #region 四轴
                  if (this.ZZS > 3)
                  {
                      //四轴制动力

                      if (!string.IsNullOrEmpty(model_brake.SIZZDLV_PD) && Convert.ToInt32(model_brake.SIZZDLV_PD) > 0)
                      {
                          // Axle-four rate. It follows the same trim, convert and dictionary steps
                          // as the earlier axles.
                          dr_brake[ModelColumnName.SIZZDLV.ToString()] = model_brake.SIZZDLV.Trim();
                          dr_brake[ModelColumnName.SIZZDLVBZ.ToString()] = model_brake.SIZZDLVBZ.Trim();
                          dr_brake[ModelColumnName.SIZZDLV_PD.ToString()] = GetPDResult(model_brake.SIZZDLV_PD.Trim());
                          dicYQBrakeInfo.Add(ModelColumnName.SIZZDLV.ToString(), new Tuple<string, string, string, string, string, string>("SIZZDLV", "四轴制动力", model_brake.SIZZDLV.Trim(), model_brake.SIZZDLVBZ.Trim(), model_brake.SIZZDLV_PD.Trim(), ""));
                      }
                      //四轴不平衡率

                      if (!string.IsNullOrEmpty(model_brake.SIZBPHLV_PD) && Convert.ToInt32(model_brake.SIZBPHLV_PD) > 0)
                      {
                          dr_brake[ModelColumnName.SIZBPHLV.ToString()] = model_brake.SIZBPHLV.Trim();
                          dr_brake[ModelColumnName.SIZBPHLVBZ.ToString()] = model_brake.SIZBPHLVBZ.Trim();
                          dr_brake[ModelColumnName.SIZBPHLV_PD.ToString()] = GetPDResult(model_brake.SIZBPHLV_PD.Trim());
                          dicYQBrakeInfo.Add(ModelColumnName.SIZBPHLV.ToString(), new Tuple<string, string, string, string, string, string>("SIZBPHLV", "四轴不平衡率", model_brake.SIZBPHLV.Trim(), model_brake.SIZBPHLVBZ.Trim(), model_brake.SIZBPHLV_PD.Trim(), ""));
                      }
                  }
                  #endregion
                  #region 五轴
                  if (this.ZZS > 4)
                  {
                      //五轴制动力

                      if (!string.IsNullOrEmpty(model_brake.WZZDLV_PD) && Convert.ToInt32(model_brake.WZZDLV_PD) > 0)
                      {
                          // Axle-five rate, reached only when ZZS is 5 or more.
                          dr_brake[ModelColumnName.WZZDLV.ToString()] = model_brake.WZZDLV.Trim();
                          dr_brake[ModelColumnName.WZZDLVBZ.ToString()] = model_brake.WZZDLVBZ.Trim();
                          dr_brake[ModelColumnName.WZZDLV_PD.ToString()] = GetPDResult(model_brake.WZZDLV_PD.Trim());
                          dicYQBrakeInfo.Add(ModelColumnName.WZZDLV.ToString(), new Tuple<string, string, string, string, string, string>("WZZDLV", "五轴制动力", model_brake.WZZDLV.Trim(), model_brake.WZZDLVBZ.Trim(), model_brake.WZZDLV_PD.Trim(), ""));
                      }
                      //五轴不平衡率

                      if (!string.IsNullOrEmpty(model_brake.WZBPHLV_PD) && Convert.ToInt32(model_brake.WZBPHLV_PD) > 0)
                      {
                          dr_brake[ModelColumnName.WZBPHLV.ToString()] = model_brake.WZBPHLV.Trim();
                          dr_brake[ModelColumnName.WZBPHLVBZ.ToString()] = model_brake.WZBPHLVBZ.Trim();
                          dr_brake[ModelColumnName.WZBPHLV_PD.ToString()] = GetPDResult(model_brake.WZBPHLV_PD.Trim());
                          dicYQBrakeInfo.Add(ModelColumnName.WZBPHLV.ToString(), new Tuple<string, string, string, string, string, string>("WZBPHLV", "五轴不平衡率", model_brake.WZBPHLV.Trim(), model_brake.WZBPHLVBZ.Trim(), model_brake.WZBPHLV_PD.Trim(), ""));
                      }
                  }
                  #endregion
                  #region 驻车
                  //驻车制动力

                  if (!string.IsNullOrEmpty(model_brake.SZDLV_PD) && Convert.ToInt32(model_brake.SZDLV_PD) > 0)
                  {
                      // The parking item uses the ZCSZDLV column for its value with SZDLV limit
                      // and code columns. Its dicYQBrakeInfo entry carries ZDSZDJCCS in the sixth
                      // field.
                      dr_brake[ModelColumnName.ZCSZDLV.ToString()] = model_brake.ZCSZDLV.Trim();
                      dr_brake[ModelColumnName.SZDLVBZ.ToString()] = model_brake.SZDLVBZ.Trim();
                      dr_brake[ModelColumnName.SZDLV_PD.ToString()] = GetPDResult(model_brake.SZDLV_PD.Trim());
                      dicYQBrakeInfo.Add(ModelColumnName.ZCSZDLV.ToString(), new Tuple<string, string, string, string, string, string>("ZCSZDLV", "驻车制动力", model_brake.ZCSZDLV.Trim(), model_brake.SZDLVBZ.Trim(), model_brake.SZDLV_PD.Trim(), model_brake.ZDSZDJCCS.Trim()));
                  }

                  //整车制动力
                  if (!string.IsNullOrEmpty(model_brake.ZCZDLV_PD) && Convert.ToInt32(model_brake.ZCZDLV_PD) > 0)
                  {
                      // The whole-vehicle brake entry mirrors the parking one, with ZDZCJCCS in
                      // its sixth field.
                      dr_brake[ModelColumnName.ZCZDLV.ToString()] = model_brake.ZCZDLV.Trim();
                      dr_brake[ModelColumnName.ZCZDLVBZ.ToString()] = model_brake.ZCZDLVBZ.Trim();
                      dr_brake[ModelColumnName.ZCZDLV_PD.ToString()] = GetPDResult(model_brake.ZCZDLV_PD.Trim());
                      dicYQBrakeInfo.Add(ModelColumnName.ZCZDLV.ToString(), new Tuple<string, string, string, string, string, string>("ZCZDLV", "整车制动力", model_brake.ZCZDLV.Trim(), model_brake.ZCZDLVBZ.Trim(), model_brake.ZCZDLV_PD.Trim(), model_brake.ZDZCJCCS.Trim()));
                  }
                  #endregion
                  #region 空载

                    //汽车列车空载制动力
                  if (!string.IsNullOrEmpty(model_brake.QCLCZC_PD) && Convert.ToInt32(model_brake.QCLCZC_PD) > 0)
                  {
                      // For the combination value only dr_brake is filled. No dicYQBrakeInfo entry
                      // is made, and the code is passed to GetPDResult untrimmed.
                      dr_brake[ModelColumnName.QCLCZCBZ.ToString()] = model_brake.QCLCZCBZ.Trim();
                      dr_brake[ModelColumnName.QCLCZCZDLV.ToString()] = model_brake.QCLCZCZDLV.Trim();
                      dr_brake[ModelColumnName.QCLCZC_PD.ToString()] = GetPDResult(model_brake.QCLCZC_PD);
                  }
                    //一轴空载制动率
                  if (((!string.IsNullOrEmpty(model_brake.YZZDLV) && model_brake.YZZDLV != global.NullValue))
                      || ((!string.IsNullOrEmpty(model_brake.YZBPHLV) && model_brake.YZBPHLV != global.NullValue)))
                  {
                      // Second pass for axle one, run when either the rate or the imbalance is
                      // present and not NullValue. A limit that is not NullValue gets a prefix:
                      // MoreThan for the rate, LessThan for the imbalance. A stored limit of 60
                      // thus becomes MoreThan followed by 60, while a NullValue limit is shown
                      // unchanged.
                      strYZZDLVBZ = (dr_brake[ModelColumnName.YZZDLVBZ.ToString()].ToString() != global.NullValue) ? global.MoreThan + dr_brake[ModelColumnName.YZZDLVBZ.ToString()].ToString() : dr_brake[ModelColumnName.YZZDLVBZ.ToString()].ToString();
                      strYZBPHLVBZ = (dr_brake[ModelColumnName.YZBPHLVBZ.ToString()].ToString() != global.NullValue) ? global.LessThan + dr_brake[ModelColumnName.YZBPHLVBZ.ToString()].ToString() : dr_brake[ModelColumnName.YZBPHLVBZ.ToString()].ToString();
                      // key1 shows both values as "rate / imbalance" and both limits the same way.
                      // Its verdict cell is a single value from GetAJResult_YQ, given both
                      // converted verdicts. The loaded slots instead join the two verdicts with "
                      // / ".
                      ztItem["key1"] = new Tuple<string, string, string, string, string>("一轴(制动率/不平衡率(%))", dr_brake[ModelColumnName.YZZDLV.ToString()] + " / " + dr_brake[ModelColumnName.YZBPHLV.ToString()], strYZZDLVBZ + " / " + strYZBPHLVBZ, GetAJResult_YQ(dr_brake[ModelColumnName.YZZDLV_PD.ToString()].ToString(), dr_brake[ModelColumnName.YZBPHLV_PD.ToString()].ToString()), "");

                      if ((!string.IsNullOrEmpty(model_brake.YZZDLV) && model_brake.YZZDLV != global.NullValue))
                      {
                          // A dicYQItemInfo entry holds the key, the display name, the shown value,
                          // the prefixed limit, the raw verdict code, the converted verdict and an
                          // extra note. Each of the two halves gets its own entry, and only when
                          // that half has a real value.
                          dicYQItemInfo.Add(ModelColumnName.YZZDLV.ToString(), new Tuple<string, string, string, string, string, string, string>("YZZDLV", "一轴空载制动率", dr_brake[ModelColumnName.YZZDLV.ToString()].ToString(), strYZZDLVBZ, model_brake.YZZDLV_PD, dr_brake[ModelColumnName.YZZDLV_PD.ToString()].ToString(), ""));
                      }
                      if ((!string.IsNullOrEmpty(model_brake.YZBPHLV) && model_brake.YZBPHLV != global.NullValue))
                      {
                          dicYQItemInfo.Add(ModelColumnName.YZBPHLV.ToString(), new Tuple<string, string, string, string, string, string, string>("YZBPHLV", "一轴空载不平衡率", dr_brake[ModelColumnName.YZBPHLV.ToString()].ToString(), strYZBPHLVBZ, model_brake.YZBPHLV_PD, dr_brake[ModelColumnName.YZBPHLV_PD.ToString()].ToString(), ""));
                      }
                      //一轴制动力失败项
                      if (dr_brake[ModelColumnName.YZZDLV_PD.ToString()].ToString() == this.FailC)
                      {
                          // Fail entries are keyed by the verdict column name, such as the
                          // YZZDLV_PD name. If the key is already there from an earlier call, the
                          // stored tuple is kept rather than replaced, so its value text can date
                          // from that call.
                          tempReport = new Tuple<string, string, string, string, string>("一轴空载制动率", dr_brake[ModelColumnName.YZZDLV.ToString()].ToString(), strYZZDLVBZ, model_brake.YZZZDZDL, model_brake.YZYZDZDL);
                          if (!dicYQFailItems.ContainsKey(ModelColumnName.YZZDLV_PD.ToString()))
                              dicYQFailItems.Add(ModelColumnName.YZZDLV_PD.ToString(), tempReport);
                      }
                      else
                      {
                          
                          // A verdict other than FailC, including an empty one, removes any entry
                          // an earlier call left under this key.
                          if (dicYQFailItems.ContainsKey(ModelColumnName.YZZDLV_PD.ToString()))
                              dicYQFailItems.Remove(ModelColumnName.YZZDLV_PD.ToString());
                      }
                      //一轴不平衡率失败项
                      if (dr_brake[ModelColumnName.YZBPHLV_PD.ToString()].ToString() == this.FailC)
                      {
                          // The imbalance failure reuses the same two extra fields as the rate
                          // failure above.
                          tempReport = new Tuple<string, string, string, string, string>("一轴空载不平衡率",  dr_brake[ModelColumnName.YZBPHLV.ToString()].ToString(), strYZBPHLVBZ, model_brake.YZZZDZDL, model_brake.YZYZDZDL);
                          if (!dicYQFailItems.ContainsKey(ModelColumnName.YZBPHLV_PD.ToString()))
                              dicYQFailItems.Add(ModelColumnName.YZBPHLV_PD.ToString(), tempReport);
                      }
                      else
                      {
                          if (dicYQFailItems.ContainsKey(ModelColumnName.YZBPHLV_PD.ToString()))
                              dicYQFailItems.Remove(ModelColumnName.YZBPHLV_PD.ToString());
                      }
                  }
                  
                   
                  //一轴加载制动率
                  if (((!string.IsNullOrEmpty(model_brake.YZJZZDLV) && model_brake.YZJZZDLV != global.NullValue))
                        || ((!string.IsNullOrEmpty(model_brake.YZJZBPHLV) && model_brake.YZJZBPHLV != global.NullValue)))
                  {
                      // Loaded block for axle one. It overwrites strYZZDLVBZ and strYZBPHLVBZ with
                      // the loaded limits, read from the YZJZ columns of dr_brake.
                      strYZZDLVBZ = (dr_brake[ModelColumnName.YZJZZDLVBZ.ToString()].ToString() != global.NullValue) ? global.MoreThan + dr_brake[ModelColumnName.YZJZZDLVBZ.ToString()].ToString() : dr_brake[ModelColumnName.YZJZZDLVBZ.ToString()].ToString();
                      strYZBPHLVBZ = (dr_brake[ModelColumnName.YZJZBPHLVBZ.ToString()].ToString() != global.NullValue) ? global.LessThan + dr_brake[ModelColumnName.YZJZBPHLVBZ.ToString()].ToString() : dr_brake[ModelColumnName.YZJZBPHLVBZ.ToString()].ToString();
                      // Unlike key1, the verdict cell of key2 is the two converted verdicts joined
                      // with " / " straight from dr_brake, without GetAJResult_YQ.
                      ztItem["key2"] = new Tuple<string, string, string, string, string>("一轴加载制动率/不平衡率(%)", dr_brake[ModelColumnName.YZJZZDLV.ToString()] + " / " + dr_brake[ModelColumnName.YZJZBPHLV.ToString()], strYZZDLVBZ + " / " + strYZBPHLVBZ, dr_brake[ModelColumnName.YZJZZDLV_PD.ToString()] + " / " + dr_brake[ModelColumnName.YZJZBPHLV_PD.ToString()], "");


                      if ((!string.IsNullOrEmpty(model_brake.YZJZZDLV) && model_brake.YZJZZDLV != global.NullValue))
                      {
                          dicYQItemInfo.Add(ModelColumnName.YZJZZDLV.ToString(), new Tuple<string, string, string, string, string, string, string>("YZJZZDLV", "一轴加载制动率", dr_brake[ModelColumnName.YZJZZDLV.ToString()].ToString(), strYZZDLVBZ, model_brake.YZJZZDLV_PD, dr_brake[ModelColumnName.YZJZZDLV_PD.ToString()].ToString(), ""));
                      }
                      if ((!string.IsNullOrEmpty(model_brake.YZJZBPHLV) && model_brake.YZJZBPHLV != global.NullValue))
                      {
                          dicYQItemInfo.Add(ModelColumnName.YZJZBPHLV.ToString(), new Tuple<string, string, string, string, string, string, string>("YZJZBPHLV", "一轴加载不平衡率", dr_brake[ModelColumnName.YZJZBPHLV.ToString()].ToString(), strYZBPHLVBZ, model_brake.YZJZBPHLV_PD, dr_brake[ModelColumnName.YZJZBPHLV_PD.ToString()].ToString(), ""));
                      }
                      //一轴制动力失败项
                      if (dr_brake[ModelColumnName.YZJZZDLV_PD.ToString()].ToString() == this.FailC)
                      {
                          // Loaded fail entries leave both extra fields empty.
                          tempReport = new Tuple<string, string, string, string, string>("一轴加载制动率", dr_brake[ModelColumnName.YZJZZDLV.ToString()].ToString(), strYZZDLVBZ, "","");
                          if (!dicYQFailItems.ContainsKey(ModelColumnName.YZJZZDLV_PD.ToString()))
                              dicYQFailItems.Add(ModelColumnName.YZJZZDLV_PD.ToString(), tempReport);
                      }
                      else
                      {
                          if (dicYQFailItems.ContainsKey(ModelColumnName.YZJZZDLV_PD.ToString()))
                              dicYQFailItems.Remove(ModelColumnName.YZJZZDLV_PD.ToString());
                      }
                      //一轴不平衡率失败项
                      if (dr_brake[ModelColumnName.YZJZBPHLV_PD.ToString()].ToString() == this.FailC)
                      {
                          tempReport = new Tuple<string, string, string, string, string>("一轴加载不平衡率", dr_brake[ModelColumnName.YZJZBPHLV.ToString()].ToString(), strYZBPHLVBZ,"", "");
                          if (!dicYQFailItems.ContainsKey(ModelColumnName.YZJZBPHLV_PD.ToString()))
                              dicYQFailItems.Add(ModelColumnName.YZJZBPHLV_PD.ToString(), tempReport);
                      }
                      else
                      {
                          if (dicYQFailItems.ContainsKey(ModelColumnName.YZJZBPHLV_PD.ToString()))
                              dicYQFailItems.Remove(ModelColumnName.YZJZBPHLV_PD.ToString());
                      }
                     
                  }
                  // Unloaded block for axle two, filling key3. Like key1, it runs when either
                  // value is present and reduces the two verdicts to one through GetAJResult_YQ.
                  if (((!string.IsNullOrEmpty(model_brake.EZZDLV) && model_brake.EZZDLV != global.NullValue))
                     || ((!string.IsNullOrEmpty(model_brake.EZBPHLV) && model_brake.EZBPHLV != global.NullValue)))
                  {
                      strEZZDLVBZ = (dr_brake[ModelColumnName.EZZDLVBZ.ToString()].ToString() != global.NullValue) ? global.MoreThan + dr_brake[ModelColumnName.EZZDLVBZ.ToString()].ToString() : dr_brake[ModelColumnName.EZZDLVBZ.ToString()].ToString();
                      strEZBPHLVBZ = (dr_brake[ModelColumnName.EZBPHLVBZ.ToString()].ToString() != global.NullValue) ? global.LessThan + dr_brake[ModelColumnName.EZBPHLVBZ.ToString()].ToString() : dr_brake[ModelColumnName.EZBPHLVBZ.ToString()].ToString();
                      ztItem["key3"] = new Tuple<string, string, string, string, string>("二轴(制动率/不平衡率(%))", dr_brake[ModelColumnName.EZZDLV.ToString()] + " / " + dr_brake[ModelColumnName.EZBPHLV.ToString()], strEZZDLVBZ + " / " + strEZBPHLVBZ, GetAJResult_YQ(dr_brake[ModelColumnName.EZZDLV_PD.ToString()].ToString(), dr_brake[ModelColumnName.EZBPHLV_PD.ToString()].ToString()), "");


                      if ((!string.IsNullOrEmpty(model_brake.EZZDLV) && model_brake.EZZDLV != global.NullValue))
                      {
                          dicYQItemInfo.Add(ModelColumnName.EZZDLV.ToString(), new Tuple<string, string, string, string, string, string, string>("EZZDLV", "二轴空载制动率", dr_brake[ModelColumnName.EZZDLV.ToString()].ToString(), strEZZDLVBZ, model_brake.EZZDLV_PD, dr_brake[ModelColumnName.EZZDLV_PD.ToString()].ToString(), ""));
                      }
                      if ((!string.IsNullOrEmpty(model_brake.EZBPHLV) && model_brake.EZBPHLV != global.NullValue))
                      {
                          dicYQItemInfo.Add(ModelColumnName.EZBPHLV.ToString(), new Tuple<string, string, string, string, string, string, string>("EZBPHLV", "二轴空载不平衡率", dr_brake[ModelColumnName.EZBPHLV.ToString()].ToString(), strEZBPHLVBZ, model_brake.EZBPHLV_PD, dr_brake[ModelColumnName.EZBPHLV_PD.ToString()].ToString(), ""));
                      }
                      //二轴制动力失败项
                      if (dr_brake[ModelColumnName.EZZDLV_PD.ToString()].ToString() == this.FailC)
                      {
                          // An axle-two rate failure carries the EZZZDZDL and EZYZDZDL fields. The
                          // imbalance failure below carries EZZZDCZD and EZYZDCZD instead.
                          tempReport = new Tuple<string, string, string, string, string>("二轴空载制动率", dr_brake[ModelColumnName.EZZDLV.ToString()].ToString(), strEZZDLVBZ, model_brake.EZZZDZDL, model_brake.EZYZDZDL);
                          if (!dicYQFailItems.ContainsKey(ModelColumnName.EZZDLV_PD.ToString()))
                              dicYQFailItems.Add(ModelColumnName.EZZDLV_PD.ToString(), tempReport);
                      }
                      else
                      {
                          if (dicYQFailItems.ContainsKey(ModelColumnName.EZZDLV_PD.ToString()))
                              dicYQFailItems.Remove(ModelColumnName.EZZDLV_PD.ToString());
                      }
                      //二轴不平衡率失败项
                      if (dr_brake[ModelColumnName.EZBPHLV_PD.ToString()].ToString() == this.FailC)
                      {
                          tempReport = new Tuple<string, string, string, string, string>("二轴空载不平衡率", dr_brake[ModelColumnName.EZBPHLV.ToString()].ToString(), strEZBPHLVBZ, model_brake.EZZZDCZD, model_brake.EZYZDCZD);
                          if (!dicYQFailItems.ContainsKey(ModelColumnName.EZBPHLV_PD.ToString()))
                              dicYQFailItems.Add(ModelColumnName.EZBPHLV_PD.ToString(), tempReport);
                      }
                      else
                      {
                          if (dicYQFailItems.ContainsKey(ModelColumnName.EZBPHLV_PD.ToString()))
                              dicYQFailItems.Remove(ModelColumnName.EZBPHLV_PD.ToString());
                      }
                  }
                  //二轴加载制动率
                  if (((!string.IsNullOrEmpty(model_brake.EZJZZDLV) && model_brake.EZJZZDLV != global.NullValue))
                        || ((!string.IsNullOrEmpty(model_brake.EZJZBPHLV) && model_brake.EZJZBPHLV != global.NullValue)))
                  {
                      // Loaded axle two, slot key4, built the same way as key2 with the " /
                      // "-joined verdicts.
                      strEZZDLVBZ = (dr_brake[ModelColumnName.EZJZZDLVBZ.ToString()].ToString() != global.NullValue) ? global.MoreThan + dr_brake[ModelColumnName.EZJZZDLVBZ.ToString()].ToString() : dr_brake[ModelColumnName.EZJZZDLVBZ.ToString()].ToString();
                      strEZBPHLVBZ = (dr_brake[ModelColumnName.EZJZBPHLVBZ.ToString()].ToString() != global.NullValue) ? global.LessThan + dr_brake[ModelColumnName.EZJZBPHLVBZ.ToString()].ToString() : dr_brake[ModelColumnName.EZJZBPHLVBZ.ToString()].ToString();
                      ztItem["key4"] = new Tuple<string, string, string, string, string>("二轴加载制动率/不平衡率(%)", dr_brake[ModelColumnName.EZJZZDLV.ToString()] + " / " + dr_brake[ModelColumnName.EZJZBPHLV.ToString()], strEZZDLVBZ + " / " + strEZBPHLVBZ, dr_brake[ModelColumnName.EZJZZDLV_PD.ToString()] + " / " + dr_brake[ModelColumnName.EZJZBPHLV_PD.ToString()], "");


                      if ((!string.IsNullOrEmpty(model_brake.EZJZZDLV) && model_brake.EZJZZDLV != global.NullValue))
                      {
                          dicYQItemInfo.Add(ModelColumnName.EZJZZDLV.ToString(), new Tuple<string, string, string, string, string, string, string>("EZJZZDLV", "二轴加载制动率", dr_brake[ModelColumnName.EZJZZDLV.ToString()].ToString(), strEZZDLVBZ, model_brake.EZJZZDLV_PD, dr_brake[ModelColumnName.EZJZZDLV_PD.ToString()].ToString(), ""));
                      }
                      if ((!string.IsNullOrEmpty(model_brake.EZJZBPHLV) && model_brake.EZJZBPHLV != global.NullValue))
                      {
                          dicYQItemInfo.Add(ModelColumnName.EZJZBPHLV.ToString(), new Tuple<string, string, string, string, string, string, string>("EZJZBPHLV", "二轴加载不平衡率", dr_brake[ModelColumnName.EZJZBPHLV.ToString()].ToString(), strEZBPHLVBZ, model_brake.EZJZBPHLV_PD, dr_brake[ModelColumnName.EZJZBPHLV_PD.ToString()].ToString(), ""));
                      }
                      //二轴制动力失败项
                      if (dr_brake[ModelColumnName.EZJZZDLV_PD.ToString()].ToString() == this.FailC)
                      {
                          // Loaded axle-two failures, like the axle-one ones, carry no extra
                          // fields.
                          tempReport = new Tuple<string, string, string, string, string>("二轴加载制动率", dr_brake[ModelColumnName.EZJZZDLV.ToString()].ToString(), strEZZDLVBZ, "", "");
                          if (!dicYQFailItems.ContainsKey(ModelColumnName.EZJZZDLV_PD.ToString()))
                              dicYQFailItems.Add(ModelColumnName.EZJZZDLV_PD.ToString(), tempReport);
                      }
                      else
                      {
                          if (dicYQFailItems.ContainsKey(ModelColumnName.EZJZZDLV_PD.ToString()))
                              dicYQFailItems.Remove(ModelColumnName.EZJZZDLV_PD.ToString());
                      }
                      //二轴不平衡率失败项
                      if (dr_brake[ModelColumnName.EZJZBPHLV_PD.ToString()].ToString() == this.FailC)
                      {
                          tempReport = new Tuple<string, string, string, string, string>("二轴加载不平衡率", dr_brake[ModelColumnName.EZJZBPHLV.ToString()].ToString(), strEZBPHLVBZ, "", "");
                          if (!dicYQFailItems.ContainsKey(ModelColumnName.EZJZBPHLV_PD.ToString()))
                              dicYQFailItems.Add(ModelColumnName.EZJZBPHLV_PD.ToString(), tempReport);
                      }
                      else
                      {
                          if (dicYQFailItems.ContainsKey(ModelColumnName.EZJZBPHLV_PD.ToString()))
                              dicYQFailItems.Remove(ModelColumnName.EZJZBPHLV_PD.ToString());
                      }
                     
                  }
                  // Axle three declares its own limit strings here. strSZZDLVBZ is later reused
                  // for the parking, whole-vehicle and combination limits.
                  string strSZZDLVBZ = "";
                  string strSZBPHLVBZ = "";
                  // This test reads the model values, not ZZS. A vehicle with ZZS of 2 still gets
                  // key5 if its SZZDLV field holds a value. dr_brake then supplies whatever the
                  // default row left in those columns.
                  if (((!string.IsNullOrEmpty(model_brake.SZZDLV) && model_brake.SZZDLV != global.NullValue))
                     || ((!string.IsNullOrEmpty(model_brake.SZBPHLV) && model_brake.SZBPHLV != global.NullValue)))
                  {
                      strSZZDLVBZ = (dr_brake[ModelColumnName.SZZDLVBZ.ToString()].ToString() != global.NullValue) ? global.MoreThan + dr_brake[ModelColumnName.SZZDLVBZ.ToString()].ToString() : dr_brake[ModelColumnName.SZZDLVBZ.ToString()].ToString();
                      strSZBPHLVBZ = (dr_brake[ModelColumnName.SZBPHLVBZ.ToString()].ToString() != global.NullValue) ? global.LessThan + dr_brake[ModelColumnName.SZBPHLVBZ.ToString()].ToString() : dr_brake[ModelColumnName.SZBPHLVBZ.ToString()].ToString();
                      ztItem["key5"] = new Tuple<string, string, string, string, string>("三轴(制动率/不平衡率(%))", dr_brake[ModelColumnName.SZZDLV.ToString()] + " / " + dr_brake[ModelColumnName.SZBPHLV.ToString()], strSZZDLVBZ + " / " + strSZBPHLVBZ, GetAJResult_YQ(dr_brake[ModelColumnName.SZZDLV_PD.ToString()].ToString(), dr_brake[ModelColumnName.SZBPHLV_PD.ToString()].ToString()), "");


                      if ((!string.IsNullOrEmpty(model_brake.SZZDLV) && model_brake.SZZDLV != global.NullValue))
                      {
                          dicYQItemInfo.Add(ModelColumnName.SZZDLV.ToString(), new Tuple<string, string, string, string, string, string, string>("SZZDLV", "三轴空载制动率", dr_brake[ModelColumnName.SZZDLV.ToString()].ToString(), strSZZDLVBZ, model_brake.SZZDLV_PD, dr_brake[ModelColumnName.SZZDLV_PD.ToString()].ToString(), ""));
                      }
                      if ((!string.IsNullOrEmpty(model_brake.SZBPHLV) && model_brake.SZBPHLV != global.NullValue))
                      {
                          dicYQItemInfo.Add(ModelColumnName.SZBPHLV.ToString(), new Tuple<string, string, string, string, string, string, string>("SZBPHLV", "三轴空载不平衡率", dr_brake[ModelColumnName.SZBPHLV.ToString()].ToString(), strSZBPHLVBZ, model_brake.SZBPHLV_PD, dr_brake[ModelColumnName.SZBPHLV_PD.ToString()].ToString(), ""));
                      }
                      //三轴制动力失败项
                      if (dr_brake[ModelColumnName.SZZDLV_PD.ToString()].ToString() == this.FailC)
                      {
                          // From axle three on, every fail entry leaves both extra fields empty.
                          tempReport = new Tuple<string, string, string, string, string>("三轴空载制动率", dr_brake[ModelColumnName.SZZDLV.ToString()].ToString(), strSZZDLVBZ, "", "");
                          if (!dicYQFailItems.ContainsKey(ModelColumnName.SZZDLV_PD.ToString()))
                              dicYQFailItems.Add(ModelColumnName.SZZDLV_PD.ToString(), tempReport);
                      }
                      else
                      {
                          if (dicYQFailItems.ContainsKey(ModelColumnName.SZZDLV_PD.ToString()))
                              dicYQFailItems.Remove(ModelColumnName.SZZDLV_PD.ToString());
                      }
                      //三轴不平衡率失败项
                      if (dr_brake[ModelColumnName.SZBPHLV_PD.ToString()].ToString() == this.FailC)
                      {
                          tempReport = new Tuple<string, string, string, string, string>("三轴空载不平衡率", dr_brake[ModelColumnName.SZBPHLV.ToString()].ToString(), strSZBPHLVBZ, "", "");
                          if (!dicYQFailItems.ContainsKey(ModelColumnName.SZBPHLV_PD.ToString()))
                              dicYQFailItems.Add(ModelColumnName.SZBPHLV_PD.ToString(), tempReport);
                      }
                      else
                      {
                          if (dicYQFailItems.ContainsKey(ModelColumnName.SZBPHLV_PD.ToString()))
                              dicYQFailItems.Remove(ModelColumnName.SZBPHLV_PD.ToString());
                      }
                  }
                  //三轴加载制动率
                  if (((!string.IsNullOrEmpty(model_brake.SZJZZDLV) && model_brake.SZJZZDLV != global.NullValue))
                        || ((!string.IsNullOrEmpty(model_brake.SZJZBPHLV) && model_brake.SZJZBPHLV != global.NullValue)))
                  {
                      // Loaded axle three, slot key6, with verdicts joined by " / " as in key2 and
                      // key4.
                      strSZZDLVBZ = (dr_brake[ModelColumnName.SZJZZDLVBZ.ToString()].ToString() != global.NullValue) ? global.MoreThan + dr_brake[ModelColumnName.SZJZZDLVBZ.ToString()].ToString() : dr_brake[ModelColumnName.SZJZZDLVBZ.ToString()].ToString();
                      strSZBPHLVBZ = (dr_brake[ModelColumnName.SZJZBPHLVBZ.ToString()].ToString() != global.NullValue) ? global.LessThan + dr_brake[ModelColumnName.SZJZBPHLVBZ.ToString()].ToString() : dr_brake[ModelColumnName.SZJZBPHLVBZ.ToString()].ToString();
                      ztItem["key6"] = new Tuple<string, string, string, string, string>("三轴加载制动率/不平衡率(%)", dr_brake[ModelColumnName.SZJZZDLV.ToString()] + " / " + dr_brake[ModelColumnName.SZJZBPHLV.ToString()], strSZZDLVBZ + " / " + strSZBPHLVBZ, dr_brake[ModelColumnName.SZJZZDLV_PD.ToString()] + " / " + dr_brake[ModelColumnName.SZJZBPHLV_PD.ToString()], "");


                      if ((!string.IsNullOrEmpty(model_brake.SZJZZDLV) && model_brake.SZJZZDLV != global.NullValue))
                      {
                          dicYQItemInfo.Add(ModelColumnName.SZJZZDLV.ToString(), new Tuple<string, string, string, string, string, string, string>("SZJZZDLV", "三轴加载制动率", dr_brake[ModelColumnName.SZJZZDLV.ToString()].ToString(), strSZZDLVBZ, model_brake.SZJZZDLV_PD, dr_brake[ModelColumnName.SZJZZDLV_PD.ToString()].ToString(), ""));
                      }
                      if ((!string.IsNullOrEmpty(model_brake.SZJZBPHLV) && model_brake.SZJZBPHLV != global.NullValue))
                      {
                          dicYQItemInfo.Add(ModelColumnName.SZJZBPHLV.ToString(), new Tuple<string, string, string, string, string, string, string>("SZJZBPHLV", "三轴加载不平衡率", dr_brake[ModelColumnName.SZJZBPHLV.ToString()].ToString(), strSZBPHLVBZ, model_brake.SZJZBPHLV_PD, dr_brake[ModelColumnName.SZJZBPHLV_PD.ToString()].ToString(), ""));
                      }
                      //三轴制动力失败项
                      if (dr_brake[ModelColumnName.SZJZZDLV_PD.ToString()].ToString() == this.FailC)
                      {
                          tempReport = new Tuple<string, string, string, string, string>("三轴加载制动率", dr_brake[ModelColumnName.SZJZZDLV.ToString()].ToString(), strSZZDLVBZ, "", "");
                          if (!dicYQFailItems.ContainsKey(ModelColumnName.SZJZZDLV_PD.ToString()))
                              dicYQFailItems.Add(ModelColumnName.SZJZZDLV_PD.ToString(), tempReport);
                      }
                      else
                      {
                          if (dicYQFailItems.ContainsKey(ModelColumnName.SZJZZDLV_PD.ToString()))
                              dicYQFailItems.Remove(ModelColumnName.SZJZZDLV_PD.ToString());
                      }
                      //三轴不平衡率失败项
                      if (dr_brake[ModelColumnName.SZJZBPHLV_PD.ToString()].ToString() == this.FailC)
                      {
                          tempReport = new Tuple<string, string, string, string, string>("三轴加载不平衡率", dr_brake[ModelColumnName.SZJZBPHLV.ToString()].ToString(), strSZBPHLVBZ, "", "");
                          if (!dicYQFailItems.ContainsKey(ModelColumnName.SZJZBPHLV_PD.ToString()))
                              dicYQFailItems.Add(ModelColumnName.SZJZBPHLV_PD.ToString(), tempReport);
                      }
                      else
                      {
                          if (dicYQFailItems.ContainsKey(ModelColumnName.SZJZBPHLV_PD.ToString()))
                              dicYQFailItems.Remove(ModelColumnName.SZJZBPHLV_PD.ToString());
                      }
                     
                  }
                  // Axle four has only an unloaded block, which fills key7. It uses its own limit
                  // strings, declared here.
                  string strSIZZDLVBZ = "";
                  string strSIZBPHLVBZ = "";
                  if (((!string.IsNullOrEmpty(model_brake.SIZZDLV) && model_brake.SIZZDLV != global.NullValue))
                      || ((!string.IsNullOrEmpty(model_brake.SIZBPHLV) && model_brake.SIZBPHLV != global.NullValue)))
                  {
                      strSIZZDLVBZ = (dr_brake[ModelColumnName.SIZZDLVBZ.ToString()].ToString() != global.NullValue) ? global.MoreThan + dr_brake[ModelColumnName.SIZZDLVBZ.ToString()].ToString() : dr_brake[ModelColumnName.SIZZDLVBZ.ToString()].ToString();
                      strSIZBPHLVBZ = (dr_brake[ModelColumnName.SIZBPHLVBZ.ToString()].ToString() != global.NullValue) ? global.LessThan + dr_brake[ModelColumnName.SIZBPHLVBZ.ToString()].ToString() : dr_brake[ModelColumnName.SIZBPHLVBZ.ToString()].ToString();
                      ztItem["key7"] = new Tuple<string, string, string, string, string>("四轴(制动率/不平衡率(%))", dr_brake[ModelColumnName.SIZZDLV.ToString()] + " / " + dr_brake[ModelColumnName.SIZBPHLV.ToString()], strSIZZDLVBZ + " / " + strSIZBPHLVBZ, GetAJResult_YQ(dr_brake[ModelColumnName.SIZZDLV_PD.ToString()].ToString(), dr_brake[ModelColumnName.SIZBPHLV_PD.ToString()].ToString()), "");


                      if ((!string.IsNullOrEmpty(model_brake.SIZZDLV) && model_brake.SIZZDLV != global.NullValue))
                      {
                          dicYQItemInfo.Add(ModelColumnName.SIZZDLV.ToString(), new Tuple<string, string, string, string, string, string, string>("SIZZDLV", "四轴空载制动率", dr_brake[ModelColumnName.SIZZDLV.ToString()].ToString(), strSIZZDLVBZ, model_brake.SIZZDLV_PD, dr_brake[ModelColumnName.SIZZDLV_PD.ToString()].ToString(), ""));
                      }
                      if ((!string.IsNullOrEmpty(model_brake.SIZBPHLV) && model_brake.SIZBPHLV != global.NullValue))
                      {
                          dicYQItemInfo.Add(ModelColumnName.SIZBPHLV.ToString(), new Tuple<string, string, string, string, string, string, string>("SIZBPHLV", "四轴空载不平衡率", dr_brake[ModelColumnName.SIZBPHLV.ToString()].ToString(), strSIZBPHLVBZ, model_brake.SIZBPHLV_PD, dr_brake[ModelColumnName.SIZBPHLV_PD.ToString()].ToString(), ""));
                      }
                      //四轴制动力失败项
                      if (dr_brake[ModelColumnName.SIZZDLV_PD.ToString()].ToString() == this.FailC)
                      {
                          // Axle-four rate failure, keyed by the SIZZDLV_PD name.
                          tempReport = new Tuple<string, string, string, string, string>("四轴空载制动率", dr_brake[ModelColumnName.SIZZDLV.ToString()].ToString(), strSIZZDLVBZ, "", "");
                          if (!dicYQFailItems.ContainsKey(ModelColumnName.SIZZDLV_PD.ToString()))
                              dicYQFailItems.Add(ModelColumnName.SIZZDLV_PD.ToString(), tempReport);
                      }
                      else
                      {
                          if (dicYQFailItems.ContainsKey(ModelColumnName.SIZZDLV_PD.ToString()))
                              dicYQFailItems.Remove(ModelColumnName.SIZZDLV_PD.ToString());
                      }
                      //四轴不平衡率失败项
                      if (dr_brake[ModelColumnName.SIZBPHLV_PD.ToString()].ToString() == this.FailC)
                      {
                          tempReport = new Tuple<string, string, string, string, string>("四轴空载不平衡率", dr_brake[ModelColumnName.SIZBPHLV.ToString()].ToString(), strSIZBPHLVBZ, "", "");
                          if (!dicYQFailItems.ContainsKey(ModelColumnName.SIZBPHLV_PD.ToString()))
                              dicYQFailItems.Add(ModelColumnName.SIZBPHLV_PD.ToString(), tempReport);
                      }
                      else
                      {
                          if (dicYQFailItems.ContainsKey(ModelColumnName.SIZBPHLV_PD.ToString()))
                              dicYQFailItems.Remove(ModelColumnName.SIZBPHLV_PD.ToString());
                      }
                  }

                  // Axle five fills key8 the same way as axle four. This is the last per-axle
                  // slot.
                  string strWZZDLVBZ = "";
                  string strWZBPHLVBZ = "";
                  if (((!string.IsNullOrEmpty(model_brake.WZZDLV) && model_brake.WZZDLV != global.NullValue))
                      || ((!string.IsNullOrEmpty(model_brake.WZBPHLV) && model_brake.WZBPHLV != global.NullValue)))
                  {
                      strWZZDLVBZ = (dr_brake[ModelColumnName.WZZDLVBZ.ToString()].ToString() != global.NullValue) ? global.MoreThan + dr_brake[ModelColumnName.WZZDLVBZ.ToString()].ToString() : dr_brake[ModelColumnName.WZZDLVBZ.ToString()].ToString();
                      strWZBPHLVBZ = (dr_brake[ModelColumnName.WZBPHLVBZ.ToString()].ToString() != global.NullValue) ? global.LessThan + dr_brake[ModelColumnName.WZBPHLVBZ.ToString()].ToString() : dr_brake[ModelColumnName.WZBPHLVBZ.ToString()].ToString();
                      ztItem["key8"] = new Tuple<string, string, string, string, string>("五轴(制动率/不平衡率(%))", dr_brake[ModelColumnName.WZZDLV.ToString()] + " / " + dr_brake[ModelColumnName.WZBPHLV.ToString()], strWZZDLVBZ + " / " + strWZBPHLVBZ, GetAJResult_YQ(dr_brake[ModelColumnName.WZZDLV_PD.ToString()].ToString(), dr_brake[ModelColumnName.WZBPHLV_PD.ToString()].ToString()), "");


                      if ((!string.IsNullOrEmpty(model_brake.WZZDLV) && model_brake.WZZDLV != global.NullValue))
                      {
                          dicYQItemInfo.Add(ModelColumnName.WZZDLV.ToString(), new Tuple<string, string, string, string, string, string, string>("WZZDLV", "五轴空载制动率", dr_brake[ModelColumnName.WZZDLV.ToString()].ToString(), strWZZDLVBZ, model_brake.WZZDLV_PD, dr_brake[ModelColumnName.WZZDLV_PD.ToString()].ToString(), ""));
                      }
                      if ((!string.IsNullOrEmpty(model_brake.WZBPHLV) && model_brake.WZBPHLV != global.NullValue))
                      {
                          dicYQItemInfo.Add(ModelColumnName.WZBPHLV.ToString(), new Tuple<string, string, string, string, string, string, string>("WZBPHLV", "五轴空载不平衡率", dr_brake[ModelColumnName.WZBPHLV.ToString()].ToString(), strWZBPHLVBZ, model_brake.WZBPHLV_PD, dr_brake[ModelColumnName.WZBPHLV_PD.ToString()].ToString(), ""));
                      }
                      //五轴制动力失败项
                      if (dr_brake[ModelColumnName.WZZDLV_PD.ToString()].ToString() == this.FailC)
                      {
                          tempReport = new Tuple<string, string, string, string, string>("五轴空载制动率", dr_brake[ModelColumnName.WZZDLV.ToString()].ToString(), strWZZDLVBZ, "", "");
                          if (!dicYQFailItems.ContainsKey(ModelColumnName.WZZDLV_PD.ToString()))
                              dicYQFailItems.Add(ModelColumnName.WZZDLV_PD.ToString(), tempReport);
                      }
                      else
                      {
                          if (dicYQFailItems.ContainsKey(ModelColumnName.WZZDLV_PD.ToString()))
                              dicYQFailItems.Remove(ModelColumnName.WZZDLV_PD.ToString());
                      }
                      //五轴不平衡率失败项
                      if (dr_brake[ModelColumnName.WZBPHLV_PD.ToString()].ToString() == this.FailC)
                      {
                          tempReport = new Tuple<string, string, string, string, string>("五轴空载不平衡率", dr_brake[ModelColumnName.WZBPHLV.ToString()].ToString(), strWZBPHLVBZ, "", "");
                          if (!dicYQFailItems.ContainsKey(ModelColumnName.WZBPHLV_PD.ToString()))
                              dicYQFailItems.Add(ModelColumnName.WZBPHLV_PD.ToString(), tempReport);
                      }
                      else
                      {
                          if (dicYQFailItems.ContainsKey(ModelColumnName.WZBPHLV_PD.ToString()))
                              dicYQFailItems.Remove(ModelColumnName.WZBPHLV_PD.ToString());
                      }
                  }
                  // Parking slot key9. Only ZCSZDLV is tested, and the single verdict comes
                  // straight from the SZDLV_PD column of dr_brake.
                  if (!string.IsNullOrEmpty(model_brake.ZCSZDLV) && model_brake.ZCSZDLV != global.NullValue)
                  {
                         // strSZZDLVBZ is overwritten here. The axle-three blocks that used it
                         // have already finished.
                         strSZZDLVBZ = (dr_brake[ModelColumnName.SZDLVBZ.ToString()].ToString() != global.NullValue) ? global.MoreThan + dr_brake[ModelColumnName.SZDLVBZ.ToString()].ToString() : dr_brake[ModelColumnName.SZDLVBZ.ToString()].ToString();
                        
                          ztItem["key9"] = new Tuple<string, string, string, string, string>("驻车制动率(%)", dr_brake[ModelColumnName.ZCSZDLV.ToString()].ToString(), strSZZDLVBZ, dr_brake[ModelColumnName.SZDLV_PD.ToString()].ToString(), "");


                          // This repeats the test just made above, so the parking item entry is
                          // added whenever key9 is built.
                          if ((!string.IsNullOrEmpty(model_brake.ZCSZDLV) && model_brake.ZCSZDLV != global.NullValue))
                          {
                              dicYQItemInfo.Add(ModelColumnName.ZCSZDLV.ToString(), new Tuple<string, string, string, string, string, string, string>("ZCSZDLV", "驻车制动率", dr_brake[ModelColumnName.ZCSZDLV.ToString()].ToString(), strSZZDLVBZ, model_brake.SZDLV_PD, dr_brake[ModelColumnName.SZDLV_PD.ToString()].ToString(), ""));
                          }
                      
                      //驻车制动力失败项
                      if (dr_brake[ModelColumnName.SZDLV_PD.ToString()].ToString() == this.FailC)
                      {
                          // The parking fail entry carries ZZSZDL and ZYSZDL in its extra fields.
                          tempReport = new Tuple<string, string, string, string, string>("驻车制动率", dr_brake[ModelColumnName.ZCSZDLV.ToString()].ToString(), strSZZDLVBZ, model_brake.ZZSZDL, model_brake.ZYSZDL);
                          if (!dicYQFailItems.ContainsKey(ModelColumnName.SZDLV_PD.ToString()))
                              dicYQFailItems.Add(ModelColumnName.SZDLV_PD.ToString(), tempReport);
                      }
                      else
                      {
                          if (dicYQFailItems.ContainsKey(ModelColumnName.SZDLV_PD.ToString()))
                              dicYQFailItems.Remove(ModelColumnName.SZDLV_PD.ToString());
                      }
                  }
                  // The whole-vehicle slot key10 is built only when IsMTC is false.
                  if (!IsMTC)
                  {
                      if (!string.IsNullOrEmpty(model_brake.ZCZDLV) && model_brake.ZCZDLV != global.NullValue)
                      {
                          // The limit takes the MoreThan prefix unless the ZCZDLVBZ column holds
                          // NullValue.
                          strSZZDLVBZ = (dr_brake[ModelColumnName.ZCZDLVBZ.ToString()].ToString() != global.NullValue) ? global.MoreThan + dr_brake[ModelColumnName.ZCZDLVBZ.ToString()].ToString() : dr_brake[ModelColumnName.ZCZDLVBZ.ToString()].ToString();
                          ztItem["key10"] = new Tuple<string, string, string, string, string>("整车制动率(%)", dr_brake[ModelColumnName.ZCZDLV.ToString()].ToString(), strSZZDLVBZ, dr_brake[ModelColumnName.ZCZDLV_PD.ToString()].ToString(), "");


                          if ((!string.IsNullOrEmpty(model_brake.ZCZDLV) && model_brake.ZCZDLV != global.NullValue))
                          {
                              dicYQItemInfo.Add(ModelColumnName.ZCZDLV.ToString(), new Tuple<string, string, string, string, string, string, string>("ZCZDLV", "整车制动率", dr_brake[ModelColumnName.ZCZDLV.ToString()].ToString(), strSZZDLVBZ, model_brake.ZCZDLV_PD, dr_brake[ModelColumnName.ZCZDLV_PD.ToString()].ToString(), ""));
                          }
                       
                          //整车制动力失败项
                          if (dr_brake[ModelColumnName.ZCZDLV_PD.ToString()].ToString() == this.FailC)
                          {
                              // A whole-vehicle failure is keyed by the ZCZDLV_PD name and has no
                              // extra fields.
                              tempReport = new Tuple<string, string, string, string, string>("整车制动率", dr_brake[ModelColumnName.ZCZDLV.ToString()].ToString(), strSZZDLVBZ, "", "");
                              if (!dicYQFailItems.ContainsKey(ModelColumnName.ZCZDLV_PD.ToString()))
                                  dicYQFailItems.Add(ModelColumnName.ZCZDLV_PD.ToString(), tempReport);
                          }
                          else
                          {
                              if (dicYQFailItems.ContainsKey(ModelColumnName.ZCZDLV_PD.ToString()))
                                  dicYQFailItems.Remove(ModelColumnName.ZCZDLV_PD.ToString());
                          }
                      }
                  }
                      
                  //汽车列车整车制动力
                  if (IsQCLC)
                  {
                      // key25 needs both IsQCLC and IsGC. Although it is filled here, the packing
                      // loop places it after key24, because slots are ordered by key number.
                      if (IsGC)
                      {
                          if (!string.IsNullOrEmpty(model_brake.QCLCZCZDLV) && model_brake.QCLCZCZDLV != global.NullValue)
                          {
                              // The MoreThan prefix applies when the QCLCZCBZ column is not
                              // NullValue. Otherwise the text is taken from the ZCZDLVBZ column.
                              strSZZDLVBZ = (dr_brake[ModelColumnName.QCLCZCBZ.ToString()].ToString() != global.NullValue) ? global.MoreThan + dr_brake[ModelColumnName.QCLCZCBZ.ToString()].ToString() : dr_brake[ModelColumnName.ZCZDLVBZ.ToString()].ToString();
                              ztItem["key25"] = new Tuple<string, string, string, string, string>("汽车列车空载制动率", dr_brake[ModelColumnName.QCLCZCZDLV.ToString()].ToString(), strSZZDLVBZ, dr_brake[ModelColumnName.QCLCZC_PD.ToString()].ToString(), "");


                              if ((!string.IsNullOrEmpty(model_brake.QCLCZCZDLV) && model_brake.QCLCZCZDLV != global.NullValue))
                              {
                                  // The raw-code field holds the untrimmed QCLCZC_PD from the
                                  // model. The converted verdict comes from dr_brake.
                                  dicYQItemInfo.Add(ModelColumnName.QCLCZCZDLV.ToString(), new Tuple<string, string, string, string, string, string, string>("QCLCZCZDLV", "汽车列车空载制动率", dr_brake[ModelColumnName.QCLCZCZDLV.ToString()].ToString(), strSZZDLVBZ, model_brake.QCLCZC_PD, dr_brake[ModelColumnName.QCLCZC_PD.ToString()].ToString(), ""));
                              }
                          
                              //汽车列车失败项
                              if (dr_brake[ModelColumnName.QCLCZC_PD.ToString()].ToString() == this.FailC)
                              {
                                  tempReport = new Tuple<string, string, string, string, string>("汽车列车空载制动率", dr_brake[ModelColumnName.QCLCZCZDLV.ToString()].ToString(), strSZZDLVBZ, "", "");
                                  if (!dicYQFailItems.ContainsKey(ModelColumnName.QCLCZC_PD.ToString()))
                                      dicYQFailItems.Add(ModelColumnName.QCLCZC_PD.ToString(), tempReport);
                              }
                              else
                              {
                                  if (dicYQFailItems.ContainsKey(ModelColumnName.QCLCZC_PD.ToString()))
                                      dicYQFailItems.Remove(ModelColumnName.QCLCZC_PD.ToString());
                              }
                          }
                      }
                  }
                  #endregion
              }

              #region 灯光
              //前照灯远光强度
              BLL.RESULT_LAMP_BLL result_lamp = new BLL.RESULT_LAMP_BLL();
              Model.RESULT_LAMP lamp_model = new Model.RESULT_LAMP();
              Model.RESULT_LAMP lamp_tmp = new Model.RESULT_LAMP();
              DataTable dtLamp=new DataTable();
              // Loads the lamp rows for this JCLSH into dtLamp, with the same quote doubling as
              // the brake query.
              result_lamp.GetModelList(ref dtLamp,"JCLSH='"+(JCLSH ?? "").Replace("'", "''")+"'");
              DataRow drLamp=this.SetDataTableDefaultValue(ref dtLamp,"");
              // The same merge as for the brake records, here applied to lamp results.
              for (int i = 0; i < lstJCLSH.Count; i++)
              {
                  lamp_tmp = result_lamp.GetModel(lstJCLSH[i]);
                  if (i == 0)
                  {
                      lamp_model = lamp_tmp;
                  }
                  reflect.AutoMapping<Model.RESULT_LAMP, Model.RESULT_LAMP>(lamp_tmp, lamp_model);
              }
              // Lamp slots key11 to key16 are built only when the merged lamp record has a JCLSH.
              if (!string.IsNullOrEmpty(lamp_model.JCLSH))
              {

                  #region 发光强度
                  // Left high-beam intensity, slot key11. The outer test passes unless both values
                  // equal NullValue. The inner test runs both codes through Convert.ToInt32, so an
                  // empty code throws FormatException while a null one counts as 0.
                  if ((lamp_model.ZWDYGGQ != global.NullValue || lamp_model.ZNDYGGQ != global.NullValue))
                  {
                      if (Convert.ToInt32(lamp_model.ZWDYGGQ_PD) > 0 || Convert.ToInt32(lamp_model.ZNDYGGQ_PD) > 0)
                      {
                          // Both verdicts are converted even when only one lamp was measured.
                          // GetPDResult receives whatever code the other lamp holds.
                          var v = GetPDResult(lamp_model.ZWDYGGQ_PD);
                          var v1 = GetPDResult(lamp_model.ZNDYGGQ_PD);
                          // Both lamps share one limit text, MoreThan plus DGGQXZ. The slot's
                          // single verdict comes from GetAJResult_YQ over the outer and inner
                          // verdicts.
                          var t = global.MoreThan + lamp_model.DGGQXZ;
                          ztItem["key11"] = new Tuple<string, string, string, string, string>("前照灯左外/内灯远光发光强度(cd)", lamp_model.ZWDYGGQ + " / " + lamp_model.ZNDYGGQ, t, GetAJResult_YQ(v, v1), "");

                          // Each lamp gets its own dicYQItemInfo entry only when both its value and
                          // its verdict code are real. Only the outer-lamp fields are trimmed.
                          if ((lamp_model.ZWDYGGQ != global.NullValue && lamp_model.ZWDYGGQ_PD != global.NullValue && !string.IsNullOrEmpty(lamp_model.ZWDYGGQ_PD)))
                          {
                              dicYQItemInfo.Add("ZWDYGGQ", new Tuple<string, string, string, string, string, string, string>("ZWDYGGQ", "前照灯左外灯远光发光强度(cd)", lamp_model.ZWDYGGQ.Trim(), t, lamp_model.ZWDYGGQ_PD.Trim(), v, ""));
                          }
                          if ((lamp_model.ZNDYGGQ != global.NullValue && lamp_model.ZNDYGGQ_PD != global.NullValue && !string.IsNullOrEmpty(lamp_model.ZNDYGGQ_PD)))
                          {
                              dicYQItemInfo.Add("ZNDYGGQ", new Tuple<string, string, string, string, string, string, string>("ZNDYGGQ", "前照灯左内灯远光发光强度(cd)", lamp_model.ZNDYGGQ, t, lamp_model.ZNDYGGQ_PD, v1, ""));
                          }

                          // Each lamp's fail entry follows its own converted verdict,
                          // independently of the other lamp and of the combined slot verdict.
                          if (v == this.FailC)
                          {
                              // The fail limit is rebuilt as MoreThan plus DGGQXZ, the same text
                              // as t.
                              tempReport = new Tuple<string, string, string, string, string>("前照灯左外远光发光强度", lamp_model.ZWDYGGQ, global.MoreThan + lamp_model.DGGQXZ, "", "");
                              if (!dicYQFailItems.ContainsKey("ZWDYGGQ_PD"))
                                  dicYQFailItems.Add("ZWDYGGQ_PD", tempReport);
                          }
                          else
                          {
                              if (dicYQFailItems.ContainsKey("ZWDYGGQ_PD"))
                                  dicYQFailItems.Remove("ZWDYGGQ_PD");
                          }
                          if (v1 == this.FailC)
                          {
                              tempReport = new Tuple<string, string, string, string, string>("前照灯左内远光发光强度", lamp_model.ZNDYGGQ, global.MoreThan + lamp_model.DGGQXZ, "", "");
                              if (!dicYQFailItems.ContainsKey("ZNDYGGQ_PD"))
                                  dicYQFailItems.Add("ZNDYGGQ_PD", tempReport);
                          }
                          else
                          {
                              if (dicYQFailItems.ContainsKey("ZNDYGGQ_PD"))
                                  dicYQFailItems.Remove("ZNDYGGQ_PD");
                          }
                      }
                  }
                  // Right high-beam intensity, slot key12. Here the inner gate only needs one code
                  // to be non-empty, with no numeric conversion.
                  if ((lamp_model.YWDYGGQ != global.NullValue || lamp_model.YNDYGGQ != global.NullValue))
                  {
                      if (!string.IsNullOrEmpty(lamp_model.YWDYGGQ_PD) || !string.IsNullOrEmpty(lamp_model.YNDYGGQ_PD))
                      {
                          var v = GetPDResult(lamp_model.YWDYGGQ_PD);
                          var v1 = GetPDResult(lamp_model.YNDYGGQ_PD);
                          var t = global.MoreThan + lamp_model.DGGQXZ;
                          // Mirrors key11 for the right outer and inner lamps, with the same
                          // shared limit text.
                          ztItem["key12"] = new Tuple<string, string, string, string, string>("前照灯右外/内灯远光发光强度(cd)", lamp_model.YWDYGGQ + " / " + lamp_model.YNDYGGQ, t, GetAJResult_YQ(v, v1), "");

                          if ((lamp_model.YWDYGGQ != global.NullValue && lamp_model.YWDYGGQ_PD != global.NullValue && !string.IsNullOrEmpty(lamp_model.YWDYGGQ_PD)))
                          {
                              dicYQItemInfo.Add("YWDYGGQ", new Tuple<string, string, string, string, string, string, string>("YWDYGGQ", "前照灯右外灯远光发光强度(cd)", lamp_model.YWDYGGQ.Trim(), t, lamp_model.YWDYGGQ_PD.Trim(), v, ""));
                          }
                          if ((lamp_model.YNDYGGQ != global.NullValue && lamp_model.YNDYGGQ_PD != global.NullValue && !string.IsNullOrEmpty(lamp_model.YNDYGGQ_PD)))
                          {
                              dicYQItemInfo.Add("YNDYGGQ", new Tuple<string, string, string, string, string, string, string>("YNDYGGQ", "前照灯右内灯远光发光强度(cd)", lamp_model.YNDYGGQ, t, lamp_model.YNDYGGQ_PD, v1, ""));
                          }

                          // The right-lamp fail keys are the literal texts "YWDYGGQ_PD" and
                          // "YNDYGGQ_PD".
                          if (v == this.FailC)
                          {
                              tempReport = new Tuple<string, string, string, string, string>("前照灯右外远光发光强度", lamp_model.YWDYGGQ, global.MoreThan + lamp_model.DGGQXZ, "", "");
                              if (!dicYQFailItems.ContainsKey("YWDYGGQ_PD"))
                                  dicYQFailItems.Add("YWDYGGQ_PD", tempReport);
                          }
                          else
                          {
                              if (dicYQFailItems.ContainsKey("YWDYGGQ_PD"))
                                  dicYQFailItems.Remove("YWDYGGQ_PD");
                          }
                          if (v1 == this.FailC)
                          {
                              tempReport = new Tuple<string, string, string, string, string>("前照灯右内远光发光强度", lamp_model.YNDYGGQ, global.MoreThan + lamp_model.DGGQXZ, "", "");
                              if (!dicYQFailItems.ContainsKey("YNDYGGQ_PD"))
                                  dicYQFailItems.Add("YNDYGGQ_PD", tempReport);
                          }
                          else
                          {
                              if (dicYQFailItems.ContainsKey("YNDYGGQ_PD"))
                                  dicYQFailItems.Remove("YNDYGGQ_PD");
                          }
                      }
                  }
                  #endregion

                  #region 垂直偏移
                  // Left outer vertical offset, slot key13, covering high and low beam. The block
                  // runs when either offset is not NullValue and either code is non-empty.
                  if ((lamp_model.ZWDYGCZPY != global.NullValue || lamp_model.ZWDJGCZPY != global.NullValue))
                  {
                      if (!string.IsNullOrEmpty(lamp_model.ZWDYGCZPY_PD) || !string.IsNullOrEmpty(lamp_model.ZWDJGCZPY_PD))
                      {
                          var v = GetPDResult(lamp_model.ZWDYGCZPY_PD);
                          var v1 = GetPDResult(lamp_model.ZWDJGCZPY_PD);
                          var v2 = "";
                          var v3 = "";
                          var v4 = "";
                          var t = lamp_model.ZWDYGCZPYL != global.NullValue ? Convert.ToInt32(Convert.ToDouble(lamp_model.YGCZPYXZXX)) + global.FromTo + Convert.ToInt32(Convert.ToDouble(lamp_model.YGCZPYXZSX)) : global.NullValue;
                          var t1 = lamp_model.ZWDJGCZPYL != global.NullValue ? Convert.ToInt32(Convert.ToDouble(lamp_model.JGCZPYXZXX)) + global.FromTo + Convert.ToInt32(Convert.ToDouble(lamp_model.JGCZPYXZSX)) : global.NullValue;

                          // Under IsGB7258 the verdicts are recomputed by AJGetLampPDResult from
                          // the L value and code. The slot then shows the L values with a
                          // lamp-height remark, and the per-lamp remarks v3 and v4 go into
                          // dicYQItemInfo. Otherwise the slot shows the non-L offset fields with
                          // the (H) label, and the remarks stay empty.
                          if (IsGB7258)
                          {
                              v = AJGetLampPDResult(lamp_model.ZWDYGCZPYL, lamp_model.ZWDYGCZPY_PD);
                              v1 = AJGetLampPDResult(lamp_model.ZWDJGCZPYL, lamp_model.ZWDJGCZPY_PD);
                              v2 = "灯高(左外远/近)" + lamp_model.ZWDYGDG + "/" + lamp_model.ZWDJGDG;
                              v3 = "灯高(左外远)" + lamp_model.ZWDYGDG;
                              v4 = "灯高(左外近)" + lamp_model.ZWDJGDG;
                              // The remark v2 becomes Item5, which the packing loop writes to the
                              // BZ_Item column.
                              ztItem["key13"] = new Tuple<string, string, string, string, string>("前照灯左外灯远/近光垂直偏移(mm/10m)", lamp_model.ZWDYGCZPYL + " / " + lamp_model.ZWDJGCZPYL, t + " / " + t1, GetAJResult_YQ(v, v1), v2);
                          }
                          else
                          {
                              ztItem["key13"] = new Tuple<string, string, string, string, string>("前照灯左外灯远/近光垂直偏移(H)", lamp_model.ZWDYGCZPY + " / " + lamp_model.ZWDJGCZPY, t + " / " + t1, GetAJResult_YQ(v, v1), "");
                          }

                          // The item entry stores the L value and range t whichever branch ran,
                          // together with the verdict v from that branch.
                          if ((lamp_model.ZWDYGCZPYL != global.NullValue && lamp_model.ZWDYGCZPY_PD != global.NullValue && !string.IsNullOrEmpty(lamp_model.ZWDYGCZPY_PD)))
                          {
                              dicYQItemInfo.Add("ZWDYGCZPY", new Tuple<string, string, string, string, string, string, string>("ZWDYGCZPY", "前照灯左外灯远光垂直偏移(mm/10m)", lamp_model.ZWDYGCZPYL.Trim(), t, lamp_model.ZWDYGCZPY_PD.Trim(), v, v3));
                          }
                          if ((lamp_model.ZWDJGCZPYL != global.NullValue && lamp_model.ZWDJGCZPY_PD != global.NullValue && !string.IsNullOrEmpty(lamp_model.ZWDJGCZPY_PD)))
                          {
                              // The low-beam entry is not trimmed, unlike the high-beam one above.
                              dicYQItemInfo.Add("ZWDJGCZPY", new Tuple<string, string, string, string, string, string, string>("ZWDJGCZPY", "前照灯左外灯近光垂直偏移(mm/10m)", lamp_model.ZWDJGCZPYL, t1, lamp_model.ZWDJGCZPY_PD, v1, v4));
                          }

                          if (v == this.FailC)
                          {
                              // Fail entries show the L value and the rounded range, even when
                              // IsGB7258 is false.
                              tempReport = new Tuple<string, string, string, string, string>("前照灯左外灯远光垂直偏移", lamp_model.ZWDYGCZPYL, t, "", "");
                              if (!dicYQFailItems.ContainsKey("ZWDYGCZPY_PD"))
                                  dicYQFailItems.Add("ZWDYGCZPY_PD", tempReport);
                          }
                          else
                          {
                              if (dicYQFailItems.ContainsKey("ZWDYGCZPY_PD"))
                                  dicYQFailItems.Remove("ZWDYGCZPY_PD");
                          }
                          if (v1 == this.FailC)
                          {
                              tempReport = new Tuple<string, string, string, string, string>("前照灯左外灯近光垂直偏移", lamp_model.ZWDJGCZPYL, t1, "", "");
                              if (!dicYQFailItems.ContainsKey("ZWDJGCZPY_PD"))
                                  dicYQFailItems.Add("ZWDJGCZPY_PD", tempReport);
                          }
                          else
                          {
                              if (dicYQFailItems.ContainsKey("ZWDJGCZPY_PD"))
                                  dicYQFailItems.Remove("ZWDJGCZPY_PD");
                          }
                      }
                  }

                  // Left inner vertical offset, slot key14, built exactly like key13 with the ZND
                  // fields and the same shared limit bounds.
                  if ((lamp_model.ZNDYGCZPY != global.NullValue || lamp_model.ZNDJGCZPY != global.NullValue))
                  {
                      if (!string.IsNullOrEmpty(lamp_model.ZNDYGCZPY_PD) || !string.IsNullOrEmpty(lamp_model.ZNDJGCZPY_PD))
                      {
                          var v = GetPDResult(lamp_model.ZNDYGCZPY_PD);
                          var v1 = GetPDResult(lamp_model.ZNDJGCZPY_PD);
                          var v2 = "";
                          var v3 = "";
                          var v4 = "";
                          // Range bounds are shared by all four lamps: YGCZPYXZXX and YGCZPYXZSX
                          // for high beam, JGCZPYXZXX and JGCZPYXZSX for low beam.
                          var t = lamp_model.ZNDYGCZPYL != global.NullValue ? Convert.ToInt32(Convert.ToDouble(lamp_model.YGCZPYXZXX)) + global.FromTo + Convert.ToInt32(Convert.ToDouble(lamp_model.YGCZPYXZSX)) : global.NullValue;
                          var t1 = lamp_model.ZNDJGCZPYL != global.NullValue ? Convert.ToInt32(Convert.ToDouble(lamp_model.JGCZPYXZXX)) + global.FromTo + Convert.ToInt32(Convert.ToDouble(lamp_model.JGCZPYXZSX)) : global.NullValue;

                          if (IsGB7258)
                          {
                              v = AJGetLampPDResult(lamp_model.ZNDYGCZPYL, lamp_model.ZNDYGCZPY_PD);
                              v1 = AJGetLampPDResult(lamp_model.ZNDJGCZPYL, lamp_model.ZNDJGCZPY_PD);
                              v2 = "灯高(左内远/近)" + lamp_model.ZNDYGDG + "/" + lamp_model.ZNDJGDG;
                              v3 = "灯高(左内远)" + lamp_model.ZNDYGDG;
                              v4 = "灯高(左内近)" + lamp_model.ZNDJGDG;
                              ztItem["key14"] = new Tuple<string, string, string, string, string>("前照灯左内灯远/近光垂直偏移(mm/10m)", lamp_model.ZNDYGCZPYL + " / " + lamp_model.ZNDJGCZPYL, t + " / " + t1, GetAJResult_YQ(v, v1), v2);
                          }
                          else
                          {
                              ztItem["key14"] = new Tuple<string, string, string, string, string>("前照灯左内灯远/近光垂直偏移(H)", lamp_model.ZNDYGCZPY + " / " + lamp_model.ZNDJGCZPY, t + " / " + t1, GetAJResult_YQ(v, v1), "");
                          }

                          if ((lamp_model.ZNDYGCZPYL != global.NullValue && lamp_model.ZNDYGCZPY_PD != global.NullValue && !string.IsNullOrEmpty(lamp_model.ZNDYGCZPY_PD)))
                          {
                              dicYQItemInfo.Add("ZNDYGCZPY", new Tuple<string, string, string, string, string, string, string>("ZNDYGCZPY", "前照灯左内灯远光垂直偏移(mm/10m)", lamp_model.ZNDYGCZPYL.Trim(), t, lamp_model.ZNDYGCZPY_PD.Trim(), v, v3));
                          }
                          if ((lamp_model.ZNDJGCZPYL != global.NullValue && lamp_model.ZNDJGCZPY_PD != global.NullValue && !string.IsNullOrEmpty(lamp_model.ZNDJGCZPY_PD)))
                          {
                              dicYQItemInfo.Add("ZNDJGCZPY", new Tuple<string, string, string, string, string, string, string>("ZNDJGCZPY", "前照灯左内灯近光垂直偏移(mm/10m)", lamp_model.ZNDJGCZPYL, t1, lamp_model.ZNDJGCZPY_PD, v1, v4));
                          }

                          if (v == this.FailC)
                          {
                              tempReport = new Tuple<string, string, string, string, string>("前照灯左内灯远光垂直偏移", lamp_model.ZNDYGCZPYL, t, "", "");
                              if (!dicYQFailItems.ContainsKey("ZNDYGCZPY_PD"))
                                  dicYQFailItems.Add("ZNDYGCZPY_PD", tempReport);
                          }
                          else
                          {
                              if (dicYQFailItems.ContainsKey("ZNDYGCZPY_PD"))
                                  dicYQFailItems.Remove("ZNDYGCZPY_PD");
                          }
                          if (v1 == this.FailC)
                          {
                              tempReport = new Tuple<string, string, string, string, string>("前照灯左内灯近光垂直偏移", lamp_model.ZNDJGCZPYL, t1, "", "");
                              if (!dicYQFailItems.ContainsKey("ZNDJGCZPY_PD"))
                                  dicYQFailItems.Add("ZNDJGCZPY_PD", tempReport);
                          }
                          else
                          {
                              if (dicYQFailItems.ContainsKey("ZNDJGCZPY_PD"))
                                  dicYQFailItems.Remove("ZNDJGCZPY_PD");
                          }
                      }
                  }

                  // Right outer vertical offset, slot key15. Here the entry tests check the non-L
                  // offset fields while the stored values are the L ones.
                  if ((lamp_model.YWDYGCZPY != global.NullValue || lamp_model.YWDJGCZPY != global.NullValue))
                  {
                      if (!string.IsNullOrEmpty(lamp_model.YWDYGCZPY_PD) || !string.IsNullOrEmpty(lamp_model.YWDJGCZPY_PD))
                      {
                          var v = GetPDResult(lamp_model.YWDYGCZPY_PD);
                          var v1 = GetPDResult(lamp_model.YWDJGCZPY_PD);
                          var v2 = "";
                          var v3 = "";
                          var v4 = "";
                          var t = lamp_model.YWDYGCZPYL != global.NullValue ? Convert.ToInt32(Convert.ToDouble(lamp_model.YGCZPYXZXX)) + global.FromTo + Convert.ToInt32(Convert.ToDouble(lamp_model.YGCZPYXZSX)) : global.NullValue;
                          var t1 = lamp_model.YWDJGCZPYL != global.NullValue ? Convert.ToInt32(Convert.ToDouble(lamp_model.JGCZPYXZXX)) + global.FromTo + Convert.ToInt32(Convert.ToDouble(lamp_model.JGCZPYXZSX)) : global.NullValue;

                          if (IsGB7258)
                          {
                              v = AJGetLampPDResult(lamp_model.YWDYGCZPYL, lamp_model.YWDYGCZPY_PD);
                              v1 = AJGetLampPDResult(lamp_model.YWDJGCZPYL, lamp_model.YWDJGCZPY_PD);
                              v2 = "灯高(右外远/近)" + lamp_model.YWDYGDG + "/" + lamp_model.YWDJGDG;
                              v3 = "灯高(右外远)" + lamp_model.YWDYGDG;
                              v4 = "灯高(右外近)" + lamp_model.YWDJGDG;
                              ztItem["key15"] = new Tuple<string, string, string, string, string>("前照灯右外灯远/近光垂直偏移(mm/10m)", lamp_model.YWDYGCZPYL + " / " + lamp_model.YWDJGCZPYL, t + " / " + t1, GetAJResult_YQ(v, v1), v2);
                          }
                          else
                          {
                              ztItem["key15"] = new Tuple<string, string, string, string, string>("前照灯右外灯远/近光垂直偏移(H)", lamp_model.YWDYGCZPY + " / " + lamp_model.YWDJGCZPY, t + " / " + t1, GetAJResult_YQ(v, v1), "");
                          }

                          if ((lamp_model.YWDYGCZPY != global.NullValue && lamp_model.YWDYGCZPY_PD != global.NullValue && !string.IsNullOrEmpty(lamp_model.YWDYGCZPY_PD)))
                          {
                              dicYQItemInfo.Add("YWDYGCZPY", new Tuple<string, string, string, string, string, string, string>("YWDYGCZPY", "前照灯右外灯远光垂直偏移(mm/10m)", lamp_model.YWDYGCZPYL.Trim(), t, lamp_model.YWDYGCZPY_PD.Trim(), v, v3));
                          }
                          if ((lamp_model.YWDJGCZPY != global.NullValue && lamp_model.YWDJGCZPY_PD != global.NullValue && !string.IsNullOrEmpty(lamp_model.YWDJGCZPY_PD)))
                          {
                              dicYQItemInfo.Add("YWDJGCZPY", new Tuple<string, string, string, string, string, string, string>("YWDJGCZPY", "前照灯右外灯近光垂直偏移(mm/10m)", lamp_model.YWDJGCZPYL, t1, lamp_model.YWDJGCZPY_PD, v1, v4));
                          }

                          if (v == this.FailC)
                          {
                              tempReport = new Tuple<string, string, string, string, string>("前照灯右外灯远光垂直偏移", lamp_model.YWDYGCZPYL, t, "", "");
                              if (!dicYQFailItems.ContainsKey("YWDYGCZPY_PD"))
                                  dicYQFailItems.Add("YWDYGCZPY_PD", tempReport);
                          }
                          else
                          {
                              if (dicYQFailItems.ContainsKey("YWDYGCZPY_PD"))
                                  dicYQFailItems.Remove("YWDYGCZPY_PD");
                          }
                          if (v1 == this.FailC)
                          {
                              tempReport = new Tuple<string, string, string, string, string>("前照灯右外灯近光垂直偏移", lamp_model.YWDJGCZPYL, t1, "", "");
                              if (!dicYQFailItems.ContainsKey("YWDJGCZPY_PD"))
                                  dicYQFailItems.Add("YWDJGCZPY_PD", tempReport);
                          }
                          else
                          {
                              if (dicYQFailItems.ContainsKey("YWDJGCZPY_PD"))
                                  dicYQFailItems.Remove("YWDJGCZPY_PD");
                          }
                      }
                  }

                  // Right inner vertical offset, slot key16, the last lamp slot. Both of its
                  // entries trim the value and the code.
                  if ((lamp_model.YNDYGCZPY != global.NullValue || lamp_model.YNDJGCZPY != global.NullValue))
                  {
                      if (!string.IsNullOrEmpty(lamp_model.YNDYGCZPY_PD) || !string.IsNullOrEmpty(lamp_model.YNDJGCZPY_PD))
                      {
                          var v = GetPDResult(lamp_model.YNDYGCZPY_PD);
                          var v1 = GetPDResult(lamp_model.YNDJGCZPY_PD);
                          var v2 = "";
                          var v3 = "";
                          var v4 = "";
                          var t = lamp_model.YNDYGCZPYL != global.NullValue ? Convert.ToInt32(Convert.ToDouble(lamp_model.YGCZPYXZXX)) + global.FromTo + Convert.ToInt32(Convert.ToDouble(lamp_model.YGCZPYXZSX)) : global.NullValue;
                          var t1 = lamp_model.YNDJGCZPYL != global.NullValue ? Convert.ToInt32(Convert.ToDouble(lamp_model.JGCZPYXZXX)) + global.FromTo + Convert.ToInt32(Convert.ToDouble(lamp_model.JGCZPYXZSX)) : global.NullValue;

                          if (IsGB7258)
                          {
                              v = AJGetLampPDResult(lamp_model.YNDYGCZPYL, lamp_model.YNDYGCZPY_PD);
                              v1 = AJGetLampPDResult(lamp_model.YNDJGCZPYL, lamp_model.YNDJGCZPY_PD);
                              v2 = "灯高(右内远/近)" + lamp_model.YNDYGDG + "/" + lamp_model.YNDJGDG;
                              v3 = "灯高(右内远)" + lamp_model.YNDYGDG;
                              v4 = "灯高(右内近)" + lamp_model.YNDJGDG;
                              ztItem["key16"] = new Tuple<string, string, string, string, string>("前照灯右内灯远/近光垂直偏移(mm/10m)", lamp_model.YNDYGCZPYL + " / " + lamp_model.YNDJGCZPYL, t + " / " + t1, GetAJResult_YQ(v, v1), v2);
                          }
                          else
                          {
                              ztItem["key16"] = new Tuple<string, string, string, string, string>("前照灯右内灯远/近光垂直偏移(H)", lamp_model.YNDYGCZPY + " / " + lamp_model.YNDJGCZPY, t + " / " + t1, GetAJResult_YQ(v, v1), "");
                          }

                          if ((lamp_model.YNDYGCZPY != global.NullValue && lamp_model.YNDYGCZPY_PD != global.NullValue && !string.IsNullOrEmpty(lamp_model.YNDYGCZPY_PD)))
                          {
                              dicYQItemInfo.Add("YNDYGCZPY", new Tuple<string, string, string, string, string, string, string>("YNDYGCZPY", "前照灯右内灯远光垂直偏移(mm/10m)", lamp_model.YNDYGCZPYL.Trim(), t, lamp_model.YNDYGCZPY_PD.Trim(), v, v3));
                          }
                          if ((lamp_model.YNDJGCZPY != global.NullValue && lamp_model.YNDJGCZPY_PD != global.NullValue && !string.IsNullOrEmpty(lamp_model.YNDJGCZPY_PD)))
                          {
                              dicYQItemInfo.Add("YNDJGCZPY", new Tuple<string, string, string, string, string, string, string>("YNDJGCZPY", "前照灯右内灯近光垂直偏移(mm/10m)", lamp_model.YNDJGCZPYL.Trim(), t1, lamp_model.YNDJGCZPY_PD.Trim(), v1, v4));
                          }

                          if (v == this.FailC)
                          {
                              tempReport = new Tuple<string, string, string, string, string>("前照灯右内灯远光垂直偏移", lamp_model.YNDYGCZPYL, t, "", "");
                              if (!dicYQFailItems.ContainsKey("YNDYGCZPY_PD"))
                                  dicYQFailItems.Add("YNDYGCZPY_PD", tempReport);
                          }
                          else
                          {
                              if (dicYQFailItems.ContainsKey("YNDYGCZPY_PD"))
                                  dicYQFailItems.Remove("YNDYGCZPY_PD");
                          }
                          if (v1 == this.FailC)
                          {
                              tempReport = new Tuple<string, string, string, string, string>("前照灯右内灯近光垂直偏移", lamp_model.YNDJGCZPYL, t1, "", "");
                              if (!dicYQFailItems.ContainsKey("YNDJGCZPY_PD"))
                                  dicYQFailItems.Add("YNDJGCZPY_PD", tempReport);
                          }
                          else
                          {
                              if (dicYQFailItems.ContainsKey("YNDJGCZPY_PD"))
                                  dicYQFailItems.Remove("YNDJGCZPY_PD");
                          }
                      }
                  }
                  #endregion
              }
              #endregion
              //车速表
              BLL.RESULT_SPEED_BLL result_speed = new BLL.RESULT_SPEED_BLL();
              Model.RESULT_SPEED speed_model = new Model.RESULT_SPEED();
              Model.RESULT_SPEED speed_tmp = new Model.RESULT_SPEED();
              // Speed results are merged the same way. There is no table query or default row for
              // this section.
              for (int i = 0; i < lstJCLSH.Count; i++)
              {
                  speed_tmp = result_speed.GetModel(lstJCLSH[i]);
                  if (i == 0)
                  {
                      speed_model = speed_tmp;
                  }
                  reflect.AutoMapping<Model.RESULT_SPEED, Model.RESULT_SPEED>(speed_tmp, speed_model);
              }
              // The speed slot key17 needs a merged JCLSH and a positive verdict code. Its limit
              // text is SDBZXX, FromTo, SDBZSX, and its shown value is SCSD.
              if (!string.IsNullOrEmpty(speed_model.JCLSH))
              {
                  if (!string.IsNullOrEmpty(speed_model.SD_PD) && Convert.ToInt32(speed_model.SD_PD) > 0)
                  {
                      // The converted verdict v goes to the slot, the item entry and the fail test
                      // alike.
                      var v = GetPDResult(speed_model.SD_PD);
                      var t = speed_model.SDBZXX + global.FromTo + speed_model.SDBZSX;
                      ztItem["key17"] = new Tuple<string, string, string, string, string>("车速表指示误差(km/h)", speed_model.SCSD, t, v, "");

                      // This repeats the outer test, so the speed entry is always added when key17
                      // is.
                      if ((!string.IsNullOrEmpty(speed_model.SD_PD) && Convert.ToInt32(speed_model.SD_PD) > 0))
                      {
                          dicYQItemInfo.Add("SCSD", new Tuple<string, string, string, string, string, string, string>("SCSD", "车速表指示误差(km/h)", speed_model.SCSD.Trim(), t, speed_model.SD_PD.Trim(), v, ""));
                      }

                      // Speed failures are keyed "CSBZSWC", not by a column name.
                      if (v == this.FailC)
                      {
                          tempReport = new Tuple<string, string, string, string, string>("车速表指示误差", speed_model.SCSD, t, "", "");
                          if (!dicYQFailItems.ContainsKey("CSBZSWC"))
                              dicYQFailItems.Add("CSBZSWC", tempReport);
                      }
                      else
                      {
                          if (dicYQFailItems.ContainsKey("CSBZSWC"))
                              dicYQFailItems.Remove("CSBZSWC");
                      }
                  }
              }
              //侧滑量
              BLL.RESULT_SIDESLIP_BLL result_sideslip = new BLL.RESULT_SIDESLIP_BLL();
              Model.RESULT_SIDESLIP sideslip_model = new Model.RESULT_SIDESLIP();
              Model.RESULT_SIDESLIP sideslip_tmp = new Model.RESULT_SIDESLIP();
              // Side-slip results are merged like the others.
              for (int i = 0; i < lstJCLSH.Count; i++)
              {
                  sideslip_tmp = result_sideslip.GetModel(lstJCLSH[i]);
                  if (i == 0)
                  {
                      sideslip_model = sideslip_tmp;
                  }
                  reflect.AutoMapping<Model.RESULT_SIDESLIP, Model.RESULT_SIDESLIP>(sideslip_tmp, sideslip_model);
              }
              // Unlike the other sections, side-slip has no JCLSH check; only QQCH_PD decides.
              // Slot key18 is built when that code is a positive integer, and a non-numeric code
              // throws FormatException.
              if (!string.IsNullOrEmpty(sideslip_model.QQCH_PD))
              {
                  if (Convert.ToInt32(sideslip_model.QQCH_PD) > 0)
                  {
                      {
                          var v = GetPDResult(sideslip_model.QQCH_PD);
                          // The limit text is QQCHXZXX, FromTo, QQCHXZSX, and the shown value is
                          // QQCHSCZ.
                          var t = sideslip_model.QQCHXZXX + global.FromTo + sideslip_model.QQCHXZSX;
                          ztItem["key18"] = new Tuple<string, string, string, string, string>("转向轮横向侧滑量(m/km)", sideslip_model.QQCHSCZ, t, v, "");

                          if ((!string.IsNullOrEmpty(sideslip_model.QQCH_PD) && Convert.ToInt32(sideslip_model.QQCH_PD) > 0))
                          {
                              dicYQItemInfo.Add("QQCHSCZ", new Tuple<string, string, string, string, string, string, string>("QQCHSCZ", "转向轮横向侧滑量(m/km)", sideslip_model.QQCHSCZ.Trim(), t, sideslip_model.QQCH_PD.Trim(), v, ""));
                          }

                          if (v == this.FailC)
                          {
                              tempReport = new Tuple<string, string, string, string, string>("转向轮横向侧滑量", sideslip_model.QQCHSCZ, t, "", "");
                              // Side-slip failures are keyed "ZXLHXCHL".
                              if (!dicYQFailItems.ContainsKey("ZXLHXCHL"))
                                  dicYQFailItems.Add("ZXLHXCHL", tempReport);
                          }
                          else
                          {
                              if (dicYQFailItems.ContainsKey("ZXLHXCHL"))
                                  dicYQFailItems.Remove("ZXLHXCHL");
                          }
                      }
                  }
              }
              #region 道路
              // Road items are read only when lstJYXM lists R1 or R2. Otherwise keys 21 and 22
              // stay empty and the packing loop skips them.
              if (lstJYXM.Contains("R1") || lstJYXM.Contains("R2"))
              {
                  BLL.RESULT_ROAD_BLL result_road = new BLL.RESULT_ROAD_BLL();
                  Model.RESULT_ROAD road_model = new Model.RESULT_ROAD();
                  Model.RESULT_ROAD road_tmp = new Model.RESULT_ROAD();
                  for (int i = 0; i < lstJCLSH.Count; i++)
                  {
                      road_tmp = result_road.GetModel(lstJCLSH[i]);
                      if (i == 0)
                      {
                          road_model = road_tmp;
                      }
                      reflect.AutoMapping<Model.RESULT_ROAD, Model.RESULT_ROAD>(road_tmp, road_model);
                  }
                  //制动性能路试稳定性

                  if (!string.IsNullOrEmpty(road_model.LSZDPPQK))
                  {
                      // LSZDPPQK is read as an integer. Exactly 1 gives the pass text and the
                      // no-deviation wording; any other number gives the fail text and the
                      // deviation wording. A non-numeric value throws FormatException. The
                      // required wording b1 is always the no-deviation text.
                      var v = Convert.ToInt32(road_model.LSZDPPQK) == 1 ? "合格" : "不合格";
                      var b1 = "不跑偏";
                      var b2 = Convert.ToInt32(road_model.LSZDPPQK) == 1 ? "不跑偏" : "跑偏";

                      ztItem["key21"] = new Tuple<string, string, string, string, string>("路试制动（稳定性）", b2, b1, v, "");
                      // This entry is added whenever LSZDPPQK is non-empty, with no verdict-code
                      // test. Its raw-code field holds LSZDPPQK itself.
                      dicYQItemInfo.Add("LSZDPPQK", new Tuple<string, string, string, string, string, string, string>("LSZDPPQK", "路试制动（稳定性）", b2, b1, road_model.LSZDPPQK, v, ""));


                      // v is the literal text chosen above rather than GetPDResult output. The
                      // fail entry therefore follows only when that text equals FailC.
                      if (v == this.FailC)
                      {
                          tempReport = new Tuple<string, string, string, string, string>("路试制动（稳定性）", b2, b1, "", "");
                          if (!dicYQFailItems.ContainsKey("LSZDPPQK"))
                              dicYQFailItems.Add("LSZDPPQK", tempReport);
                      }
                      else
                      {
                          if (dicYQFailItems.ContainsKey("LSZDPPQK"))
                              dicYQFailItems.Remove("LSZDPPQK");
                      }

                  }
                  // ispd decides whether the slope parking test is reported. It comes from SFPDZC
                  // of the first LOGIN_VEHICLE_INFO record whose VEHICLEID is HPZLDH followed by
                  // HPHM.
                  int ispd = 0;
                  var chphm = Vehicle_Info.HPZLDH + Vehicle_Info.HPHM;
                  BLL.LOGIN_VEHICLE_INFO_BLL vehicle_info_bll = new BLL.LOGIN_VEHICLE_INFO_BLL();
                  // Quotes in the vehicle id are doubled, as in the result queries.
                  Model.LOGIN_VEHICLE_INFO[] lvi = vehicle_info_bll.GetModelList(string.Format(" VEHICLEID = '{0}'", chphm.Replace("'", "''")));
                  // With no matching record, ispd stays 0.
                  if (lvi.Length > 0)
                  {
                      ispd = Convert.ToInt32(lvi[0].SFPDZC);
                  }
                  // Only 0 and 1 survive. Any other number, say 2 or -1, is reset to 0, so
                  // Convert.ToBoolean below sees only 0 or 1.
                  switch (ispd)
                  {
                      case 0:
                      case 1:
                          break;
                      default:
                          ispd = 0;
                          break;
                  }
                  
                  // Slope parking is reported when the record says so, or when QDZSL is 2 and
                  // IsRoadTest returns false.
                  if (Convert.ToBoolean(ispd) || (QDZSL == 2 && !this.IsRoadTest()))
                  {
                      //路试驻车制动（坡道）

                      if (!string.IsNullOrEmpty(road_model.LSZC_PD))
                      {
                          // A code of 0 leaves key22 empty.
                          if (Convert.ToInt32(road_model.LSZC_PD) > 0)
                          {
                              var v = GetPDResult(road_model.LSZC_PD);
                              var t1 = "不溜坡";
                              // b2 compares the code as a string with "1", so only that exact text
                              // gives the no-roll wording. The verdict itself comes from
                              // GetPDResult.
                              var b2 = (road_model.LSZC_PD == "1") ? "不溜坡" : "溜坡";
                              ztItem["key22"] = new Tuple<string, string, string, string, string>("路试驻车制动（坡道）", b2, t1, v, "");

                              if ((!string.IsNullOrEmpty(road_model.LSZC_PD) && Convert.ToInt32(road_model.LSZC_PD) > 0))
                              {
                                  // The item key here is "LSZDJLXZ", while the fail key below is
                                  // "PDZC". Callers reading either dictionary must use these exact
                                  // keys.
                                  dicYQItemInfo.Add("LSZDJLXZ", new Tuple<string, string, string, string, string, string, string>("LSZDJLXZ", "路试驻车制动（坡道）", b2, t1, road_model.LSZC_PD.Trim(), v, ""));
                              }

                              if (v == this.FailC)
                              {
                                  tempReport = new Tuple<string, string, string, string, string>("路试驻车制动（坡道）", b2, t1, "", "");
                                  if (!dicYQFailItems.ContainsKey("PDZC"))
                                      dicYQFailItems.Add("PDZC", tempReport);
                              }
                              else
                              {
                                  if (dicYQFailItems.ContainsKey("PDZC"))
                                      dicYQFailItems.Remove("PDZC");
                              }

                          }
                      }
                  }
              }
              #endregion
              //外轮廓
              #region 通过标志判断是否显示外轮廓尺寸和整备质量
              if (this.bShowWKCCAndZBZL == true)
              {
                  // The size tolerance is fixed text: the wider one by default, the narrower one
                  // when IsNewVehicle is true. The #endregion below sits inside this if block,
                  // which is harmless because regions do not affect scope.
                  string t1 = "±100或±2%";
                  if (IsNewVehicle)
                  {
                      t1 = "±50或±1%";
                  }
              #endregion
                  // Overall size, slot key23, appears only under bShowWKCCAndZBZL.
                  BLL.RESULT_OVERALLSIZE_BLL result_overallSize = new BLL.RESULT_OVERALLSIZE_BLL();
                  Model.RESULT_OVERALLSIZE overallSize_model = new Model.RESULT_OVERALLSIZE();
                  Model.RESULT_OVERALLSIZE overallSize_tmp = new Model.RESULT_OVERALLSIZE();
                  for (int i = 0; i < lstJCLSH.Count; i++)
                  {
                      overallSize_tmp = result_overallSize.GetModel(lstJCLSH[i]);
                      if (i == 0)
                      {
                          overallSize_model = overallSize_tmp;
                      }
                      reflect.AutoMapping<Model.RESULT_OVERALLSIZE, Model.RESULT_OVERALLSIZE>(overallSize_tmp, overallSize_model);
                  }
                  // Size needs a non-empty, positive ZCWKCC_PD. There is no JCLSH check here.
                  if (!string.IsNullOrEmpty(overallSize_model.ZCWKCC_PD))
                  {
                      if (Convert.ToInt32(overallSize_model.ZCWKCC_PD) > 0)
                      {

                          var v = GetPDResult(overallSize_model.ZCWKCC_PD);
                          // The shown value is length, width and height joined with ×, for example
                          // 4500×1800×1500. The limit is the tolerance text t1.
                          ztItem["key23"] = new Tuple<string, string, string, string, string>("外廓尺寸(mm)", overallSize_model.ZCSCWKCCCD + "×" + overallSize_model.ZCSCWKCCKD + "×" + overallSize_model.ZCSCWKCCGD, t1, v, "");

                          if ((!string.IsNullOrEmpty(overallSize_model.ZCWKCC_PD) && Convert.ToInt32(overallSize_model.ZCWKCC_PD) > 0))
                          {
                              var t = overallSize_model.ZCSCWKCCCD + "×" + overallSize_model.ZCSCWKCCKD + "×" + overallSize_model.ZCSCWKCCGD;
                              dicYQItemInfo.Add("ZCSCWKCCCD", new Tuple<string, string, string, string, string, string, string>("ZCSCWKCCCD", "外廓尺寸(mm)", t, t1, overallSize_model.ZCWKCC_PD.Trim(), v, ""));

                          }

                          if (v == this.FailC)
                          {
                              tempReport = new Tuple<string, string, string, string, string>("外廓尺寸", overallSize_model.ZCSCWKCCCD + "×" + overallSize_model.ZCSCWKCCKD + "×" + overallSize_model.ZCSCWKCCGD, t1, "", "");
                              // Size failures are keyed "WKCC".
                              if (!dicYQFailItems.ContainsKey("WKCC"))
                                  dicYQFailItems.Add("WKCC", tempReport);
                          }
                          else
                          {
                              if (dicYQFailItems.ContainsKey("WKCC"))
                                  dicYQFailItems.Remove("WKCC");
                          }
                      }
                  }
              }
              //整备质量
              if (this.bShowWKCCAndZBZL == true)
              {
                  // Kerb mass, slot key24, sits under the same flag as overall size but in its own
                  // block.
                  BLL.RESULT_KERBMASS_BLL result_kerbMass = new BLL.RESULT_KERBMASS_BLL();
                  Model.RESULT_KERBMASS kerbMass_model = new Model.RESULT_KERBMASS();
                  Model.RESULT_KERBMASS kerbMass_tmp = new Model.RESULT_KERBMASS();
                  for (int i = 0; i < lstJCLSH.Count; i++)
                  {
                      kerbMass_tmp = result_kerbMass.GetModel(lstJCLSH[i]);
                      if (i == 0)
                      {
                          kerbMass_model = kerbMass_tmp;
                      }
                      reflect.AutoMapping<Model.RESULT_KERBMASS, Model.RESULT_KERBMASS>(kerbMass_tmp, kerbMass_model);
                  }
                  if (!string.IsNullOrEmpty(kerbMass_model.ZBZL_PD))
                  {
                      if (Convert.ToInt32(kerbMass_model.ZBZL_PD) > 0)
                      {
                          var v = GetPDResult(kerbMass_model.ZBZL_PD);
                          // The limit text joins ZBZLXZXX and ZBZLXZSX with 或 rather than FromTo.
                          var t = kerbMass_model.ZBZLXZXX + "或" + kerbMass_model.ZBZLXZSX;
                          ztItem["key24"] = new Tuple<string, string, string, string, string>("整备质量(kg)", kerbMass_model.SCZBZL, t, v, "");

                          if ((!string.IsNullOrEmpty(kerbMass_model.ZBZL_PD) && Convert.ToInt32(kerbMass_model.ZBZL_PD) > 0))
                          {
                              dicYQItemInfo.Add("SCZBZL", new Tuple<string, string, string, string, string, string, string>("SCZBZL", "整备质量(kg)", kerbMass_model.SCZBZL, t, kerbMass_model.ZBZL_PD.Trim(), v, ""));
                              // Kerb mass is also written to dicYQBrakeInfo, with the limit in the
                              // fourth field and the raw code in the fifth. SCZBZL is trimmed
                              // there but not in the item entry.
                              dicYQBrakeInfo.Add("SCZBZL", new Tuple<string, string, string, string, string, string>("SCZBZL", "整备质量(kg)", kerbMass_model.SCZBZL.Trim(), t, kerbMass_model.ZBZL_PD.Trim(), ""));
                          }
                          if (v == this.FailC)
                          {
                              tempReport = new Tuple<string, string, string, string, string>("整备质量", kerbMass_model.SCZBZL, t, "", "");
                              // Mass failures are keyed "ZBZL".
                              if (!dicYQFailItems.ContainsKey("ZBZL"))
                                  dicYQFailItems.Add("ZBZL", tempReport);
                          }
                          else
                          {
                              if (dicYQFailItems.ContainsKey("ZBZL"))
                                  dicYQFailItems.Remove("ZBZL");
                          }
                      }
                  }
              }
              #endregion
              #region 摩托车
              // The IsMTC section updates only dicYQFailItems. It fills no ztItem slot and no
              // dicYQItemInfo entry.
              if (IsMTC)
              {
                  BLL.RESULT_SDS_BLL result_sds = new BLL.RESULT_SDS_BLL();
                  Model.RESULT_SDS sds_model = new Model.RESULT_SDS();
                  Model.RESULT_SDS sds_tmp = new Model.RESULT_SDS();
                  for (int i = 0; i < lstJCLSH.Count; i++)
                  {
                      sds_tmp = result_sds.GetModel(lstJCLSH[i]);
                      if (i == 0)
                      {
                          sds_model = sds_tmp;
                      }
                      reflect.AutoMapping<Model.RESULT_SDS, Model.RESULT_SDS>(sds_tmp, sds_model);
                  }
                  //高怠速一氧化碳

                  if (!string.IsNullOrEmpty(sds_model.GDSCO_PD))
                  {
                      if (Convert.ToInt32(sds_model.GDSCO_PD) > 0)
                      {
                          if (Convert.ToInt32(sds_model.GDSCO_PD) != 3 && Convert.ToDouble(sds_model.GDSCO) < Convert.ToDouble(sds_model.GDSCOXZ)) sds_model.GDSCO_PD = "1";

                          var v = GetPDResult(sds_model.GDSCO_PD);
                          var t = sds_model.GDSCOXZ;

                          if (v == this.FailC)
                          {
                              // The fail entry shows the measured GDSCO and the model limit
                              // GDSCOXZ.
                              tempReport = new Tuple<string, string, string, string, string>("高怠速一氧化碳", sds_model.GDSCO, t, "", "");
                              if (!dicYQFailItems.ContainsKey("GDSCO"))
                                  dicYQFailItems.Add("GDSCO", tempReport);
                          }
                          else
                          {
                              if (dicYQFailItems.ContainsKey("GDSCO"))
                                  dicYQFailItems.Remove("GDSCO");
                          }
                      }
                  }
                  //高怠速碳氢

                  if (!string.IsNullOrEmpty(sds_model.GDSHC_PD))
                  {
                      if (Convert.ToInt32(sds_model.GDSHC_PD) > 0)
                      {
                          // Same override for GDSHC against GDSHCXZ: a code other than 3 becomes
                          // "1" when the value is below the limit.
                          if (Convert.ToInt32(sds_model.GDSHC_PD) != 3 && Convert.ToDouble(sds_model.GDSHC) < Convert.ToDouble(sds_model.GDSHCXZ)) sds_model.GDSHC_PD = "1";

                          var v = GetPDResult(sds_model.GDSHC_PD);
                          var t = sds_model.GDSHCXZ;

                          if (v == this.FailC)
                          {
                              tempReport = new Tuple<string, string, string, string, string>("高怠速碳氢", sds_model.GDSHC, t, "", "");
                              if (!dicYQFailItems.ContainsKey("GDSHC"))
                                  dicYQFailItems.Add("GDSHC", tempReport);
                          }
                          else
                          {
                              if (dicYQFailItems.ContainsKey("GDSHC"))
                                  dicYQFailItems.Remove("GDSHC");
                          }
                      }
                  }
                  //怠速一氧化碳

                  if (!string.IsNullOrEmpty(sds_model.DSCO_PD))
                  {
                      if (Convert.ToInt32(sds_model.DSCO_PD) > 0)
                      {
                          // Idle CO is compared with a fixed 2.0 instead of a model limit field,
                          // and its limit text is the literal "2.0". A value of 1.5 with code "2",
                          // for example, becomes code "1".
                          if (Convert.ToInt32(sds_model.DSCO_PD) != 3 && Convert.ToDouble(sds_model.DSCO) < 2.0) sds_model.DSCO_PD = "1";

                          var v = GetPDResult(sds_model.DSCO_PD);
                          var t = "2.0";

                          if (v == this.FailC)
                          {
                              tempReport = new Tuple<string, string, string, string, string>("怠速一氧化碳", sds_model.DSCO, t, "", "");
                              if (!dicYQFailItems.ContainsKey("DSCO"))
                                  dicYQFailItems.Add("DSCO", tempReport);
                          }
                          else
                          {
                              if (dicYQFailItems.ContainsKey("DSCO"))
                                  dicYQFailItems.Remove("DSCO");
                          }
                      }
                  }
                  //怠速碳氢

                  if (!string.IsNullOrEmpty(sds_model.DSHC_PD))
                  {
                      if (Convert.ToInt32(sds_model.DSHC_PD) > 0)
                      {
                          // Idle HC uses its model limit DSHCXZ, with the same not-3 rule as the
                          // other emission items.
                          if (Convert.ToInt32(sds_model.DSHC_PD) != 3 && Convert.ToDouble(sds_model.DSHC) < Convert.ToDouble(sds_model.DSHCXZ)) sds_model.DSHC_PD = "1";

                          var v = GetPDResult(sds_model.DSHC_PD);
                          var t = sds_model.DSHCXZ;

                          if (v == this.FailC)
                          {
                              tempReport = new Tuple<string, string, string, string, string>("怠速碳氢", sds_model.DSHC, t, "", "");
                              if (!dicYQFailItems.ContainsKey("DSHC"))
                                  dicYQFailItems.Add("DSHC", tempReport);
                          }
                          else
                          {
                              if (dicYQFailItems.ContainsKey("DSHC"))
                                  dicYQFailItems.Remove("DSHC");
                          }
                      }
                  }
              }
              #endregion
              //检验项目
              int j = 1;
              // Packs the filled slots into consecutive columns. j counts only filled slots, so if
              // only key1, key9 and key17 were filled they land in columns 1, 2 and 3. Both tables
              // need these numbered columns up to the last j, because the DataRow indexer throws
              // for an unknown column name.
              for (int i = 1; i < 30; i++)
              {
                  if (!string.IsNullOrEmpty(ztItem["key" + i].Item1))
                  {
                      dr_item["YQ_Seq_" + j] = j;
                      dr_item["YQ_Item_" + j] = ztItem["key" + i].Item1;

                      // Value, limit and verdict go to the inspection row. Sequence number, item
                      // name and remark go to the item row under the same j.
                      dr["Data_" + j] = ztItem["key" + i].Item2;
                      dr["STD_" + j] = ztItem["key" + i].Item3;
                      dr["PD_" + j] = ztItem["key" + i].Item4;
                      dr_item["BZ_Item_" + j] = ztItem["key" + i].Item5;

                      j++;
                  }
              }
              // The rows join the DataSet's own tables, so each call appends one more row to each.
              // allTable holds those same table objects, not copies.
              dt.Rows.Add(dr);
              dt_item.Rows.Add(dr_item);
              allTable.Add(dt);
              allTable.Add(dt_item);

              #endregion
              return allTable;
          }
    }
}
