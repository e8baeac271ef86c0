/*
 * Two tab indices: LinearEquations is 0, Fractions is 1.
 */
namespace WindowsFormsApplication1
{
	public enum TabIndices
	{
		LinearEquations,
		Fractions
	}
}
