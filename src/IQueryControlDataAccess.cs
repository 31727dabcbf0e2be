using System.Data;

using Torvoza.Core;

namespace Torvoza.Eip.Agent.Controls
{
    /// <summary>
    /// 查询控件数据访问接口
    /// </summary>
    public interface IQueryControlDataAccess
    {
        /// <summary>
        /// 单控件查询
        /// </summary>
        /// <param name="queryCondition">查询条件的结果条件DataSet</param>
        /// <returns></returns>
        ResultDataSet Find(DataSet queryCondition);
        /// <summary>
        /// 单控件查询（按页码）
        /// </summary>
        /// <param name="queryCondition">查询条件的结果条件DataSet</param>
        /// <param name="pageIndex"></param>
        /// <param name="pageSize"></param>
        /// <returns></returns>
        ResultDataSet FindByPageIndex(DataSet queryCondition, int pageIndex, int pageSize);
        /// <summary>
        /// 记录数
        /// </summary>
        /// <param name="queryCondition">查询条件的结果条件DataSet</param>
        /// <returns></returns>
        int FindCount(DataSet queryCondition);
        /// <summary>
        /// 获取用户的单控件数据结果集
        /// </summary>
        /// <param name="userNo">登入用户编号</param>
        /// <returns></returns>
        ResultDataSet GetDictData(string userNo);
        /// <summary>
        /// 验证导入的修改数据
        /// </summary>
        /// <param name="userNo">登入用户编号</param>
        /// <param name="data"></param>
        /// <returns></returns>
        ResultDataSet CheckUpdateImportData(string userNo, DataSet data);
    }
}
