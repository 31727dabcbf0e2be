using System.Data;

using Torvoza.Core;
using Torvoza.Com.Agent;

namespace Torvoza.Eip.Agent.Controls
{
    /// <summary>
    /// 费用账目
    /// </summary>
    public class CostAccount : IQueryControlDataAccess
    {
        #region IQueryControlDataAccess 成员

        /// <summary>
        /// 单控件查询
        /// </summary>
        /// <param name="queryCondition">查询条件的结果条件DataSet</param>
        /// <returns></returns>
        public ResultDataSet Find(DataSet queryCondition)
        {
            // The anonymous object's member name is what the remote method receives, so renaming
            // queryCondition changes the call.
            var parameters = new { queryCondition };

            // The remote method is bound by this string, so a renamed remote class or method fails
            // only at run time, not at compile time.
            return Service.GetResultDataSet("Torvoza.Eip.BLL.Controls.CostAccount.Find", parameters);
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
            // Names pageIndex and pageSize go across as written and have no range check here.
            var parameters = new { queryCondition, pageIndex, pageSize };

            return Service.GetResultDataSet("Torvoza.Eip.BLL.Controls.CostAccount.FindByPageIndex", parameters);
        }
        /// <summary>
        /// 记录数
        /// </summary>
        /// <param name="queryCondition">查询条件的结果条件DataSet</param>
        /// <returns></returns>
        public int FindCount(DataSet queryCondition)
        {
            var parameters = new { queryCondition };

            // The count comes back as an untyped result object and is converted to int before it
            // is returned.
            return ConvertService.ConvertToInt(Service.GetResultObject("Torvoza.Eip.BLL.Controls.CostAccount.FindCount", parameters).Result);
        }
        /// <summary>
        /// 获取用户的单控件数据结果集
        /// </summary>
        /// <param name="userNo">登入用户编号</param>
        /// <returns></returns>
        public ResultDataSet GetDictData(string userNo)
        {
            var parameters = new { userNo };

            return Service.GetResultDataSet("Torvoza.Eip.BLL.Controls.CostAccount.GetDictData", parameters);
        }
        /// <summary>
        /// 验证导入的修改数据
        /// </summary>
        /// <param name="userNo">登入用户编号</param>
        /// <param name="data"></param>
        /// <returns></returns>
        public ResultDataSet CheckUpdateImportData(string userNo, DataSet data)
        {
            // Import rows are passed on only to be validated; the result comes back unchanged from
            // the remote side.
            var parameters = new { userNo, data };

            return Service.GetResultDataSet("Torvoza.Eip.BLL.Controls.CostAccount.CheckUpdateImportData", parameters);
        }

        #endregion
    }
}
