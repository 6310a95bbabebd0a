/*
 * Tests how an EditContext stands between the UI and a DeviceModelStandIn device. Writes through
 * the context stay pending: reads and subscriptions through the context see them, but the device
 * does not. Apply commits those writes, Revert drops them, and both commands act only on the
 * host's active context. xUnit builds a new instance per test, so every test starts with a fresh
 * device holding PV = 1, a fresh host and an empty log. The last test checks that PackageInfo is
 * read back from DataContract XML.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization;
using System.Windows.Threading;
using Fdi;
using KGP5000HARTDTM.Ui.ViewModel.Commands;
using Stubs;
using uDTM.Common;
using uFDI.Infrastructure.Datatypes;
using uFDI.Infrastructure.DeviceAccess;
using uFdiDtm.Common;
using uFdiDtm.DataContracts.Catalog;
using uFdiDtm.DeviceUI.Model;
using uFdiDtm.DeviceUI.ViewModel;
using Xunit;

namespace Tests.DeviceUi
{
    public class DeviceUiTests
    {
        /// <summary>
        /// The base is given nulls and the current thread's dispatcher; these tests use only its
        /// EditContextManager and IsShowProgressView.
        /// </summary>
        private sealed class Host : DeviceUiHostViewModelBase
        {
            public Host() : base(null, null, Dispatcher.CurrentDispatcher, null, null) { }
        }

        /// <summary>
        /// Keeps error and exception messages so tests can assert the exact text. Info messages are
        /// dropped, and exceptions add their type name after a '|'.
        /// </summary>
        private sealed class Log : ILogger
        {
            public readonly List<string> Errors = new List<string>();
            public void Info(string message) { }
            public void Error(string message) => Errors.Add(message);
            public void Exception(string message, Exception exception) => Errors.Add(message + "|" + exception.GetType().Name);
        }

        private readonly DeviceModelStandIn device = new DeviceModelStandIn();
        private readonly Host host = new Host();
        private readonly Log log = new Log();

        public DeviceUiTests()
        {
            device["PV"] = new IntValue(1);
        }

        /// <summary>
        /// The write goes through the context, so the device sees the value only after a commit.
        /// The WriteResult list is discarded.
        /// </summary>
        private static void Write(EditContext context, int value) =>
            context.EndWrite(context.BeginWrite(new uDTMList<WriteSpecifier>(new WriteSpecifier(new NodeSpecifier("PV", true), new IntValue(value))), false, null, null));

        /// <summary>
        /// Takes IDeviceModel, so the same helper reads through either a context or the device
        /// directly. A missing node would fail on the IntValue cast.
        /// </summary>
        private static int Read(IDeviceModel model) =>
            ((IntValue)model.EndRead(model.BeginRead(new uDTMList<ReadSpecifier>(new ReadSpecifier(new NodeSpecifier("PV", true), AttributeType.Value)), false, 0, null, null))[0].Value).Value;

        [Fact]
        public void ApplyCommitsThePendingWriteToTheDevice()
        {
            var context = new EditContext(device, host);
            var apply = new ApplyCommand(Dispatcher.CurrentDispatcher, host.EditContextManager, log);
            host.EditContextManager.ActiveEditContext = context;
            Write(context, 7);
            Assert.Equal(7, Read(context));
            // The pending 7 shows through the context, while the device itself still holds the
            // seeded 1.
            Assert.Equal(1, Read(device));
            Assert.True(apply.CanExecute(null));

            apply.Execute(null);

            // Every assertion right after Execute needs the commit, the change reset and the
            // progress-view reset to finish inside Execute.
            Assert.Equal(7, Read(device));
            Assert.False(context.HasChanges);
            Assert.False(apply.CanExecute(null));
            Assert.False(host.IsShowProgressView);
            Assert.Empty(log.Errors);

            // The active context is cleared while the commit runs: the commit still ends on its context.
            Write(context, 8);
            // Clears the active context from inside the commit's Changed event. The commit must
            // still reach the device and hide progress without logging.
            context.Changed += () => host.EditContextManager.ActiveEditContext = null;
            apply.Execute(null);
            Assert.Equal(8, Read(device));
            Assert.False(host.IsShowProgressView);
            Assert.Empty(log.Errors);
        }

        [Fact]
        public void CommandsFollowTheActiveContextAndRevertDropsTheWrite()
        {
            var edited = new EditContext(device, host);
            var other = new EditContext(device, host);
            var apply = new ApplyCommand(Dispatcher.CurrentDispatcher, host.EditContextManager, log);
            var revert = new RevertCommand(Dispatcher.CurrentDispatcher, host.EditContextManager, log);
            Assert.False(revert.CanExecute(null));
            host.EditContextManager.ActiveEditContext = edited;
            Write(edited, 5);
            Assert.True(apply.CanExecute(null) && revert.CanExecute(null));
            host.EditContextManager.ActiveEditContext = other;
            // With another context active, both commands report false, even though the edited
            // context still has changes.
            Assert.False(apply.CanExecute(null) || revert.CanExecute(null));
            host.EditContextManager.ActiveEditContext = edited;

            revert.Execute(null);

            Assert.False(edited.HasChanges);
            Assert.False(revert.CanExecute(null));
            // After revert, reading through the context falls back to the device's value.
            Assert.Equal(1, Read(edited));
            Assert.False(host.IsShowProgressView);

            Write(edited, 6);
            edited.Changed += () => host.EditContextManager.ActiveEditContext = null;
            revert.Execute(null);
            Assert.Equal(1, Read(edited));
            Assert.False(host.IsShowProgressView);
            Assert.Empty(log.Errors);
        }

        [Fact]
        public void FailedCommitIsLoggedKeepsTheWriteAndClearsProgress()
        {
            device.ReadOnlyNodes.Add("PV");
            var context = new EditContext(device, host);
            var apply = new ApplyCommand(Dispatcher.CurrentDispatcher, host.EditContextManager, log);
            host.EditContextManager.ActiveEditContext = context;
            Write(context, 9);

            apply.Execute(null);

            // Exactly one entry is logged, and its full text is pinned. It joins ApplyCommand's
            // message, EditContext's message and the exception type after '|', so rewording either
            // message breaks this test.
            Assert.Equal("ApplyCommand::Execute:not able to load editContext manager.EditContextManager is null EditContext::Commit:the device model rejected a write|FdiServiceResultException", Assert.Single(log.Errors));
            // A failed commit keeps the pending write, and the device stays at 1.
            Assert.True(context.HasChanges);
            Assert.Equal(1, Read(device));
            Assert.False(host.IsShowProgressView);
            var error = Assert.Throws<FdiServiceResultException>(() => context.EndCommit(context.BeginCommit(null, null)));
            Assert.Equal(StatusCode.Bad_NotWritable, error.StatusCode);
        }

        [Fact]
        public void SubscribersGetThePendingWriteAndTheDeviceValueBackOnRevert()
        {
            var context = new EditContext(device, host);
            var seen = new List<int>();
            // The callback records only the first value of each notification batch.
            var subscription = context.EndCreateSubscription(context.BeginCreateSubscription(0, (id, values) => seen.Add(((IntValue)values[0].Value).Value), null, null));
            context.EndSubscribe(context.BeginSubscribe(subscription, new uDTMList<MonitoredItemSpecifier>(new MonitoredItemSpecifier(new NodeSpecifier("PV", true), AttributeType.Value, 3, 0)), false, null, null));

            Write(context, 7);
            context.EndRevert(context.BeginRevert(null, null));

            // The sequence is the device's 1 sent on subscribe, the pending 7 on write, and the
            // device's 1 again when revert drops the write.
            Assert.Equal(new[] { 1, 7, 1 }, seen);
        }

        [Fact]
        public void SubscribingToANodeWithAPendingWriteGivesThePendingValueOverTheDevices()
        {
            var context = new EditContext(device, host);
            var seen = new List<int>();
            Write(context, 7);
            var subscription = context.EndCreateSubscription(context.BeginCreateSubscription(0, (id, values) => seen.Add(((IntValue)values[0].Value).Value), null, null));
            context.EndSubscribe(context.BeginSubscribe(subscription, new uDTMList<MonitoredItemSpecifier>(new MonitoredItemSpecifier(new NodeSpecifier("PV", true), AttributeType.Value, 3, 0)), false, null, null));
            // This changes the device behind the pending write.
            device["PV"] = new IntValue(2);

            // Neither the device's 1 nor its later 2 reaches the subscriber: while the write is
            // pending, every notification carries 7.
            Assert.Equal(new[] { 7, 7 }, seen);
        }

        [Fact]
        public void PackageInfoIsReadFromDataContractXmlAndBadXmlGivesNull()
        {
            var info = new PackageInfo { CatalogItem = new CatalogItem { PackageId = "P1", ManufacturerName = "M", Version = "1.0" }, InstanceInfo = new PackageInstanceInfo { LicenseType = LicenseType.Bulk } };
            var xml = new StringWriter();
            // Disposing the XmlWriter flushes it, so the StringWriter holds the complete XML
            // before ToString is read.
            using (var writer = System.Xml.XmlWriter.Create(xml)) { new DataContractSerializer(typeof(PackageInfo)).WriteObject(writer, info); }

            var read = Utility.DataContractSerializer<PackageInfo>.Deserialize(xml.ToString(), null);

            Assert.Equal("P1", read.CatalogItem.PackageId);
            Assert.Equal(LicenseType.Bulk, read.InstanceInfo.LicenseType);
            // Unclosed XML, a foreign root element and empty input each give null rather than
            // throwing.
            Assert.Null(Utility.DataContractSerializer<PackageInfo>.Deserialize("<PackageInfo>", null));
            Assert.Null(Utility.DataContractSerializer<PackageInfo>.Deserialize("<Other xmlns=\"urn:x\" />", null));
            Assert.Null(Utility.DataContractSerializer<PackageInfo>.Deserialize("", null));
        }
    }
}
