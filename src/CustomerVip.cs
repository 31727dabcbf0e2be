using System.Data;

using Torvoza.Core;
using Torvoza.Com.Agent;

namespace Torvoza.Eip.Agent.Controls
{
    /// <summary>
    /// 客户(VIP)
    /// </summary>
    public class CustomerVip : IQueryControlDataAccess
    {
        #region IQueryControlDataAccess 成员

        /// <summary>
        /// 单控件查询
        /// </summary>
        /// <param name="queryCondition">查询条件的结果条件DataSet</param>
        /// <returns></returns>
        public ResultDataSet Find(DataSet queryCondition)
        {
            // The anonymous object's member name becomes the remote parameter name, so renaming
            // queryCondition changes the call.
            var parameters = new { queryCondition };

            // The string names a separate remote class for VIP customers, distinct from Customer,
            // and it is resolved only at run time.
            return Service.GetResultDataSet("Torvoza.Eip.BLL.Controls.CustomerVip.Find", parameters);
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
            // Names pageIndex and pageSize must match the remote method; they are not
            // range-checked here.
            var parameters = new { queryCondition, pageIndex, pageSize };

            return Service.GetResultDataSet("Torvoza.Eip.BLL.Controls.CustomerVip.FindByPageIndex", parameters);
        }
        /// <summary>
        /// 记录数
        /// </summary>
        /// <param name="queryCondition">查询条件的结果条件DataSet</param>
        /// <returns></returns>
        public int FindCount(DataSet queryCondition)
        {
            var parameters = new { queryCondition };

            // The remote count is returned as an untyped object, and it is converted to int here
            // before returning.
            return ConvertService.ConvertToInt(Service.GetResultObject("Torvoza.Eip.BLL.Controls.CustomerVip.FindCount", parameters).Result);
        }
        /// <summary>
        /// 获取用户的单控件数据结果集
        /// </summary>
        /// <param name="userNo">登入用户编号</param>
        /// <returns></returns>
        public ResultDataSet GetDictData(string userNo)
        {
            var parameters = new { userNo };

            return Service.GetResultDataSet("Torvoza.Eip.BLL.Controls.CustomerVip.GetDictData", parameters);
        }
        /// <summary>
        /// 验证导入的修改数据
        /// </summary>
        /// <param name="userNo">登入用户编号</param>
        /// <param name="data"></param>
        /// <returns></returns>
        public ResultDataSet CheckUpdateImportData(string userNo, DataSet data)
        {
            // The data is sent for validation only; this proxy does not store it.
            var parameters = new { userNo, data };

            return Service.GetResultDataSet("Torvoza.Eip.BLL.Controls.CustomerVip.CheckUpdateImportData", parameters);
        }

        #endregion
    }
}
