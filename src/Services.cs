using System;
using System.Runtime.InteropServices;
using Autodesk.AutoCAD.Interop;

namespace SelvatroCivil3DUtils
{
    /// <summary>
    /// Access to the running CAD host.
    /// </summary>
    public static class Services
    {
        private const string ProgID = "AutoCAD.Application";

        /// <summary>
        /// Returns the running AutoCAD. Where there is no running instance to attach to, or no
        /// COM at all, the object is made from its ProgID instead.
        /// </summary>
        public static AcadApplication GetAcadInstance()
        {
            try
            {
                return (AcadApplication)Marshal.GetActiveObject(ProgID);
            }
            catch (Exception)
            {
                return (AcadApplication)Microsoft.VisualBasic.Interaction.CreateObject(ProgID);
            }
        }
    }
}
