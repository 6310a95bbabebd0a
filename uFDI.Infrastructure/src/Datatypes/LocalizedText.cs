/*
 * Pairs a text with a locale string; both are required data members, so Verify throws
 * VerifyException if either is still null, as after the parameterless constructor.
 */
using System;
using System.Runtime.Serialization;

namespace uFDI.Infrastructure.Datatypes
{
    [Serializable]
    [DataContract]
    public sealed class LocalizedText : uFdiDataType<LocalizedText>
    {
        [DataMember(IsRequired = true)]
        public string Text { get; set; }

        [DataMember(IsRequired = true)]
        public string Locale { get; set; }

        public LocalizedText(string text, string locale)
        {
            Text = text;
            Locale = locale;
        }

        public LocalizedText()
        {
        }
    }
}  
