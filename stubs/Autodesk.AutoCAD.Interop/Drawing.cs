// Stand-in for the CAD host: a drawing open in it, as the plug-in reads it. Not the real program.
using System;

namespace Autodesk.AutoCAD.Interop.Common
{
    public class Drawing
    {
        public String Name;

        public Int32 DistanceUnits;
        public Int32 AngleUnits;
        public Double TextSize;

        public Drawing(String name)
        {
            Name = name;
        }
    }
}
