namespace uFdiDtm.DataContracts.ActionManagement {
    using System.Xml.Serialization;


    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://fdi.org/2010/client")]
    public class ParameterT : UiElementSizeableT {
        
        private UiTemplateT _UITemplateField;
        
        private string _UnitField;
        
        private bool _IsDynamicField;
        
        private HandlingT _HandlingField;
        
        private RangeListT _RangeListField;
        
        private string _DisplayFormatField;
        
        private string _EditFormatField;
        
        private string _TimeFormatField;
        
        private TimeScaleT _TimeScaleField;
        
        private bool _TimeScaleFieldSpecified;
        
        private bool _DisplayLabelField;
        
        private bool _DisplayValueField;
        
        private bool _DisplayUnitField;
        
        private ActionListT _PreEditActionListField;
        
        private ActionListT _PostEditActionListField;
        
        private double _ScalingFactorField;
        
        private bool _ScalingFactorFieldSpecified;
        
        public ParameterT() {
            this._IsDynamicField = false;
            this._HandlingField = HandlingT.rw;
            this._DisplayLabelField = true;
            this._DisplayValueField = true;
            this._DisplayUnitField = true;
        }
        
        public UiTemplateT UITemplate {
            get {
                return this._UITemplateField;
            }
            set {
                this._UITemplateField = value;
            }
        }
        
        public string Unit {
            get {
                return this._UnitField;
            }
            set {
                this._UnitField = value;
            }
        }
        
        [System.ComponentModel.DefaultValueAttribute(false)]
        public bool IsDynamic {
            get {
                return this._IsDynamicField;
            }
            set {
                this._IsDynamicField = value;
            }
        }
        
        [System.ComponentModel.DefaultValueAttribute(HandlingT.rw)]
        public HandlingT Handling {
            get {
                return this._HandlingField;
            }
            set {
                this._HandlingField = value;
            }
        }
        
        public RangeListT RangeList {
            get {
                return this._RangeListField;
            }
            set {
                this._RangeListField = value;
            }
        }
        
        public string DisplayFormat {
            get {
                return this._DisplayFormatField;
            }
            set {
                this._DisplayFormatField = value;
            }
        }
        
        public string EditFormat {
            get {
                return this._EditFormatField;
            }
            set {
                this._EditFormatField = value;
            }
        }
        
        public string TimeFormat {
            get {
                return this._TimeFormatField;
            }
            set {
                this._TimeFormatField = value;
            }
        }
        
        public TimeScaleT TimeScale {
            get {
                return this._TimeScaleField;
            }
            set {
                this._TimeScaleField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TimeScaleSpecified {
            get {
                return this._TimeScaleFieldSpecified;
            }
            set {
                this._TimeScaleFieldSpecified = value;
            }
        }
        
        [System.ComponentModel.DefaultValueAttribute(true)]
        public bool DisplayLabel {
            get {
                return this._DisplayLabelField;
            }
            set {
                this._DisplayLabelField = value;
            }
        }
        
        [System.ComponentModel.DefaultValueAttribute(true)]
        public bool DisplayValue {
            get {
                return this._DisplayValueField;
            }
            set {
                this._DisplayValueField = value;
            }
        }
        
        [System.ComponentModel.DefaultValueAttribute(true)]
        public bool DisplayUnit {
            get {
                return this._DisplayUnitField;
            }
            set {
                this._DisplayUnitField = value;
            }
        }
        
        public ActionListT PreEditActionList {
            get {
                return this._PreEditActionListField;
            }
            set {
                this._PreEditActionListField = value;
            }
        }
        
        public ActionListT PostEditActionList {
            get {
                return this._PostEditActionListField;
            }
            set {
                this._PostEditActionListField = value;
            }
        }
        
        public double ScalingFactor {
            get {
                return this._ScalingFactorField;
            }
            set {
                this._ScalingFactorField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ScalingFactorSpecified {
            get {
                return this._ScalingFactorFieldSpecified;
            }
            set {
                this._ScalingFactorFieldSpecified = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://fdi.org/2010/client")]
    public class UiTemplateT {
        
        private object _ItemField;
        
        private int _UiTemplateSizeField;
        
        private bool _UiTemplateSizeFieldSpecified;
        
        [System.Xml.Serialization.XmlElementAttribute("Arithmetic", typeof(NumericDataT))]
        [System.Xml.Serialization.XmlElementAttribute("BitEnumeration", typeof(BitEnumerationItemListT))]
        [System.Xml.Serialization.XmlElementAttribute("Boolean", typeof(bool))]
        [System.Xml.Serialization.XmlElementAttribute("DateTime", typeof(DateTimeDataT))]
        [System.Xml.Serialization.XmlElementAttribute("Enumeration", typeof(EnumerationItemListT))]
        [System.Xml.Serialization.XmlElementAttribute("MultiValueUiTemplate", typeof(UiTemplateTMultiValueUiTemplate))]
        [System.Xml.Serialization.XmlElementAttribute("String", typeof(StringDataT))]
        public object Item {
            get {
                return this._ItemField;
            }
            set {
                this._ItemField = value;
            }
        }
        
        public int UiTemplateSize {
            get {
                return this._UiTemplateSizeField;
            }
            set {
                this._UiTemplateSizeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool UiTemplateSizeSpecified {
            get {
                return this._UiTemplateSizeFieldSpecified;
            }
            set {
                this._UiTemplateSizeFieldSpecified = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://fdi.org/2010/client")]
    public class EnumerationItemListT {
        
        private EnumerationItemT[] _EnumerationItemField;
        
        [System.Xml.Serialization.XmlElementAttribute("EnumerationItem")]
        public EnumerationItemT[] EnumerationItem {
            get {
                return this._EnumerationItemField;
            }
            set {
                this._EnumerationItemField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://fdi.org/2010/client")]
    public class EnumerationItemT : LabelHelpT {
        
        private ulong _ValueField;
        
        public ulong Value {
            get {
                return this._ValueField;
            }
            set {
                this._ValueField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://fdi.org/2010/client")]
    public class UiTemplateTMultiValueUiTemplate {
        
        private uint[] _DimensionField;
        
        private EnumerationItemListT _EnumerationField;
        
        private BitEnumerationItemListT _BitEnumerationField;
        
        private StringDataT _StringField;
        
        private NumericDataT _ArithmeticField;
        
        private DateTimeDataT _DateTimeField;
        
        private bool _BooleanField;
        
        [System.Xml.Serialization.XmlElementAttribute("Dimension")]
        public uint[] Dimension {
            get {
                return this._DimensionField;
            }
            set {
                this._DimensionField = value;
            }
        }
        
        public EnumerationItemListT Enumeration {
            get {
                return this._EnumerationField;
            }
            set {
                this._EnumerationField = value;
            }
        }
        
        public BitEnumerationItemListT BitEnumeration {
            get {
                return this._BitEnumerationField;
            }
            set {
                this._BitEnumerationField = value;
            }
        }
        
        public StringDataT String {
            get {
                return this._StringField;
            }
            set {
                this._StringField = value;
            }
        }
        
        public NumericDataT Arithmetic {
            get {
                return this._ArithmeticField;
            }
            set {
                this._ArithmeticField = value;
            }
        }
        
        public DateTimeDataT DateTime {
            get {
                return this._DateTimeField;
            }
            set {
                this._DateTimeField = value;
            }
        }
        
        public bool Boolean {
            get {
                return this._BooleanField;
            }
            set {
                this._BooleanField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://fdi.org/2010/client")]
    public class RangeListT {
        
        private RangeT[] _RangeField;
        
        [System.Xml.Serialization.XmlElementAttribute("Range")]
        public RangeT[] Range {
            get {
                return this._RangeField;
            }
            set {
                this._RangeField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://fdi.org/2010/client")]
    public class RangeT {
        
        private VariantT _MinimumValueField;
        
        private VariantT _MaximumValueField;
        
        public VariantT MinimumValue {
            get {
                return this._MinimumValueField;
            }
            set {
                this._MinimumValueField = value;
            }
        }
        
        public VariantT MaximumValue {
            get {
                return this._MaximumValueField;
            }
            set {
                this._MaximumValueField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://fdi.org/2010/client")]
    public class ActionListT {
        
        private ActionT[] _ActionField;
        
        [System.Xml.Serialization.XmlElementAttribute("Action")]
        public ActionT[] Action {
            get {
                return this._ActionField;
            }
            set {
                this._ActionField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://fdi.org/2010/client")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(PluginT))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(UiElementSizeableT))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ParameterT))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(GridT))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(GraphT))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ChartT))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(LayoutT))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(NoStyleT))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(TableT))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(MenuT))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(GroupT))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(PageT))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(WindowT))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(DialogT))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ImageT))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(DiagramLineT))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(WaveformT))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(SourceT))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ActionT))]
    public class UiElementT : LabelHelpT {
        
        private bool _VisibilityField;
        
        private bool _VisibilityFieldSpecified;
        
        public bool Visibility {
            get {
                return this._VisibilityField;
            }
            set {
                this._VisibilityField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool VisibilitySpecified {
            get {
                return this._VisibilityFieldSpecified;
            }
            set {
                this._VisibilityFieldSpecified = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://fdi.org/2010/client")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ParameterT))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(GridT))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(GraphT))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ChartT))]
    public class UiElementSizeableT : UiElementT {
        
        private SizeT _HeightField;
        
        private SizeT _WidthField;
        
        private string _NodePathField;
        
        public UiElementSizeableT() {
            this._HeightField = SizeT.MEDIUM;
            this._WidthField = SizeT.MEDIUM;
        }
        
        [System.ComponentModel.DefaultValueAttribute(SizeT.MEDIUM)]
        public SizeT Height {
            get {
                return this._HeightField;
            }
            set {
                this._HeightField = value;
            }
        }
        
        [System.ComponentModel.DefaultValueAttribute(SizeT.MEDIUM)]
        public SizeT Width {
            get {
                return this._WidthField;
            }
            set {
                this._WidthField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string NodePath {
            get {
                return this._NodePathField;
            }
            set {
                this._NodePathField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://fdi.org/2010/client")]
    public class GridT : UiElementSizeableT {
        
        private HandlingT _HandlingField;
        
        private OrientationT _OrientationField;
        
        private VectorListT _VectorListField;
        
        public GridT() {
            this._HandlingField = HandlingT.rw;
            this._OrientationField = OrientationT.Vertical;
        }
        
        [System.ComponentModel.DefaultValueAttribute(HandlingT.rw)]
        public HandlingT Handling {
            get {
                return this._HandlingField;
            }
            set {
                this._HandlingField = value;
            }
        }
        
        [System.ComponentModel.DefaultValueAttribute(OrientationT.Vertical)]
        public OrientationT Orientation {
            get {
                return this._OrientationField;
            }
            set {
                this._OrientationField = value;
            }
        }
        
        public VectorListT VectorList {
            get {
                return this._VectorListField;
            }
            set {
                this._VectorListField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://fdi.org/2010/client")]
    public class VectorListT {
        
        private VectorT[] _VectorField;
        
        [System.Xml.Serialization.XmlElementAttribute("Vector")]
        public VectorT[] Vector {
            get {
                return this._VectorField;
            }
            set {
                this._VectorField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://fdi.org/2010/client")]
    public class VectorT {
        
        private string _HeadingField;
        
        private VectorTItems _ItemsField;
        
        public string Heading {
            get {
                return this._HeadingField;
            }
            set {
                this._HeadingField = value;
            }
        }
        
        public VectorTItems Items {
            get {
                return this._ItemsField;
            }
            set {
                this._ItemsField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://fdi.org/2010/client")]
    public class VectorTItems {
        
        private object[] _ItemField;
        
        [System.Xml.Serialization.XmlElementAttribute("Parameter", typeof(ParameterT))]
        [System.Xml.Serialization.XmlElementAttribute("Value", typeof(VariantT))]
        public object[] Items {
            get {
                return this._ItemField;
            }
            set {
                this._ItemField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://fdi.org/2010/client")]
    public class GraphT : UiElementSizeableT {
        
        private string _CycleTimeField;
        
        private AxisT _HorizontalAxisField;
        
        private WaveformListT _WaveformListField;
        
        public GraphT() {
            this._CycleTimeField = "0";
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="nonNegativeInteger")]
        [System.ComponentModel.DefaultValueAttribute("0")]
        public string CycleTime {
            get {
                return this._CycleTimeField;
            }
            set {
                this._CycleTimeField = value;
            }
        }
        
        public AxisT HorizontalAxis {
            get {
                return this._HorizontalAxisField;
            }
            set {
                this._HorizontalAxisField = value;
            }
        }
        
        public WaveformListT WaveformList {
            get {
                return this._WaveformListField;
            }
            set {
                this._WaveformListField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://fdi.org/2010/client")]
    public class AxisT : LabelHelpT {
        
        private VariantT _MaximumValueField;
        
        private VariantT _MinimumValueField;
        
        private AxisTDisplayedRange _DisplayedRangeField;
        
        private ScalingT _ScalingField;
        
        private string _UnitField;
        
        public AxisT() {
            this._ScalingField = ScalingT.Linear;
        }
        
        public VariantT MaximumValue {
            get {
                return this._MaximumValueField;
            }
            set {
                this._MaximumValueField = value;
            }
        }
        
        public VariantT MinimumValue {
            get {
                return this._MinimumValueField;
            }
            set {
                this._MinimumValueField = value;
            }
        }
        
        public AxisTDisplayedRange DisplayedRange {
            get {
                return this._DisplayedRangeField;
            }
            set {
                this._DisplayedRangeField = value;
            }
        }
        
        [System.ComponentModel.DefaultValueAttribute(ScalingT.Linear)]
        public ScalingT Scaling {
            get {
                return this._ScalingField;
            }
            set {
                this._ScalingField = value;
            }
        }
        
        public string Unit {
            get {
                return this._UnitField;
            }
            set {
                this._UnitField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://fdi.org/2010/client")]
    public class AxisTDisplayedRange {
        
        private string _NodePathViewMinimumField;
        
        private string _NodePathViewMaximumField;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string NodePathViewMinimum {
            get {
                return this._NodePathViewMinimumField;
            }
            set {
                this._NodePathViewMinimumField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string NodePathViewMaximum {
            get {
                return this._NodePathViewMaximumField;
            }
            set {
                this._NodePathViewMaximumField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://fdi.org/2010/client")]
    public class WaveformListT {
        
        private WaveformT[] _WaveformField;
        
        [System.Xml.Serialization.XmlElementAttribute("Waveform")]
        public WaveformT[] Waveform {
            get {
                return this._WaveformField;
            }
            set {
                this._WaveformField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://fdi.org/2010/client")]
    public class WaveformT : DiagramLineT {
        
        private HandlingT _HandlingField;
        
        private object _ItemField;
        
        private WaveformTKeyPointList _KeyPointListField;
        
        public WaveformT() {
            this._HandlingField = HandlingT.rw;
        }
        
        [System.ComponentModel.DefaultValueAttribute(HandlingT.rw)]
        public HandlingT Handling {
            get {
                return this._HandlingField;
            }
            set {
                this._HandlingField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("DataPointList", typeof(WaveformTDataPointList))]
        [System.Xml.Serialization.XmlElementAttribute("LimitLineList", typeof(WaveformTLimitLineList))]
        public object Item {
            get {
                return this._ItemField;
            }
            set {
                this._ItemField = value;
            }
        }
        
        public WaveformTKeyPointList KeyPointList {
            get {
                return this._KeyPointListField;
            }
            set {
                this._KeyPointListField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://fdi.org/2010/client")]
    public class WaveformTLimitLineListLimitLineValues {
        
        private string _LimitLineValuesNodePathField;
        
        private string _ValueField;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string LimitLineValuesNodePath {
            get {
                return this._LimitLineValuesNodePathField;
            }
            set {
                this._LimitLineValuesNodePathField = value;
            }
        }
        
        [System.Xml.Serialization.XmlTextAttribute(DataType="token")]
        public string Value {
            get {
                return this._ValueField;
            }
            set {
                this._ValueField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://fdi.org/2010/client")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(WaveformT))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(SourceT))]
    public abstract class DiagramLineT : UiElementT {
        
        private bool _EmphasisField;
        
        private string _LineColorField;
        
        private LineTypeT _LineTypeField;
        
        private AxisT _VerticalAxisField;
        
        private ActionListT _InitActionListField;
        
        private ActionListT _RefreshActionListField;
        
        private ActionListT _ExitActionListField;
        
        public DiagramLineT() {
            this._EmphasisField = false;
            this._LineTypeField = LineTypeT.Data;
        }
        
        [System.ComponentModel.DefaultValueAttribute(false)]
        public bool Emphasis {
            get {
                return this._EmphasisField;
            }
            set {
                this._EmphasisField = value;
            }
        }
        
        public string LineColor {
            get {
                return this._LineColorField;
            }
            set {
                this._LineColorField = value;
            }
        }
        
        [System.ComponentModel.DefaultValueAttribute(LineTypeT.Data)]
        public LineTypeT LineType {
            get {
                return this._LineTypeField;
            }
            set {
                this._LineTypeField = value;
            }
        }
        
        public AxisT VerticalAxis {
            get {
                return this._VerticalAxisField;
            }
            set {
                this._VerticalAxisField = value;
            }
        }
        
        public ActionListT InitActionList {
            get {
                return this._InitActionListField;
            }
            set {
                this._InitActionListField = value;
            }
        }
        
        public ActionListT RefreshActionList {
            get {
                return this._RefreshActionListField;
            }
            set {
                this._RefreshActionListField = value;
            }
        }
        
        public ActionListT ExitActionList {
            get {
                return this._ExitActionListField;
            }
            set {
                this._ExitActionListField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://fdi.org/2010/client")]
    public class ChartT : UiElementSizeableT {
        
        private string _LengthField;
        
        private ChartTypeT _TypeField;
        
        private string _CycleTimeField;
        
        private SourceListT _SourceListField;
        
        public ChartT() {
            this._LengthField = "600000";
            this._TypeField = ChartTypeT.Strip;
            this._CycleTimeField = "1000";
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="nonNegativeInteger")]
        [System.ComponentModel.DefaultValueAttribute("600000")]
        public string Length {
            get {
                return this._LengthField;
            }
            set {
                this._LengthField = value;
            }
        }
        
        [System.ComponentModel.DefaultValueAttribute(ChartTypeT.Strip)]
        public ChartTypeT Type {
            get {
                return this._TypeField;
            }
            set {
                this._TypeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="nonNegativeInteger")]
        [System.ComponentModel.DefaultValueAttribute("1000")]
        public string CycleTime {
            get {
                return this._CycleTimeField;
            }
            set {
                this._CycleTimeField = value;
            }
        }
        
        public SourceListT SourceList {
            get {
                return this._SourceListField;
            }
            set {
                this._SourceListField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://fdi.org/2010/client")]
    public class SourceListT {
        
        private SourceT[] _SourceField;
        
        [System.Xml.Serialization.XmlElementAttribute("Source")]
        public SourceT[] Source {
            get {
                return this._SourceField;
            }
            set {
                this._SourceField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://fdi.org/2010/client")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(NoStyleT))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(TableT))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(MenuT))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(GroupT))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(PageT))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(WindowT))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(DialogT))]
    public abstract class LayoutT : UiElementT {
        
        private LayoutItemsT _LayoutItemsField;
        
        private ActionListT _PreEditActionListField;
        
        private ActionListT _PostEditActionListField;
        
        private bool _ReviewField;
        
        private bool _ReviewFieldSpecified;
        
        private string _NodePathField;
        
        private bool _IsIncrementalField;
        
        private bool _IsIncrementalFieldSpecified;
        
        public LayoutItemsT LayoutItems {
            get {
                return this._LayoutItemsField;
            }
            set {
                this._LayoutItemsField = value;
            }
        }
        
        public ActionListT PreEditActionList {
            get {
                return this._PreEditActionListField;
            }
            set {
                this._PreEditActionListField = value;
            }
        }
        
        public ActionListT PostEditActionList {
            get {
                return this._PostEditActionListField;
            }
            set {
                this._PostEditActionListField = value;
            }
        }
        
        public bool Review {
            get {
                return this._ReviewField;
            }
            set {
                this._ReviewField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ReviewSpecified {
            get {
                return this._ReviewFieldSpecified;
            }
            set {
                this._ReviewFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string NodePath {
            get {
                return this._NodePathField;
            }
            set {
                this._NodePathField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool IsIncremental {
            get {
                return this._IsIncrementalField;
            }
            set {
                this._IsIncrementalField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IsIncrementalSpecified {
            get {
                return this._IsIncrementalFieldSpecified;
            }
            set {
                this._IsIncrementalFieldSpecified = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://fdi.org/2010/client")]
    public class LayoutItemsT {
        
        private object[] _ItemsField;
        
        [System.Xml.Serialization.XmlElementAttribute("Action", typeof(ActionT))]
        [System.Xml.Serialization.XmlElementAttribute("Chart", typeof(ChartT))]
        [System.Xml.Serialization.XmlElementAttribute("ColumnBreak", typeof(BreakT))]
        [System.Xml.Serialization.XmlElementAttribute("Dialog", typeof(DialogT))]
        [System.Xml.Serialization.XmlElementAttribute("EditDisplay", typeof(EditDisplayT))]
        [System.Xml.Serialization.XmlElementAttribute("Graph", typeof(GraphT))]
        [System.Xml.Serialization.XmlElementAttribute("Grid", typeof(GridT))]
        [System.Xml.Serialization.XmlElementAttribute("Group", typeof(GroupT))]
        [System.Xml.Serialization.XmlElementAttribute("Image", typeof(ImageT))]
        [System.Xml.Serialization.XmlElementAttribute("Menu", typeof(MenuT))]
        [System.Xml.Serialization.XmlElementAttribute("NoStyle", typeof(NoStyleT))]
        [System.Xml.Serialization.XmlElementAttribute("Page", typeof(PageT))]
        [System.Xml.Serialization.XmlElementAttribute("Parameter", typeof(ParameterT))]
        [System.Xml.Serialization.XmlElementAttribute("Plugin", typeof(PluginT))]
        [System.Xml.Serialization.XmlElementAttribute("RowBreak", typeof(BreakT))]
        [System.Xml.Serialization.XmlElementAttribute("Separator", typeof(BreakT))]
        [System.Xml.Serialization.XmlElementAttribute("Table", typeof(TableT))]
        [System.Xml.Serialization.XmlElementAttribute("Text", typeof(string))]
        [System.Xml.Serialization.XmlElementAttribute("Window", typeof(WindowT))]
        [System.Xml.Serialization.XmlChoiceIdentifierAttribute("ItemsElementName")]
        public object[] Items {
            get {
                return this._ItemsField;
            }
            set {
                this._ItemsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("ItemsElementName")]
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public RenderableTypes[] ItemsElementName {
            get;
            set;
        }
    }
}
