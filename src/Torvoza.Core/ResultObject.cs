namespace Torvoza.Core
{
    /// <summary>
    /// 远程方法返回的对象结果
    /// </summary>
    public class ResultObject
    {
        /// <summary>
        /// 结果值（未指定类型）
        /// </summary>
        public object Result { get; set; }
    }
}
