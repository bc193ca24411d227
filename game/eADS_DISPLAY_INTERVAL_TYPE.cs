using UnityEngine;

/// <summary>
/// Types of Display interval we simulate in the AdInterval Script
/// This is done through either a timer or a counter.
/// Set in the inspector
/// </summary>
public enum eADS_DISPLAY_INTERVAL_TYPE
{
	/// <summary>
	/// Ads are spaced either by elapsed time or by a count of events.
	/// </summary>
	TimeDelay,
	Counter,
}
