/// <summary>
/// Holds three public, mutable integers set by the constructor, with no range checks.
/// </summary>
class IntColor {
	public int r, g, b;
	public IntColor(int r,int g,int b) {
		this.r = r;
		this.g = g;
		this.b = b;
	}
}
