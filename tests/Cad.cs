using System;
using System.Diagnostics;
using System.IO;
using Autodesk.AutoCAD.Interop;
using Autodesk.AutoCAD.Interop.Common;
using PellaNex;
using Xunit;

// The stand-in's drawings and sessions are process-wide.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace PellaNex.Tests
{
    /// <summary>
    /// Opens drawings in the AutoCAD stand-in and catches the wrappers' trace.
    /// </summary>
    public sealed class Cad : IDisposable
    {
        private readonly StringWriter traced = new StringWriter();
        private readonly TextWriterTraceListener listener;

        public readonly Drawing Drawing = new Drawing(Guid.NewGuid().ToString());

        public Cad()
        {
            AcadApplication.Drawings.Add(Drawing);
            listener = new TextWriterTraceListener(traced);
            System.Diagnostics.Trace.Listeners.Add(listener);
        }

        public String Traced
        {
            get { listener.Flush(); return traced.ToString(); }
        }

        /// <summary>
        /// A session on the drawing with its document locked and a transaction open.
        /// </summary>
        public Int32 OpenTransacted()
        {
            Int32 hSession = CSelvatroCivil3DSessionWrapper.Session_Open(Drawing.Name);
            CSelvatroCivil3DSessionWrapper.Session_OpenDocumentLock(hSession);
            CSelvatroCivil3DSessionWrapper.Session_OpenTransaction(hSession);
            return hSession;
        }

        public void Dispose()
        {
            System.Diagnostics.Trace.Listeners.Remove(listener);
            AcadApplication.Drawings.Remove(Drawing);
        }
    }
}
