// Stand-in for the plug-in loaded in the CAD host: not the real plug-in. It keeps the sessions
// on the drawings open in the AutoCAD stand-in, with their document locks and transactions.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using Autodesk.AutoCAD.Interop;
using Autodesk.AutoCAD.Interop.Common;
using SelvatroToCivil3DPlugin;

namespace SelvatroToCivil3DPlugin2017
{
    [ProgId("SelvatroToCivil3DPlugin2017.CSelvatroToCivil3dConnectSessionImpl2017")]
    public class CSelvatroToCivil3dConnectSessionImpl2017 : ISelvatroToCivil3DConnectSession
    {
        private class Session
        {
            public Drawing Drawing;
            public Boolean Locked;
            public Boolean InTransaction;
        }

        // Static, as a new plug-in object is made on every call.
        private static readonly Dictionary<Int32, Session> sessions = new Dictionary<Int32, Session>();
        private static Int32 lastSession;

        public Int32 OpenSession(String documentName)
        {
            Drawing drawing = AcadApplication.Drawings.FirstOrDefault(d => d.Name == documentName);
            if (drawing == null)
            {
                throw new ArgumentException("no open drawing is named " + documentName);
            }
            sessions.Add(++lastSession, new Session { Drawing = drawing });
            return lastSession;
        }

        public void CloseSession(Int32 hSession)
        {
            Live(hSession);
            sessions.Remove(hSession);
        }

        public void OpenDocumentLock(Int32 hSession)
        {
            Live(hSession).Locked = true;
        }

        public void CloseDocumentLock(Int32 hSession)
        {
            Live(hSession).Locked = false;
        }

        public void OpenTransaction(Int32 hSession)
        {
            Session session = Live(hSession);
            if (!session.Locked)
            {
                throw new InvalidOperationException("the document of session " + hSession + " is not locked");
            }
            session.InTransaction = true;
        }

        public void CloseTransaction(Int32 hSession)
        {
            Live(hSession).InTransaction = false;
        }

        /// <summary>
        /// The drawing of a live session with an open transaction, for the other plug-in objects.
        /// </summary>
        internal static Drawing Transacted(Int32 hSession)
        {
            Session session = Live(hSession);
            if (!session.InTransaction)
            {
                throw new InvalidOperationException("session " + hSession + " has no open transaction");
            }
            return session.Drawing;
        }

        private static Session Live(Int32 hSession)
        {
            Session session;
            if (!sessions.TryGetValue(hSession, out session))
            {
                throw new ArgumentException(hSession + " is no live session");
            }
            return session;
        }
    }
}
