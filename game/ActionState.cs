/// <summary>
/// Four states an action can be in: not running, running, paused or complete.
/// </summary>
public enum ActionState
{
	ActionNotRunning,
	ActionRun,
	ActionPause,
	ActionComplete
}
