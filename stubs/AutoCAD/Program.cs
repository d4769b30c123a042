// The host's part of the AutoCAD stand-in, not AutoCAD itself: `mono acad.exe <drawing.dxf>
// <plug-in.dll>` opens the drawing, loads the plug-in and runs the commands named on standard
// input, whose prompts read their answers from the same input.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.Runtime;

namespace AcadHost
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            if (args.Length != 2)
            {
                Console.Error.WriteLine("usage: mono acad.exe <drawing.dxf> <plug-in.dll>");
                return 2;
            }
            Document document = Application.DocumentManager.Open(args[0]);
            Dictionary<string, MethodInfo> commands = new Dictionary<string, MethodInfo>(StringComparer.OrdinalIgnoreCase);
            foreach (Type type in Assembly.LoadFrom(args[1]).GetTypes())
            {
                foreach (MethodInfo method in type.GetMethods())
                {
                    foreach (CommandMethodAttribute command in method.GetCustomAttributes(typeof(CommandMethodAttribute), false))
                    {
                        commands[command.GlobalName] = method;
                    }
                }
            }
            // One instance of each command class for the document, as AutoCAD keeps them.
            Dictionary<Type, object> instances = new Dictionary<Type, object>();
            string line;
            while ((line = Console.ReadLine()) != null)
            {
                MethodInfo method;
                if (!commands.TryGetValue(line.Trim(), out method))
                {
                    Console.WriteLine("Unknown command: " + line);
                    continue;
                }
                object instance = null;
                if (!method.IsStatic && !instances.TryGetValue(method.DeclaringType, out instance))
                {
                    instance = Activator.CreateInstance(method.DeclaringType);
                    instances.Add(method.DeclaringType, instance);
                }
                try
                {
                    method.Invoke(instance, null);
                }
                catch (TargetInvocationException e)
                {
                    Console.WriteLine("Command failed: " + e.InnerException);
                }
                PrintModelSpace(document.Database);
            }
            return 0;
        }

        /// <summary>
        /// A line an entity: handle, DXF name, layer, colour, then its points, width or text; below
        /// it the xrecords of its extension dictionary.
        /// </summary>
        private static void PrintModelSpace(Database database)
        {
            foreach (Entity entity in database.ModelSpace.Entities)
            {
                Console.WriteLine("{0} {1} {2} {3} {4}", entity.Handle, entity.GetRXClass().DxfName, entity.Layer, entity.Color, entity.Describe());
                if (entity.ExtensionDictionary.IsNull)
                {
                    continue;
                }
                foreach (KeyValuePair<string, ObjectId> entry in ((DBDictionary)entity.ExtensionDictionary.Object).Entries)
                {
                    IEnumerable<object> values = ((Xrecord)entry.Value.Object).Data.AsArray().Select(value => value.Value);
                    Console.WriteLine("    xrecord {0}: {1}", entry.Key, string.Join(" | ", values));
                }
            }
        }

        /// <summary>
        /// Reads the LINE and LWPOLYLINE entities of a DXF file's ENTITIES section into model
        /// space: layer 8, points 10/20 and 11/21, closed flag 70 and constant width 43.
        /// </summary>
        internal static void ReadEntities(Database database, string fileName)
        {
            string[] lines = File.ReadAllLines(fileName);
            List<KeyValuePair<int, string>> pairs = new List<KeyValuePair<int, string>>();
            string type = null;
            bool inEntities = false;
            for (int i = 0; i + 1 < lines.Length; i += 2)
            {
                int code = int.Parse(lines[i].Trim(), CultureInfo.InvariantCulture);
                string value = lines[i + 1].Trim();
                if (code != 0)
                {
                    inEntities |= code == 2 && value == "ENTITIES";
                    pairs.Add(new KeyValuePair<int, string>(code, value));
                    continue;
                }
                if (inEntities)
                {
                    AddEntity(database, type, pairs);
                }
                inEntities &= value != "ENDSEC";
                type = value;
                pairs.Clear();
            }
        }

        private static void AddEntity(Database database, string type, List<KeyValuePair<int, string>> pairs)
        {
            Func<int, double[]> numbers = code => pairs.Where(pair => pair.Key == code)
                .Select(pair => double.Parse(pair.Value, CultureInfo.InvariantCulture)).ToArray();
            Curve curve;
            if (type == "LINE")
            {
                // Z is always 0 here, because the 30 and 31 groups that give DXF points their
                // elevation are not read.
                curve = new Line(new Point3d(numbers(10)[0], numbers(20)[0], 0), new Point3d(numbers(11)[0], numbers(21)[0], 0));
            }
            else if (type == "LWPOLYLINE")
            {
                // An LWPOLYLINE's elevation (38) and per-vertex widths (40, 41) are dropped. Only
                // the constant width 43 is kept.
                Polyline polyline = new Polyline { ConstantWidth = numbers(43).FirstOrDefault() };
                polyline.Vertices.AddRange(numbers(10).Zip(numbers(20), (x, y) => new Point3d(x, y, 0)));
                polyline.Closed = ((int)numbers(70).FirstOrDefault() & 1) == 1;
                curve = polyline;
            }
            else
            {
                return;
            }
            curve.Layer = pairs.Where(pair => pair.Key == 8).Select(pair => pair.Value).DefaultIfEmpty("0").First();
            database.ModelSpace.AppendEntity(curve);
        }
    }
}
