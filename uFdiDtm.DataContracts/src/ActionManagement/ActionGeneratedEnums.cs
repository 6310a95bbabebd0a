namespace uFdiDtm.DataContracts.ActionManagement {
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://fdi.org/2010/client")]
    public enum ChartTypeT {
        
        /// <remarks/>
        Gauge,
        
        /// <remarks/>
        HorizontalBar,
        
        /// <remarks/>
        Scope,
        
        /// <remarks/>
        Strip,
        
        /// <remarks/>
        Sweep,
        
        /// <remarks/>
        VerticalBar,
        
        /// <remarks/>
        WATERFALL,
        
        /// <remarks/>
        TRENDING,
        
        /// <remarks/>
        ORBIT,
        
        /// <remarks/>
        METER,
        
        /// <remarks/>
        BAR,
        
        /// <remarks/>
        AMPLITUDE,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://fdi.org/2010/client")]
    public enum DateTimeDataT {
        
        /// <remarks/>
        Date,
        
        /// <remarks/>
        Time,
        
        /// <remarks/>
        DateTime,
        
        /// <remarks/>
        Duration,
        
        /// <remarks/>
        TimeValue,
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://fdi.org/2010/client")]
    public enum HandlingT {
        
        /// <remarks/>
        rw,
        
        /// <remarks/>
        wo,
        
        /// <remarks/>
        ro,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://fdi.org/2010/client")]
    public enum LineTypeT {
        
        /// <remarks/>
        Data,
        
        /// <remarks/>
        Data0,
        
        /// <remarks/>
        Data1,
        
        /// <remarks/>
        Data2,
        
        /// <remarks/>
        Data3,
        
        /// <remarks/>
        Data4,
        
        /// <remarks/>
        Data5,
        
        /// <remarks/>
        Data6,
        
        /// <remarks/>
        Data7,
        
        /// <remarks/>
        Data8,
        
        /// <remarks/>
        Data9,
        
        /// <remarks/>
        LowLimit,
        
        /// <remarks/>
        LowLowLimit,
        
        /// <remarks/>
        HighLimit,
        
        /// <remarks/>
        HighHighLimit,
        
        /// <remarks/>
        Transparent,
        
        /// <remarks/>
        GuageLimitLine,
        
        /// <remarks/>
        GuageLimitLine1,
        
        /// <remarks/>
        GuageWarningRange,
        
        /// <remarks/>
        GuageErrorRange,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://fdi.org/2010/client")]
    public enum NumericDataT {
        
        /// <remarks/>
        SignedInteger,
        
        /// <remarks/>
        UnsignedInteger,
        
        /// <remarks/>
        FloatingPoint,
        
        /// <remarks/>
        Double,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://fdi.org/2010/client")]
    public enum OrientationT {
        
        /// <remarks/>
        Horizontal,
        
        /// <remarks/>
        Vertical,
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://fdi.org/2010/client")]
    public enum ScalingT {
        
        /// <remarks/>
        Linear,
        
        /// <remarks/>
        Logarithmic,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://fdi.org/2010/client")]
    public enum SizeT {
        
        /// <remarks/>
        XXX_SMALL,
        
        /// <remarks/>
        XX_SMALL,
        
        /// <remarks/>
        X_SMALL,
        
        /// <remarks/>
        SMALL,
        
        /// <remarks/>
        MEDIUM,
        
        /// <remarks/>
        LARGE,
        
        /// <remarks/>
        X_LARGE,
        
        /// <remarks/>
        XX_LARGE,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("SMALL")]
        Small = SMALL,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("LARGE")]
        Large = LARGE,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://fdi.org/2010/client")]
    public enum StringDataT {
        
        /// <remarks/>
        ASCII,
        
        /// <remarks/>
        BITSTRING,
        
        /// <remarks/>
        EUC,
        
        /// <remarks/>
        PACKED_ASCII,
        
        /// <remarks/>
        PASSWORD,

        /// <remarks/>
        VISIBLE,
        
        /// <remarks/>
        OCTET,
    }
}
