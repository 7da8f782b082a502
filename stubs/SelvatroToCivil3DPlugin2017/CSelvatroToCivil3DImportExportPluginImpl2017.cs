// Stand-in for the plug-in loaded in the CAD host: not the real plug-in. It reads the layers and
// entities of a session's drawing in the AutoCAD stand-in.
using System;
using System.Collections;
using System.Linq;
using System.Runtime.InteropServices;
using Autodesk.AutoCAD.Interop.Common;
using SelvatroToCivil3DPlugin;

namespace SelvatroToCivil3DPlugin2017
{
    [ProgId("SelvatroToCivil3DPlugin2017.CSelvatroToCivil3DImportExportPluginImpl2017")]
    public class CSelvatroToCivil3DImportExportPluginImpl2017 : ISelvatroToCivil3DImportExportPlugin
    {
        /// <summary>
        /// The handles of the drawing's entities of one kind, in the order they were added.
        /// </summary>
        private static IEnumerator Ids(Int32 hSession, EntityKind kind)
        {
            return CSelvatroToCivil3dConnectSessionImpl2017.Transacted(hSession).Entities
                .Where(entity => entity.Kind == kind).Select(entity => entity.Handle).ToArray().GetEnumerator();
        }

        private static Entity Get(Int32 hSession, Int64 handle, EntityKind kind)
        {
            Entity found = CSelvatroToCivil3dConnectSessionImpl2017.Transacted(hSession).Entities
                .FirstOrDefault(entity => entity.Handle == handle && entity.Kind == kind);
            if (found == null)
            {
                throw new ArgumentException(handle + " is no " + kind);
            }
            return found;
        }

        private static void Read(Vertex vertex, out Double n, out Double e, out Double h)
        {
            n = vertex.N;
            e = vertex.E;
            h = vertex.H;
        }

        public void Point_Get(Int32 hSession, Int64 handle, out String name, out String layer_name, out Double n, out Double e, out Double h, out Int32 color)
        {
            Entity point = Get(hSession, handle, EntityKind.Point);
            name = point.Name;
            layer_name = point.LayerName;
            Read(point.Vertices[0], out n, out e, out h);
            color = point.Color;
        }

        public void Point_GetObjectIdCollection(Int32 hSession, out IEnumerator array)
        {
            array = Ids(hSession, EntityKind.Point);
        }

        public void AeccPoint_Get(Int32 hSession, Int64 handle, out String name, out String layer_name, out Double n, out Double e, out Double h, out String raw_description)
        {
            Entity point = Get(hSession, handle, EntityKind.AeccPoint);
            name = point.Name;
            layer_name = point.LayerName;
            Read(point.Vertices[0], out n, out e, out h);
            raw_description = point.RawDescription;
        }

        public void AeccPoint_GetObjectIdCollection(Int32 hSession, out IEnumerator array)
        {
            array = Ids(hSession, EntityKind.AeccPoint);
        }

        public void Polyline_GetObjectIdCollection(Int32 hSession, out IEnumerator array)
        {
            array = Ids(hSession, EntityKind.Polyline);
        }

        public void Polyline_Get(Int32 hSession, Int64 handle, out String name, out String layer_name, out Int32 color, out Int32 style, out Int32 width, out Boolean is3d, out Boolean is_closed, out Int32 point_count)
        {
            Entity polyline = Get(hSession, handle, EntityKind.Polyline);
            name = polyline.Name;
            layer_name = polyline.LayerName;
            color = polyline.Color;
            style = polyline.Style;
            width = polyline.Width;
            is3d = polyline.Is3d;
            is_closed = polyline.Closed;
            point_count = polyline.Vertices.Count;
        }

        public void Polyline_GetPoint(Int32 hSession, Int64 handle, Int32 point_id, Boolean is3d, out Double n, out Double e, out Double h, out Double bulge)
        {
            Entity polyline = Get(hSession, handle, EntityKind.Polyline);
            Read(polyline.Vertices[point_id], out n, out e, out h);
            bulge = polyline.Vertices[point_id].Bulge;
        }

        public void Layer_GetObjectIdCollection(Int32 hSession, out IEnumerator array)
        {
            array = CSelvatroToCivil3dConnectSessionImpl2017.Transacted(hSession).Layers.Select(layer => layer.Id).ToArray().GetEnumerator();
        }

        public void Layer_Get(Int32 hSession, Int64 layer_id, out String name, out Int32 color, out Int32 line_style, out Int32 line_width, out Int32 point_symbol, out Int32 area_fill_style, out Int32 area_transparency, out Boolean is_hidden)
        {
            Layer layer = CSelvatroToCivil3dConnectSessionImpl2017.Transacted(hSession).Layers.FirstOrDefault(l => l.Id == layer_id);
            if (layer == null)
            {
                throw new ArgumentException(layer_id + " is no layer");
            }
            name = layer.Name;
            color = layer.Color;
            line_style = layer.LineStyle;
            line_width = layer.LineWidth;
            point_symbol = layer.PointSymbol;
            area_fill_style = layer.AreaFillStyle;
            area_transparency = layer.AreaTransparency;
            is_hidden = layer.IsHidden;
        }

        public void PolyFaceMesh_GetObjectIdCollection(Int32 hSession, out IEnumerator array)
        {
            array = Ids(hSession, EntityKind.PolyFaceMesh);
        }

        public void PolyFaceMesh_Get(Int32 hSession, Int64 mesh_id, out String name, out String layer_name, out Int32 vertex_count, out Int32 face_count, out Int32 color)
        {
            Entity mesh = Get(hSession, mesh_id, EntityKind.PolyFaceMesh);
            name = mesh.Name;
            layer_name = mesh.LayerName;
            vertex_count = mesh.Vertices.Count;
            face_count = mesh.Faces.Count;
            color = mesh.Color;
        }

        public void PolyFaceMesh_GetVertex(Int32 hSession, Int64 mesh_id, Int32 vertex_id, out Double n, out Double e, out Double h)
        {
            Read(Get(hSession, mesh_id, EntityKind.PolyFaceMesh).Vertices[vertex_id], out n, out e, out h);
        }

        public void PolyFaceMesh_GetFace(Int32 hSession, Int64 mesh_id, Int32 face_id, out Int16 v0, out Int16 v1, out Int16 v2, out Int16 v3)
        {
            Int16[] face = Get(hSession, mesh_id, EntityKind.PolyFaceMesh).Faces[face_id];
            v0 = face[0];
            v1 = face[1];
            v2 = face[2];
            v3 = face[3];
        }

        public void Face3D_GetObjectIdCollection(Int32 hSession, out IEnumerator array)
        {
            array = Ids(hSession, EntityKind.Face3D);
        }

        public void Face3D_Get(Int32 hSession, Int64 face_id, out String name, out String layer_name, out Int32 color)
        {
            Entity face = Get(hSession, face_id, EntityKind.Face3D);
            name = face.Name;
            layer_name = face.LayerName;
            color = face.Color;
        }

        public void Face3D_GetVertex(Int32 hSession, Int64 face_id, Int16 vertex_id, out Double n, out Double e, out Double h)
        {
            Read(Get(hSession, face_id, EntityKind.Face3D).Vertices[vertex_id], out n, out e, out h);
        }

        public void Arc_GetObjectIdCollection(Int32 hSession, out IEnumerator array)
        {
            array = Ids(hSession, EntityKind.Arc);
        }

        public void Arc_Get(Int32 hSession, Int64 id, out String name, out String layer_name, out Double center_n, out Double center_e, out Double center_h, out Double start_angle,
            out Double end_angle, out Double radius, out Int32 color, out Int32 style, out Int32 width)
        {
            Entity arc = Get(hSession, id, EntityKind.Arc);
            name = arc.Name;
            layer_name = arc.LayerName;
            Read(arc.Vertices[0], out center_n, out center_e, out center_h);
            start_angle = arc.StartAngle;
            end_angle = arc.EndAngle;
            radius = arc.Radius;
            color = arc.Color;
            style = arc.Style;
            width = arc.Width;
        }

        public void Circle_GetObjectIdCollection(Int32 hSession, out IEnumerator array)
        {
            array = Ids(hSession, EntityKind.Circle);
        }

        public void Circle_Get(Int32 hSession, Int64 id, out String name, out String layer_name, out Double center_n, out Double center_e,
            out Double center_h, out Double radius, out Int32 color, out Int32 style, out Int32 width)
        {
            Entity circle = Get(hSession, id, EntityKind.Circle);
            name = circle.Name;
            layer_name = circle.LayerName;
            Read(circle.Vertices[0], out center_n, out center_e, out center_h);
            radius = circle.Radius;
            color = circle.Color;
            style = circle.Style;
            width = circle.Width;
        }

        public void Line_GetObjectIdCollection(Int32 hSession, out IEnumerator array)
        {
            array = Ids(hSession, EntityKind.Line);
        }

        public void Line_Get(Int32 hSession, Int64 id, out String name, out String layer_name, out Double start_n, out Double start_e, out Double start_h,
            out Double end_n, out Double end_e, out Double end_h, out Int32 color, out Int32 style, out Int32 width)
        {
            Entity line = Get(hSession, id, EntityKind.Line);
            name = line.Name;
            layer_name = line.LayerName;
            Read(line.Vertices[0], out start_n, out start_e, out start_h);
            Read(line.Vertices[1], out end_n, out end_e, out end_h);
            color = line.Color;
            style = line.Style;
            width = line.Width;
        }

        public void Surface_GetObjectIdCollection(Int32 hSession, out IEnumerator array)
        {
            array = Ids(hSession, EntityKind.Surface);
        }

        public void Surface_Get(Int32 hSession, Int64 id, out String name, out String layer_name, out Int32 vertex_count)
        {
            Entity surface = Get(hSession, id, EntityKind.Surface);
            name = surface.Name;
            layer_name = surface.LayerName;
            vertex_count = surface.Vertices.Count;
        }

        public void Surface_GetVertex(Int32 hSession, Int64 id, Int32 vertex_id, out Double n, out Double e, out Double h)
        {
            Read(Get(hSession, id, EntityKind.Surface).Vertices[vertex_id], out n, out e, out h);
        }

        public TinSurfaceVertex[] Surface_GetVertices(Int32 hSession, Int64 id)
        {
            return Get(hSession, id, EntityKind.Surface).Vertices
                .Select(vertex => new TinSurfaceVertex { N = vertex.N, E = vertex.E, H = vertex.H }).ToArray();
        }

        public void Text_GetObjectIdCollection(Int32 hSession, out IEnumerator array)
        {
            array = Ids(hSession, EntityKind.Text);
        }

        public void Text_Get(Int32 hSession, Int64 id, out String text, out String layer_name, out Double n, out Double e, out Double h, out Double text_height, out Double rotation_angle, out Int32 insertion_style, out Int32 color)
        {
            Entity found = Get(hSession, id, EntityKind.Text);
            text = found.Text;
            layer_name = found.LayerName;
            Read(found.Vertices[0], out n, out e, out h);
            text_height = found.Height;
            rotation_angle = found.Rotation;
            insertion_style = found.InsertionStyle;
            color = found.Color;
        }
    }
}
