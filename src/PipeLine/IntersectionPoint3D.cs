/*
 * Carries one crossing point, the pipeline parameter there, which the comparer sorts by, and the
 * crossing entity's handle.
 */
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;

namespace PipeLine
{
    /// <summary>
    /// 交叉线与管线的交点
    /// </summary>
    public class IntersectionPoint3D
    {
        public Point3d Intersection { get; set; }

        public double PolylineParameter { get; set; }

        public Handle LineHandle { get; set; }
    }
}
