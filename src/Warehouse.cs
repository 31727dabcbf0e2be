/*
 * Relays Warehouse query-control calls to remote methods under Torvoza.Eip.BLL.Controls.Warehouse.
 * A caller holding an IQueryControlDataAccess can therefore list, page, count, load per-user
 * dictionary data or check import data without touching Service directly. Each method wraps its
 * arguments in an anonymous object before handing them over, and the class keeps no fields.
 */
using System.Data;

using Torvoza.Core;
using Torvoza.Com.Agent;

namespace Torvoza.Eip.Agent.Controls
{
    /// <summary>
    /// 仓库
    /// </summary>
    public class Warehouse : IQueryControlDataAccess
    {
        #region IQueryControlDataAccess 成员

        /// <summary>
        /// 单控件查询
        /// </summary>
        /// <param name="queryCondition">查询条件的结果条件DataSet</param>
        /// <returns></returns>
        public ResultDataSet Find(DataSet queryCondition)
        {
            // The member name sent is queryCondition, taken from the variable by anonymous-type
            // projection.
            var parameters = new { queryCondition };

            // The result is returned exactly as Service.GetResultDataSet gives it.
            return Service.GetResultDataSet("Torvoza.Eip.BLL.Controls.Warehouse.Find", parameters);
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
            // Three named members are sent; the paging values get no range check here.
            var parameters = new { queryCondition, pageIndex, pageSize };

            return Service.GetResultDataSet("Torvoza.Eip.BLL.Controls.Warehouse.FindByPageIndex", parameters);
        }
        /// <summary>
        /// 记录数
        /// </summary>
        /// <param name="queryCondition">查询条件的结果条件DataSet</param>
        /// <returns></returns>
        public int FindCount(DataSet queryCondition)
        {
            var parameters = new { queryCondition };

            // Unlike the other methods, this one calls GetResultObject and converts its Result
            // with ConvertService.ConvertToInt.
            return ConvertService.ConvertToInt(Service.GetResultObject("Torvoza.Eip.BLL.Controls.Warehouse.FindCount", parameters).Result);
        }
        /// <summary>
        /// 获取用户的单控件数据结果集
        /// </summary>
        /// <param name="userNo">登入用户编号</param>
        /// <returns></returns>
        public ResultDataSet GetDictData(string userNo)
        {
            // The only argument is userNo, so the dictionary data returned depends on the user
            // number passed.
            var parameters = new { userNo };

            return Service.GetResultDataSet("Torvoza.Eip.BLL.Controls.Warehouse.GetDictData", parameters);
        }
        /// <summary>
        /// 验证导入的修改数据
        /// </summary>
        /// <param name="userNo">登入用户编号</param>
        /// <param name="data"></param>
        /// <returns></returns>
        public ResultDataSet CheckUpdateImportData(string userNo, DataSet data)
        {
            // Both userNo and data go across in one anonymous object, with names taken from the
            // parameters.
            var parameters = new { userNo, data };

            return Service.GetResultDataSet("Torvoza.Eip.BLL.Controls.Warehouse.CheckUpdateImportData", parameters);
        }

        #endregion
    }
}
