/*
 * Exports a file in three asynchronous Begin/End steps: InitExport takes a suggested name, filter
 * and filter index and returns an InitExportResponse, WriteExport sends bytes under a uint handle,
 * and FinishExport ends it with doSave choosing whether to save.
 */
using System;
using uFDI.Infrastructure.Datatypes;

namespace uFDI.Infrastructure.Frame.ImportExport
{
    public interface IFileExport
    {
        IAsyncResult BeginInitExport(string suggestedFileName, string filter, int suggestedFilterIndex, AsyncCallback callback, object asyncState);
        InitExportResponse EndInitExport(IAsyncResult asyncResult);

        IAsyncResult BeginWriteExport(uint fileHandle, byte[] data, AsyncCallback callback, object asyncState);
        void EndWriteExport(IAsyncResult asyncResult);

        IAsyncResult BeginFinishExport(uint fileHandle, bool doSave, AsyncCallback callback, object asyncState);
        void EndFinishExport(IAsyncResult asyncResult);
    }
}
