/*
 * Hands data to a default application in three asynchronous Begin/End steps: Init with a suggested
 * file name yields a uint handle, Write sends byte blocks under a handle of that type, and Finish
 * with doOpen decides whether the result is opened.
 */
using System;

namespace uFDI.Infrastructure.Frame.DefaultApplication
{
    public interface IOpenDefaultApplication
    {
        System.IAsyncResult BeginInitOpenDefaultApplication(string suggestedFileName, AsyncCallback callback, object asyncState);
        uint EndInitOpenDefaultApplication(IAsyncResult asyncResult);

        IAsyncResult BeginWriteOpenDefaultApplication(uint fileHandle, byte[] data, AsyncCallback callback, object asyncState);
        void EndWriteOpenDefaultApplication(IAsyncResult asyncResult);

        System.IAsyncResult BeginFinishOpenDefaultApplication(uint fileHandle, bool doOpen, AsyncCallback callback, object asyncState);
        void EndFinishOpenDefaultApplication(IAsyncResult asyncResult);
    }
}
