/*
 * Sets and reads distance units, angle units and global text size for a session through the
 * settings plugin object named by ProgID, using the same array-in, array-out pattern as the import
 * readers.
 */
using System;
using Autodesk.AutoCAD.Interop;
using Autodesk.AutoCAD.Interop.Common;

using SelvatroToCivil3DPlugin;



namespace PellaNex
{
    public static class CSelvatroCivil3DSettingsWrapper
    {
        private const string ProgID = "SelvatroToCivil3DPlugin2017.CSelvatroToCivil3DSettingsImpl2017";

        //  SETTING METHODS ...
        public static void Settings_SetDistanceUnits(Int32 hSession, Int32 units)
        {
            object[] parameters = new object[] { hSession, units };
            Wrapper.WrapperMethodCall<ISelvatroToCivil3DSettings>(
                ProgID,
                "Settings_SetDistanceUnits",
                parameters);
        }

        public static void Settings_SetAngleUnits(Int32 hSession, Int32 units)
        {
            object[] parameters = new object[] { hSession, units };
            Wrapper.WrapperMethodCall<ISelvatroToCivil3DSettings>(
                ProgID,
                "Settings_SetAngleUnits",
                parameters);
        }

        public static void GlobalSettings_SetTextSize(Int32 hSession, Double text_size)
        {
            // text_size is boxed as Double, so the plugin method must accept a double in that
            // position.
            object[] parameters = new object[] { hSession, text_size };
            Wrapper.WrapperMethodCall<ISelvatroToCivil3DSettings>(
                ProgID,
                "GlobalSettings_SetTextSize",
                parameters);
        }

        public static void Settings_GetDistanceUnits(Int32 hSession, out Int32 units)
        {
            // Stays 0 if the call fails, because slot 1 then still holds this boxed 0.
            units = 0;

            object[] parameters = new object[] { hSession, units };
            Wrapper.WrapperMethodCall<ISelvatroToCivil3DSettings>(
                ProgID,
                "Settings_GetDistanceUnits",
                parameters);
            // The plugin must write an Int32 back into slot 1; any other boxed type throws
            // InvalidCastException here.
            units = (Int32)parameters[1];
        }

        public static void Settings_GetAngleUnits(Int32 hSession, out Int32 units)
        {
            units = 0;

            object[] parameters = new object[] { hSession, units };
            Wrapper.WrapperMethodCall<ISelvatroToCivil3DSettings>(
                ProgID,
                "Settings_GetAngleUnits",
                parameters);
            units = (Int32)parameters[1];
        }
    }
}
