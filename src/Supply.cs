/*
 * Gives the Supply control its data access by relaying each interface call to a business method
 * under Torvoza.Eip.BLL.Controls.Supply. Arguments travel as an anonymous object, and the target
 * is named as a dotted string. Nothing is cached or validated locally, and no state links one call
 * to the next. FindCount alone goes through GetResultObject, whose Result is converted to int.
 */
using System.Data;

using Torvoza.Core;
using Torvoza.Com.Agent;

namespace Torvoza.Eip.Agent.Controls
{
    /// <summary>
    /// 供应商
    /// </summary>
    public class Supply : IQueryControlDataAccess
    {
        #region IQueryControlDataAccess 成员

        /// <summary>
        /// 单控件查询
        /// </summary>
        /// <param name="queryCondition">查询条件的结果条件DataSet</param>
        /// <returns></returns>
        public ResultDataSet Find(DataSet queryCondition)
        {
            // Anonymous-type projection takes the property name from the variable, so this sends a
            // member called queryCondition.
            var parameters = new { queryCondition };

            return Service.GetResultDataSet("Torvoza.Eip.BLL.Controls.Supply.Find", parameters);
        }
        /// <summary>
        /// 单控件查询（按页码）
        /// </summary>
        /// <param name="queryCondition">查询条件的结果条件DataSet</param>
        /// <param name="pageIndex"></param>
        /// <param name="pageSize"></param>
        /// <returns></returns>
        public ResultDataSet FindByPageIndex(DataSet queryCondition, int pageIndex, int pageSize)
        {
            var parameters = new { queryCondition, pageIndex, pageSize };

            // A pageSize of zero or a negative pageIndex is forwarded as is, since nothing is
            // checked before the call.
            return Service.GetResultDataSet("Torvoza.Eip.BLL.Controls.Supply.FindByPageIndex", parameters);
        }
        /// <summary>
        /// 记录数
        /// </summary>
        /// <param name="queryCondition">查询条件的结果条件DataSet</param>
        /// <returns></returns>
        public int FindCount(DataSet queryCondition)
        {
            var parameters = new { queryCondition };

            // The untyped Result is converted to int by ConvertService, so how null or text is
            // handled depends on that converter.
            return ConvertService.ConvertToInt(Service.GetResultObject("Torvoza.Eip.BLL.Controls.Supply.FindCount", parameters).Result);
        }
        /// <summary>
        /// 获取用户的单控件数据结果集
        /// </summary>
        /// <param name="userNo">登入用户编号</param>
        /// <returns></returns>
        public ResultDataSet GetDictData(string userNo)
        {
            // userNo is sent unchanged, and an empty or null value reaches the remote method
            // without a local check.
            var parameters = new { userNo };

            return Service.GetResultDataSet("Torvoza.Eip.BLL.Controls.Supply.GetDictData", parameters);
        }
        /// <summary>
        /// 验证导入的修改数据
        /// </summary>
        /// <param name="userNo">登入用户编号</param>
        /// <param name="data"></param>
        /// <returns></returns>
        public ResultDataSet CheckUpdateImportData(string userNo, DataSet data)
        {
            var parameters = new { userNo, data };

            // The ResultDataSet comes straight from the service, and this proxy adds no check of
            // its own on the import data.
            return Service.GetResultDataSet("Torvoza.Eip.BLL.Controls.Supply.CheckUpdateImportData", parameters);
        }

        #endregion
    }
}
