/*
 * Drives an ActionViewModel through a running action. Start selects menus down to the Reset action
 * of the renderer tests' UID and executes it. It then raises an input request through UiManager,
 * so the renderer opens a pending action. The tests answer the request, abort it or provoke a
 * refused one, and read back the ActionResponseInfo the renderer passes to SendActionResponse. The
 * completion callback captured from the renderer ends the action and re-enables the view model.
 * xUnit builds the class anew for each test, so each test gets its own renderer, counter and
 * callback.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Serialization;
using Fdi.Ui;
using Fdi.Ui.Presentation;
using Fdi.Ui.ViewModel;
using Fdi.Ui.ViewModel.Content;
using Fdi.Ui.ViewModel.PendingAction;
using Stubs;
using uFdiDtm.DataContracts.ActionManagement;
using Xunit;

namespace Tests.Ui
{
    public class ActionViewModelTests
    {
        /// <summary>
        /// Keeps only the last response in Response and lets a test raise ActionRequest with a
        /// fresh pair of GUIDs; UipManager is null.
        /// </summary>
        private sealed class UiManager : IDeviceInstanceUiManager
        {
            public IUipManager UipManager => null;
            public event HandleActionRequest ActionRequest;
            public ActionResponseInfo Response;
            public void SendActionResponse(BuiltinArgs request, ActionResponseInfo response) => Response = response;
            public void Raise(string request) => ActionRequest?.Invoke(this, new BuiltinArgs(Guid.NewGuid(), Guid.NewGuid(), request));
        }

        /// <summary>
        /// Serializes the request UID sent to the renderer and deserializes the response UID it
        /// sends back.
        /// </summary>
        private static readonly XmlSerializer Uid = new XmlSerializer(typeof(UidLayoutInformation));
        private readonly UiManager uiManager = new UiManager();
        private readonly UidRenderer state;
        /// <summary>
        /// Captured from the last argument of the callback the renderer is built with; calling it
        /// with true ends the action, and the first test checks that this re-enables the view
        /// model.
        /// </summary>
        private Func<bool, object> completed;
        /// <summary>
        /// Counts only IsEnabled change notifications: 1 after Execute disables the action, 2 after
        /// completion re-enables it.
        /// </summary>
        private int changed;

        public ActionViewModelTests()
        {
            state = RendererTests.NewRenderer(new DeviceModelStandIn(), uiManager, (label, help, actions, type, done) => completed = done);
        }

        private ActionViewModel Start(string initialValue = "1")
        {
            // The action of the renderer tests' UID: Root > Sub > group G > Reset.
            var root = state.ReadUid(RendererTests.Uid);
            // ElementAt(1) and ElementAt(2) below depend on the item order in RendererTests.Uid;
            // group G must hold exactly one item, or Single throws.
            root.ItemSelected();
            var sub = (IRootMenuViewModel)((IEnumerable<object>)root.CurrentLayout).ElementAt(1);
            sub.ItemSelected();
            var group = (IMenuLayoutViewModel)((IEnumerable<object>)sub.CurrentLayout).ElementAt(2);
            var viewModel = (ActionViewModel)((IEnumerable<object>)group.CurrentLayout).Single();
            viewModel.PropertyChanged += (sender, args) => changed += args.PropertyName == "IsEnabled" ? 1 : 0;
            viewModel.Execute();
            Assert.False(viewModel.IsEnabled);
            Assert.Equal(1, changed);
            var request = new StringWriter();
            Uid.Serialize(request, new UidLayoutInformation { Item = new ActionRequestT { Item = new InputRequestT
            {
                Prompt = "Mode?",
                InputValue = new InputValueT
                {
                    Type = new InputValueTypeT { Item = new EnumerationItemListT { EnumerationItem = new[] { new EnumerationItemT { Value = 1, Label = "A" }, new EnumerationItemT { Value = 2, Label = "B" } } } },
                    InitialValue = new VariantT { Item = initialValue, ItemElementName = FdiVariantType.UnsignedInteger }
                }
            } } });
            // The request is an enumeration input with items 1 and 2; initialValue picks the
            // preselected item, and a value matching no item, as 3 in the last test, makes the
            // renderer refuse the request.
            uiManager.Raise(request.ToString());
            // The request is handled on the renderer's dispatcher, so it must be pumped before
            // PendingAction is set.
            RendererTests.Pump(state.Dispatcher);
            return viewModel;
        }

        [Fact]
        public void EnumerationInputRequestOfARunningActionIsAnswered()
        {
            var viewModel = Start();
            var pending = Assert.IsType<PendingActionViewModel>(state.PendingAction);
            Assert.Equal("Mode?", pending.Help);
            var input = Assert.IsType<EnumInputRequestViewModel>(pending.InputRequest);
            // Picks the second item, value 2, which the response below carries as the text "2".
            input.Value = ((EnumerationItemT[])input.EnumList)[1];
            pending.OkCommand.Execute(null);

            Assert.Null(state.PendingAction);
            var response = (ActionResponseT)((UidLayoutInformation)Uid.Deserialize(new StringReader(uiManager.Response.Uid))).Item;
            Assert.Equal(ActionResponseType.InputResponse, response.ItemElementName);
            Assert.Equal("2", ((InputResponseT)response.Item).InputValue.Item);

            completed(true);
            Assert.True(viewModel.IsEnabled);
            Assert.Equal(2, changed);
            // Once the action is done, requests are no longer read, so raising this unreadable
            // text and pumping must not throw.
            uiManager.Raise("not read once the action is done");
            RendererTests.Pump(state.Dispatcher);
        }

        [Fact]
        public void AbortedRequestReportsABuiltInDialogError()
        {
            Start();
            var pending = (PendingActionViewModel)state.PendingAction;
            pending.AbortCommand.Execute(null);
            // An aborted request sends no UID, only the error code.
            Assert.Null(uiManager.Response.Uid);
            Assert.Equal(BuiltInDialogAbortedError.UiEngineErrorCode.AbortingPendingAction, uiManager.Response.BuiltInDialogAbortedError.UiEngineCode);
        }

        [Fact]
        public void RequestTheEngineRefusesIsReportedAndAnsweredAsAborted()
        {
            var reported = new List<object>();
            state.UnhandledException += (sender, args) => reported.Add(args.ExceptionObject);
            // Initial value 3 matches neither item, so the request is reported as an
            // InvalidOperationException and answered as aborted, and no pending action opens.
            Start("3");
            Assert.Null(state.PendingAction);
            Assert.IsType<InvalidOperationException>(Assert.Single(reported));
            Assert.Null(uiManager.Response.Uid);
            Assert.Equal(BuiltInDialogAbortedError.UiEngineErrorCode.InvalidActionRequest, uiManager.Response.BuiltInDialogAbortedError.UiEngineCode);
        }
    }
}
