/*
 * Checks the session wrapper's life cycle on a new drawing per test: opening by drawing name,
 * closing, and the rule that a transaction needs the document lock first. Failed calls give 0 or
 * leave zero values and add a line naming the call to cad.Traced, which the tests search.
 */
using System;
using Xunit;

namespace PellaNex.Tests
{
    public class SessionTests
    {
        [Fact]
        public void Session_Open_gives_a_handle_on_an_open_drawing_and_0_on_another_name()
        {
            using (Cad cad = new Cad())
            {
                Assert.True(CSelvatroCivil3DSessionWrapper.Session_Open(cad.Drawing.Name) > 0);
                // An unknown name gives 0 rather than a handle, and the failure is traced.
                Assert.Equal(0, CSelvatroCivil3DSessionWrapper.Session_Open("no such drawing"));
                Assert.Contains("OpenSession failed", cad.Traced);
            }
        }

        [Fact]
        public void After_Session_Close_the_session_calls_fail()
        {
            using (Cad cad = new Cad())
            {
                Int32 hSession = CSelvatroCivil3DSessionWrapper.Session_Open(cad.Drawing.Name);
                CSelvatroCivil3DSessionWrapper.Session_Close(hSession);
                // Closing a live session traces no failure.
                Assert.DoesNotContain("failed", cad.Traced);

                // A closed handle is refused, so asking for the document lock on it traces a
                // failure.
                CSelvatroCivil3DSessionWrapper.Session_OpenDocumentLock(hSession);
                Assert.Contains("OpenDocumentLock failed", cad.Traced);
            }
        }

        [Fact]
        public void Settings_are_read_only_inside_a_transaction_under_the_document_lock()
        {
            using (Cad cad = new Cad())
            {
                cad.Drawing.DistanceUnits = 4;
                Int32 units;
                Int32 hSession = CSelvatroCivil3DSessionWrapper.Session_Open(cad.Drawing.Name);

                // Without the document lock the transaction is refused, and reading the setting
                // gives 0 instead of the drawing's 4.
                CSelvatroCivil3DSessionWrapper.Session_OpenTransaction(hSession);
                Assert.Contains("OpenTransaction failed", cad.Traced);
                CSelvatroCivil3DSettingsWrapper.Settings_GetDistanceUnits(hSession, out units);
                Assert.Equal(0, units);

                // Lock first, then transaction: in this order the real value 4 is read.
                CSelvatroCivil3DSessionWrapper.Session_OpenDocumentLock(hSession);
                CSelvatroCivil3DSessionWrapper.Session_OpenTransaction(hSession);
                CSelvatroCivil3DSettingsWrapper.Settings_GetDistanceUnits(hSession, out units);
                Assert.Equal(4, units);

                // Once the transaction closes, the read fails again and gives 0, even though the
                // lock is still held.
                CSelvatroCivil3DSessionWrapper.Session_CloseTransaction(hSession);
                CSelvatroCivil3DSettingsWrapper.Settings_GetDistanceUnits(hSession, out units);
                Assert.Equal(0, units);
                Assert.Contains("Settings_GetDistanceUnits failed", cad.Traced);
            }
        }
    }
}
