using UnityEngine;

/// <summary>
/// A two-state button named On/Off or HelpOn/HelpOff, showing _TextureForState[0] when on and [1]
/// when off. A tap switches it to its other name and texture first, so the screen reads the new
/// setting.
/// </summary>
public class GUIToggleButton : GUIItem 
{
	public Texture[] _TextureForState;

	protected override void OnTapped()
	{
		bool wasOn = name.EndsWith("On");

		name = wasOn ? name.Substring(0, name.Length - 2) + "Off" : name.Substring(0, name.Length - 3) + "On";

		guiTexture.texture = _TextureForState[wasOn ? 1 : 0];

		base.OnTapped();
	}
}
