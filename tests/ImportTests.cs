/*
 * Checks that each import wrapper call reads back what a test drawing holds, for layers and ten
 * kinds of entity. The constructor fills a drawing with two rounds of every kind, with each value
 * offset by the round number. It then opens a transacted session, and every test passes that
 * session's handle on. Each test lists the handles of one kind and has Second check them against
 * the drawing in order. It then reads the second object and compares every output with the round-2
 * values. xUnit builds a new instance for each test, and so a new drawing, and disposes it
 * afterwards.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Autodesk.AutoCAD.Interop.Common;
using SelvatroToCivil3DPlugin;
using Xunit;

namespace PellaNex.Tests
{
    /// <summary>
    /// Each test reads one kind from a drawing that holds two of every kind, and checks the second.
    /// </summary>
    public class ImportTests : IDisposable
    {
        /// <summary>
        /// Holds the drawing that the wrapper calls read from, and the trace text that failed calls
        /// add to; it is disposed after each test.
        /// </summary>
        private readonly Cad cad = new Cad();
        /// <summary>
        /// Session handle taken in the constructor; every read in this class goes through it.
        /// </summary>
        private readonly Int32 hSession;

        public ImportTests()
        {
            // There are two rounds so that each test reads the second object, not just the first
            // one found. Each field of round i is offset by i, so reading the wrong round shows up
            // as a wrong number.
            for (Int32 i = 1; i <= 2; i++)
            {
                // Round 2 gives Color 2, LineStyle 12, LineWidth 22, PointSymbol 32, AreaFillStyle
                // 42 and AreaTransparency 52, and it is the only hidden layer, as Layers expects.
                cad.Drawing.Add(new Layer { Name = "Layer " + i, Color = i, LineStyle = 10 + i, LineWidth = 20 + i, PointSymbol = 30 + i, AreaFillStyle = 40 + i, AreaTransparency = 50 + i, IsHidden = i == 2 });
                // The three Vertex arguments come back as n, e and h, so round 2 reads 2, 12 and
                // 102.
                cad.Drawing.Add(new Entity { Kind = EntityKind.Point, Name = "Point " + i, LayerName = "Layer " + i, Color = i, Vertices = { new Vertex(i, 10 + i, 100 + i) } });
                cad.Drawing.Add(new Entity { Kind = EntityKind.AeccPoint, Name = "Cogo " + i, LayerName = "Layer " + i, RawDescription = "TREE " + i, Vertices = { new Vertex(i, 20 + i, 200 + i) } });
                // Is3d and Closed flip between rounds, so the second polyline is 2D and closed.
                // Only its middle vertex gets a fourth argument, which reads back as bulge 0.5;
                // the other vertices read bulge 0.
                cad.Drawing.Add(new Entity { Kind = EntityKind.Polyline, Name = "Polyline " + i, LayerName = "Layer " + i, Color = i, Style = 2 + i, Width = 4 + i, Is3d = i == 1, Closed = i == 2,
                    Vertices = { new Vertex(0, 0, 5), new Vertex(i, 1, 5, 0.5), new Vertex(2, i, 5) } });
                // Four vertices and two faces. The face entries include 0 and a negative value,
                // and both faces are the same in each round.
                cad.Drawing.Add(new Entity { Kind = EntityKind.PolyFaceMesh, Name = "Mesh " + i, LayerName = "Layer " + i, Color = i,
                    Vertices = { new Vertex(0, 0, 1), new Vertex(i, 0, 2), new Vertex(i, i, 3), new Vertex(0, i, 4) }, Faces = { new Int16[] { 1, 2, 3, 0 }, new Int16[] { 1, 3, 4, -2 } } });
                // The first three vertices take height i, while the fourth is (0, 1, 7) in both
                // rounds.
                cad.Drawing.Add(new Entity { Kind = EntityKind.Face3D, Name = "Face " + i, LayerName = "Layer " + i, Color = i,
                    Vertices = { new Vertex(0, 0, i), new Vertex(1, 0, i), new Vertex(1, 1, i), new Vertex(0, 1, 7) } });
                // Round 2 gives centre (2, 32, 302), start angle 0.5, end angle 3.5 and radius 20.
                cad.Drawing.Add(new Entity { Kind = EntityKind.Arc, Name = "Arc " + i, LayerName = "Layer " + i, Color = i, Style = 2 + i, Width = 4 + i, Vertices = { new Vertex(i, 30 + i, 300 + i) },
                    StartAngle = 0.5, EndAngle = 1.5 + i, Radius = 10 * i });
                cad.Drawing.Add(new Entity { Kind = EntityKind.Circle, Name = "Circle " + i, LayerName = "Layer " + i, Color = i, Style = 2 + i, Width = 4 + i, Vertices = { new Vertex(i, 40 + i, 400 + i) },
                    Radius = 20 * i });
                // The first vertex is the start point and the second is the end point.
                cad.Drawing.Add(new Entity { Kind = EntityKind.Line, Name = "Line " + i, LayerName = "Layer " + i, Color = i, Style = 2 + i, Width = 4 + i,
                    Vertices = { new Vertex(i, 50 + i, 500 + i), new Vertex(i, 60 + i, 600 + i) } });
                // Round 2 vertices are (0, 0, 72), (2, 0, 71) and (0, 2, 72).
                cad.Drawing.Add(new Entity { Kind = EntityKind.Surface, Name = "Surface " + i, LayerName = "Layer " + i,
                    Vertices = { new Vertex(0, 0, 70 + i), new Vertex(i, 0, 71), new Vertex(0, i, 72) } });
                // Text sets no Name, and Text_Get returns the Text string in its place. Round 2
                // gives height 5, rotation 0.5 and insertion style 5.
                cad.Drawing.Add(new Entity { Kind = EntityKind.Text, Text = "Text " + i, LayerName = "Layer " + i, Color = i, Vertices = { new Vertex(i, 80 + i, 800 + i) },
                    Height = 2.5 * i, Rotation = 0.25 * i, InsertionStyle = 3 + i });
            }
            // The session is opened once the drawing holds both rounds.
            hSession = cad.OpenTransacted();
        }

        public void Dispose()
        {
            cad.Dispose();
        }

        /// <summary>
        /// Collects the enumerator's items in order, and an empty enumerator gives an empty list.
        /// Each item must be a boxed Int64, because an unboxing cast from any other type throws
        /// InvalidCastException.
        /// </summary>
        private static List<Int64> Handles(IEnumerator array)
        {
            List<Int64> handles = new List<Int64>();
            while (array.MoveNext())
            {
                handles.Add((Int64)array.Current);
            }
            return handles;
        }

        /// <summary>
        /// The two handles of a kind, checked against the drawing's, first to last.
        /// </summary>
        private Int64 Second(EntityKind kind, IEnumerator array)
        {
            // Drains the enumerator, so each caller passes a fresh one from a
            // GetObjectIdCollection call.
            List<Int64> handles = Handles(array);
            // FindAll keeps the order in which entities were added, which interleaves the kinds
            // across rounds. Filtering by kind leaves that kind's two handles, round 1 first. An
            // extra, missing or reordered handle fails here, before any Get call is made.
            Assert.Equal(cad.Drawing.Entities.FindAll(entity => entity.Kind == kind).ConvertAll(entity => entity.Handle), handles);
            // Index 1 is the round-2 object.
            return handles[1];
        }

        [Fact]
        public void Points()
        {
            IEnumerator array;
            String name, layer_name;
            Double n, e, h;
            Int32 color;
            CSelvatroCivil3DImportWrapper.Point_GetObjectIdCollection(hSession, out array);
            CSelvatroCivil3DImportWrapper.Point_Get(hSession, Second(EntityKind.Point, array), out name, out layer_name, out n, out e, out h, out color);
            // Round 2 vertex (2, 12, 102) comes back as n, e and h, along with color 2.
            Assert.Equal(new object[] { "Point 2", "Layer 2", 2.0, 12.0, 102.0, 2 }, new object[] { name, layer_name, n, e, h, color });
        }

        [Fact]
        public void Cogo_points()
        {
            IEnumerator array;
            String name, layer_name, raw_description;
            Double n, e, h;
            CSelvatroCivil3DImportWrapper.AeccPoint_GetObjectIdCollection(hSession, out array);
            CSelvatroCivil3DImportWrapper.AeccPoint_Get(hSession, Second(EntityKind.AeccPoint, array), out name, out layer_name, out n, out e, out h, out raw_description);
            // The raw description comes back unchanged as "TREE 2".
            Assert.Equal(new object[] { "Cogo 2", "Layer 2", 2.0, 22.0, 202.0, "TREE 2" }, new object[] { name, layer_name, n, e, h, raw_description });
        }

        [Fact]
        public void Polylines()
        {
            IEnumerator array;
            String name, layer_name;
            Int32 color, style, width, point_count;
            Boolean is3d, is_closed;
            Double n, e, h, bulge;
            CSelvatroCivil3DImportWrapper.Polyline_GetObjectIdCollection(hSession, out array);
            Int64 handle = Second(EntityKind.Polyline, array);
            // Polyline_Get must run first, because its is3d output is passed to each
            // Polyline_GetPoint call.
            CSelvatroCivil3DImportWrapper.Polyline_Get(hSession, handle, out name, out layer_name, out color, out style, out width, out is3d, out is_closed, out point_count);
            // Style 2 + 2 gives 4 and width 4 + 2 gives 6; the point count is 3.
            Assert.Equal(new object[] { "Polyline 2", "Layer 2", 2, 4, 6, false, true, 3 }, new object[] { name, layer_name, color, style, width, is3d, is_closed, point_count });

            // Point indices start at 0, so index 1 is the middle vertex (2, 1, 5) with bulge 0.5.
            CSelvatroCivil3DImportWrapper.Polyline_GetPoint(hSession, handle, 1, is3d, out n, out e, out h, out bulge);
            Assert.Equal(new[] { 2.0, 1.0, 5.0, 0.5 }, new[] { n, e, h, bulge });
            // Index 2 is the last vertex; no bulge was given for it, so 0 comes back.
            CSelvatroCivil3DImportWrapper.Polyline_GetPoint(hSession, handle, 2, is3d, out n, out e, out h, out bulge);
            Assert.Equal(new[] { 2.0, 2.0, 5.0, 0.0 }, new[] { n, e, h, bulge });
        }

        [Fact]
        public void Layers()
        {
            IEnumerator array;
            String name;
            Int32 color, line_style, line_width, point_symbol, area_fill_style, area_transparency;
            Boolean is_hidden;
            CSelvatroCivil3DImportWrapper.Layer_GetObjectIdCollection(hSession, out array);
            // Layers are listed by Id, not by entity Handle, so Second does not apply here.
            List<Int64> ids = Handles(array);
            Assert.Equal(new[] { cad.Drawing.Layers[0].Id, cad.Drawing.Layers[1].Id }, ids);

            // Layer_Get takes the second Id, which belongs to the round-2 layer.
            CSelvatroCivil3DImportWrapper.Layer_Get(hSession, ids[1], out name, out color, out line_style, out line_width, out point_symbol, out area_fill_style, out area_transparency, out is_hidden);
            Assert.Equal(new object[] { "Layer 2", 2, 12, 22, 32, 42, 52, true },
                new object[] { name, color, line_style, line_width, point_symbol, area_fill_style, area_transparency, is_hidden });
        }

        [Fact]
        public void Polyface_meshes()
        {
            IEnumerator array;
            String name, layer_name;
            Int32 vertex_count, face_count, color;
            Double n, e, h;
            Int16 v0, v1, v2, v3;
            CSelvatroCivil3DImportWrapper.PolyFaceMesh_GetObjectIdCollection(hSession, out array);
            Int64 handle = Second(EntityKind.PolyFaceMesh, array);
            CSelvatroCivil3DImportWrapper.PolyFaceMesh_Get(hSession, handle, out name, out layer_name, out vertex_count, out face_count, out color);
            Assert.Equal(new object[] { "Mesh 2", "Layer 2", 4, 2, 2 }, new object[] { name, layer_name, vertex_count, face_count, color });

            // Vertex index 2 is the third vertex, (i, i, 3), which is (2, 2, 3) in round 2.
            CSelvatroCivil3DImportWrapper.PolyFaceMesh_GetVertex(hSession, handle, 2, out n, out e, out h);
            Assert.Equal(new[] { 2.0, 2.0, 3.0 }, new[] { n, e, h });
            // Face index 1 is the second face, and its four entries, including the negative one,
            // come back as stored.
            CSelvatroCivil3DImportWrapper.PolyFaceMesh_GetFace(hSession, handle, 1, out v0, out v1, out v2, out v3);
            Assert.Equal(new Int16[] { 1, 3, 4, -2 }, new[] { v0, v1, v2, v3 });
        }

        [Fact]
        public void Faces_3d()
        {
            IEnumerator array;
            String name, layer_name;
            Int32 color;
            Double n, e, h;
            CSelvatroCivil3DImportWrapper.Face3D_GetObjectIdCollection(hSession, out array);
            Int64 handle = Second(EntityKind.Face3D, array);
            CSelvatroCivil3DImportWrapper.Face3D_Get(hSession, handle, out name, out layer_name, out color);
            Assert.Equal(new object[] { "Face 2", "Layer 2", 2 }, new object[] { name, layer_name, color });

            // Index 3 is the fourth vertex, (0, 1, 7) in both rounds, so the name read above is
            // what tells the two faces apart.
            CSelvatroCivil3DImportWrapper.Face3D_GetVertex(hSession, handle, 3, out n, out e, out h);
            Assert.Equal(new[] { 0.0, 1.0, 7.0 }, new[] { n, e, h });
        }

        [Fact]
        public void Arcs()
        {
            IEnumerator array;
            String name, layer_name;
            Double center_n, center_e, center_h, start_angle, end_angle, radius;
            Int32 color, style, width;
            CSelvatroCivil3DImportWrapper.Arc_GetObjectIdCollection(hSession, out array);
            CSelvatroCivil3DImportWrapper.Arc_Get(hSession, Second(EntityKind.Arc, array), out name, out layer_name, out center_n, out center_e, out center_h, out start_angle,
                out end_angle, out radius, out color, out style, out width);
            // Angles come back as given: start 0.5 and end 1.5 + 2 = 3.5. The radius is 10 * 2 =
            // 20.
            Assert.Equal(new object[] { "Arc 2", "Layer 2", 2.0, 32.0, 302.0, 0.5, 3.5, 20.0, 2, 4, 6 },
                new object[] { name, layer_name, center_n, center_e, center_h, start_angle, end_angle, radius, color, style, width });
        }

        [Fact]
        public void Circles()
        {
            IEnumerator array;
            String name, layer_name;
            Double center_n, center_e, center_h, radius;
            Int32 color, style, width;
            CSelvatroCivil3DImportWrapper.Circle_GetObjectIdCollection(hSession, out array);
            CSelvatroCivil3DImportWrapper.Circle_Get(hSession, Second(EntityKind.Circle, array), out name, out layer_name, out center_n, out center_e, out center_h,
                out radius, out color, out style, out width);
            // Centre (2, 42, 402) and radius 20 * 2 = 40.
            Assert.Equal(new object[] { "Circle 2", "Layer 2", 2.0, 42.0, 402.0, 40.0, 2, 4, 6 },
                new object[] { name, layer_name, center_n, center_e, center_h, radius, color, style, width });
        }

        [Fact]
        public void Lines()
        {
            IEnumerator array;
            String name, layer_name;
            Double start_n, start_e, start_h, end_n, end_e, end_h;
            Int32 color, style, width;
            CSelvatroCivil3DImportWrapper.Line_GetObjectIdCollection(hSession, out array);
            CSelvatroCivil3DImportWrapper.Line_Get(hSession, Second(EntityKind.Line, array), out name, out layer_name, out start_n, out start_e, out start_h,
                out end_n, out end_e, out end_h, out color, out style, out width);
            // Start (2, 52, 502) and end (2, 62, 602), in the order the vertices were added.
            Assert.Equal(new object[] { "Line 2", "Layer 2", 2.0, 52.0, 502.0, 2.0, 62.0, 602.0, 2, 4, 6 },
                new object[] { name, layer_name, start_n, start_e, start_h, end_n, end_e, end_h, color, style, width });
        }

        [Fact]
        public void Tin_surfaces()
        {
            IEnumerator array;
            String name, layer_name;
            Int32 vertex_count;
            Double n, e, h;
            CSelvatroCivil3DImportWrapper.Surface_GetObjectIdCollection(hSession, out array);
            Int64 handle = Second(EntityKind.Surface, array);
            CSelvatroCivil3DImportWrapper.Surface_Get(hSession, handle, out name, out layer_name, out vertex_count);
            // The vertex count is 3.
            Assert.Equal(new object[] { "Surface 2", "Layer 2", 3 }, new object[] { name, layer_name, vertex_count });

            // Index 1 is the second vertex, (i, 0, 71), which is (2, 0, 71) in round 2.
            CSelvatroCivil3DImportWrapper.Surface_GetVertex(hSession, handle, 1, out n, out e, out h);
            Assert.Equal(new[] { 2.0, 0.0, 71.0 }, new[] { n, e, h });
            // Surface_GetVertices returns every vertex at once, in the order they were added, as
            // TinSurfaceVertex values with N, E and H.
            TinSurfaceVertex[] vertices = CSelvatroCivil3DImportWrapper.Surface_GetVertices(hSession, handle);
            Assert.Equal(new[] { 0.0, 0.0, 72.0, 2.0, 0.0, 71.0, 0.0, 2.0, 72.0 },
                new[] { vertices[0].N, vertices[0].E, vertices[0].H, vertices[1].N, vertices[1].E, vertices[1].H, vertices[2].N, vertices[2].E, vertices[2].H });
        }

        [Fact]
        public void Texts()
        {
            IEnumerator array;
            String text, layer_name;
            Double n, e, h, text_height, rotation_angle;
            Int32 insertion_style, color;
            CSelvatroCivil3DImportWrapper.Text_GetObjectIdCollection(hSession, out array);
            CSelvatroCivil3DImportWrapper.Text_Get(hSession, Second(EntityKind.Text, array), out text, out layer_name, out n, out e, out h, out text_height, out rotation_angle,
                out insertion_style, out color);
            // Height 2.5 * 2 = 5, rotation 0.25 * 2 = 0.5 and insertion style 3 + 2 = 5.
            Assert.Equal(new object[] { "Text 2", "Layer 2", 2.0, 82.0, 802.0, 5.0, 0.5, 5, 2 },
                new object[] { text, layer_name, n, e, h, text_height, rotation_angle, insertion_style, color });
        }

        [Fact]
        public void A_handle_of_another_kind_leaves_the_not_read_defaults()
        {
            IEnumerator array;
            String name, layer_name;
            Double n, e, h;
            Int32 color;
            CSelvatroCivil3DImportWrapper.Line_GetObjectIdCollection(hSession, out array);
            // A Line handle is passed to Point_Get. The call does not throw but leaves its outputs
            // at default values.
            CSelvatroCivil3DImportWrapper.Point_Get(hSession, Second(EntityKind.Line, array), out name, out layer_name, out n, out e, out h, out color);
            // Boxed Double.NaN compares equal to itself through Double.Equals, so the NaN entries
            // can be checked this way. The color default is -1, not 0.
            Assert.Equal(new object[] { "", "", Double.NaN, Double.NaN, Double.NaN, -1 }, new object[] { name, layer_name, n, e, h, color });
            // The failure shows up in the trace text, named by the call.
            Assert.Contains("Point_Get failed", cad.Traced);
        }
    }
}
