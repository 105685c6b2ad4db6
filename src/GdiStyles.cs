namespace Mon
{
	/// <summary>
	/// Pen styles of the gdi32 CreatePen call, with the Win32 values.
	/// </summary>
	public enum PenStyles
	{
		PS_SOLID = 0,
		PS_DOT = 2
	}

	/// <summary>
	/// Brush styles of the gdi32 brush calls, with the Win32 values.
	/// </summary>
	public enum BrushStyles
	{
		BS_SOLID = 0
	}
}
