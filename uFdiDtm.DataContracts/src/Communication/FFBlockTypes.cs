/*
 * Names block kinds; Unknown is zero, so default values read as Unknown.
 */
namespace uFdiDtm.DataContracts.Communication
{
	public enum FFBlockTypes
	{
		Function = 1,
		Transducer = 2,
		Resource = 4,
		Unknown = 0,
	}
}
