namespace uFdiDtm.DataContracts.ActionManagement {
    using System.Xml.Serialization;


    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://fdi.org/2010/client")]
    public partial class ImageT : UiElementT {
        
        private bool inlineField;
        
        private bool alignLeftField;
        
        private bool alignRightField;
        
        private ImageTLink linkField;
        
        private string nodePathField;
        
        public ImageT() {
            this.inlineField = false;
            this.alignLeftField = false;
            this.alignRightField = false;
        }
        
        /// <remarks/>
        [System.ComponentModel.DefaultValueAttribute(false)]
        public bool Inline {
            get {
                return this.inlineField;
            }
            set {
                this.inlineField = value;
            }
        }
        
        /// <remarks/>
        [System.ComponentModel.DefaultValueAttribute(false)]
        public bool AlignLeft {
            get {
                return this.alignLeftField;
            }
            set {
                this.alignLeftField = value;
            }
        }
        
        /// <remarks/>
        [System.ComponentModel.DefaultValueAttribute(false)]
        public bool AlignRight {
            get {
                return this.alignRightField;
            }
            set {
                this.alignRightField = value;
            }
        }
        
        /// <remarks/>
        public ImageTLink Link {
            get {
                return this.linkField;
            }
            set {
                this.linkField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string NodePath {
            get {
                return this.nodePathField;
            }
            set {
                this.nodePathField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://fdi.org/2010/client")]
    public partial class DateTimeT {
        
        private DateTimeDataT dataTypeField;
        
        private PresetValueListT presetValueListField;
        
        public DateTimeT() {
        }
        
        /// <remarks/>
        public DateTimeDataT DataType {
            get {
                return this.dataTypeField;
            }
            set {
                this.dataTypeField = value;
            }
        }
        
        /// <remarks/>
        public PresetValueListT PresetValueList {
            get {
                return this.presetValueListField;
            }
            set {
                this.presetValueListField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://fdi.org/2010/client")]
    public partial class PresetValueListT {
        
        private PresetValueT[] presetValueField;
        
        public PresetValueListT() {
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("PresetValue")]
        public PresetValueT[] PresetValue {
            get {
                return this.presetValueField;
            }
            set {
                this.presetValueField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://fdi.org/2010/client")]
    public partial class NumericT {
        
        private NumericDataT dataTypeField;
        
        private string unitField;
        
        private string displayFormatField;
        
        private string editFormatField;
        
        private RangeListT rangeListField;
        
        private PresetValueListT presetValueListField;
        
        public NumericT() {
        }
        
        /// <remarks/>
        public NumericDataT DataType {
            get {
                return this.dataTypeField;
            }
            set {
                this.dataTypeField = value;
            }
        }
        
        /// <remarks/>
        public string Unit {
            get {
                return this.unitField;
            }
            set {
                this.unitField = value;
            }
        }
        
        /// <remarks/>
        public string DisplayFormat {
            get {
                return this.displayFormatField;
            }
            set {
                this.displayFormatField = value;
            }
        }
        
        /// <remarks/>
        public string EditFormat {
            get {
                return this.editFormatField;
            }
            set {
                this.editFormatField = value;
            }
        }
        
        /// <remarks/>
        public RangeListT RangeList {
            get {
                return this.rangeListField;
            }
            set {
                this.rangeListField = value;
            }
        }
        
        /// <remarks/>
        public PresetValueListT PresetValueList {
            get {
                return this.presetValueListField;
            }
            set {
                this.presetValueListField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://fdi.org/2010/client")]
    public partial class StringT {
        
        private StringDataT dataTypeField;
        
        private uint lengthField;
        
        public StringT() {
        }
        
        /// <remarks/>
        public StringDataT DataType {
            get {
                return this.dataTypeField;
            }
            set {
                this.dataTypeField = value;
            }
        }
        
        /// <remarks/>
        public uint Length {
            get {
                return this.lengthField;
            }
            set {
                this.lengthField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://fdi.org/2010/client")]
    public partial class OptionListT {
        
        private LabelT[] optionField;
        
        public OptionListT() {
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Option")]
        public LabelT[] Option {
            get {
                return this.optionField;
            }
            set {
                this.optionField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://fdi.org/2010/client")]
    public partial class SelectionRequestT {
        
        private string promptField;
        
        private OptionListT optionListField;
        
        public SelectionRequestT() {
        }
        
        /// <remarks/>
        public string Prompt {
            get {
                return this.promptField;
            }
            set {
                this.promptField = value;
            }
        }
        
        /// <remarks/>
        public OptionListT OptionList {
            get {
                return this.optionListField;
            }
            set {
                this.optionListField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://fdi.org/2010/client")]
    public partial class ButtonListT {
        
        private LabelT[] buttonField;
        
        public ButtonListT() {
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Button")]
        public LabelT[] Button {
            get {
                return this.buttonField;
            }
            set {
                this.buttonField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://fdi.org/2010/client")]
    public partial class UidRequestT {
        
        private string uidRefField;
        
        private ButtonListT buttonListField;
        
        public UidRequestT() {
        }
        
        /// <remarks/>
        public string UidRef {
            get {
                return this.uidRefField;
            }
            set {
                this.uidRefField = value;
            }
        }
        
        /// <remarks/>
        public ButtonListT ButtonList {
            get {
                return this.buttonListField;
            }
            set {
                this.buttonListField = value;
            }
        }
    }
}
