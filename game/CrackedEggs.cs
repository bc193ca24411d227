using UnityEngine;

/// <summary>
/// Plays a crack sound and spawns the liquid effect at the egg's screen position.
/// </summary>
public class CrackedEggs : MonoBehaviour 
{
	
	public AudioClip _crackSound;
	public GameObject _eggLiquid;
	
	// Use this for initialization
	void Start () 
	{
		AudioSource.PlayClipAtPoint(_crackSound,Vector3.zero);
		GenerateEggLiquid();
		
	}//End of Start
	
	//Calculate the Screen Position of the AI Usinf the World Position and Calculate the BG Position Relative to Screen and not viewport!
	
	void GenerateEggLiquid()
	{
		
		Vector3 _mTempVector=Camera.main.WorldToScreenPoint(transform.position);
		
		// WorldToScreenPoint gives pixels; dividing gives the 0-1 fractions used to place the
		// effect.
		Vector3 _mTemp=new Vector3
			(
				_mTempVector.x/Screen.width,
				_mTempVector.y/Screen.height,
			0);
		
		//Spawning the BG
		Instantiate(_eggLiquid,_mTemp,Quaternion.identity);
		
		
		
	}//End of GenerateEggLiquid
	
}//End of Class
