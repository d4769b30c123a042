// Stand-in for AutoCAD's Autodesk.AutoCAD.DatabaseServices: the drawing lives in memory, objects
// are found by their Handle, and transactions neither copy nor roll back what they open.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.Colors;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.Runtime;

namespace Autodesk.AutoCAD.DatabaseServices
{
    /// <summary>
    /// Opening an object hands back the very instance the database holds, since an ObjectId wraps
    /// that instance and Database.Add gives rising handles to everything that tables, dictionaries
    /// and block records register; open modes, erased flags and upgrades have no effect here.
    /// </summary>
    public enum OpenMode
    {
        ForRead = 0,
        ForWrite = 1
    }

    public enum DxfCode
    {
        Start = 0,
        Text = 1,
        LayerName = 8
    }

    public enum Intersect
    {
        OnBothOperands = 0
    }

    public enum TextVerticalMode
    {
        TextVerticalMid = 2
    }

    public enum TextHorizontalMode
    {
        TextMid = 4
    }

    public struct Handle
    {
        internal readonly long Value;

        internal Handle(long value)
        {
            Value = value;
        }

        public override string ToString()
        {
            return Value.ToString("X");
        }
    }

    public struct ObjectId
    {
        internal readonly DBObject Object;

        internal ObjectId(DBObject dbObject)
        {
            Object = dbObject;
        }

        public static ObjectId Null
        {
            get { return new ObjectId(); }
        }

        public bool IsNull
        {
            get { return Object == null; }
        }

        public static bool operator ==(ObjectId a, ObjectId b)
        {
            return a.Object == b.Object;
        }

        public static bool operator !=(ObjectId a, ObjectId b)
        {
            return a.Object != b.Object;
        }

        public override bool Equals(object obj)
        {
            return obj is ObjectId && (ObjectId)obj == this;
        }

        public override int GetHashCode()
        {
            return Object == null ? 0 : Object.GetHashCode();
        }
    }

    public struct TypedValue
    {
        public TypedValue(int typeCode, object value)
        {
            TypeCode = (short)typeCode;
            Value = value;
        }

        public short TypeCode { get; private set; }

        public object Value { get; private set; }
    }

    public sealed class ResultBuffer
    {
        private readonly TypedValue[] values;

        public ResultBuffer(params TypedValue[] values)
        {
            this.values = (TypedValue[])values.Clone();
        }

        public TypedValue[] AsArray()
        {
            return (TypedValue[])values.Clone();
        }
    }

    public class Database
    {
        private readonly Dictionary<long, DBObject> objects = new Dictionary<long, DBObject>();
        private long nextHandle = 1;
        internal readonly BlockTableRecord ModelSpace = new BlockTableRecord { Name = BlockTableRecord.ModelSpace };

        internal Database(string fileName)
        {
            Filename = fileName;
            TransactionManager = new TransactionManager();
            BlockTableId = Add(new BlockTable());
            LayerTableId = Add(new LayerTable());
            ((BlockTable)BlockTableId.Object).Add(ModelSpace);
            ((BlockTable)BlockTableId.Object).Add(new BlockTableRecord { Name = BlockTableRecord.PaperSpace });
        }

        public string Filename { get; private set; }

        public TransactionManager TransactionManager { get; private set; }

        public ObjectId BlockTableId { get; private set; }

        public ObjectId LayerTableId { get; private set; }

        /// <summary>
        /// ObjectId.Null when no object of this database has the handle.
        /// </summary>
        public ObjectId GetObjectId(bool createIfNotFound, Handle objHandle, int identifier)
        {
            DBObject dbObject;
            objects.TryGetValue(objHandle.Value, out dbObject);
            return new ObjectId(dbObject);
        }

        internal ObjectId Add(DBObject dbObject)
        {
            dbObject.Database = this;
            dbObject.Handle = new Handle(nextHandle++);
            objects.Add(dbObject.Handle.Value, dbObject);
            return new ObjectId(dbObject);
        }
    }

    public static class HostApplicationServices
    {
        public static Database WorkingDatabase
        {
            get { return Application.DocumentManager.MdiActiveDocument.Database; }
        }
    }

    public class TransactionManager
    {
        public Transaction StartTransaction()
        {
            return new Transaction();
        }
    }

    public class Transaction : IDisposable
    {
        /// <summary>
        /// The mode is ignored here, unlike AutoCAD, where an object opened ForRead must be
        /// upgraded or reopened before it may be changed.
        /// </summary>
        public DBObject GetObject(ObjectId id, OpenMode mode)
        {
            if (id.IsNull)
            {
                throw new ArgumentException("The object id is null.", "id");
            }
            return id.Object;
        }

        /// <summary>
        /// openErased is ignored, so this overload acts exactly like the two-argument one.
        /// </summary>
        public DBObject GetObject(ObjectId id, OpenMode mode, bool openErased)
        {
            return GetObject(id, mode);
        }

        /// <summary>
        /// AppendEntity, SymbolTable.Add and DBDictionary.SetAt have already put the object in
        /// the database.
        /// </summary>
        public void AddNewlyCreatedDBObject(DBObject obj, bool add)
        {
        }

        public void Commit()
        {
        }

        public void Dispose()
        {
        }
    }

    public abstract class DBObject : IDisposable
    {
        internal Database Database;

        public Handle Handle { get; internal set; }

        public ObjectId ExtensionDictionary { get; private set; }

        internal virtual string DxfName
        {
            get { return GetType().Name.ToUpperInvariant(); }
        }

        public void CreateExtensionDictionary()
        {
            ExtensionDictionary = Database.Add(new DBDictionary());
        }

        public RXClass GetRXClass()
        {
            return new RXClass(DxfName);
        }

        /// <summary>
        /// Does nothing here; in AutoCAD it turns an object opened ForRead into one open for write.
        /// </summary>
        public void UpgradeOpen()
        {
        }

        public void Dispose()
        {
        }
    }

    public class DBDictionary : DBObject
    {
        internal readonly Dictionary<string, ObjectId> Entries = new Dictionary<string, ObjectId>();

        public bool Contains(string entryName)
        {
            return Entries.ContainsKey(entryName);
        }

        public ObjectId GetAt(string entryName)
        {
            return Entries[entryName];
        }

        public ObjectId SetAt(string searchKey, DBObject newValue)
        {
            ObjectId id = Database.Add(newValue);
            Entries[searchKey] = id;
            return id;
        }
    }

    public class Xrecord : DBObject
    {
        public ResultBuffer Data { get; set; }
    }

    public abstract class SymbolTable : DBObject
    {
        private readonly Dictionary<string, ObjectId> records = new Dictionary<string, ObjectId>(StringComparer.OrdinalIgnoreCase);

        public ObjectId this[string key]
        {
            get { return records[key]; }
        }

        public bool Has(string key)
        {
            return records.ContainsKey(key);
        }

        public ObjectId Add(SymbolTableRecord value)
        {
            ObjectId id = Database.Add(value);
            records.Add(value.Name, id);
            return id;
        }
    }

    public class BlockTable : SymbolTable
    {
    }

    public class LayerTable : SymbolTable
    {
    }

    public abstract class SymbolTableRecord : DBObject
    {
        public string Name { get; set; }
    }

    public class LayerTableRecord : SymbolTableRecord
    {
        public LayerTableRecord()
        {
            IsPlottable = true;
        }

        public Color Color { get; set; }

        public bool IsPlottable { get; set; }
    }

    public class BlockTableRecord : SymbolTableRecord, IEnumerable<ObjectId>
    {
        public const string ModelSpace = "*Model_Space";
        public const string PaperSpace = "*Paper_Space";
        internal readonly List<Entity> Entities = new List<Entity>();

        public ObjectId AppendEntity(Entity entity)
        {
            ObjectId id = Database.Add(entity);
            Entities.Add(entity);
            return id;
        }

        public IEnumerator<ObjectId> GetEnumerator()
        {
            return Entities.Select(entity => new ObjectId(entity)).GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }

    public abstract class Entity : DBObject
    {
        protected Entity()
        {
            Layer = "0";
            Color = Color.FromColorIndex(ColorMethod.ByLayer, 256);
        }

        public string Layer { get; set; }

        public Color Color { get; set; }

        /// <summary>
        /// What the host prints of the entity after its kind, layer and colour.
        /// </summary>
        internal abstract string Describe();

        /// <summary>
        /// Adds each point where a straight segment of this curve crosses one of the other's.
        /// </summary>
        public void IntersectWith(Entity entityPointer, Intersect intersectType, Plane projectionPlane, Point3dCollection points, long thisGraphicSystemMarker, long otherGraphicSystemMarker)
        {
            // Unlike AutoCAD, the intersect type, projection plane and graphic-system markers are
            // ignored, crossings are found only between straight segments in the XY plane, and a
            // Circle argument throws InvalidCastException because it is not a Curve here.
            List<Point3d> these = ((Curve)this).Chain, others = ((Curve)entityPointer).Chain;
            for (int i = 0; i + 1 < these.Count; i++)
            {
                for (int j = 0; j + 1 < others.Count; j++)
                {
                    Point3d point;
                    if (Curve.Cross(these[i], these[i + 1], others[j], others[j + 1], out point) && !points.Contains(point))
                    {
                        points.Add(point);
                    }
                }
            }
        }
    }

    /// <summary>
    /// A chain of straight segments through Vertices; parameter i is vertex i, and i + f lies the
    /// fraction f along the segment that starts there.
    /// </summary>
    public abstract class Curve : Entity
    {
        internal readonly List<Point3d> Vertices = new List<Point3d>();
        internal bool Closed;

        internal List<Point3d> Chain
        {
            get { return Closed ? Vertices.Concat(new[] { Vertices[0] }).ToList() : Vertices; }
        }

        public double EndParam
        {
            get { return Chain.Count - 1; }
        }

        public Point3d GetPointAtParameter(double value)
        {
            List<Point3d> chain = Chain;
            int i = Math.Min((int)value, chain.Count - 2);
            return Along(chain[i], chain[i + 1], value - i);
        }

        public double GetParameterAtPoint(Point3d point)
        {
            List<Point3d> chain = Chain;
            for (int i = 0; i + 1 < chain.Count; i++)
            {
                double fraction;
                if (Distance(point, chain[i], chain[i + 1], out fraction) < 1e-9)
                {
                    return i + fraction;
                }
            }
            throw new ArgumentException("The point is not on the curve.", "point");
        }

        public double GetDistanceAtParameter(double value)
        {
            List<Point3d> chain = Chain;
            double distance = 0;
            for (int i = 0; i < value && i + 1 < chain.Count; i++)
            {
                distance += chain[i].DistanceTo(chain[i + 1]) * Math.Min(1, value - i);
            }
            return distance;
        }

        internal double DistanceTo(Point3d point)
        {
            List<Point3d> chain = Chain;
            double nearest = double.MaxValue, fraction;
            for (int i = 0; i + 1 < chain.Count; i++)
            {
                nearest = Math.Min(nearest, Distance(point, chain[i], chain[i + 1], out fraction));
            }
            return nearest;
        }

        internal override string Describe()
        {
            return string.Join(" ", Vertices) + (Closed ? " closed" : "");
        }

        private static Point3d Along(Point3d start, Point3d end, double fraction)
        {
            return new Point3d(start.X + (end.X - start.X) * fraction, start.Y + (end.Y - start.Y) * fraction, start.Z + (end.Z - start.Z) * fraction);
        }

        /// <summary>
        /// The distance from point to the segment start-end, and the fraction along the segment
        /// of the nearest point.
        /// </summary>
        private static double Distance(Point3d point, Point3d start, Point3d end, out double fraction)
        {
            double dx = end.X - start.X, dy = end.Y - start.Y, dz = end.Z - start.Z;
            double squared = dx * dx + dy * dy + dz * dz;
            fraction = squared == 0 ? 0 : ((point.X - start.X) * dx + (point.Y - start.Y) * dy + (point.Z - start.Z) * dz) / squared;
            fraction = Math.Max(0, Math.Min(1, fraction));
            return point.DistanceTo(Along(start, end, fraction));
        }

        /// <summary>
        /// Whether the segments a-b and c-d cross in the XY plane, and where. Parallel segments
        /// have no single crossing.
        /// </summary>
        internal static bool Cross(Point3d a, Point3d b, Point3d c, Point3d d, out Point3d point)
        {
            double rx = b.X - a.X, ry = b.Y - a.Y, sx = d.X - c.X, sy = d.Y - c.Y;
            double denominator = rx * sy - ry * sx;
            point = a;
            if (Math.Abs(denominator) < 1e-12)
            {
                return false;
            }
            double t = ((c.X - a.X) * sy - (c.Y - a.Y) * sx) / denominator;
            double u = ((c.X - a.X) * ry - (c.Y - a.Y) * rx) / denominator;
            const double tolerance = 1e-9;
            if (t < -tolerance || t > 1 + tolerance || u < -tolerance || u > 1 + tolerance)
            {
                return false;
            }
            point = Along(a, b, t);
            return true;
        }
    }

    /// <summary>
    /// In AutoCAD a Line's parameter runs from 0 to its length; here it runs from 0 to 1, as on a
    /// one-segment polyline.
    /// </summary>
    public class Line : Curve
    {
        public Line(Point3d pointer1, Point3d pointer2)
        {
            Vertices.Add(pointer1);
            Vertices.Add(pointer2);
        }
    }

    public class Polyline : Curve
    {
        public double ConstantWidth { get; set; }

        internal override string DxfName
        {
            get { return "LWPOLYLINE"; }
        }

        internal override string Describe()
        {
            return base.Describe() + " width " + ConstantWidth;
        }
    }

    /// <summary>
    /// Derives from Entity here rather than from Curve as in AutoCAD, and the constructor ignores
    /// the normal.
    /// </summary>
    public class Circle : Entity
    {
        private readonly Point3d center;
        private readonly double radius;

        public Circle(Point3d center, Vector3d normal, double radius)
        {
            this.center = center;
            this.radius = radius;
        }

        internal override string Describe()
        {
            return center + " radius " + radius;
        }
    }

    public class DBText : Entity
    {
        public DBText()
        {
            WidthFactor = 1;
        }

        public string TextString { get; set; }

        public double Height { get; set; }

        public double Rotation { get; set; }

        public double WidthFactor { get; set; }

        public TextVerticalMode VerticalMode { get; set; }

        public TextHorizontalMode HorizontalMode { get; set; }

        public Point3d AlignmentPoint { get; set; }

        internal override string DxfName
        {
            get { return "TEXT"; }
        }

        internal override string Describe()
        {
            return AlignmentPoint + " text \"" + TextString + "\"";
        }
    }
}
