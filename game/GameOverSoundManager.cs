using UnityEngine;

/// <summary>
/// Plays the game-over clip once, delay seconds after this object starts.
/// </summary>
public class GameOverSoundManager : MonoBehaviour {

	public AudioClip _gameOverSound;

	private  float loadTime;
	public float delay;
	private bool played;

	// Use this for initialization
	void Start () 
	{
		loadTime = Time.time;
	}
	//Game Over Sound After some amount of time.
	void Update () 
	{
		// The flag keeps the clip from replaying on later frames.
		if(played == false)
		{
			if (Time.time - loadTime >= delay) {
				AudioSource.PlayClipAtPoint(_gameOverSound,Vector3.zero);
				played = true;
		
			}	
		}
	}
}
