/// <summary>
/// Fade behaviour applied when showing and hiding items
/// </summary>
public enum eFadeConditions
{
	/// <summary>
	/// Lets an item fade on show, on hide, both, or neither.
	/// </summary>
	NoFade,
	FadeInOnly,
	FadeOutOnly,
	FadeInAndOut
}
