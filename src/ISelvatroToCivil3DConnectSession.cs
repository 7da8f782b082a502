using System;

namespace SelvatroToCivil3DPlugin
{
    /// <summary>
    /// Session, document lock and transaction calls of the connect-session plugin.
    /// </summary>
    public interface ISelvatroToCivil3DConnectSession
    {
        Int32 OpenSession(String documentName);
        void CloseSession(Int32 hSession);
        void OpenDocumentLock(Int32 hSession);
        void CloseDocumentLock(Int32 hSession);
        void OpenTransaction(Int32 hSession);
        void CloseTransaction(Int32 hSession);
    }
}
