using System.Collections.Generic;

namespace PipeLine
{
    /// <summary>
    /// 交叉管线的公共数据
    /// </summary>
    public static class JcgxPromgroData
    {
        /// <summary>
        /// [0] 管线, [1] 交叉管线, [2] 交叉管线的标注(不打印)
        /// </summary>
        public static readonly string[] JxgxLayer = { "管线_PipeLine工具集", "交叉管线_PipeLine工具集", "交叉管线_标记不打印_PipeLine工具集" };

        /// <summary>
        /// 管线类型
        /// </summary>
        public static readonly List<string> PipeTypes = new List<string> { "给水", "雨水", "污水", "燃气", "热力", "电力", "电信" };

        /// <summary>
        /// 标高类型
        /// </summary>
        public static readonly List<string> ElevnTypes = new List<string> { "管顶", "管中", "管底" };
    }
}
