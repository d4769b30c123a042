// Stand-in for AutoCAD's Autodesk.AutoCAD.EditorInput: each prompt prints its message and reads
// its answer as a line of standard input.
using System;
using System.Globalization;
using System.Linq;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;

namespace Autodesk.AutoCAD.EditorInput
{
    public enum PromptStatus
    {
        None = 5000,
        Error = -5001,
        Cancel = -5002,
        OK = 5100
    }

    public class PromptPointOptions
    {
        public PromptPointOptions(string message)
        {
            Message = message;
        }

        public string Message { get; set; }

        public bool AllowNone { get; set; }

        public bool UseBasePoint { get; set; }

        public Point3d BasePoint { get; set; }
    }

    public class PromptPointResult
    {
        internal PromptPointResult(PromptStatus status, Point3d value)
        {
            Status = status;
            Value = value;
        }

        public PromptStatus Status { get; private set; }

        public Point3d Value { get; private set; }
    }

    public class PromptEntityResult
    {
        internal PromptEntityResult(PromptStatus status, ObjectId objectId)
        {
            Status = status;
            ObjectId = objectId;
        }

        public PromptStatus Status { get; private set; }

        public ObjectId ObjectId { get; private set; }
    }

    public class PromptSelectionResult
    {
        internal PromptSelectionResult(SelectionSet value)
        {
            Value = value;
        }

        public SelectionSet Value { get; private set; }
    }

    public class SelectionSet
    {
        private readonly ObjectId[] ids;

        internal SelectionSet(ObjectId[] ids)
        {
            this.ids = ids;
        }

        public ObjectId[] GetObjectIds()
        {
            return (ObjectId[])ids.Clone();
        }
    }

    public class SelectionFilter
    {
        internal readonly TypedValue[] Values;

        public SelectionFilter(TypedValue[] value)
        {
            Values = (TypedValue[])value.Clone();
        }
    }

    public class Editor
    {
        private readonly Database database;

        internal Editor(Database database)
        {
            this.database = database;
        }

        /// <summary>
        /// "x,y" or "x,y,z" answers OK; an empty line None where the options allow it; the end of
        /// input Cancel; any other text asks again.
        /// </summary>
        public PromptPointResult GetPoint(PromptPointOptions options)
        {
            while (true)
            {
                string answer = Ask(options.Message);
                Point3d point;
                if (answer == null)
                {
                    return new PromptPointResult(PromptStatus.Cancel, new Point3d());
                }
                if (answer.Length == 0 && options.AllowNone)
                {
                    return new PromptPointResult(PromptStatus.None, new Point3d());
                }
                if (TryParsePoint(answer, out point))
                {
                    return new PromptPointResult(PromptStatus.OK, point);
                }
            }
        }

        /// <summary>
        /// Picks the Line or Polyline of model space that passes nearest the typed point, within
        /// one drawing unit.
        /// </summary>
        public PromptEntityResult GetEntity(string message)
        {
            while (true)
            {
                string answer = Ask(message);
                Point3d point;
                if (string.IsNullOrEmpty(answer))
                {
                    return new PromptEntityResult(PromptStatus.Cancel, ObjectId.Null);
                }
                if (!TryParsePoint(answer, out point))
                {
                    continue;
                }
                Curve nearest = null;
                double nearestDistance = 1;
                // Only curves within one drawing unit of the typed point can be picked here, while
                // AutoCAD's GetEntity accepts any entity under its pick box.
                foreach (Curve curve in database.ModelSpace.Entities.OfType<Curve>())
                {
                    double distance = curve.DistanceTo(point);
                    if (distance <= nearestDistance)
                    {
                        nearest = curve;
                        nearestDistance = distance;
                    }
                }
                return nearest == null
                    ? new PromptEntityResult(PromptStatus.Error, ObjectId.Null)
                    : new PromptEntityResult(PromptStatus.OK, new ObjectId(nearest));
            }
        }

        /// <summary>
        /// The entities of model space whose layer and DXF name match every LayerName and Start
        /// value of the filter.
        /// </summary>
        public PromptSelectionResult SelectAll(SelectionFilter filter)
        {
            ObjectId[] ids = database.ModelSpace.Entities
                .Where(entity => filter.Values.All(value => Matches(entity, value)))
                .Select(entity => new ObjectId(entity))
                .ToArray();
            // No match leaves Value null, as with AutoCAD's SelectAll, but this result has no
            // Status to check.
            return new PromptSelectionResult(ids.Length == 0 ? null : new SelectionSet(ids));
        }

        private static bool Matches(Entity entity, TypedValue value)
        {
            switch ((DxfCode)value.TypeCode)
            {
                case DxfCode.LayerName:
                    // Compared as plain text, ignoring case; AutoCAD also reads wildcard patterns
                    // in filter strings, which this stub does not.
                    return string.Equals(entity.Layer, (string)value.Value, StringComparison.OrdinalIgnoreCase);
                case DxfCode.Start:
                    return entity.GetRXClass().DxfName == (string)value.Value;
                default:
                    // AutoCAD accepts many other group codes and operators such as <or, which
                    // throw here instead.
                    throw new NotImplementedException("Selection filters read only layer names and DXF names.");
            }
        }

        private static string Ask(string message)
        {
            Console.Write(message);
            string answer = Console.ReadLine();
            Console.WriteLine(answer);
            return answer == null ? null : answer.Trim();
        }

        private static bool TryParsePoint(string text, out Point3d point)
        {
            double[] values = new double[3];
            string[] parts = text.Split(',');
            point = new Point3d();
            if (parts.Length < 2 || parts.Length > 3)
            {
                return false;
            }
            for (int i = 0; i < parts.Length; i++)
            {
                if (!double.TryParse(parts[i], NumberStyles.Float, CultureInfo.InvariantCulture, out values[i]))
                {
                    return false;
                }
            }
            point = new Point3d(values[0], values[1], values[2]);
            return true;
        }
    }
}
