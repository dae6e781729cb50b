// Stand-in for part of the host's object-model interop (InteropDalralioDom): the data type ids the
// plug-in compares with IEibDataType.ID. The host's numbers are not known here; the stand-in host
// objects (stubs/HostObjects) give their data types these same ids.
namespace InteropDalralioDom
{
	public enum CommDataTypeConstants
	{
		u8bit = 1,
		s8bit = 2,
		u16bit = 3,
		s16bit = 4,
		u32bit = 5,
		s32bit = 6,
		EIS5_Iec_Float = 7
	}
}
