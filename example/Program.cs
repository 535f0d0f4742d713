// The README's example: prints the safety report of one inspection, read from a stand-in database.
// Usage: dotnet run --project example -- <database file> <JCLSH>
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using BLL;
using DBUtility;
using Model;
using SqlServerStandIn;
using WelriRex;

// Both settings are read again by every DbHelper call, so they must be set before the first BLL
// use; the factory is SqlServerStandInFactory instead of the default SqlClientFactory.
DbHelper.Factory = SqlServerStandInFactory.Instance;
DbHelper.ConnectionString = "Data Source=" + args[0];

// With no row for this JCLSH, GetModel returns a new, empty model, so an unknown number does not
// fail here.
RESULT_VEHICLE_INFO record = new RESULT_VEHICLE_INFO_BLL().GetModel(args[1]);
DataSet ds = new DataSet();
// The schema gives the DataSet its tables and columns before the report fills them.
ds.ReadXmlSchema(Path.Combine(AppContext.BaseDirectory, "Reports", "AJReport_Report.xsd"));
Dictionary<string, Tuple<string, string, string, string, string>> failed;
// failed maps each failed item's key to five strings; only the first three are printed below.
new AJReport(record, true).BindReportResource_Report(ds, out failed);

foreach (DataTable table in ds.Tables)
{
    Console.WriteLine("== " + table.TableName);
    foreach (DataRow row in table.Rows)
    {
        foreach (DataColumn column in table.Columns)
        {
            // A null cell is skipped as well as an empty one, since DBNull.ToString() gives an
            // empty string.
            if (!string.IsNullOrEmpty(row[column].ToString()))
            {
                Console.WriteLine("  " + column.ColumnName + ": " + row[column]);
            }
        }
    }
}
Console.WriteLine("== failed items");
foreach (var item in failed)
{
    Console.WriteLine("  " + item.Key + ": " + item.Value.Item1 + " " + item.Value.Item2 + " " + item.Value.Item3);
}
