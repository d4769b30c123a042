/*
 * Orders crossing points by PolylineParameter alone, so equal parameters compare as 0 and
 * List.Sort may leave their order arbitrary.
 */
using System.Collections.Generic;

namespace PipeLine
{
    /// <summary>
    /// 按管线参数从小到大排序交点
    /// </summary>
    public class IntersectionPoint3DComparer : IComparer<IntersectionPoint3D>
    {
        public int Compare(IntersectionPoint3D x, IntersectionPoint3D y)
        {
            return x.PolylineParameter.CompareTo(y.PolylineParameter);
        }
    }
}
