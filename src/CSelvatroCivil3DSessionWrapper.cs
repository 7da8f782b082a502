/*
 * Opens and closes a plugin session and, inside it, a document lock and a transaction, each by
 * calling the named method on the session plugin object AutoCAD returns for ProgID. Session_Open
 * returns an Int32 handle of the same type as the hSession taken everywhere else; no order between
 * these calls is checked here.
 */
using System;
using System.Linq;
using Autodesk.AutoCAD.Interop;
using Autodesk.AutoCAD.Interop.Common;

using SelvatroToCivil3DPlugin;

namespace PellaNex
{
    public static class CSelvatroCivil3DSessionWrapper
    {
        private const string ProgID = "SelvatroToCivil3DPlugin2017.CSelvatroToCivil3dConnectSessionImpl2017";

        //  SESSION METHODS ...
        public static Int32 Session_Open(String documentName)
        {
            object[] parameters = new object[] { documentName };
            // Cast gives 0 when Wrapper returns null after a failure or the plugin returns
            // something other than Int32, so such a 0 looks the same as a real handle of 0.
            return Wrapper.Cast<Int32>(Wrapper.WrapperMethodCall<ISelvatroToCivil3DConnectSession>(
                ProgID,
                "OpenSession",
                parameters));
        }

        //this method Closes C3D Session
        public static void Session_Close(Int32 hSession)
        {
            object[] parameters = new object[] { hSession };
            // The return value is discarded; a failure shows only as a trace message.
            Wrapper.WrapperMethodCall<ISelvatroToCivil3DConnectSession>(
                ProgID,
                "CloseSession",
                parameters);
        }

        public static void Session_OpenDocumentLock(Int32 hSession)
        {
            object[] parameters = new object[] { hSession };
            Wrapper.WrapperMethodCall<ISelvatroToCivil3DConnectSession>(
                ProgID,
                "OpenDocumentLock",
                parameters);
        }

        public static void Session_CloseDocumentLock(Int32 hSession)
        {
            object[] parameters = new object[] { hSession };
            Wrapper.WrapperMethodCall<ISelvatroToCivil3DConnectSession>(
                ProgID,
                "CloseDocumentLock",
                parameters);
        }

        public static void Session_OpenTransaction(Int32 hSession)
        {
            object[] parameters = new object[] { hSession };
            Wrapper.WrapperMethodCall<ISelvatroToCivil3DConnectSession>(
                ProgID,
                "OpenTransaction",
                parameters);
        }

        public static void Session_CloseTransaction(Int32 hSession)
        {
            object[] parameters = new object[] { hSession };
            Wrapper.WrapperMethodCall<ISelvatroToCivil3DConnectSession>(
                ProgID,
                "CloseTransaction",
                parameters);
        }
    }
}
