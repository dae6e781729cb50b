namespace OutlookBar
{
	/// <summary>
	/// Selects the branch used by CalculateItemSize; values outside these return only the border
	/// size.
	/// </summary>
	public enum CategoryLayoutTypes
	{
		/// <summary>big image on top, text centered below image</summary>
		TextBelowImage = 0,
		/// <summary>small image on the left, text on the right</summary>
		TextRight = 1
	}

	public enum CategoryHighlightTypes
	{
		ImageAndText = 0,
		ImageOnly = 1,
		TextOnly = 2
	}

	/// <summary>
	/// Defined animation types
	/// </summary>
	public enum AnimationTypes
	{
		/// <summary>
		/// Names give the speed order of the animation, start to end.
		/// </summary>
		FastSlow = 0,
		None = 1,
		SlowFast = 2
	}
}
