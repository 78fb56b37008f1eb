/// <summary>
/// Holds a top and bottom coordinate pair for one vertical line.
/// </summary>
class VerticalLine
{
	public int top;

	public int bottom;

	public VerticalLine(int top, int bottom)
	{
		this.top = top;
		this.bottom = bottom;
	}
}
