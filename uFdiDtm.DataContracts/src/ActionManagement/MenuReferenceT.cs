namespace uFdiDtm.DataContracts.ActionManagement {
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://fdi.org/2010/client")]
    public partial class MenuReferenceT : UiElementT {
        
        private MenuStyleT styleField;
        
        private bool styleFieldSpecified;
        
        private object itemField;
        
        /// <summary>
        /// The referenced menu, given inline.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("Dialog", typeof(DialogT))]
        [System.Xml.Serialization.XmlElementAttribute("Menu", typeof(MenuT))]
        [System.Xml.Serialization.XmlElementAttribute("Window", typeof(WindowT))]
        public object Item {
            get {
                return this.itemField;
            }
            set {
                this.itemField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public MenuStyleT Style {
            get {
                return this.styleField;
            }
            set {
                this.styleField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool StyleSpecified {
            get {
                return this.styleFieldSpecified;
            }
            set {
                this.styleFieldSpecified = value;
            }
        }
    }
}
