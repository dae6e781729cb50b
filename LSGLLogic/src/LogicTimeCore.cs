namespace DRAVEVIO.LogicTimeCore
{
	/// <summary>
	/// Object types of the bus objects a value comparer works on. The values are those of
	/// MelriVel.CommunicationObjectController.Type the download casts them to (8, 16 and 32 bits,
	/// and none).
	/// </summary>
	public enum CommObjectTypes
	{
		IntegerOneByte = 3,
		IntegerTwoByte = 4,
		IntegerFourByte = 5,
		GenericCommunicationObjectType = 255
	}

	/// <summary>
	/// Object subtypes, with the values of MelriVel.CommunicationObjectController.Subtype (none,
	/// signed, unsigned, EIS5 floating value).
	/// </summary>
	public enum CommObjectSubTypes
	{
		ObjectInvalid = 0,
		Signed = 1,
		Unsigned = 2,
		EIBFix = 3
	}
}
