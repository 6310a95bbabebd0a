using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml.Serialization;

namespace uFdiDtm.DataContracts.ActionManagement
{
    [XmlRoot(ElementName = "UidLayoutInformation", Namespace = "http://fdi.org/2010/client", IsNullable = false)]
    [GeneratedCode("xsd", "4.0.30319.1")]
    [DesignerCategory("code")]
    [DebuggerStepThrough]
    [Serializable]
    [XmlType(Namespace = "http://fdi.org/2010/client", AnonymousType = true)]
    public class UidLayoutInformation
    {
        private object itemField;

        [XmlElement("ActionRequest", typeof(ActionRequestT))]
        [XmlElement("ActionResponse", typeof(ActionResponseT))]
        [XmlElement("Dialog", typeof(DialogT))]
        [XmlElement("Group", typeof(GroupT))]
        [XmlElement("Menu", typeof(MenuT))]
        [XmlElement("NoStyle", typeof(NoStyleT))]
        [XmlElement("Page", typeof(PageT))]
        [XmlElement("Table", typeof(TableT))]
        [XmlElement("Window", typeof(WindowT))]
        public object Item
        {
            get
            {
                return this.itemField;
            }
            set
            {
                this.itemField = value;
            }
        }
    }

    [XmlType(Namespace = "http://fdi.org/2010/client")]
    [GeneratedCode("xsd", "4.0.30319.1")]
    [DesignerCategory("code")]
    [DebuggerStepThrough]
    [Serializable]
    public class ActionRequestT
    {
        private string editContextField;

        private object itemField;

        public string EditContext
        {
            get
            {
                return this.editContextField;
            }
            set
            {
                this.editContextField = value;
            }
        }

        [XmlElement("AbortRequest", typeof(AbortRequestT))]
        [XmlElement("AcknowledgementRequest", typeof(AcknowledgementRequestT))]
        [XmlElement("DelayMessageRequest", typeof(DelayMessageRequestT))]
        [XmlElement("InfoRequest", typeof(InfoRequestT))]
        [XmlElement("InputRequest", typeof(InputRequestT))]
        [XmlElement("SelectionRequest", typeof(SelectionRequestT))]
        [XmlElement("UIDRequest", typeof(UidRequestT))]
        public object Item
        {
            get
            {
                return this.itemField;
            }
            set
            {
                this.itemField = value;
            }
        }
    }

    [XmlType(Namespace = "http://fdi.org/2010/client")]
    [GeneratedCode("xsd", "4.0.30319.1")]
    [DesignerCategory("code")]
    [DebuggerStepThrough]
    [Serializable]
    public class AbortRequestT
    {
        private string messageField;

        public string Message
        {
            get
            {
                return this.messageField;
            }
            set
            {
                this.messageField = value;
            }
        }
    }

    [XmlType(Namespace = "http://fdi.org/2010/client")]
    [GeneratedCode("xsd", "4.0.30319.1")]
    [DesignerCategory("code")]
    [DebuggerStepThrough]
    [Serializable]
    public class InputResponseT
    {
        private VariantT inputValueField;

        public VariantT InputValue
        {
            get
            {
                return this.inputValueField;
            }
            set
            {
                this.inputValueField = value;
            }
        }
    }

    [XmlType(Namespace = "http://fdi.org/2010/client")]
    [GeneratedCode("xsd", "4.0.30319.1")]
    [DesignerCategory("code")]
    [DebuggerStepThrough]
    [Serializable]
    public class VariantT
    {
        private object itemField;

        private FdiVariantType itemElementNameField;

        [XmlElement("Boolean", typeof(bool))]
        [XmlElement("Date", typeof(System.DateTime), DataType = "date")]
        [XmlElement("DateTime", typeof(System.DateTime))]
        [XmlElement("Double", typeof(double))]
        [XmlElement("Duration", typeof(string), DataType = "duration")]
        [XmlElement("Float", typeof(float))]
        [XmlElement("Integer", typeof(string), DataType = "integer")]
        [XmlElement("String", typeof(string))]
        [XmlElement("Time", typeof(System.DateTime), DataType = "time")]
        [XmlElement("UnsignedInteger", typeof(string), DataType = "nonNegativeInteger")]
        [XmlChoiceIdentifier("ItemElementName")]
        public object Item
        {
            get
            {
                return this.itemField;
            }
            set
            {
                this.itemField = value;
            }
        }

        [XmlIgnore]
        public FdiVariantType ItemElementName
        {
            get
            {
                return this.itemElementNameField;
            }
            set
            {
                this.itemElementNameField = value;
            }
        }
    }

    [XmlType(Namespace = "http://fdi.org/2010/client")]
    [GeneratedCode("xsd", "4.0.30319.1")]
    [DesignerCategory("code")]
    [DebuggerStepThrough]
    [Serializable]
    public class SelectionResponseT
    {
        private ulong selectedOptionField;

        public ulong SelectedOption
        {
            get
            {
                return this.selectedOptionField;
            }
            set
            {
                this.selectedOptionField = value;
            }
        }
    }

    [XmlType(Namespace = "http://fdi.org/2010/client")]
    [GeneratedCode("xsd", "4.0.30319.1")]
    [DesignerCategory("code")]
    [DebuggerStepThrough]
    [Serializable]
    public class UidResponseT
    {
        private ulong selectedButtonField;

        public ulong SelectedButton
        {
            get
            {
                return this.selectedButtonField;
            }
            set
            {
                this.selectedButtonField = value;
            }
        }
    }

    [XmlType(Namespace = "http://fdi.org/2010/client")]
    [GeneratedCode("xsd", "4.0.30319.1")]
    [DesignerCategory("code")]
    [DebuggerStepThrough]
    [Serializable]
    public class ResponseT
    {
    }

    [XmlType(Namespace = "http://fdi.org/2010/client")]
    [GeneratedCode("xsd", "4.0.30319.1")]
    [DesignerCategory("code")]
    [DebuggerStepThrough]
    [Serializable]
    public class ActionResponseT
    {
        private object itemField;

        private ActionResponseType itemElementNameField;

        [XmlElement("AbortResponse", typeof(ResponseT))]
        [XmlElement("AcknowledgementResponse", typeof(ResponseT))]
        [XmlElement("DelayMessageResponse", typeof(ResponseT))]
        [XmlElement("InfoResponse", typeof(ResponseT))]
        [XmlElement("InputResponse", typeof(InputResponseT))]
        [XmlElement("SelectionResponse", typeof(SelectionResponseT))]
        [XmlElement("UidResponse", typeof(UidResponseT))]
        [XmlChoiceIdentifier("ItemElementName")]
        public object Item
        {
            get
            {
                return this.itemField;
            }
            set
            {
                this.itemField = value;
            }
        }

        [XmlIgnore]
        public ActionResponseType ItemElementName
        {
            get
            {
                return this.itemElementNameField;
            }
            set
            {
                this.itemElementNameField = value;
            }
        }
    }

    [XmlType(Namespace = "http://fdi.org/2010/client")]
    [GeneratedCode("xsd", "4.0.30319.1")]
    [DesignerCategory("code")]
    [DebuggerStepThrough]
    [Serializable]
    public class DelayMessageRequestT
    {
        private string messageField;

        private ulong secondsToWaitField;

        public string Message
        {
            get
            {
                return this.messageField;
            }
            set
            {
                this.messageField = value;
            }
        }

        public ulong SecondsToWait
        {
            get
            {
                return this.secondsToWaitField;
            }
            set
            {
                this.secondsToWaitField = value;
            }
        }
    }

    [XmlType(Namespace = "http://fdi.org/2010/client")]
    [GeneratedCode("xsd", "4.0.30319.1")]
    [DesignerCategory("code")]
    [DebuggerStepThrough]
    [Serializable]
    public class InfoRequestT
    {
        private string messageField;

        public string Message
        {
            get
            {
                return this.messageField;
            }
            set
            {
                this.messageField = value;
            }
        }
    }

    [XmlType(Namespace = "http://fdi.org/2010/client")]
    [GeneratedCode("xsd", "4.0.30319.1")]
    [DesignerCategory("code")]
    [DebuggerStepThrough]
    [Serializable]
    public class InputRequestT
    {
        private string promptField;

        private InputValueT inputValueField;

        public string Prompt
        {
            get
            {
                return this.promptField;
            }
            set
            {
                this.promptField = value;
            }
        }

        public InputValueT InputValue
        {
            get
            {
                return this.inputValueField;
            }
            set
            {
                this.inputValueField = value;
            }
        }
    }

    [XmlType(Namespace = "http://fdi.org/2010/client")]
    [GeneratedCode("xsd", "4.0.30319.1")]
    [DesignerCategory("code")]
    [DebuggerStepThrough]
    [Serializable]
    public class InputValueT : LabelHelpT
    {
        private VariantT initialValueField;

        private InputValueTypeT typeField;

        public VariantT InitialValue
        {
            get
            {
                return this.initialValueField;
            }
            set
            {
                this.initialValueField = value;
            }
        }

        public InputValueTypeT Type
        {
            get
            {
                return this.typeField;
            }
            set
            {
                this.typeField = value;
            }
        }
    }

    [XmlType(Namespace = "http://fdi.org/2010/client")]
    [GeneratedCode("xsd", "4.0.30319.1")]
    [DesignerCategory("code")]
    [DebuggerStepThrough]
    [Serializable]
    public class InputValueTypeT
    {
        private object itemField;

        [XmlElement("BitEnumeration", typeof(BitEnumerationItemListT))]
        [XmlElement("DateTimeType", typeof(DateTimeT))]
        [XmlElement("Enumeration", typeof(EnumerationItemListT))]
        [XmlElement("NumericType", typeof(NumericT))]
        [XmlElement("StringType", typeof(StringT))]
        public object Item
        {
            get
            {
                return this.itemField;
            }
            set
            {
                this.itemField = value;
            }
        }
    }

    [XmlType(Namespace = "http://fdi.org/2010/client")]
    [GeneratedCode("xsd", "4.0.30319.1")]
    [DesignerCategory("code")]
    [DebuggerStepThrough]
    [Serializable]
    public class BitEnumerationItemListT
    {
        private BitEnumerationItemT[] bitEnumerationItemField;

        [XmlElement("BitEnumerationItem")]
        public BitEnumerationItemT[] BitEnumerationItem
        {
            get
            {
                return this.bitEnumerationItemField;
            }
            set
            {
                this.bitEnumerationItemField = value;
            }
        }
    }

    [XmlType(Namespace = "http://fdi.org/2010/client")]
    [GeneratedCode("xsd", "4.0.30319.1")]
    [DesignerCategory("code")]
    [DebuggerStepThrough]
    [Serializable]
    public class BitEnumerationItemT : LabelHelpT
    {
        private ulong valueField;

        public ulong Value
        {
            get
            {
                return this.valueField;
            }
            set
            {
                this.valueField = value;
            }
        }
    }
}
