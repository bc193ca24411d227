using UnityEngine;

/// <summary>
/// Type of Action being called
/// </summary>
public enum EaseActionType
{
	/// <summary>
	/// EaseNone selects no easing curve, unlike the other members.
	/// </summary>
	EaseNone,
	EaseNormal,
	EaseCubic,
	EaseExponential,
	EaseElastic
}

/// <summary>
/// Specific Ease In/Out Type
/// </summary>
public enum EaseType
{
	/// <summary>
	/// Chooses which end of the motion the ease shapes.
	/// </summary>
	EaseIn,
	EaseOut,
	EaseInOut
}
