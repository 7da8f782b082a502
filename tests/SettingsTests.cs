/*
 * Checks that distance and angle units set through the settings wrapper are read back, that the
 * text size lands on the drawing itself, and that none of these calls traces a failure.
 */
using System;
using Xunit;

namespace PellaNex.Tests
{
    public class SettingsTests
    {
        [Fact]
        public void Units_set_are_read_back_and_the_text_size_is_set_on_the_drawing()
        {
            using (Cad cad = new Cad())
            {
                Int32 hSession = cad.OpenTransacted();
                Int32 distance_units;
                Int32 angle_units;

                CSelvatroCivil3DSettingsWrapper.Settings_SetDistanceUnits(hSession, 2);
                CSelvatroCivil3DSettingsWrapper.Settings_SetAngleUnits(hSession, 3);
                // The text size is not read back through the wrapper; the test checks it on the
                // drawing directly.
                CSelvatroCivil3DSettingsWrapper.GlobalSettings_SetTextSize(hSession, 2.5);
                CSelvatroCivil3DSettingsWrapper.Settings_GetDistanceUnits(hSession, out distance_units);
                CSelvatroCivil3DSettingsWrapper.Settings_GetAngleUnits(hSession, out angle_units);

                Assert.Equal(2, distance_units);
                Assert.Equal(3, angle_units);
                Assert.Equal(2.5, cad.Drawing.TextSize);
                // An empty trace means none of the five calls failed.
                Assert.Equal(String.Empty, cad.Traced);
            }
        }
    }
}
