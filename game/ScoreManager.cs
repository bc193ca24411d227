using UnityEngine;

//This class handles score generation mechanism related functions
public class ScoreManager : MonoBehaviour {

	//MAIN REFRENCES
	public GUIText gameScore;
	public GUITexture scoreImage;

	public GameObject[] _normalScoreTexture;
	public GameObject[] _doubleScoreTexture;
	public GameObject[] _tripleScoreTexture;
	public GameObject[] _fourScoreTexture;
	public GameObject _doubleMultiPlier;
	public GameObject _tripleMultiPlier;
	public GameObject _fourMultiPlier;
	public Color _scoreColor;
	
	//Main Variables

	public int _currentScore;
	public int _bestScore;
	private float _mCheckValue=10000f;
	private float _mTempCurrentScore;

	public int _scoreMultiplier=1;

	//Refrence to the SUPer Flick Manager
	public SuperFlickManager _superFlickManager;
	


	#region FUNCTION


	/// <summary>
	/// Font is scaled to the 480 pixel reference width, same as the super flick counter.
	/// </summary>
	void Start () 
	{

		gameScore.fontSize=(int)(gameScore.fontSize*(Screen.width/480f));//Device Compatibility
		gameScore.material.color=_scoreColor;//To accomodate colour change!

		_bestScore=PlayerPrefs.GetInt("DB_BestScore");

	}//End of start
	

	//Calculate the score and put the score.
	public void AddScore(int _mScoreToAdd,int _mBonusPoints)
	{
		// The multiplier applies only to the base score; bonus points are added unscaled, e.g. 10
		// at x3 plus 5 gives 35.
		_currentScore+=(_mScoreToAdd*_scoreMultiplier)+_mBonusPoints;
		_mTempCurrentScore=_currentScore;

		// Each threshold crossing grants one attempt and raises the bar by 10000; a jump past two
		// thresholds at once still grants only one.
		if(_mTempCurrentScore/_mCheckValue>=1f)
		{//Every 10000 points grant a super flick attempt
			

			_mCheckValue+=10000f;

			_superFlickManager.AddAttemptsToUse();
		}

		gameScore.text=_currentScore.ToString();

	}//end of AddScore

	//Display the score texture matching the current multiplier and bonus
	public void DisplayScore(Vector3 _mAiHitScreenPosition,bool _mHaveBonus)
	{

		// Converts pixels to 0-1 screen fractions, the coordinates GUITexture objects are placed
		// in.
		Vector3 _mTemp=new Vector3
						(
							_mAiHitScreenPosition.x/Screen.width,
							_mAiHitScreenPosition.y/Screen.height,
						0);

		// Multipliers outside 1 to 4 show no texture; index 0 is plain, index 1 is the bonus
		// version.
		if(_scoreMultiplier==1)
		{//If the single texture

			if(!_mHaveBonus)
			{
				Instantiate(_normalScoreTexture[0],_mTemp,Quaternion.identity);
			}
			else
			{
				Instantiate(_normalScoreTexture[1],_mTemp,Quaternion.identity);
			}
		}//End of regular
		else if(_scoreMultiplier==2)
		{
			if(!_mHaveBonus)
			{
				Instantiate(_doubleScoreTexture[0],_mTemp,Quaternion.identity);
			}
			else
			{
				Instantiate(_doubleScoreTexture[1],_mTemp,Quaternion.identity);
			}
		}//End of Double
		else if(_scoreMultiplier==3)
		{
			if(!_mHaveBonus)
			{
				Instantiate(_tripleScoreTexture[0],_mTemp,Quaternion.identity);
			}
			else
			{
				Instantiate(_tripleScoreTexture[1],_mTemp,Quaternion.identity);
			}
		}
		else if(_scoreMultiplier==4)
		{
			if(!_mHaveBonus)
			{
				Instantiate(_fourScoreTexture[0],_mTemp,Quaternion.identity);
			}
			else
			{
				Instantiate(_fourScoreTexture[1],_mTemp,Quaternion.identity);
			}
		}



	}//End of display

	/// <summary>
	/// valueToSet is ignored; each call steps the multiplier by one, capped at 4, where further
	/// calls do nothing.
	/// </summary>
	public void SetMultiplier(int valueToSet,Vector3 _mAiHitScreenPosition)
	{
		Vector3 _mTemp=new Vector3
			(
				_mAiHitScreenPosition.x/Screen.width,
				_mAiHitScreenPosition.y/Screen.height,
			0);


		if(_scoreMultiplier==1)
		{//If one then next two

			Instantiate(_doubleMultiPlier,_mTemp,Quaternion.identity);
			_scoreMultiplier=2;
			
		}
		else if(_scoreMultiplier==2)
		{//If two then next three

			Instantiate(_tripleMultiPlier,_mTemp,Quaternion.identity);
			_scoreMultiplier=3;

		}
		else if(_scoreMultiplier==3)
		{//If three then four

			Instantiate(_fourMultiPlier,_mTemp,Quaternion.identity);
			_scoreMultiplier=4;

		}
	}//End of multiplier set

	//Call this function on the call of a new game using restart button
	public void Init()
	{
		// Resetting _mCheckValue along with the score restarts attempt awards at 10000.
		_scoreMultiplier=1;
		_currentScore=0;
		_mCheckValue=10000f;

		gameScore.text="0";

		_bestScore=PlayerPrefs.GetInt("DB_BestScore");

	}//End of Init


	public int GetScore()
	{
		return _currentScore;
	}//End of get Score


	//--------------------------GUI METHODS
	public void EnableScoreElements()
	{
		scoreImage.enabled=true;
		gameScore.enabled=true;
	}//End of Enable

	public void DisableScoreElements()
	{
		scoreImage.enabled=false;
		gameScore.enabled=false;

	}
	//--------------------------GUI METHODS

	#endregion
}//End of Class
