using System.Data;

using Torvoza.Core;
using Torvoza.Com.Agent;

namespace Torvoza.Eip.Agent.Controls
{
    /// <summary>
    /// 货品
    /// </summary>
    public class Goods : IQueryControlDataAccess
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

            return Service.GetResultDataSet("Torvoza.Eip.BLL.Controls.Goods.Find", parameters);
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

            // Paging arguments are passed by name, without any range check.
            return Service.GetResultDataSet("Torvoza.Eip.BLL.Controls.Goods.FindByPageIndex", parameters);
        }
        /// <summary>
        /// 记录数
        /// </summary>
        /// <param name="queryCondition">查询条件的结果条件DataSet</param>
        /// <returns></returns>
        public int FindCount(DataSet queryCondition)
        {
            var parameters = new { queryCondition };

            // The untyped result object is converted to int here before returning.
            return ConvertService.ConvertToInt(Service.GetResultObject("Torvoza.Eip.BLL.Controls.Goods.FindCount", parameters).Result);
        }
        /// <summary>
        /// 获取用户的单控件数据结果集
        /// </summary>
        /// <param name="userNo">登入用户编号</param>
        /// <returns></returns>
        public ResultDataSet GetDictData(string userNo)
        {
            var parameters = new { userNo };

            // Unlike the other proxies, goods dictionary loads use the Zip variant of the service
            // call; the remote side and this caller must agree on it.
            return Service.GetResultDataSetZip("Torvoza.Eip.BLL.Controls.Goods.GetDictData", parameters);
        }
        /// <summary>
        /// 获取用户的单控件数据结果集
        /// </summary>
        /// <param name="userNo">登入用户编号</param>
        /// <param name="isGoodForm"></param>
        /// <returns></returns>
        public ResultDataSet GetDictDataToForm(string userNo, bool isGoodForm)
        {
            // isGoodForm is sent by name alongside userNo, so both must match the remote method's
            // parameter names.
            var parameters = new { userNo, isGoodForm };

            // This call also uses the Zip variant, so it must stay paired with a remote method
            // that returns the matching form.
            return Service.GetResultDataSetZip("Torvoza.Eip.BLL.Controls.Goods.GetDictDataToForm", parameters);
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

            // Import validation goes through the plain call, not the Zip variant used for the
            // dictionary loads.
            return Service.GetResultDataSet("Torvoza.Eip.BLL.Controls.Goods.CheckUpdateImportData", parameters);
        }

        #endregion
    }
}
