using System;

namespace SelvatroToCivil3DPlugin
{
    /// <summary>
    /// One vertex of a TIN surface, as Surface_GetVertex returns it in n, e, h.
    /// </summary>
    public struct TinSurfaceVertex
    {
        public Double N;
        public Double E;
        public Double H;
    }
}
