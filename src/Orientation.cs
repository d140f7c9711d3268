/// <summary>
/// The two screen orientations, landscape and portrait.
/// </summary>
public enum Orientation
{
	Landscape,
	Portrait
}
