// Stand-in for the CAD host: an entity of a drawing, one class for all the kinds that the plug-in
// reads. Not the real program.
using System;
using System.Collections.Generic;

namespace Autodesk.AutoCAD.Interop.Common
{
    public enum EntityKind { Point, AeccPoint, Polyline, PolyFaceMesh, Face3D, Arc, Circle, Line, Surface, Text }

    public class Vertex
    {
        public Double N;
        public Double E;
        public Double H;
        public Double Bulge;

        public Vertex(Double n, Double e, Double h, Double bulge = 0)
        {
            N = n;
            E = e;
            H = h;
            Bulge = bulge;
        }
    }

    public class Entity
    {
        /// <summary>
        /// Given by Drawing.Add.
        /// </summary>
        public Int64 Handle;
        public EntityKind Kind;
        public String Name = String.Empty;
        public String LayerName = String.Empty;
        public Int32 Color;
        public Int32 Style;
        public Int32 Width;
        /// <summary>
        /// The position, the center, the start and end of a line, or the points of a polyline,
        /// mesh, face or surface.
        /// </summary>
        public readonly List<Vertex> Vertices = new List<Vertex>();
        /// <summary>
        /// A polyface mesh's faces: four vertex indices each.
        /// </summary>
        public readonly List<Int16[]> Faces = new List<Int16[]>();
        public Double Radius;
        public Double StartAngle;
        public Double EndAngle;
        public String Text = String.Empty;
        public Double Height;
        public Double Rotation;
        public Int32 InsertionStyle;
        public String RawDescription = String.Empty;
        public Boolean Is3d;
        public Boolean Closed;
    }

    public class Layer
    {
        /// <summary>
        /// Given by Drawing.Add.
        /// </summary>
        public Int64 Id;
        public String Name = String.Empty;
        public Int32 Color;
        public Int32 LineStyle;
        public Int32 LineWidth;
        public Int32 PointSymbol;
        public Int32 AreaFillStyle;
        public Int32 AreaTransparency;
        public Boolean IsHidden;
    }
}
