/*
 * Runs a console demonstration that calls six methods on the Customer, Goods and Warehouse
 * controls and prints what each returns. The three Customer searches share a one-row Condition
 * table whose Name column holds the search text. The Goods and Warehouse calls pass a fixed user
 * number, and CheckUpdateImportData also gets an Import table of two codes. Print writes every row
 * of every returned table as column=value pairs joined by bars.
 */
using System;
using System.Data;
using System.Linq;

using Torvoza.Core;
using Torvoza.Eip.Agent.Controls;

namespace QueryControls
{
    /// <summary>
    /// 示例：通过查询控件代理调用六项功能并输出结果
    /// </summary>
    public static class Program
    {
        // Arguments: [text the customer name must contain] [page number]
        public static void Main(string[] args)
        {
            string name = args.Length > 0 ? args[0] : "贸易";
            // int.Parse throws FormatException when the second argument is not a whole number;
            // with no second argument the first page is asked for.
            int pageIndex = args.Length > 1 ? int.Parse(args[1]) : 1;
            string userNo = "US01";

            var condition = new DataSet();
            condition.Tables.Add("Condition").Columns.Add("Name");
            condition.Tables[0].Rows.Add(name);

            var customer = new Customer();
            Print("Customer.Find(Name contains " + name + ")", customer.Find(condition));
            // Null passes no condition; the last argument, 2, is the page size.
            Print("Customer.FindByPageIndex(no condition, page " + pageIndex + " of 2 rows)", customer.FindByPageIndex(null, pageIndex, 2));
            Console.WriteLine("Customer.FindCount(Name contains " + name + ") = " + customer.FindCount(condition));

            var goods = new Goods();
            Print("Goods.GetDictData(" + userNo + ")", goods.GetDictData(userNo));
            Print("Goods.GetDictDataToForm(" + userNo + ", false)", goods.GetDictDataToForm(userNo, false));

            var import = new DataSet();
            import.Tables.Add("Import").Columns.Add("Code");
            import.Tables[0].Rows.Add("WH01");
            import.Tables[0].Rows.Add("WH09");
            Print("Warehouse.CheckUpdateImportData(" + userNo + ", WH01 and WH09)", new Warehouse().CheckUpdateImportData(userNo, import));
        }

        private static void Print(string title, ResultDataSet result)
        {
            Console.WriteLine(title + ":");
            foreach (DataTable table in result.Result.Tables)
            {
                foreach (DataRow row in table.Rows)
                {
                    Console.WriteLine("  " + string.Join(" | ", table.Columns.Cast<DataColumn>().Select(column => column.ColumnName + "=" + row[column])));
                }
            }
        }
    }
}
