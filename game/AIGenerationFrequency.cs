/*
 * Raises spawn difficulty over play time by stepping through a list of delay tiers. While the game
 * runs, once the current tier's duration has passed since the last step, it moves to the next tier
 * and calls Init. Init copies that tier's minimum and maximum delay into the spawner and restarts
 * the timer.
 */
using UnityEngine;

public class AIGenerationFrequency : MonoBehaviour {
	
	public AIGenerationManager _aiGenerationManager;
	public AIGenerationTimeSets[] _aiGenerationLevels;
	public ScoreManager _scoreManager;
	public float _mfLastUpdateTime;
	public int _currentDifficulty;
	// Use this for initialization
	void Start () {
		Init();
	}
	
	// Update is called once per frame
	void Update () {
		
		if(StatusOfGame.instance._currentState==StatusOfGame._gameStates.RUNNING)
		{
			if(_currentDifficulty<5)
			{
				if(StatusOfGame.instance._runningTime-_mfLastUpdateTime>=_aiGenerationLevels[_currentDifficulty]._duration)
				{
					_currentDifficulty++;
					Init();
				}
			}
			else
			{
				// Tiers 0 to 4 advance on time alone; from tier 5 on, a step also needs a further
				// tier to exist and a score under 50000.
				if(_currentDifficulty<(_aiGenerationLevels.Length-1) && _scoreManager._currentScore<50000)
				{
					if(StatusOfGame.instance._runningTime-_mfLastUpdateTime>=_aiGenerationLevels[_currentDifficulty]._duration)
					{
						_currentDifficulty++;
						Init();
					}
				}
			}
		}
	}
	
	public void Init()
	{
		_aiGenerationManager._minimumDelay=_aiGenerationLevels[_currentDifficulty]._minimumDelay;
		_aiGenerationManager._maximumDelay=_aiGenerationLevels[_currentDifficulty]._maximumDelay;
		_mfLastUpdateTime=StatusOfGame.instance._runningTime;
	}
}

[System.Serializable]
public class AIGenerationTimeSets
{
	public string _name;
	public float _minimumDelay;
	public float _maximumDelay;
	public float _duration;
	public bool _createPoweruP;
	public float _probability;
}
