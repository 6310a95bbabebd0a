namespace uFdiDtm.DataContracts.ActionManagement {
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://fdi.org/2010/client")]
    public partial class ImageTLink {
        
        private object itemField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Action", typeof(ActionT))]
        [System.Xml.Serialization.XmlElementAttribute("MenuReference", typeof(MenuReferenceT))]
        [System.Xml.Serialization.XmlElementAttribute("Plugin", typeof(PluginT))]
        public object Item {
            get {
                return this.itemField;
            }
            set {
                this.itemField = value;
            }
        }
    }
}
