/*
 * Progress report with a required PercentComplete and an optional Message and AsyncState; the
 * parameterless constructor leaves PercentComplete at 0.
 */
using System;
using System.Runtime.Serialization;

namespace uFDI.Infrastructure.Datatypes
{
    [Serializable]
    [DataContract]
    public class ProgressInfo : uFdiDataType<ProgressInfo>
    {
        [DataMember(IsRequired = true)]
        public int PercentComplete { get; set; }

        [DataMember(IsRequired = false)]
        public string Message { get; set; }

        [DataMember(IsRequired = false)]
        public object AsyncState { get; set; }

        public ProgressInfo()
        {
        }

        /// <summary>
        /// The value is stored as given, with no range check, so negative numbers or numbers over
        /// 100 pass through.
        /// </summary>
        public ProgressInfo(int percentComplete)
        {
            PercentComplete = percentComplete;
        }
    }
}
