namespace uFdiDtm.DataContracts.Catalog {
    using System.Xml.Serialization;
    using System.Runtime.Serialization;


    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Runtime.Serialization.DataContractAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://fdi-cooperation.com/2010/package")]
    public enum ClassificationId {
        
        /// <remarks/>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ACTUATOR,
        
        /// <remarks/>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ACTUATOR_ELECTRO_PNEUMATIC,
        
        /// <remarks/>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ACTUATOR_ELECTRIC,
        
        /// <remarks/>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ACTUATOR_HYDRAULIC,
        
        /// <remarks/>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        CONVERTER,
        
        /// <remarks/>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        CONTROLLER,
        
        /// <remarks/>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        DISCRETE_IN,
        
        /// <remarks/>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        DISCRETE_OUT,
        
        /// <remarks/>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ELECTRICAL_DISTRIBUTION,
        
        /// <remarks/>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ELECTRICAL_DISTRIBUTION_POWER_MONITORING,
        
        /// <remarks/>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        FREQUENCY_CONVERTER,
        
        /// <remarks/>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        INDICATOR,
        
        /// <remarks/>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        NETWORK,
        
        /// <remarks/>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        NETWORK_COMMUNICATION_SERVICE_PROVIDER,
        
        /// <remarks/>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        NETWORK_COMPONENT,
        
        /// <remarks/>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        NETWORK_COMPONENT_WIRELESSADAPTER,
        
        /// <remarks/>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        NETWORK_CONNECTION_POINT,
        
        /// <remarks/>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        REMOTEIO,
        
        /// <remarks/>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        RECORDER,
        
        /// <remarks/>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        SENSOR,
        
        /// <remarks/>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        SENSOR_ACOUSTIC,
        
        /// <remarks/>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        SENSOR_ANALYTIC,
        
        /// <remarks/>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        SENSOR_ANALYTIC_GAS,
        
        /// <remarks/>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        SENSOR_ANALYTIC_LIQUID,
        
        /// <remarks/>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        SENSOR_CONCENTRATION,
        
        /// <remarks/>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        SENSOR_DENSITY,
        
        /// <remarks/>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        SENSOR_DENSITY_RADIOMETRIC,
        
        /// <remarks/>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        SENSOR_FLOW,
        
        /// <remarks/>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        SENSOR_FLOW_CORIOLIS,
        
        /// <remarks/>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        SENSOR_FLOW_ELECTRO_MAGNETIC,
        
        /// <remarks/>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        SENSOR_FLOW_MECHANICAL,
        
        /// <remarks/>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        SENSOR_FLOW_RADIOMETRIC,
        
        /// <remarks/>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        SENSOR_FLOW_THERMAL,
        
        /// <remarks/>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        SENSOR_FLOW_ULTRASONIC,
        
        /// <remarks/>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        SENSOR_FLOW_VORTEX_COUNTER,
        
        /// <remarks/>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        SENSOR_LEVEL,
        
        /// <remarks/>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        SENSOR_LEVEL_BUOYANCY,
        
        /// <remarks/>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        SENSOR_LEVEL_CAPACITIVE,
        
        /// <remarks/>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        SENSOR_LEVEL_ECHO,
        
        /// <remarks/>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        SENSOR_LEVEL_HYDROSTATIC,
        
        /// <remarks/>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        SENSOR_LEVEL_RADIOMETRIC,
        
        /// <remarks/>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        SENSOR_MULTIVARIABLE,
        
        /// <remarks/>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        SENSOR_POSITION,
        
        /// <remarks/>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        SENSOR_PRESSURE,
        
        /// <remarks/>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        SENSOR_TEMPERATURE,
        
        /// <remarks/>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        SEMICONDUCTOR,
        
        /// <remarks/>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        SWITCHGEAR,
        
        /// <remarks/>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        UNIVERSAL,
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Runtime.Serialization.DataContractAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://fdi-cooperation.com/2010/package")]
    public enum CommunicationRole {
        
        /// <remarks/>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        SERVER,
        
        /// <remarks/>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        CLIENT,
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Runtime.Serialization.DataContractAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://fdi-cooperation.com/2010/package")]
    public enum PackageType {
        
        /// <remarks/>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Device,
        
        /// <remarks/>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Uip,
        
        /// <remarks/>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Communication,
        
        /// <remarks/>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Profile,
        
        /// <remarks/>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        EDD,
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Runtime.Serialization.DataContractAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://fdi-cooperation.com/2010/package")]
    public enum Platform {
        
        /// <remarks/>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Workstation,
        
        /// <remarks/>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Mobile,
        
        /// <remarks/>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Unknown,
        
        /// <remarks/>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        WorkstationAndMobile,
    }
}
