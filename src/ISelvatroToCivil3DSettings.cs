/*
 * Declares calls that set the distance units, angle units and text size of a session's drawing,
 * and read both units back through out parameters.
 */
using System;

namespace SelvatroToCivil3DPlugin
{
    /// <summary>
    /// Unit and text-size settings of the settings plugin.
    /// </summary>
    public interface ISelvatroToCivil3DSettings
    {
        /// <summary>
        /// hSession is the handle OpenSession returned; the 2017 implementation throws unless that
        /// session has an open transaction.
        /// </summary>
        void Settings_SetDistanceUnits(Int32 hSession, Int32 units);
        void Settings_SetAngleUnits(Int32 hSession, Int32 units);
        void GlobalSettings_SetTextSize(Int32 hSession, Double text_size);
        void Settings_GetDistanceUnits(Int32 hSession, out Int32 units);
        void Settings_GetAngleUnits(Int32 hSession, out Int32 units);
    }
}
