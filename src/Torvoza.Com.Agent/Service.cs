/*
 * Calls a remote business-logic method by its full name over HTTP and wraps the reply in a
 * ResultDataSet or ResultObject. Each public method passes its operation name to Call, which
 * appends it to the configured base URL and posts methodName plus every non-null public property
 * of parameters as form fields. A failed status becomes an InvalidOperationException. A good body
 * is read as schema-carrying DataSet XML, unzipped first for the Zip variant, or as UTF-8 text.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO;
using System.IO.Compression;
using System.Net.Http;
using System.Reflection;
using System.Text;

using Torvoza.Core;
using Torvoza.Eip.Agent.Controls.Properties;

namespace Torvoza.Com.Agent
{
    /// <summary>
    /// 通用Web服务代理：按名称调用远程业务逻辑方法
    /// </summary>
    public static class Service
    {
        private static readonly HttpClient client = new HttpClient();

        /// <summary>
        /// 调用远程方法，返回数据集
        /// </summary>
        /// <param name="methodName">远程方法全名</param>
        /// <param name="parameters">参数（成员名即远程参数名）</param>
        /// <returns></returns>
        public static ResultDataSet GetResultDataSet(string methodName, object parameters)
        {
            return new ResultDataSet { Result = ReadDataSet(new MemoryStream(Call("GetResultDataSet", methodName, parameters))) };
        }

        /// <summary>
        /// 调用远程方法，返回压缩传输的数据集
        /// </summary>
        /// <param name="methodName">远程方法全名</param>
        /// <param name="parameters">参数（成员名即远程参数名）</param>
        /// <returns></returns>
        public static ResultDataSet GetResultDataSetZip(string methodName, object parameters)
        {
            using (var zip = new GZipStream(new MemoryStream(Call("GetResultDataSetZip", methodName, parameters)), CompressionMode.Decompress))
            {
                return new ResultDataSet { Result = ReadDataSet(zip) };
            }
        }

        /// <summary>
        /// 调用远程方法，返回对象
        /// </summary>
        /// <param name="methodName">远程方法全名</param>
        /// <param name="parameters">参数（成员名即远程参数名）</param>
        /// <returns></returns>
        public static ResultObject GetResultObject(string methodName, object parameters)
        {
            // Result is always a string here, so a count comes back as its decimal text and the
            // caller must convert it.
            return new ResultObject { Result = Encoding.UTF8.GetString(Call("GetResultObject", methodName, parameters)) };
        }

        private static byte[] Call(string operation, string methodName, object parameters)
        {
            var fields = new List<KeyValuePair<string, string>>();
            fields.Add(new KeyValuePair<string, string>("methodName", methodName));
            // parameters must not be null; for an anonymous object such as new { userNo = "US01" }
            // the posted fields are methodName and userNo.
            foreach (PropertyInfo property in parameters.GetType().GetProperties())
            {
                object value = property.GetValue(parameters);
                // A null property is left out entirely, so the server sees that field as missing
                // rather than empty.
                if (value != null)
                {
                    fields.Add(new KeyValuePair<string, string>(property.Name, ToText(value)));
                }
            }

            string url = Settings.Default.Torvoza_Fgs_Agent_RegentGeneric_RegentGeneric + "/" + operation;
            using (HttpResponseMessage response = client.PostAsync(url, new FormUrlEncodedContent(fields)).GetAwaiter().GetResult())
            {
                // The body is read before the status check so that a failure can carry the
                // server's own reason text.
                byte[] body = response.Content.ReadAsByteArrayAsync().GetAwaiter().GetResult();
                if (!response.IsSuccessStatusCode)
                {
                    throw new InvalidOperationException(methodName + ": " + Encoding.UTF8.GetString(body));
                }
                return body;
            }
        }

        private static string ToText(object value)
        {
            DataSet dataSet = value as DataSet;
            if (dataSet == null)
            {
                // Invariant culture keeps numbers and booleans in one form on every machine, e.g.
                // 1.5 as "1.5" and true as "True".
                return Convert.ToString(value, CultureInfo.InvariantCulture);
            }
            using (var writer = new StringWriter(CultureInfo.InvariantCulture))
            {
                // WriteSchema puts the table and column definitions into the XML so the receiver
                // can rebuild them.
                dataSet.WriteXml(writer, XmlWriteMode.WriteSchema);
                return writer.ToString();
            }
        }

        private static DataSet ReadDataSet(Stream xml)
        {
            var dataSet = new DataSet();
            dataSet.ReadXml(xml, XmlReadMode.ReadSchema);
            return dataSet;
        }
    }
}
