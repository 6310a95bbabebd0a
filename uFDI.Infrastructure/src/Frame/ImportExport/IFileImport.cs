/*
 * Imports a file in three asynchronous Begin/End steps: InitImport takes a suggested name, filter
 * and filter index and returns an InitImportResponse, ReadImport asks for up to maxLength bytes
 * under a uint handle, and FinishImport ends it.
 */
using System;
using uFDI.Infrastructure.Datatypes;

namespace uFDI.Infrastructure.Frame.ImportExport
{
    public interface IFileImport
    {
        IAsyncResult BeginInitImport(string suggestedFileName, string filter, int suggestedFilterIndex, AsyncCallback callback, object asyncState);
        InitImportResponse EndInitImport(IAsyncResult asyncResult);

        IAsyncResult BeginReadImport(uint fileHandle, int maxLength, AsyncCallback callback, object asyncState);
        byte[] EndReadImport(IAsyncResult asyncResult);

        IAsyncResult BeginFinishImport(uint fileHandle, AsyncCallback callback, object asyncState);
        void EndFinishImport(IAsyncResult asyncResult);
    }
}
