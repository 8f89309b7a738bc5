// Stand-in for vvvv's VVVV.Utils.VColor: only the colour type that the plugin files use.
namespace VVVV.Utils.VColor
{
	/// <summary>A colour of doubles from 0 to 1; a value type, so a copy is a copy.</summary>
	public struct RGBAColor
	{
		public double R, G, B, A;
	}
}
