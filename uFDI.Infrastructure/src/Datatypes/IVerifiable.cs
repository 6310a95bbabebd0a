/*
 * Internal self-validation contract, implemented by uFdiDataType and by uDTMList.
 */
namespace uFDI.Infrastructure.Datatypes
{
    internal interface IVerifiable
    {
        void Verify();     
    }
}
