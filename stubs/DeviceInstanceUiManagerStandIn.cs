// Stand-in for the FDI host's UI services of one device instance (Fdi.Ui.Presentation.IDeviceInstanceUiManager)
// and its action runner (the executeAction delegate), which the host hands the UI engine's renderer and
// which can't be had here. The device stand-in has no methods to run: running an action raises one
// acknowledgement request through ActionRequest, and the answer completes the action (aborted: failed).
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;
using Fdi.Ui;
using Fdi.Ui.Presentation;
using uFdiDtm.DataContracts.ActionManagement;

namespace Stubs
{
    public class DeviceInstanceUiManagerStandIn : IDeviceInstanceUiManager
    {
        private static readonly XmlSerializer uidSerializer = new XmlSerializer(typeof(UidLayoutInformation));
        private readonly Dictionary<Guid, Func<bool, object>> running = new Dictionary<Guid, Func<bool, object>>();

        public DeviceInstanceUiManagerStandIn(IUipManager uipManager)
        {
            UipManager = uipManager;
        }

        public IUipManager UipManager { get; }

        public event HandleActionRequest ActionRequest;

        public void ExecuteAction(string label, string help, ActionT[] actions, ActionType actionType, Func<bool, object> completed)
        {
            var request = new StringWriter();
            uidSerializer.Serialize(request, new UidLayoutInformation
            {
                Item = new ActionRequestT { Item = new AcknowledgementRequestT { Message = $"{label}: the device stand-in has no methods to run; OK ends the action." } }
            });
            var args = new BuiltinArgs(Guid.NewGuid(), Guid.NewGuid(), request.ToString());
            lock (running) { running[args.TransactionId] = completed; }
            ActionRequest?.Invoke(this, args);
        }

        public void SendActionResponse(BuiltinArgs request, ActionResponseInfo response)
        {
            Func<bool, object> completed;
            lock (running)
            {
                if (!running.TryGetValue(request.TransactionId, out completed))
                {
                    return;
                }
                running.Remove(request.TransactionId);
            }
            completed(response.BuiltInDialogAbortedError == null);
        }
    }
}
