using System;
using System.Collections;
using Autodesk.AutoCAD.Interop;
using Autodesk.AutoCAD.Interop.Common;
using PellaNex;

namespace PellaNex.Example
{
    /// <summary>
    /// Opens a small drawing in the AutoCAD stand-in, then reads it through the wrappers as a
    /// front end does.
    /// </summary>
    public static class Program
    {
        public static void Main()
        {
            // Session_Open later matches the drawing by this name; DistanceUnits is set so that
            // Settings_GetDistanceUnits reads back 2.
            Drawing drawing = new Drawing("Site.dwg") { DistanceUnits = 2 };
            // Layers and entities share one counter in Drawing.Add, so the layer gets id 1, P1 and
            // P2 get 2 and 3, Border 4, Axis 5 and the text 6.
            drawing.Add(new Layer { Name = "Survey", Color = 3 });
            drawing.Add(new Entity { Kind = EntityKind.Point, Name = "P1", LayerName = "Survey", Color = 1, Vertices = { new Vertex(100, 200, 10) } });
            drawing.Add(new Entity { Kind = EntityKind.Point, Name = "P2", LayerName = "Survey", Color = 1, Vertices = { new Vertex(110, 205, 11) } });
            drawing.Add(new Entity { Kind = EntityKind.Polyline, Name = "Border", LayerName = "Survey", Color = 2, Is3d = true,
                Vertices = { new Vertex(100, 200, 10), new Vertex(110, 205, 11), new Vertex(120, 200, 12) } });
            // The first vertex is read as the start and the second as the end, so a line needs
            // two.
            drawing.Add(new Entity { Kind = EntityKind.Line, Name = "Axis", LayerName = "Survey", Color = 4, Vertices = { new Vertex(100, 200, 10), new Vertex(120, 200, 12) } });
            drawing.Add(new Entity { Kind = EntityKind.Text, Text = "Site", LayerName = "Survey", Color = 7, Vertices = { new Vertex(105, 210, 0) }, Height = 2.5 });
            AcadApplication.Drawings.Add(drawing);

            Int32 hSession = CSelvatroCivil3DSessionWrapper.Session_Open("Site.dwg");
            CSelvatroCivil3DSessionWrapper.Session_OpenDocumentLock(hSession);
            CSelvatroCivil3DSessionWrapper.Session_OpenTransaction(hSession);

            Int32 units;
            CSelvatroCivil3DSettingsWrapper.Settings_GetDistanceUnits(hSession, out units);
            Console.WriteLine("session {0}, distance units {1}", hSession, units);

            IEnumerator ids;
            String name, layer_name;
            Int32 color, style, width, point_count, insertion_style, line_style, line_width, point_symbol, area_fill_style, area_transparency;
            Double n, e, h, bulge, end_n, end_e, end_h, text_height, rotation_angle;
            Boolean is3d, is_closed, is_hidden;

            CSelvatroCivil3DImportWrapper.Layer_GetObjectIdCollection(hSession, out ids);
            while (ids.MoveNext())
            {
                CSelvatroCivil3DImportWrapper.Layer_Get(hSession, (Int64)ids.Current, out name, out color, out line_style, out line_width, out point_symbol, out area_fill_style, out area_transparency, out is_hidden);
                Console.WriteLine("layer {0}: color {1}", name, color);
            }

            CSelvatroCivil3DImportWrapper.Point_GetObjectIdCollection(hSession, out ids);
            while (ids.MoveNext())
            {
                CSelvatroCivil3DImportWrapper.Point_Get(hSession, (Int64)ids.Current, out name, out layer_name, out n, out e, out h, out color);
                Console.WriteLine("point {0} on {1}: {2} {3} {4}", name, layer_name, n, e, h);
            }

            CSelvatroCivil3DImportWrapper.Polyline_GetObjectIdCollection(hSession, out ids);
            while (ids.MoveNext())
            {
                Int64 handle = (Int64)ids.Current;
                CSelvatroCivil3DImportWrapper.Polyline_Get(hSession, handle, out name, out layer_name, out color, out style, out width, out is3d, out is_closed, out point_count);
                Console.WriteLine("polyline {0} on {1}: {2} vertices", name, layer_name, point_count);
                // point_count bounds the index: for Border it is 3, so i runs 0, 1, 2.
                for (Int32 i = 0; i < point_count; i++)
                {
                    CSelvatroCivil3DImportWrapper.Polyline_GetPoint(hSession, handle, i, is3d, out n, out e, out h, out bulge);
                    Console.WriteLine("  {0} {1} {2}", n, e, h);
                }
            }

            CSelvatroCivil3DImportWrapper.Line_GetObjectIdCollection(hSession, out ids);
            while (ids.MoveNext())
            {
                CSelvatroCivil3DImportWrapper.Line_Get(hSession, (Int64)ids.Current, out name, out layer_name, out n, out e, out h, out end_n, out end_e, out end_h, out color, out style, out width);
                Console.WriteLine("line {0} on {1}: {2} {3} {4} to {5} {6} {7}", name, layer_name, n, e, h, end_n, end_e, end_h);
            }

            CSelvatroCivil3DImportWrapper.Text_GetObjectIdCollection(hSession, out ids);
            while (ids.MoveNext())
            {
                // Text_Get's first output is the text itself, so name receives "Site" here, not an
                // entity name.
                CSelvatroCivil3DImportWrapper.Text_Get(hSession, (Int64)ids.Current, out name, out layer_name, out n, out e, out h, out text_height, out rotation_angle, out insertion_style, out color);
                Console.WriteLine("text \"{0}\" on {1}: at {2} {3}, height {4}", name, layer_name, n, e, text_height);
            }

            CSelvatroCivil3DSessionWrapper.Session_CloseTransaction(hSession);
            CSelvatroCivil3DSessionWrapper.Session_CloseDocumentLock(hSession);
            CSelvatroCivil3DSessionWrapper.Session_Close(hSession);
        }
    }
}
