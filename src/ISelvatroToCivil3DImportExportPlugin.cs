/*
 * Declares the read side of the plug-in. For every entity kind, and for layers, a
 * _GetObjectIdCollection call yields an enumerator of Int64 handles, and a _Get call takes one of
 * those handles and returns its fields as out parameters. Polylines, polyface meshes and surfaces
 * report a count from _Get, and the caller then walks indices below that count with a per-index
 * call. Coordinates come as n, e, h.
 */
using System;
using System.Collections;

namespace SelvatroToCivil3DPlugin
{
    /// <summary>
    /// Entity reads of the import/export plugin, in the argument order of
    /// CSelvatroCivil3DImportWrapper.
    /// </summary>
    public interface ISelvatroToCivil3DImportExportPlugin
    {
        void Point_Get(Int32 hSession, Int64 handle, out String name, out String layer_name, out Double n, out Double e, out Double h, out Int32 color);
        /// <summary>
        /// The enumerator's items are boxed Int64 handles, valid only for the same session.
        /// </summary>
        void Point_GetObjectIdCollection(Int32 hSession, out IEnumerator array);

        void AeccPoint_Get(Int32 hSession, Int64 handle, out String name, out String layer_name, out Double n, out Double e, out Double h, out String raw_description);
        void AeccPoint_GetObjectIdCollection(Int32 hSession, out IEnumerator array);

        void Polyline_GetObjectIdCollection(Int32 hSession, out IEnumerator array);
        /// <summary>
        /// point_count is the exclusive upper bound for point_id in Polyline_GetPoint.
        /// </summary>
        void Polyline_Get(Int32 hSession, Int64 handle, out String name, out String layer_name, out Int32 color, out Int32 style, out Int32 width, out Boolean is3d, out Boolean is_closed, out Int32 point_count);
        /// <summary>
        /// is3d is the value Polyline_Get returned for the same handle.
        /// </summary>
        void Polyline_GetPoint(Int32 hSession, Int64 handle, Int32 point_id, Boolean is3d, out Double n, out Double e, out Double h, out Double bulge);

        void Layer_GetObjectIdCollection(Int32 hSession, out IEnumerator array);
        void Layer_Get(Int32 hSession, Int64 layer_id, out String name, out Int32 color, out Int32 line_style, out Int32 line_width, out Int32 point_symbol, out Int32 area_fill_style, out Int32 area_transparency, out Boolean is_hidden);

        void PolyFaceMesh_GetObjectIdCollection(Int32 hSession, out IEnumerator array);
        void PolyFaceMesh_Get(Int32 hSession, Int64 mesh_id, out String name, out String layer_name, out Int32 vertex_count, out Int32 face_count, out Int32 color);
        void PolyFaceMesh_GetVertex(Int32 hSession, Int64 mesh_id, Int32 vertex_id, out Double n, out Double e, out Double h);
        /// <summary>
        /// Returns one face as four Int16 values, while vertex_id in PolyFaceMesh_GetVertex is
        /// Int32.
        /// </summary>
        void PolyFaceMesh_GetFace(Int32 hSession, Int64 mesh_id, Int32 face_id, out Int16 v0, out Int16 v1, out Int16 v2, out Int16 v3);

        void Face3D_GetObjectIdCollection(Int32 hSession, out IEnumerator array);
        void Face3D_Get(Int32 hSession, Int64 face_id, out String name, out String layer_name, out Int32 color);
        /// <summary>
        /// Face3D_Get reports no vertex count, and the index here is Int16.
        /// </summary>
        void Face3D_GetVertex(Int32 hSession, Int64 face_id, Int16 vertex_id, out Double n, out Double e, out Double h);

        void Arc_GetObjectIdCollection(Int32 hSession, out IEnumerator array);
        void Arc_Get(Int32 hSession, Int64 id, out String name, out String layer_name, out Double center_n, out Double center_e, out Double center_h, out Double start_angle,
            out Double end_angle, out Double radius, out Int32 color, out Int32 style, out Int32 width);

        void Circle_GetObjectIdCollection(Int32 hSession, out IEnumerator array);
        void Circle_Get(Int32 hSession, Int64 id, out String name, out String layer_name, out Double center_n, out Double center_e,
            out Double center_h, out Double radius, out Int32 color, out Int32 style, out Int32 width);

        void Line_GetObjectIdCollection(Int32 hSession, out IEnumerator array);
        void Line_Get(Int32 hSession, Int64 id, out String name, out String layer_name, out Double start_n, out Double start_e, out Double start_h,
            out Double end_n, out Double end_e, out Double end_h, out Int32 color, out Int32 style, out Int32 width);

        void Surface_GetObjectIdCollection(Int32 hSession, out IEnumerator array);
        void Surface_Get(Int32 hSession, Int64 id, out String name, out String layer_name, out Int32 vertex_count);
        void Surface_GetVertex(Int32 hSession, Int64 id, Int32 vertex_id, out Double n, out Double e, out Double h);
        /// <summary>
        /// Returns all vertices of the surface in one array, in place of vertex_count separate
        /// Surface_GetVertex calls.
        /// </summary>
        TinSurfaceVertex[] Surface_GetVertices(Int32 hSession, Int64 id);

        void Text_GetObjectIdCollection(Int32 hSession, out IEnumerator array);
        /// <summary>
        /// The first output is the text's string, not a name, unlike the other _Get calls.
        /// </summary>
        void Text_Get(Int32 hSession, Int64 id, out String text, out String layer_name, out Double n, out Double e, out Double h, out Double text_height, out Double rotation_angle, out Int32 insertion_style, out Int32 color);
    }
}
