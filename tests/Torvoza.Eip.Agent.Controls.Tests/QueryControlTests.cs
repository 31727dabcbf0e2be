/*
 * Exercises the query controls over HTTP against the server that GenericServiceFixture runs,
 * checking codes, counts, columns and error text against the rows that server serves. xUnit makes
 * one fixture for the class, so the server starts before the first test and stops after the last.
 * Table builds the one-row condition or import DataSet the controls take, and Column reads one
 * column of the first result table as strings.
 */
using System;
using System.Data;
using System.Linq;

using Torvoza.Core;
using Xunit;

namespace Torvoza.Eip.Agent.Controls.Tests
{
    public class QueryControlTests : IClassFixture<GenericServiceFixture>
    {
        private const string UserNo = "US01";

        /// <summary>
        /// The first half of the arguments names the columns and the second half fills the single
        /// row, e.g. ("Code", "Name", "", "x") gives Code="" and Name="x". An odd count leaves one
        /// more value than there are columns, and Rows.Add then throws.
        /// </summary>
        private static DataSet Table(string name, params string[] columnsThenValues)
        {
            var table = new DataTable(name);
            int count = columnsThenValues.Length / 2;
            foreach (string column in columnsThenValues.Take(count))
            {
                table.Columns.Add(column);
            }
            table.Rows.Add(columnsThenValues.Skip(count).ToArray<object>());
            var dataSet = new DataSet();
            dataSet.Tables.Add(table);
            return dataSet;
        }

        private static string[] Column(ResultDataSet result, string column)
        {
            return result.Result.Tables[0].Rows.Cast<DataRow>().Select(row => (string)row[column]).ToArray();
        }

        [Fact]
        public void Find_returns_the_rows_that_contain_every_non_empty_condition()
        {
            // The server's matching skips the empty Code value, so only the Name text filters.
            ResultDataSet result = new Customer().Find(Table("Condition", "Code", "Name", "", "贸易"));

            Assert.Equal(new[] { "CU01", "CU03" }, Column(result, "Code"));
        }

        [Fact]
        public void FindByPageIndex_returns_the_page_counted_from_one()
        {
            // "cu" matches case-insensitively, and page 2 of size 2 skips the first (2-1)*2 = 2
            // matches and takes the next two.
            ResultDataSet result = new Customer().FindByPageIndex(Table("Condition", "Code", "cu"), 2, 2);

            Assert.Equal(new[] { "CU03", "CU04" }, Column(result, "Code"));
        }

        [Theory]
        [InlineData(typeof(BusinessMan), "BM", 4)]
        [InlineData(typeof(Company), "CO", 3)]
        [InlineData(typeof(CostAccount), "CA", 5)]
        [InlineData(typeof(Customer), "CU", 5)]
        [InlineData(typeof(CustomerVip), "CV", 3)]
        [InlineData(typeof(Goods), "GD", 4)]
        [InlineData(typeof(Supply), "SU", 4)]
        [InlineData(typeof(User), "US", 3)]
        [InlineData(typeof(Warehouse), "WH", 3)]
        public void FindCount_counts_the_matches_in_each_controls_own_table(Type control, string codePrefix, int count)
        {
            // Each control type must have a parameterless constructor and implement
            // IQueryControlDataAccess, or the creation or the cast throws.
            var dataAccess = (IQueryControlDataAccess)Activator.CreateInstance(control);

            Assert.Equal(count, dataAccess.FindCount(Table("Condition", "Code", codePrefix)));
        }

        [Fact]
        public void FindCount_without_a_condition_leaves_it_out_and_counts_all_rows()
        {
            Assert.Equal(3, new Warehouse().FindCount(null));
        }

        [Fact]
        public void GetDictData_returns_the_whole_table_for_a_signed_in_user()
        {
            ResultDataSet goods = new Goods().GetDictData(UserNo);

            Assert.Equal(new[] { "GD01", "GD02", "GD03", "GD04" }, Column(goods, "Code"));
            Assert.Equal("299.00", Column(goods, "Price")[3]);
            Assert.Equal(new[] { "WH01", "WH02", "WH03" }, Column(new Warehouse().GetDictData(UserNo), "Code"));
        }

        [Fact]
        public void GetDictDataToForm_keeps_code_and_name_only_when_not_for_the_goods_form()
        {
            // With false the server removes the Unit and Price columns.
            DataColumnCollection brief = new Goods().GetDictDataToForm(UserNo, false).Result.Tables[0].Columns;
            DataColumnCollection full = new Goods().GetDictDataToForm(UserNo, true).Result.Tables[0].Columns;

            Assert.Equal(new[] { "Code", "Name" }, brief.Cast<DataColumn>().Select(column => column.ColumnName));
            Assert.Equal(new[] { "Code", "Name", "Unit", "Price" }, full.Cast<DataColumn>().Select(column => column.ColumnName));
        }

        [Fact]
        public void CheckUpdateImportData_marks_the_codes_that_are_not_found()
        {
            DataSet import = Table("Import", "Code", "Name", "SU02", "顺发物流");
            import.Tables[0].Rows.Add("SU99", "未知");

            ResultDataSet result = new Supply().CheckUpdateImportData(UserNo, import);

            Assert.Equal(new[] { "SU02", "SU99" }, Column(result, "Code"));
            string[] errors = Column(result, "ErrorMessage");
            Assert.Equal("", errors[0]);
            Assert.Contains("SU99", errors[1]);
        }

        [Fact]
        public void A_refused_call_throws_with_the_servers_reason()
        {
            // The server answers 403 for an unknown user, and Service.Call turns that into an
            // InvalidOperationException carrying the reply text.
            var error = Assert.Throws<InvalidOperationException>(() => new Company().GetDictData("nobody"));

            Assert.Contains("unknown user: nobody", error.Message);
        }
    }
}
