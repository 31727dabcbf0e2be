// Stand-in for the remote business-logic server (the Torvoza.Eip.BLL side), which can't be had
// here. It serves the generic web service's wire contract that Torvoza.Com.Agent.Service speaks
// and computes every answer from data.xml beside it: one table per query control class.
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Text;

using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Http;

namespace GenericService
{
    /// <summary>
    /// 通用Web服务替身（远程业务逻辑服务器）
    /// </summary>
    public static class Program
    {
        private const string ClassPrefix = "Torvoza.Eip.BLL.Controls.";

        public static void Main(string[] args)
        {
            Build(args).Run();
        }

        /// <summary>
        /// 创建服务：默认监听 http://localhost:4624，--urls 可改
        /// </summary>
        public static WebApplication Build(string[] args)
        {
            WebApplicationBuilder builder = WebApplication.CreateBuilder(args);
            if (string.IsNullOrEmpty(builder.Configuration["urls"]))
            {
                builder.WebHost.UseUrls("http://localhost:4624");
            }
            WebApplication app = builder.Build();

            var data = new DataSet();
            data.ReadXml(Path.Combine(AppContext.BaseDirectory, "data.xml"));

            app.MapPost("/{service}/{operation}", async (string operation, HttpRequest request) =>
            {
                IFormCollection form = await request.ReadFormAsync();
                try
                {
                    return Answer(operation, Invoke(data, form));
                }
                catch (RefusedException refused)
                {
                    return Results.Text(refused.Message, "text/plain", Encoding.UTF8, refused.Status);
                }
            });
            return app;
        }

        private static IResult Answer(string operation, object result)
        {
            DataSet dataSet = result as DataSet;
            if (operation == "GetResultObject" && dataSet == null)
            {
                return Results.Text(Convert.ToString(result, CultureInfo.InvariantCulture), "text/plain", Encoding.UTF8);
            }
            if (operation != "GetResultDataSet" && operation != "GetResultDataSetZip")
            {
                throw new RefusedException(404, "unknown operation: " + operation);
            }
            if (dataSet == null)
            {
                throw new RefusedException(400, "the method returns no DataSet; call it through GetResultObject");
            }

            byte[] xml;
            using (var stream = new MemoryStream())
            {
                dataSet.WriteXml(stream, XmlWriteMode.WriteSchema);
                xml = stream.ToArray();
            }
            if (operation == "GetResultDataSet")
            {
                return Results.Bytes(xml, "text/xml");
            }
            using (var zipped = new MemoryStream())
            {
                using (var zip = new GZipStream(zipped, CompressionMode.Compress))
                {
                    zip.Write(xml, 0, xml.Length);
                }
                return Results.Bytes(zipped.ToArray(), "application/gzip");
            }
        }

        private static object Invoke(DataSet data, IFormCollection form)
        {
            string methodName = form["methodName"];
            string[] names = methodName != null && methodName.StartsWith(ClassPrefix, StringComparison.Ordinal)
                ? methodName.Substring(ClassPrefix.Length).Split('.')
                : new string[0];
            DataTable table = names.Length == 2 && data.Tables.Contains(names[0]) ? data.Tables[names[0]] : null;
            if (table == null || table.TableName != names[0])
            {
                throw new RefusedException(404, "unknown class: " + methodName);
            }

            switch (names[1])
            {
                case "Find":
                    return ToDataSet(table, Match(table, form));
                case "FindByPageIndex":
                    int pageIndex = Number(form, "pageIndex");
                    int pageSize = Number(form, "pageSize");
                    return ToDataSet(table, Match(table, form).Skip((pageIndex - 1) * pageSize).Take(pageSize));
                case "FindCount":
                    return Match(table, form).Count;
                case "GetDictData":
                    CheckUser(data, form);
                    return ToDataSet(table, table.Rows.Cast<DataRow>());
                case "GetDictDataToForm":
                    if (table.TableName != "Goods")
                    {
                        break;
                    }
                    CheckUser(data, form);
                    bool isGoodForm;
                    if (!bool.TryParse(form["isGoodForm"], out isGoodForm))
                    {
                        throw new RefusedException(400, "isGoodForm must be True or False");
                    }
                    DataSet goods = ToDataSet(table, table.Rows.Cast<DataRow>());
                    if (!isGoodForm)
                    {
                        goods.Tables[0].Columns.Remove("Unit");
                        goods.Tables[0].Columns.Remove("Price");
                    }
                    return goods;
                case "CheckUpdateImportData":
                    CheckUser(data, form);
                    return CheckImport(table, form["data"]);
            }
            throw new RefusedException(404, "unknown method: " + methodName);
        }

        /// <summary>
        /// 条件首行中每个非空列：该列文本包含此值（不区分大小写）
        /// </summary>
        private static List<DataRow> Match(DataTable table, IFormCollection form)
        {
            IEnumerable<DataRow> rows = table.Rows.Cast<DataRow>();
            string xml = form["queryCondition"];
            DataSet condition = xml == null ? null : ReadDataSet(xml);
            if (condition == null || condition.Tables.Count == 0 || condition.Tables[0].Rows.Count == 0)
            {
                return rows.ToList();
            }

            DataRow first = condition.Tables[0].Rows[0];
            foreach (DataColumn column in first.Table.Columns)
            {
                string name = column.ColumnName;
                string text = Convert.ToString(first[column], CultureInfo.InvariantCulture);
                if (text.Length == 0)
                {
                    continue;
                }
                if (!table.Columns.Contains(name))
                {
                    throw new RefusedException(400, "condition column " + name + " is not in " + table.TableName);
                }
                rows = rows.Where(row => Convert.ToString(row[name], CultureInfo.InvariantCulture).IndexOf(text, StringComparison.OrdinalIgnoreCase) >= 0);
            }
            return rows.ToList();
        }

        private static DataSet CheckImport(DataTable table, string xml)
        {
            DataSet import = string.IsNullOrEmpty(xml) ? null : ReadDataSet(xml);
            if (import == null || import.Tables.Count == 0 || !import.Tables[0].Columns.Contains("Code"))
            {
                throw new RefusedException(400, "data needs a table with a Code column");
            }

            DataTable rows = import.Tables[0];
            rows.Columns.Add("ErrorMessage", typeof(string));
            foreach (DataRow row in rows.Rows)
            {
                string code = Convert.ToString(row["Code"], CultureInfo.InvariantCulture);
                row["ErrorMessage"] = HasCode(table, code) ? "" : "code " + code + " not found in " + table.TableName;
            }
            return import;
        }

        private static void CheckUser(DataSet data, IFormCollection form)
        {
            string userNo = form["userNo"];
            if (!HasCode(data.Tables["User"], userNo))
            {
                throw new RefusedException(403, "unknown user: " + userNo);
            }
        }

        private static bool HasCode(DataTable table, string code)
        {
            return table.Rows.Cast<DataRow>().Any(row => (string)row["Code"] == code);
        }

        private static int Number(IFormCollection form, string name)
        {
            int value;
            if (!int.TryParse(form[name], NumberStyles.Integer, CultureInfo.InvariantCulture, out value))
            {
                throw new RefusedException(400, name + " must be a whole number");
            }
            return value;
        }

        private static DataSet ToDataSet(DataTable table, IEnumerable<DataRow> rows)
        {
            DataTable result = table.Clone();
            foreach (DataRow row in rows)
            {
                result.ImportRow(row);
            }
            var dataSet = new DataSet();
            dataSet.Tables.Add(result);
            return dataSet;
        }

        private static DataSet ReadDataSet(string xml)
        {
            var dataSet = new DataSet();
            dataSet.ReadXml(new StringReader(xml), XmlReadMode.ReadSchema);
            return dataSet;
        }

        /// <summary>
        /// 拒绝调用：状态码与原因
        /// </summary>
        private sealed class RefusedException : Exception
        {
            public RefusedException(int status, string reason) : base(reason)
            {
                Status = status;
            }

            public int Status { get; private set; }
        }
    }
}
