namespace uFdiDtm.DataContracts.ActionManagement {
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://fdi.org/2010/client")]
    public partial class WaveformTDataPointList {
        
        private string xValuesField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string XValues {
            get {
                return this.xValuesField;
            }
            set {
                this.xValuesField = value;
            }
        }
        
        private string yValuesField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string YValues {
            get {
                return this.yValuesField;
            }
            set {
                this.yValuesField = value;
            }
        }
    }
}
