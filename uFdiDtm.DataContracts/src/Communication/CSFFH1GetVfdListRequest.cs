/*
 * A request type with no members of its own, so only the inherited identity fields are serialized.
 */
using System.Runtime.Serialization;

namespace uFdiDtm.DataContracts.Communication
{
    [DataContract]
    public class CSFFH1GetVfdListRequest
        : CSTransactionRequest
    {

    }
}
