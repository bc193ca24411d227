using UnityEngine;


/// <summary>
/// Spawns at most one power-up at a time once a run has lasted over 30 seconds.
/// </summary>
public class PowerUpsCreationManager : MonoBehaviour {

	public AIGenerationFrequency _aiGenerationFrequency;
	public GameObject[] _powerUpIcons;
	public Transform[] _generationPoints;

	private GameObject _mLoadedIcon;

	// Use this for initialization
	void Start () {}


	// Update is called once per frame
	void Update () 
	{
		if(StatusOfGame.instance._currentState==StatusOfGame._gameStates.RUNNING 
		   && StatusOfGame.instance._runningTime>30)
		{//If the game has been running for 30 second then start giving icon

			// Range(0,10) on ints yields 0 to 9, so 5 to 9 passes: a half chance each frame.
			int _mRandomNumber=Random.Range(0,10);//Random Number Generation

			if(_mRandomNumber>4)
			{//If above 4 create a power up

				CreatePowerUp();
			}

		}//End of status if

	}//End of Update
		
	
	//Create a Power Up Icon if none is loaded
	public void CreatePowerUp()
	{
		// Unity's null check is also true once the spawned icon is destroyed, which allows a new
		// spawn.
		if(_mLoadedIcon==null)
		{//Create if there is no power up

			// Always uses the first icon and the first generation point; both arrays must be
			// non-empty.
			_mLoadedIcon=(GameObject)Instantiate
				(_powerUpIcons[0],_generationPoints[0].position,_powerUpIcons[0].transform.rotation);

			Debug.Log("<---PowerUpIcon--->"+_mLoadedIcon.name);
		}//End of creation

	}//End of CreatePowerUp

}//End of Class
