/*
 * Checks the XML reader's walk through nested tags and how the HUD objects respond to frame rate,
 * pointer height, screen size and input, each test starting from GameTest's fresh settings and
 * captured console.
 */
using UnityEngine;
using Xunit;

/// <summary>The XML reader and the HUD pieces.</summary>
public class PartsTests : GameTest
{
	/// <summary>
	/// Read("scores") returns true for each opening and closing tag inside scores, including the
	/// scores tag itself, and false once the closing scores tag is reached; plain Read then keeps
	/// returning false even though more markup follows.
	/// </summary>
	[Fact]
	public void TinyXmlReaderReadsTagsAndContentsUpToTheEndingTag()
	{
		TinyXmlReader reader = new TinyXmlReader("<scores><player id=\"3\"> Ann </player><best>120</best></scores><after/>");
		Assert.True(reader.Read("scores"));
		Assert.Equal("scores", reader.tagName);
		Assert.True(reader.Read("scores"));
		Assert.Equal("player", reader.tagName);
		// Content is trimmed, so " Ann " comes back as "Ann", and it stays set while the closing
		// player tag is read.
		Assert.Equal("Ann", reader.content);
		Assert.True(reader.Read("scores"));
		Assert.False(reader.isOpeningTag);
		Assert.Equal("Ann", reader.content);
		Assert.True(reader.Read("scores"));
		Assert.Equal("120", reader.content);
		Assert.True(reader.Read("scores"));
		Assert.False(reader.Read("scores"));
		Assert.False(reader.Read());
		Assert.False(reader.Read());
	}

	[Fact]
	public void HudPiecesFollowTheFramesThePointerAndTheScreen()
	{
		Start();
		GUIText fps = GameObject.Find("FpsCounter").guiText;
		// The counter reads about 60 here, compared to one decimal place, with a 40-point font at
		// the 960-pixel width.
		Assert.Equal(60, float.Parse(fps.text), 1);
		Assert.Equal(40, fps.fontSize);
		Input.mousePosition = new Vector3(0, 160, 0);
		Engine.Step();
		Assert.Equal(0.25f, GameObject.Find("LifeBar").renderer.material.GetFloat("_Cutoff"), 3);
		Vector3 label = Camera.main.WorldToScreenPoint(GameObject.Find("Label").transform.position);
		// GUI coordinates count down from the top, so the expected label position flips the screen
		// y.
		Assert.Contains(string.Format("label \"Hello\" at {0:0},{1:0}", label.x, Screen.height - label.y), Engine.Describe());

		Tap("PlayButton");
		GUITexture hint = GameObject.Find("SwipeHint").guiTexture;
		// The hint's alpha fades down to 0.2 and back up to 1, each within a second.
		WaitUntil(() => Mathf.Approximately(hint.color.a, 0.2f), 1);
		WaitUntil(() => Mathf.Approximately(hint.color.a, 1), 1);
		Tap("NextPage");
		Tap("StartGame");
		Input.mousePosition = new Vector3(480, 320, 0);
		Input.SetMouseButton(true);
		Engine.Step();
		Input.SetMouseButton(false);
		Assert.Equal(Vector3.zero, GameObject.Find("Trail").transform.position);
	}
}
