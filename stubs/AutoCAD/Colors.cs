// Stand-in for AutoCAD's Autodesk.AutoCAD.Colors: a colour keeps either its RGB values or its
// colour index.
namespace Autodesk.AutoCAD.Colors
{
    public enum ColorMethod
    {
        ByLayer = 192,
        ByColor = 194
    }

    public sealed class Color
    {
        private bool isRgb;

        public short ColorIndex { get; private set; }

        public byte Red { get; private set; }

        public byte Green { get; private set; }

        public byte Blue { get; private set; }

        public static Color FromRgb(byte red, byte green, byte blue)
        {
            return new Color { Red = red, Green = green, Blue = blue, isRgb = true };
        }

        public static Color FromColorIndex(ColorMethod colorMethod, short colorIndex)
        {
            // colorMethod is ignored here; AutoCAD's Color keeps it, so ByLayer stays by-layer.
            return new Color { ColorIndex = colorIndex };
        }

        public override string ToString()
        {
            return isRgb ? Red + "," + Green + "," + Blue : "index " + ColorIndex;
        }
    }
}
