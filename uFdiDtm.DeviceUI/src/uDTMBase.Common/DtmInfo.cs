using System;
using uDTM.DataTypes;

namespace uDTMBase.Common
{
    /// <summary>
    /// Runtime information the DTM hands its UI: identity, language, user, state and data set state.
    /// </summary>
    public class DtmInfo
    {
        /// <summary>
        /// Language of the frame as an LCID (e.g. 1033 for en-US).
        /// </summary>
        public uint LanguageID { get; set; }

        public string AppDataPath { get; set; }

        public string Descriptor { get; set; }

        public string VendorName { get; set; }

        public DateTime Date { get; set; }

        public Version Version { get; set; }

        public DTMState StateMachine { get; set; }

        /// <summary>
        /// FDT instance data set state, one of the names in uDTM.DataTypes.DtmDataState.
        /// </summary>
        public string DtmDataState { get; set; }

        public DtmUserInfo UserInfo { get; set; }
    }
}
