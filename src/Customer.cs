using System.Data;

using Torvoza.Core;
using Torvoza.Com.Agent;

namespace Torvoza.Eip.Agent.Controls
{
    /// <summary>
    /// 客户
    /// </summary>
    public class Customer : IQueryControlDataAccess
    {
        #region IQueryControlDataAccess 成员

        /// <summary>
        /// 单控件查询
        /// </summary>
        /// <param name="queryCondition">查询条件的结果条件DataSet</param>
        /// <returns></returns>
        public ResultDataSet Find(DataSet queryCondition)
        {
            // The anonymous object's member name is the parameter name the remote method sees, so
            // renaming queryCondition changes the call.
            var parameters = new { queryCondition };

            // The string target is resolved only at run time, so a renamed remote method fails
            // without a compile error.
            return Service.GetResultDataSet("Torvoza.Eip.BLL.Controls.Customer.Find", parameters);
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
            // Names pageIndex and pageSize must match the remote method; they are sent without
            // range checks.
            var parameters = new { queryCondition, pageIndex, pageSize };

            return Service.GetResultDataSet("Torvoza.Eip.BLL.Controls.Customer.FindByPageIndex", parameters);
        }
        /// <summary>
        /// 记录数
        /// </summary>
        /// <param name="queryCondition">查询条件的结果条件DataSet</param>
        /// <returns></returns>
        public int FindCount(DataSet queryCondition)
        {
            var parameters = new { queryCondition };

            // The untyped result object is converted to int here, since the remote count is not
            // returned as a typed value.
            return ConvertService.ConvertToInt(Service.GetResultObject("Torvoza.Eip.BLL.Controls.Customer.FindCount", parameters).Result);
        }
        /// <summary>
        /// 获取用户的单控件数据结果集
        /// </summary>
        /// <param name="userNo">登入用户编号</param>
        /// <returns></returns>
        public ResultDataSet GetDictData(string userNo)
        {
            var parameters = new { userNo };

            return Service.GetResultDataSet("Torvoza.Eip.BLL.Controls.Customer.GetDictData", parameters);
        }
        /// <summary>
        /// 验证导入的修改数据
        /// </summary>
        /// <param name="userNo">登入用户编号</param>
        /// <param name="data"></param>
        /// <returns></returns>
        public ResultDataSet CheckUpdateImportData(string userNo, DataSet data)
        {
            // Import rows go to the remote method for validation only; nothing here writes them.
            var parameters = new { userNo, data };

            return Service.GetResultDataSet("Torvoza.Eip.BLL.Controls.Customer.CheckUpdateImportData", parameters);
        }

        #endregion
    }
}
