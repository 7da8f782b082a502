// Stand-in for the CAD host (AutoCAD with Civil 3D loaded): not the real program. It keeps the
// drawings that are open and makes the plug-in objects that the host has loaded.
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using Autodesk.AutoCAD.Interop.Common;

namespace Autodesk.AutoCAD.Interop
{
    [ProgId("AutoCAD.Application")]
    public class AcadApplication
    {
        /// <summary>
        /// The drawings open in the running CAD. Process-wide, as a new application object may be
        /// made on every call.
        /// </summary>
        public static readonly List<Drawing> Drawings = new List<Drawing>();

        /// <summary>
        /// Makes the plug-in object registered under ProgID.
        /// </summary>
        public object GetInterfaceObject(string ProgID)
        {
            return Microsoft.VisualBasic.Interaction.CreateObject(ProgID);
        }
    }
}
