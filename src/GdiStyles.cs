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
	/// The brush style parameter of the gdi32 CreateSolidBrush declarations; no caller names a value.
	/// </summary>
	public enum BrushStyles
	{
	}
}
