// Stand-in for the plug-in loaded in the CAD host: not the real plug-in. It reads and writes the
// settings of a session's drawing in the AutoCAD stand-in.
using System;
using System.Runtime.InteropServices;
using SelvatroToCivil3DPlugin;

namespace SelvatroToCivil3DPlugin2017
{
    [ProgId("SelvatroToCivil3DPlugin2017.CSelvatroToCivil3DSettingsImpl2017")]
    public class CSelvatroToCivil3DSettingsImpl2017 : ISelvatroToCivil3DSettings
    {
        public void Settings_SetDistanceUnits(Int32 hSession, Int32 units)
        {
            CSelvatroToCivil3dConnectSessionImpl2017.Transacted(hSession).DistanceUnits = units;
        }

        public void Settings_SetAngleUnits(Int32 hSession, Int32 units)
        {
            CSelvatroToCivil3dConnectSessionImpl2017.Transacted(hSession).AngleUnits = units;
        }

        public void GlobalSettings_SetTextSize(Int32 hSession, Double text_size)
        {
            CSelvatroToCivil3dConnectSessionImpl2017.Transacted(hSession).TextSize = text_size;
        }

        public void Settings_GetDistanceUnits(Int32 hSession, out Int32 units)
        {
            units = CSelvatroToCivil3dConnectSessionImpl2017.Transacted(hSession).DistanceUnits;
        }

        public void Settings_GetAngleUnits(Int32 hSession, out Int32 units)
        {
            units = CSelvatroToCivil3dConnectSessionImpl2017.Transacted(hSession).AngleUnits;
        }
    }
}
