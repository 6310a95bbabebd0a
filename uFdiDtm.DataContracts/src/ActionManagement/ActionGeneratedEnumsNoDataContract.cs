namespace uFdiDtm.DataContracts.ActionManagement {
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://fdi.org/2010/client", IncludeInSchema=false)]
    public enum ActionResponseType {
        
        /// <remarks/>
        AbortResponse,
        
        /// <remarks/>
        AcknowledgementResponse,
        
        /// <remarks/>
        DelayMessageResponse,
        
        /// <remarks/>
        InfoResponse,
        
        /// <remarks/>
        InputResponse,
        
        /// <remarks/>
        SelectionResponse,
        
        /// <remarks/>
        UidResponse,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://fdi.org/2010/client", IncludeInSchema=false)]
    public enum FdiVariantType {
        
        /// <remarks/>
        Boolean,
        
        /// <remarks/>
        Date,
        
        /// <remarks/>
        DateTime,
        
        /// <remarks/>
        Double,
        
        /// <remarks/>
        Duration,
        
        /// <remarks/>
        Float,
        
        /// <remarks/>
        Integer,
        
        /// <remarks/>
        String,
        
        /// <remarks/>
        Time,
        
        /// <remarks/>
        UnsignedInteger,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://fdi.org/2010/client", IncludeInSchema=false)]
    public enum RenderableTypes {
        
        /// <remarks/>
        Action,
        
        /// <remarks/>
        Chart,
        
        /// <remarks/>
        ColumnBreak,
        
        /// <remarks/>
        Dialog,
        
        /// <remarks/>
        EditDisplay,
        
        /// <remarks/>
        Graph,
        
        /// <remarks/>
        Grid,
        
        /// <remarks/>
        Group,
        
        /// <remarks/>
        Image,
        
        /// <remarks/>
        Menu,
        
        /// <remarks/>
        NoStyle,
        
        /// <remarks/>
        Page,
        
        /// <remarks/>
        Parameter,
        
        /// <remarks/>
        Plugin,
        
        /// <remarks/>
        RowBreak,
        
        /// <remarks/>
        Separator,
        
        /// <remarks/>
        Table,
        
        /// <remarks/>
        Text,
        
        /// <remarks/>
        Window,
    }
}
