/*
 * Implements the life cycle shared by all parameter view models. The constructor registers the
 * node with the data item store. The store's callback, posted to the owner thread, looks the item
 * up, subscribes to its updates and shows its value. Every value passes through ApplyServerValue,
 * which updates the status unless an edit is in progress and hands the raw value to the subclass.
 * An edit runs PrepareModification and then CompleteModification or CancelModification, with
 * ModificationState recording where it stands. Dispose releases the registration while holding a
 * reference on the device context.
 */
namespace Fdi.Ui.ViewModel.Content
{
    using System;
    using System.Windows.Threading;

    using Fdi.Ui.Presentation;
    using Fdi.Ui.ViewModel.Layout;

    using uFDI.Infrastructure.Datatypes;
    using uFDI.Infrastructure.DeviceAccess;
    using uFDI.Infrastructure.Frame;
    using uFdiDtm.DataContracts.ActionManagement;

    /// <summary>
    /// Base of the parameter view models: follows the device value of its node through a DataItem,
    /// tracks the edit state, focus and read-only state, and writes a completed modification to the
    /// device model. Device callbacks are handled on the owner thread.
    /// </summary>
    internal abstract class ParameterViewModelBase : ViewModelBase, IParameterViewModelBase
    {
        private readonly DeviceContext _deviceContext;
        private readonly LayoutViewModelBase _parentLayoutViewModel;
        /// <summary>
        /// Update can replace this field with a newer layout. Label, formats, node path and
        /// handling are all read from it on demand.
        /// </summary>
        private ParameterT _uidParameter;
        /// <summary>
        /// This is set only when a node was registered, and cleared on Dispose so the registration
        /// is released once.
        /// </summary>
        private uint? _clientHandle;
        /// <summary>
        /// This stays null until the store's callback has run and found the item, so readers must
        /// allow for no item yet.
        /// </summary>
        private DataItem _dataItem;
        private StatusCode _statusCode;
        private string _statusInfo;
        private ModificationState _modificationState;
        private DisplayOptions _displayOptions;
        private bool _isFocused;
        /// <summary>
        /// Read by the callbacks posted to the owner thread, since those can still arrive after
        /// Dispose.
        /// </summary>
        private bool _disposed;

        internal ParameterViewModelBase(ParameterT uidParameter, DeviceContext deviceContext, LayoutViewModelBase parentLayoutViewModel, IUidRendererState rendererState, bool isParameterInputRequest)
            : base(rendererState)
        {
            _uidParameter = uidParameter;
            _deviceContext = deviceContext;
            _parentLayoutViewModel = parentLayoutViewModel;
            // The status stays Uncertain_InitialValue until the first value from the device is
            // applied.
            _statusCode = StatusCode.Uncertain_InitialValue;
            Label = uidParameter.Label;
            Help = uidParameter.Help;

            // A parameter of a method's input request has no device node to follow.
            if (!isParameterInputRequest && deviceContext != null && !string.IsNullOrEmpty(uidParameter.NodePath))
            {
                var nodePath = uidParameter.NodePath;
                // The node path is copied into a local, so the callback looks up the node that was
                // actually registered even if Update later replaces the UID parameter.
                _clientHandle = deviceContext.DataItemStore.AddDataItem(nodePath, statusCode => OnOwnerThread(() => DataItemAdded(nodePath, statusCode)));
            }
        }

        public ParameterT UidParameter
        {
            get { return _uidParameter; }
        }

        public ILayoutViewModelBase ParentViewModel
        {
            get { return _parentLayoutViewModel; }
        }

        /// <summary>
        /// Hidden by the visibility attribute of its UID parameter; a missing attribute shows it.
        /// </summary>
        public System.Windows.Visibility Visibility
        {
            get { return !_uidParameter.VisibilitySpecified || _uidParameter.Visibility ? System.Windows.Visibility.Visible : System.Windows.Visibility.Collapsed; }
        }

        public string Unit
        {
            get { return _uidParameter.Unit; }
        }

        /// <summary>
        /// The date and time template of the parameter; a TIME_VALUE without time scale is shown as a
        /// date and time, a duration as a time value.
        /// </summary>
        public UiTemplateType UiTemplateType
        {
            get
            {
                // The "as DateTimeDataT?" yields null for a missing template or any other kind of
                // template item; both cases fall to DateTime.
                var template = _uidParameter.UITemplate != null ? _uidParameter.UITemplate.Item as DateTimeDataT? : null;
                switch (template)
                {
                    case DateTimeDataT.Date:
                        return UiTemplateType.Date;
                    case DateTimeDataT.Time:
                        return UiTemplateType.Time;
                    case DateTimeDataT.TimeValue:
                        return _uidParameter.TimeScaleSpecified ? UiTemplateType.TimeValue : UiTemplateType.TimeValueDate;
                    case DateTimeDataT.Duration:
                        return UiTemplateType.TimeValue;
                    default:
                        return UiTemplateType.DateTime;
                }
            }
        }

        public DataItem DataItem
        {
            get { return _dataItem; }
        }

        public StatusCode StatusCode
        {
            get { return _statusCode; }
            set
            {
                _statusCode = value;
                OnPropertyChanged("StatusCode");
            }
        }

        public string StatusInfo
        {
            get { return _statusInfo; }
            set
            {
                _statusInfo = value;
                OnPropertyChanged("StatusInfo");
                // ChangeStateToolTipText returns this same text, so its binding is notified as
                // well.
                OnPropertyChanged("ChangeStateToolTipText");
            }
        }

        public string ChangeStateToolTipText
        {
            get { return _statusInfo; }
        }

        public ModificationState ModificationState
        {
            get { return _modificationState; }
            protected set
            {
                _modificationState = value;
                OnPropertyChanged("ModificationState");
            }
        }

        public DisplayOptions DisplayOptions
        {
            get { return _displayOptions; }
            set
            {
                _displayOptions = value;
                // No PropertyChanged is raised here; the virtual hook raises it, so an override
                // must call the base.
                OnDisplayOptionsChanged();
            }
        }

        public bool IsFocused
        {
            get { return _isFocused; }
            set
            {
                // Returning early on an unchanged value means OnFocusChanged, and any reformatting
                // a subclass does there, runs only on a real change.
                if (_isFocused == value)
                {
                    return;
                }
                _isFocused = value;
                OnPropertyChanged("IsFocused");
                OnFocusChanged();
            }
        }

        public bool IsReadOnly
        {
            // Only handling ro counts as read-only; every other handling value allows edits.
            get { return _uidParameter.Handling == HandlingT.ro; }
        }

        /// <summary>
        /// True while a value from the server is being shown, so views do not take it for user input.
        /// </summary>
        public bool IsUpdatingServerValue { get; protected set; }

        public void PrepareModification(Action<Exception> done)
        {
            if (IsReadOnly)
            {
                // A read-only parameter fails at once, and its modification state is left
                // unchanged.
                done(new InvalidOperationException("Parameter " + _uidParameter.NodePath + " is read-only."));
                return;
            }
            ModificationState = ModificationState.ModificationPending;
            done(null);
        }

        /// <summary>
        /// Writes the value to the device node. Success ends the modification; a failure keeps it as
        /// ModificationFailed with the device's status, and done gets the exception.
        /// </summary>
        public void CompleteModification(object value, Action<Exception> done)
        {
            ModificationState = ModificationState.CompletingModification;
            // A single write specifier for this node; ToDataValue converts the value to the type
            // of the node's current value.
            var writeSpecifiers = new uDTMList<WriteSpecifier> { new WriteSpecifier(new NodeSpecifier(_uidParameter.NodePath, true), ToDataValue(value)) };
            var deviceModel = _deviceContext.EditContext.DeviceModel;
            // The write callback is posted to the owner thread, and EndWrite and all state changes
            // happen there.
            deviceModel.BeginWrite(writeSpecifiers, false, asyncResult => OnOwnerThread(() =>
            {
                StatusCode resultCode;
                try
                {
                    // Only the first result is read because only one specifier was written.
                    resultCode = deviceModel.EndWrite(asyncResult)[0].ResultCode;
                }
                catch (Exception ex)
                {
                    // An exception from EndWrite leaves StatusCode and StatusInfo as they were and
                    // fails the modification.
                    Trace(TraceEventTypes.Error, "Failed to write {0}. Exception: {1}", _uidParameter.NodePath, ex);
                    ModificationState = ModificationState.ModificationFailed;
                    done(ex);
                    return;
                }

                // StatusCode and StatusInfo follow the write result whether it is good or not; on
                // failure the status text becomes the exception message.
                StatusCode = resultCode;
                StatusInfo = StatusInfoFromStatusCode(resultCode);
                if (resultCode.IsGood())
                {
                    ModificationState = ModificationState.None;
                    done(null);
                }
                else
                {
                    ModificationState = ModificationState.ModificationFailed;
                    done(new InvalidOperationException(StatusInfo));
                }
            }), null);
        }

        /// <summary>
        /// Drops the edit and shows the device value again.
        /// </summary>
        public void CancelModification()
        {
            // ApplyServerValue treats Cancelled as no edit, so the refresh below also restores the
            // device status.
            ModificationState = ModificationState.ModificationCancelled;
            // Without a data item nothing is shown again here; the first value from the device
            // will do it later.
            if (_dataItem != null)
            {
                ApplyServerValue(_dataItem.Value, _dataItem.StatusCode);
            }
        }

        internal override void Update(object updatedLayout)
        {
            // Any other layout type is ignored, and the current parameter is kept.
            var parameter = updatedLayout as ParameterT;
            if (parameter == null)
            {
                return;
            }
            _uidParameter = parameter;
            Label = parameter.Label;
            Help = parameter.Help;
            OnPropertyChanged("UidParameter");
            base.Update(updatedLayout);
        }

        protected string GetLocalizedString(ResourceKey key)
        {
            var resources = LocalizedResources;
            // Returns null when no resources are loaded or the key holds no string.
            return resources != null ? resources[key] as string : null;
        }

        /// <summary>
        /// The localized text of a status; client codes use the texts of the device codes they match.
        /// </summary>
        protected string StatusInfoFromStatusCode(StatusCode statusCode)
        {
            ResourceKey key;
            switch (statusCode)
            {
                case StatusCode.Ok:
                    key = ResourceKey.RES_FDISTATUSCODE_GOOD;
                    break;
                case StatusCode.ClientParseFailed:
                    key = ResourceKey.RES_FDISTATUSCODE_BAD_TYPEMISMATCH;
                    break;
                case StatusCode.ClientOutOfRange:
                    key = ResourceKey.RES_FDISTATUSCODE_BAD_OUTOFRANGE;
                    break;
                case StatusCode.CommReadFailed:
                    key = ResourceKey.RES_FDISTATUSCODE_BAD_NOTREADABLE;
                    break;
                case StatusCode.Good_Edited_DominantChanged:
                    key = ResourceKey.RES_FDISTATUSCODE_GOOD_EDITED_DOMINANTVALUECHANGED;
                    break;
                default:
                    // Codes without a case of their own are matched by name. For example,
                    // Uncertain_InitialValue looks up RES_FDISTATUSCODE_UNCERTAIN_INITIALVALUE,
                    // and a name with no matching key gives empty text.
                    if (!Enum.TryParse("RES_FDISTATUSCODE_" + statusCode.ToString().ToUpperInvariant(), out key))
                    {
                        return string.Empty;
                    }
                    break;
            }
            // A missing localized string also gives empty text, never null.
            return GetLocalizedString(key) ?? string.Empty;
        }

        protected virtual void OnDisplayOptionsChanged()
        {
            OnPropertyChanged("DisplayOptions");
        }

        protected virtual void OnFocusChanged()
        {
        }

        /// <summary>
        /// Shows a new value from the server.
        /// </summary>
        protected abstract void ValueUpdatedByServer(object serverValue);

        protected override void Dispose(bool disposing)
        {
            // The flag makes a second Dispose return here, so the registration is not released
            // twice.
            if (_disposed)
            {
                return;
            }
            _disposed = true;
            if (disposing)
            {
                if (_dataItem != null)
                {
                    _dataItem.DataUpdated -= OnDataUpdated;
                }
                if (_clientHandle.HasValue)
                {
                    var nodePath = _uidParameter.NodePath;
                    // The reference is held until the store confirms the removal. The callback
                    // releases it whether or not the removal succeeded.
                    _deviceContext.AddReference();
                    _deviceContext.DataItemStore.RemoveDataItem(_clientHandle.Value, statusCode =>
                    {
                        _deviceContext.ReleaseReference();
                        if (!statusCode.IsGood())
                        {
                            Trace(TraceEventTypes.Error, "Failed to remove data item {0}. Reason: {1}", nodePath, statusCode);
                        }
                    });
                    _clientHandle = null;
                }
            }
            base.Dispose(disposing);
        }

        private void DataItemAdded(string nodePath, StatusCode statusCode)
        {
            // Because this runs from a posted callback it can arrive after Dispose; in that case
            // the item is neither subscribed nor shown.
            if (_disposed)
            {
                return;
            }
            // A failed add is only traced; the lookup below still runs and decides whether
            // anything is shown.
            if (!statusCode.IsGood())
            {
                Trace(TraceEventTypes.Error, "Failed to add data item {0}. Reason: {1}", nodePath, statusCode);
            }

            _dataItem = _deviceContext.DataItemStore[nodePath];
            if (_dataItem == null)
            {
                return;
            }
            _dataItem.DataUpdated += OnDataUpdated;
            OnPropertyChanged("DataItem");
            ApplyServerValue(_dataItem.Value, _dataItem.StatusCode);
        }

        private void OnDataUpdated(object sender, DataUpdateEventArgs args)
        {
            OnOwnerThread(() =>
            {
                // This is checked again on the owner thread because Dispose can run between the
                // device event and the posted action.
                if (!_disposed)
                {
                    ApplyServerValue(args.Value, args.StatusCode);
                }
            });
        }

        /// <summary>
        /// The item's status becomes the parameter's status unless the user is editing; a failed
        /// modification is no edit in progress.
        /// </summary>
        private void ApplyServerValue(DataValue value, StatusCode statusCode)
        {
            // While an edit is Pending or Completing, the user's edit keeps its status, but the
            // value still reaches the subclass below.
            if (ModificationState == ModificationState.None || ModificationState == ModificationState.ModificationCancelled || ModificationState == ModificationState.ModificationFailed)
            {
                StatusCode = statusCode;
                StatusInfo = StatusInfoFromStatusCode(statusCode);
            }

            // The flag is reset in finally, so an exception in the subclass cannot leave it set.
            IsUpdatingServerValue = true;
            try
            {
                ValueUpdatedByServer(value != null ? value.Value : null);
            }
            finally
            {
                IsUpdatingServerValue = false;
            }
        }

        private void OnOwnerThread(Action action)
        {
            // BeginInvoke queues the action and returns at once; callbacks from other threads do
            // not wait for the owner thread.
            OwnerThread.BeginInvoke(DispatcherPriority.Normal, action);
        }

        /// <summary>
        /// A number is written in the type of the node's current value.
        /// </summary>
        private DataValue ToDataValue(object value)
        {
            // Dates and durations get their own value types before the type-code check.
            if (value is DateTime)
            {
                return new DateTimeValue((DateTime)value);
            }
            if (value is TimeSpan)
            {
                return new TimeSpanValue((TimeSpan)value);
            }
            // The target type follows the node's current value; with no item or no value, the type
            // of the input is used instead. For example, a node holding a ushort receives 42.0 as
            // a UShortValue of 42. Convert rounds fractions and throws OverflowException outside
            // the type's range.
            switch (Convert.GetTypeCode(_dataItem != null && _dataItem.Value != null ? _dataItem.Value.Value : value))
            {
                case TypeCode.SByte:
                    return new SByteValue(Convert.ToSByte(value));
                case TypeCode.Byte:
                    return new ByteValue(Convert.ToByte(value));
                case TypeCode.Int16:
                    return new ShortValue(Convert.ToInt16(value));
                case TypeCode.UInt16:
                    return new UShortValue(Convert.ToUInt16(value));
                case TypeCode.Int32:
                    return new IntValue(Convert.ToInt32(value));
                case TypeCode.UInt32:
                    return new UIntValue(Convert.ToUInt32(value));
                case TypeCode.Int64:
                    return new LongValue(Convert.ToInt64(value));
                case TypeCode.UInt64:
                    return new ULongValue(Convert.ToUInt64(value));
                case TypeCode.Single:
                    return new FloatValue(Convert.ToSingle(value));
                case TypeCode.Double:
                    return new DoubleValue(Convert.ToDouble(value));
            }
            // Every other type code, such as String, Boolean, or Empty for null, is written as
            // text; a null input becomes an empty string.
            return new StringValue(Convert.ToString(value));
        }
    }
}
