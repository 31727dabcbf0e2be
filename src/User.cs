using System.Data;

using Torvoza.Core;
using Torvoza.Com.Agent;

namespace Torvoza.Eip.Agent.Controls
{
    /// <summary>
    /// 用户
    /// </summary>
    public class User : IQueryControlDataAccess
    {
        #region IQueryControlDataAccess 成员

        /// <summary>
        /// 单控件查询
        /// </summary>
        /// <param name="queryCondition">查询条件的结果条件DataSet</param>
        /// <returns></returns>
        public ResultDataSet Find(DataSet queryCondition)
        {
            // The anonymous object's member name travels with the value, so renaming
            // queryCondition here changes the parameter name the remote method receives.
            var parameters = new { queryCondition };

            // The method is bound by this full type-and-method string, not by a reference, so
            // renaming the remote class or method breaks this call only at run time.
            return Service.GetResultDataSet("Torvoza.Eip.BLL.Controls.User.Find", parameters);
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
            // Argument names must match the remote method; pageIndex and pageSize are not
            // checked before sending them.
            var parameters = new { queryCondition, pageIndex, pageSize };

            return Service.GetResultDataSet("Torvoza.Eip.BLL.Controls.User.FindByPageIndex", parameters);
        }
        /// <summary>
        /// 记录数
        /// </summary>
        /// <param name="queryCondition">查询条件的结果条件DataSet</param>
        /// <returns></returns>
        public int FindCount(DataSet queryCondition)
        {
            var parameters = new { queryCondition };

            // The count arrives as an untyped result object and is turned into an int here, so the
            // remote side may return any numeric form.
            return ConvertService.ConvertToInt(Service.GetResultObject("Torvoza.Eip.BLL.Controls.User.FindCount", parameters).Result);
        }
        /// <summary>
        /// 获取用户的单控件数据结果集
        /// </summary>
        /// <param name="userNo">登入用户编号</param>
        /// <returns></returns>
        public ResultDataSet GetDictData(string userNo)
        {
            var parameters = new { userNo };

            return Service.GetResultDataSet("Torvoza.Eip.BLL.Controls.User.GetDictData", parameters);
        }
        /// <summary>
        /// 验证导入的修改数据
        /// </summary>
        /// <param name="userNo">登入用户编号</param>
        /// <param name="data"></param>
        /// <returns></returns>
        public ResultDataSet CheckUpdateImportData(string userNo, DataSet data)
        {
            // Import rows go to the remote method for validation only; this proxy itself never
            // writes them.
            var parameters = new { userNo, data };

            return Service.GetResultDataSet("Torvoza.Eip.BLL.Controls.User.CheckUpdateImportData", parameters);
        }

        #endregion
    }
}
