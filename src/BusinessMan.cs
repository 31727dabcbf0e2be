using System.Data;

using Torvoza.Core;
using Torvoza.Com.Agent;

namespace Torvoza.Eip.Agent.Controls
{
    /// <summary>
    /// 业务员
    /// </summary>
    public class BusinessMan : IQueryControlDataAccess
    {
        #region IQueryControlDataAccess 成员

        /// <summary>
        /// 单控件查询
        /// </summary>
        /// <param name="queryCondition">查询条件的结果条件DataSet</param>
        /// <returns></returns>
        public ResultDataSet Find(DataSet queryCondition)
        {
            // The anonymous object's member name becomes the name the remote method receives, so
            // renaming queryCondition changes the call.
            var parameters = new { queryCondition };

            // The remote target is named by string and resolved only at run time; a renamed remote
            // class or method fails here without a compile error.
            return Service.GetResultDataSet("Torvoza.Eip.BLL.Controls.BusinessMan.Find", parameters);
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
            // Names pageIndex and pageSize are sent as written; no range check is applied to
            // either.
            var parameters = new { queryCondition, pageIndex, pageSize };

            return Service.GetResultDataSet("Torvoza.Eip.BLL.Controls.BusinessMan.FindByPageIndex", parameters);
        }
        /// <summary>
        /// 记录数
        /// </summary>
        /// <param name="queryCondition">查询条件的结果条件DataSet</param>
        /// <returns></returns>
        public int FindCount(DataSet queryCondition)
        {
            var parameters = new { queryCondition };

            // The remote count comes back as an untyped object, and it is converted to int before
            // returning.
            return ConvertService.ConvertToInt(Service.GetResultObject("Torvoza.Eip.BLL.Controls.BusinessMan.FindCount", parameters).Result);
        }
        /// <summary>
        /// 获取用户的单控件数据结果集
        /// </summary>
        /// <param name="userNo">登入用户编号</param>
        /// <returns></returns>
        public ResultDataSet GetDictData(string userNo)
        {
            var parameters = new { userNo };

            return Service.GetResultDataSet("Torvoza.Eip.BLL.Controls.BusinessMan.GetDictData", parameters);
        }
        /// <summary>
        /// 验证导入的修改数据
        /// </summary>
        /// <param name="userNo">登入用户编号</param>
        /// <param name="data"></param>
        /// <returns></returns>
        public ResultDataSet CheckUpdateImportData(string userNo, DataSet data)
        {
            // Import data is only passed on for validation; the remote method's result is returned
            // as is.
            var parameters = new { userNo, data };

            return Service.GetResultDataSet("Torvoza.Eip.BLL.Controls.BusinessMan.CheckUpdateImportData", parameters);
        }

        #endregion
    }
}
