/*
 * Lists the services a frame gives to hosted code: UI, trace, audit trail, user settings and
 * version. IFrame2 adds file import, file export, default-application opening and host properties.
 */
using System;
using uFDI.Infrastructure.Datatypes;
using uFDI.Infrastructure.Frame.Ui;

namespace uFDI.Infrastructure.Frame
{
    public interface IFrame
    {
        IFrameUi FrameUi { get; }
        ITrace Trace { get; }
        IAuditTrail AuditTrail { get; }
        IUserSettings UserSettings { get; }
        Version Version { get; }
    }

    public interface IFrame2 : IFrame
    {
        ImportExport.IFileImport FileImport { get; }
        ImportExport.IFileExport FileExport { get; }

        DefaultApplication.IOpenDefaultApplication OpenDefaultApplication { get; }

        uDTMList<HostProperty> GetHostingProperties();
    }
}
