/*
 * Reads drawing entities (points, polylines, layers, meshes, 3D faces, arcs, circles, lines,
 * surfaces and text) out of a Civil 3D session through a plugin object that AutoCAD supplies by
 * ProgID. Each method builds an object array holding a session handle, usually an entity handle or
 * id, and placeholder values, then passes it to Wrapper.WrapperMethodCall. It then reads its out
 * values back from fixed positions of that same array, where the late-bound call writes its
 * by-reference results. The ..._GetObjectIdCollection methods give an enumerator of ids, while
 * each ..._Get method reads one entity by a long handle or id. Polyline_Get, PolyFaceMesh_Get and
 * Surface_Get report counts alongside per-index readers for points, vertices and faces. No state
 * is kept between calls, so on a failed call every out value keeps its starting value, for example
 * NaN coordinates and color -1 from Point_Get.
 */
using System;
using System.Collections.Generic;
using Autodesk.AutoCAD.Interop;
using Autodesk.AutoCAD.Interop.Common;

using SelvatroToCivil3DPlugin;

namespace PellaNex
{
    /// <summary>
    /// All members are static and stateless, and every call names the same plugin class by a
    /// repeated ProgID string, so renaming that class means changing every call here. Each method
    /// depends on the array order matching the plugin method's parameter list exactly: inputs
    /// first, then one slot per out value in declaration order.
    /// </summary>
    public static class CSelvatroCivil3DImportWrapper
    {

        // ********************************* POINT ************************************
        /// <summary>
        /// To get points attributes
        /// </summary>
        public static void Point_Get(int hSession, long handle, out string name, out string layer_name, out double n, out double e, out double h, out Int32 color)
        {
            // These starting values double as the result on failure: Wrapper logs and returns
            // null, the array still holds these boxed values, and the casts below return them
            // unchanged.
            name = String.Empty;
            layer_name = String.Empty;
            n = Double.NaN;
            e = Double.NaN;
            h = Double.NaN;
            color = -1;

            // Slots 0 and 1 are inputs and slots 2 to 7 are placeholders for the plugin to
            // overwrite; their boxed types (string, double, Int32) are what the late-bound call
            // receives.
            object[] parameters = new object[] { hSession, handle, name, layer_name, n, e, h, color };
            // The return value is ignored; results arrive only through the parameters array.
            Wrapper.WrapperMethodCall<ISelvatroToCivil3DImportExportPlugin>("SelvatroToCivil3DPlugin2017.CSelvatroToCivil3DImportExportPluginImpl2017", "Point_Get", parameters);
            name = (String)parameters[2];
            layer_name = (String)parameters[3];
            // Unboxing needs the exact boxed type, so the plugin must write a Double back into
            // this slot; any other type throws InvalidCastException here, outside Wrapper's
            // try/catch.
            n = (Double)parameters[4];
            e = (Double)parameters[5];
            h = (Double)parameters[6];
            // Color is read from slot 7 and stays -1 if the call did not run.
            color = (Int32)parameters[7];
        }

        /// <summary>
        /// To get points Id Collection
        /// </summary>
        public static void Point_GetObjectIdCollection(int hSession, out System.Collections.IEnumerator array)
        {
            // Stays null if the call fails, so callers must check for null before enumerating.
            array = null;

            // Slot 1 receives the enumerator of object ids that the plugin writes back.
            object[] parameters = new object[] { hSession, array };
            Wrapper.WrapperMethodCall<ISelvatroToCivil3DImportExportPlugin>("SelvatroToCivil3DPlugin2017.CSelvatroToCivil3DImportExportPluginImpl2017", "Point_GetObjectIdCollection", parameters);
            // A reference cast: null passes through unchanged, while an object that is not an
            // IEnumerator throws InvalidCastException.
            array = (System.Collections.IEnumerator)parameters[1];
        }

        // ********************************* AECC POINT ************************************
        /// <summary>
        /// To get AECC points attributes
        /// </summary>
        public static void AeccPoint_Get(int hSession, long handle, out string name, out string layer_name, out double n, out double e, out double h, out string raw_description)
        {
            name = String.Empty;
            layer_name = String.Empty;
            n = Double.NaN;
            e = Double.NaN;
            h = Double.NaN;
            raw_description = string.Empty;

            // Same layout as Point_Get, except that slot 7 carries raw_description as a string
            // instead of an Int32 color.
            object[] parameters = new object[] { hSession, handle, name, layer_name, n, e, h, raw_description };
            Wrapper.WrapperMethodCall<ISelvatroToCivil3DImportExportPlugin>("SelvatroToCivil3DPlugin2017.CSelvatroToCivil3DImportExportPluginImpl2017", "AeccPoint_Get", parameters);
            name = (String)parameters[2];
            layer_name = (String)parameters[3];
            n = (Double)parameters[4];
            e = (Double)parameters[5];
            h = (Double)parameters[6];
            // raw_description stays an empty string when the call fails.
            raw_description = (String)parameters[7];
        }

        /// <summary>
        /// To get AECC points Id Collection
        /// </summary>
        public static void AeccPoint_GetObjectIdCollection(int hSession, out System.Collections.IEnumerator array)
        {
            array = null;

            object[] parameters = new object[] { hSession, array };
            // Same pattern as Point_GetObjectIdCollection, but asks the plugin for the AECC point
            // ids.
            Wrapper.WrapperMethodCall<ISelvatroToCivil3DImportExportPlugin>("SelvatroToCivil3DPlugin2017.CSelvatroToCivil3DImportExportPluginImpl2017", "AeccPoint_GetObjectIdCollection", parameters);
            array = (System.Collections.IEnumerator)parameters[1];
        }

        // ********************************* POLYLINES ************************************
        /// <summary>
        /// To get a polyline object ids collection
        /// </summary>
        public static void Polyline_GetObjectIdCollection(int hSession, out System.Collections.IEnumerator array)
        {
            array = null;

            object[] parameters = new object[] { hSession, array };
            // Returns polyline ids in slot 1; each can be passed as the handle of Polyline_Get and
            // Polyline_GetPoint.
            Wrapper.WrapperMethodCall<ISelvatroToCivil3DImportExportPlugin>("SelvatroToCivil3DPlugin2017.CSelvatroToCivil3DImportExportPluginImpl2017", "Polyline_GetObjectIdCollection", parameters);
            array = (System.Collections.IEnumerator)parameters[1];
        }

        /// <summary>
        /// To get a polyline attribbutes
        /// </summary>
        public static void Polyline_Get(int hSession, long handle, out string name, out string layer_name, out Int32 color, out Int32 style, out Int32 width, out bool is3d, out bool is_closed, out Int32 point_count)
        {

            name = String.Empty;
            layer_name = String.Empty;
            color = -1;
            style = 0;
            width = 0;
            is3d = false;
            is_closed = false;
            // point_count starts at 0, so after a failed call a loop bounded by point_count runs
            // no times.
            point_count = 0;

            // Ten slots: session and handle in 0 and 1, then eight out values in 2 to 9 in this
            // exact order; is3d and is_closed are boxed as bool, so the plugin must write bools
            // back into them.
            object[] parameters = new object[] { hSession, handle, name, layer_name, color, style, width, is3d, is_closed, point_count };
            Wrapper.WrapperMethodCall<ISelvatroToCivil3DImportExportPlugin>("SelvatroToCivil3DPlugin2017.CSelvatroToCivil3DImportExportPluginImpl2017", "Polyline_Get", parameters);
            name = (String)parameters[2];
            layer_name = (String)parameters[3];
            color = (Int32)parameters[4];
            style = (Int32)parameters[5];
            width = (Int32)parameters[6];
            is3d = (bool)parameters[7];
            is_closed = (bool)parameters[8];
            // point_count is what a caller has to bound its Polyline_GetPoint loop by.
            point_count = (Int32)parameters[9];
        }

        /// <summary>
        /// To get a polyline point
        /// </summary>
        public static void Polyline_GetPoint(int hSession, long handle, Int32 point_id, bool is3d, out double n, out double e, out double h, out double bulge)
        {
            n = Double.NaN;
            e = Double.NaN;
            h = Double.NaN;
            // bulge also starts at NaN, so a failed call yields NaN for all four values rather
            // than a zero bulge.
            bulge = Double.NaN;

            // point_id and is3d are inputs in slots 2 and 3, so outputs start at slot 4; is3d is
            // supplied by the caller, for example the value Polyline_Get reported.
            object[] parameters = new object[] { hSession, handle, point_id, is3d, n, e, h, bulge };
            Wrapper.WrapperMethodCall<ISelvatroToCivil3DImportExportPlugin>("SelvatroToCivil3DPlugin2017.CSelvatroToCivil3DImportExportPluginImpl2017", "Polyline_GetPoint", parameters);
            n = (Double)parameters[4];
            e = (Double)parameters[5];
            h = (Double)parameters[6];
            // bulge comes from slot 7, the last slot.
            bulge = (Double)parameters[7];
        }

        // ********************************* LAYERS ************************************
        /// <summary>
        /// To get a layer object ids collection
        /// </summary>
        public static void Layer_GetObjectIdCollection(int hSession, out System.Collections.IEnumerator array)
        {
            array = null;

            object[] parameters = new object[] { hSession, array };
            // Returns layer ids in slot 1; each can be passed as the layer_id of Layer_Get.
            Wrapper.WrapperMethodCall<ISelvatroToCivil3DImportExportPlugin>("SelvatroToCivil3DPlugin2017.CSelvatroToCivil3DImportExportPluginImpl2017", "Layer_GetObjectIdCollection", parameters);
            array = (System.Collections.IEnumerator)parameters[1];
        }

        /// <summary>
        /// To get a layer attributes
        /// </summary>
        public static void Layer_Get(int hSession, long layer_id, out string name, out Int32 color, out Int32 line_style, out Int32 line_width, out Int32 point_symbol, out Int32 area_fill_style, out Int32 area_transparency, out bool is_hidden)
        {

            name = String.Empty;
            color = -1;
            line_style = 0;
            line_width = 0;
            point_symbol = 0;
            area_fill_style = 0;
            area_transparency = 0;
            is_hidden = false;

            // There is no layer_name slot, so later indices are one lower than in Polyline_Get:
            // color is slot 3 here and slot 4 there.
            object[] parameters = new object[] { hSession, layer_id, name, color, line_style, line_width, point_symbol, area_fill_style, area_transparency, is_hidden };
            Wrapper.WrapperMethodCall<ISelvatroToCivil3DImportExportPlugin>("SelvatroToCivil3DPlugin2017.CSelvatroToCivil3DImportExportPluginImpl2017", "Layer_Get", parameters);
            name = (String)parameters[2];
            color = (Int32)parameters[3];
            line_style = (Int32)parameters[4];
            line_width = (Int32)parameters[5];
            point_symbol = (Int32)parameters[6];
            area_fill_style = (Int32)parameters[7];
            area_transparency = (Int32)parameters[8];
            // is_hidden is unboxed as bool from slot 9 and stays false if the call fails.
            is_hidden = (bool)parameters[9];

        }

        // ********************************* POLYLINEFACEMESH ************************************
        /// <summary>
        /// To get a polyline face mesh
        /// </summary>
        public static void PolyFaceMesh_GetObjectIdCollection(int hSession, out System.Collections.IEnumerator array)
        {
            array = null;

            object[] parameters = new object[] { hSession, array };
            // Returns polyface mesh ids in slot 1 for PolyFaceMesh_Get, PolyFaceMesh_GetVertex and
            // PolyFaceMesh_GetFace.
            Wrapper.WrapperMethodCall<ISelvatroToCivil3DImportExportPlugin>("SelvatroToCivil3DPlugin2017.CSelvatroToCivil3DImportExportPluginImpl2017", "PolyFaceMesh_GetObjectIdCollection", parameters);
            array = (System.Collections.IEnumerator)parameters[1];
        }

        /// <summary>
        /// Reads a mesh header; vertex_count and face_count start at 0, so a failed call reports an
        /// empty mesh with color -1.
        /// </summary>
        public static void PolyFaceMesh_Get(int hSession, long mesh_id, out string name, out string layer_name, out Int32 vertex_count, out Int32 face_count, out Int32 color){

            name = String.Empty;
            layer_name = String.Empty;
            vertex_count = 0;
            face_count = 0;
            color = -1;

            object[] parameters = new object[] { hSession, mesh_id, name, layer_name, vertex_count, face_count, color };
            Wrapper.WrapperMethodCall<ISelvatroToCivil3DImportExportPlugin>("SelvatroToCivil3DPlugin2017.CSelvatroToCivil3DImportExportPluginImpl2017", "PolyFaceMesh_Get", parameters);
            name = (String)parameters[2];
            layer_name = (String)parameters[3];
            vertex_count = (Int32)parameters[4];
            face_count = (Int32)parameters[5];
            color = (Int32)parameters[6];
        }

        /// <summary>
        /// Reads one mesh vertex by vertex_id; the three outputs sit in slots 3 to 5 after the
        /// three inputs and stay NaN if the call fails.
        /// </summary>
        public static void PolyFaceMesh_GetVertex(int hSession, long mesh_id, Int32 vertex_id, out double n, out double e, out double h)
        {
            n = Double.NaN;
            e = Double.NaN;
            h = Double.NaN;

            object[] parameters = new object[] { hSession, mesh_id, vertex_id, n, e, h };
            Wrapper.WrapperMethodCall<ISelvatroToCivil3DImportExportPlugin>("SelvatroToCivil3DPlugin2017.CSelvatroToCivil3DImportExportPluginImpl2017", "PolyFaceMesh_GetVertex", parameters);
            n = (Double)parameters[3];
            e = (Double)parameters[4];
            h = (Double)parameters[5];
        }

        /// <summary>
        /// Reads the four vertex references of one face as Int16 values, each starting at -1, which
        /// is what all four hold after a failed call.
        /// </summary>
        public static void PolyFaceMesh_GetFace(int hSession, long mesh_id, Int32 face_id, out Int16 v0, out Int16 v1, out Int16 v2, out Int16 v3)
        {
            v0 = -1;
            v1 = -1;
            v2 = -1;
            v3 = -1;

            object[] parameters = new object[] { hSession, mesh_id, face_id, v0, v1, v2, v3 };
            Wrapper.WrapperMethodCall<ISelvatroToCivil3DImportExportPlugin>("SelvatroToCivil3DPlugin2017.CSelvatroToCivil3DImportExportPluginImpl2017", "PolyFaceMesh_GetFace", parameters);
            // The plugin must write boxed Int16 values back, since unboxing an Int32 to Int16
            // throws InvalidCastException.
            v0 = (Int16)parameters[3];
            v1 = (Int16)parameters[4];
            v2 = (Int16)parameters[5];
            v3 = (Int16)parameters[6];
        }

        // ********************************* 3DFACE ************************************
        public static void Face3D_GetObjectIdCollection(int hSession, out System.Collections.IEnumerator array)
        {
            array = null;

            object[] parameters = new object[] { hSession, array };
            // Returns 3D face ids in slot 1 for Face3D_Get and Face3D_GetVertex.
            Wrapper.WrapperMethodCall<ISelvatroToCivil3DImportExportPlugin>("SelvatroToCivil3DPlugin2017.CSelvatroToCivil3DImportExportPluginImpl2017", "Face3D_GetObjectIdCollection", parameters);
            array = (System.Collections.IEnumerator)parameters[1];
        }

        /// <summary>
        /// Reads a 3D face's name, layer and color only; its corner coordinates come from
        /// Face3D_GetVertex.
        /// </summary>
        public static void Face3D_Get(int hSession, long face_id, out string name, out string layer_name, out Int32 color)
        {
            name = String.Empty;
            layer_name = String.Empty;
            color = -1;

            object[] parameters = new object[] { hSession, face_id, name, layer_name, color };
            Wrapper.WrapperMethodCall<ISelvatroToCivil3DImportExportPlugin>("SelvatroToCivil3DPlugin2017.CSelvatroToCivil3DImportExportPluginImpl2017", "Face3D_Get", parameters);
            name = (String)parameters[2];
            layer_name = (String)parameters[3];
            color = (Int32)parameters[4];
        }

        /// <summary>
        /// vertex_id is Int16 here, unlike the Int32 ids used by the mesh and surface vertex
        /// readers, so it reaches the plugin as a boxed Int16.
        /// </summary>
        public static void Face3D_GetVertex(int hSession, Int64 face_id, Int16 vertex_id, out double n, out double e, out double h)
        {
            n = Double.NaN;
            e = Double.NaN;
            h = Double.NaN;

            object[] parameters = new object[] { hSession, face_id, vertex_id, n, e, h };
            Wrapper.WrapperMethodCall<ISelvatroToCivil3DImportExportPlugin>("SelvatroToCivil3DPlugin2017.CSelvatroToCivil3DImportExportPluginImpl2017", "Face3D_GetVertex", parameters);
            n = (Double)parameters[3];
            e = (Double)parameters[4];
            h = (Double)parameters[5];
        }

        // ********************************* ARC ************************************
        public static void Arc_GetObjectIdCollection(int hSession, out System.Collections.IEnumerator array)
        {
            array = null;

            object[] parameters = new object[] { hSession, array };
            // Returns arc ids in slot 1 for Arc_Get.
            Wrapper.WrapperMethodCall<ISelvatroToCivil3DImportExportPlugin>("SelvatroToCivil3DPlugin2017.CSelvatroToCivil3DImportExportPluginImpl2017", "Arc_GetObjectIdCollection", parameters);
            array = (System.Collections.IEnumerator)parameters[1];
        }

        /// <summary>
        /// Thirteen slots: two inputs, then name, layer_name, centre n, e and h, start and end
        /// angle, radius, and finally color, style and width in slots 10 to 12.
        /// </summary>
        public static void Arc_Get(int hSession, Int64 id, out string name, out string layer_name, out double center_n, out double center_e, out double center_h, out double start_angle,
            out double end_angle, out double radius, out Int32 color, out Int32 style, out Int32 width)
        {
            name = String.Empty;
            layer_name = String.Empty;
            center_n =  Double.NaN;
            center_e =  Double.NaN;
            center_h = Double.NaN;
            start_angle = Double.NaN;
            end_angle = Double.NaN;
            radius = Double.NaN;
            // color, style and width fall back to 0 here rather than the -1 color used by
            // Point_Get, so a failed call reports color 0.
            color = 0;
            style = 0;
            width = 0;

            object[] parameters = new object[] { hSession, id, name, layer_name, center_n, center_e, center_h, start_angle, end_angle, radius, color, style, width };
            Wrapper.WrapperMethodCall<ISelvatroToCivil3DImportExportPlugin>("SelvatroToCivil3DPlugin2017.CSelvatroToCivil3DImportExportPluginImpl2017", "Arc_Get", parameters);
            name = (String)parameters[2];
            layer_name = (String)parameters[3];
            center_n = (Double)parameters[4];
            center_e = (Double)parameters[5];
            center_h = (Double)parameters[6];
            start_angle =  (Double)parameters[7];
            end_angle = (Double)parameters[8];
            radius = (Double)parameters[9];
            color = (Int32)parameters[10];
            style = (Int32)parameters[11];
            width = (Int32)parameters[12];
        }

        // ********************************* CIRCLE ************************************
        public static void Circle_GetObjectIdCollection(int hSession, out System.Collections.IEnumerator array)
        {
            array = null;

            object[] parameters = new object[] { hSession, array };
            // Returns circle ids in slot 1 for Circle_Get.
            Wrapper.WrapperMethodCall<ISelvatroToCivil3DImportExportPlugin>("SelvatroToCivil3DPlugin2017.CSelvatroToCivil3DImportExportPluginImpl2017", "Circle_GetObjectIdCollection", parameters);
            array = (System.Collections.IEnumerator)parameters[1];
        }

        /// <summary>
        /// Same as Arc_Get without the two angles, so radius moves to slot 7 and color, style and
        /// width to slots 8 to 10.
        /// </summary>
        public static void Circle_Get(int hSession, Int64 id, out string name, out string layer_name, out double center_n, out double center_e, 
            out double center_h, out double radius, out Int32 color, out Int32 style, out Int32 width)
        {
            name = String.Empty;
            layer_name = String.Empty;
            center_n =  Double.NaN;
            center_e =  Double.NaN;
            center_h = Double.NaN;
            radius = Double.NaN;
            color = 0;
            style = 0;
            width = 0;

            object[] parameters = new object[] { hSession, id, name, layer_name, center_n, center_e, center_h, radius, color, style, width };
            Wrapper.WrapperMethodCall<ISelvatroToCivil3DImportExportPlugin>("SelvatroToCivil3DPlugin2017.CSelvatroToCivil3DImportExportPluginImpl2017", "Circle_Get", parameters);
            name = (String)parameters[2];
            layer_name = (String)parameters[3];
            center_n = (Double)parameters[4];
            center_e = (Double)parameters[5];
            center_h = (Double)parameters[6];
            radius = (Double)parameters[7];
            color = (Int32)parameters[8];
            style = (Int32)parameters[9];
            width = (Int32)parameters[10];
        }

        // ********************************* LINE ************************************
        public static void Line_GetObjectIdCollection(int hSession, out System.Collections.IEnumerator array)
        {
            array = null;

            object[] parameters = new object[] { hSession, array };
            // Returns line ids in slot 1 for Line_Get.
            Wrapper.WrapperMethodCall<ISelvatroToCivil3DImportExportPlugin>("SelvatroToCivil3DPlugin2017.CSelvatroToCivil3DImportExportPluginImpl2017", "Line_GetObjectIdCollection", parameters);
            array = (System.Collections.IEnumerator)parameters[1];
        }

        /// <summary>
        /// Start n, e and h sit in slots 4 to 6 and end n, e and h in slots 7 to 9; color, style
        /// and width follow in 10 to 12 and fall back to 0.
        /// </summary>
        public static void Line_Get(int hSession, Int64 id, out string name, out string layer_name, out double start_n, out double start_e, out double start_h,
            out double end_n, out double end_e, out double end_h, out Int32 color, out Int32 style, out Int32 width)
        {
            name = String.Empty;
            layer_name = String.Empty;
            start_n = Double.NaN;
            start_e = Double.NaN;
            start_h = Double.NaN;
            end_n = Double.NaN;
            end_e = Double.NaN;
            end_h = Double.NaN;
            color = 0;
            style = 0;
            width = 0;

            object[] parameters = new object[] { hSession, id, name, layer_name, start_n, start_e, start_h, end_n, end_e, end_h, color, style, width };
            Wrapper.WrapperMethodCall<ISelvatroToCivil3DImportExportPlugin>("SelvatroToCivil3DPlugin2017.CSelvatroToCivil3DImportExportPluginImpl2017", "Line_Get", parameters);
            name = (String)parameters[2];
            layer_name = (String)parameters[3];
            start_n = (Double)parameters[4];
            start_e = (Double)parameters[5];
            start_h = (Double)parameters[6];
            end_n = (Double)parameters[7];
            end_e = (Double)parameters[8];
            end_h = (Double)parameters[9];
            color = (Int32)parameters[10];
            style = (Int32)parameters[11];
            width = (Int32)parameters[12];
        }

        // ********************************* SURFACE ************************************
        public static void Surface_GetObjectIdCollection(int hSession, out System.Collections.IEnumerator array)
        {
            array = null;

            object[] parameters = new object[] { hSession, array };
            // Returns surface ids in slot 1 for Surface_Get, Surface_GetVertex and
            // Surface_GetVertices.
            Wrapper.WrapperMethodCall<ISelvatroToCivil3DImportExportPlugin>("SelvatroToCivil3DPlugin2017.CSelvatroToCivil3DImportExportPluginImpl2017", "Surface_GetObjectIdCollection", parameters);
            array = (System.Collections.IEnumerator)parameters[1];
        }

        /// <summary>
        /// Returns only name, layer_name and vertex_count; the vertices themselves come from
        /// Surface_GetVertex one at a time or from Surface_GetVertices in a single call.
        /// </summary>
        public static void Surface_Get(int hSession, Int64 id, out string name, out string layer_name, out Int32 vertex_count)
        {
            name = String.Empty;
            layer_name = String.Empty;
            vertex_count = 0;

            object[] parameters = new object[] { hSession, id, name, layer_name, vertex_count };
            Wrapper.WrapperMethodCall<ISelvatroToCivil3DImportExportPlugin>("SelvatroToCivil3DPlugin2017.CSelvatroToCivil3DImportExportPluginImpl2017", "Surface_Get", parameters);
            name = (String)parameters[2];
            layer_name = (String)parameters[3];
            vertex_count = (Int32)parameters[4];
        }

        /// <summary>
        /// Reads one surface vertex by vertex_id; the outputs in slots 3 to 5 stay NaN if the call
        /// fails.
        /// </summary>
        public static void Surface_GetVertex(int hSession, Int64 id, Int32 vertex_id, out double n, out double e, out double h)
        {
            n = Double.NaN;
            e = Double.NaN;
            h = Double.NaN;

            object[] parameters = new object[] { hSession, id, vertex_id, n, e, h };
            Wrapper.WrapperMethodCall<ISelvatroToCivil3DImportExportPlugin>("SelvatroToCivil3DPlugin2017.CSelvatroToCivil3DImportExportPluginImpl2017", "Surface_GetVertex", parameters);
            n =  (Double)parameters[3];
            e =  (Double)parameters[4];
            h =  (Double)parameters[5];
        }

        /// <summary>
        /// Unlike the other readers, this uses the plugin method's return value instead of the
        /// parameters array; a failed call's null becomes a null array, and any other type throws
        /// InvalidCastException.
        /// </summary>
        public static TinSurfaceVertex[] Surface_GetVertices(Int32 hSession, Int64 id)
        {
            return (TinSurfaceVertex[])Wrapper.WrapperMethodCall<ISelvatroToCivil3DImportExportPlugin>("SelvatroToCivil3DPlugin2017.CSelvatroToCivil3DImportExportPluginImpl2017",
            "Surface_GetVertices",
            new object[] { hSession, id });
        }

        // ********************************* TEXT ************************************
        public static void Text_GetObjectIdCollection(int hSession, out System.Collections.IEnumerator array)
        {
            array = null;

            object[] parameters = new object[] { hSession, array };
            Wrapper.WrapperMethodCall<ISelvatroToCivil3DImportExportPlugin>("SelvatroToCivil3DPlugin2017.CSelvatroToCivil3DImportExportPluginImpl2017", "Text_GetObjectIdCollection", parameters);
            array = (System.Collections.IEnumerator)parameters[1];
        }

        /// <summary>
        /// text takes slot 2 where the other readers keep name; text_height and rotation_angle
        /// start at NaN, insertion_style at 0 and color at -1 as in Point_Get.
        /// </summary>
        public static void Text_Get(int hSession, Int64 id, out string text, out string layer_name, out double n,out double e, out double h, out double text_height, out double rotation_angle, out Int32 insertion_style, out Int32 color)
        {
            text = String.Empty;
            layer_name = String.Empty;
            n = Double.NaN;
            e = Double.NaN;
            h = Double.NaN;
            text_height = Double.NaN;
            rotation_angle = Double.NaN;
            insertion_style = 0;
            color = -1;
            
            object[] parameters = new object[] { hSession, id, text, layer_name, n, e, h, text_height, rotation_angle, insertion_style, color };
            Wrapper.WrapperMethodCall<ISelvatroToCivil3DImportExportPlugin>("SelvatroToCivil3DPlugin2017.CSelvatroToCivil3DImportExportPluginImpl2017", "Text_Get", parameters);
            text = (String)parameters[2];
            layer_name = (String)parameters[3];
            n = (Double)parameters[4];
            e = (Double)parameters[5];
            h = (Double)parameters[6];
            text_height = (Double)parameters[7];            
            rotation_angle = (Double)parameters[8];
            insertion_style = (Int32)parameters[9];
            // color is the last of the eleven slots.
            color = (Int32)parameters[10];
        }

    }

}
