/*
 * Exposes shared delegate hooks through a static instance that other scripts invoke or subscribe
 * to, with game over wired to an effect and vibration.
 */
using UnityEngine;

public class EventControl : MonoBehaviour {
	public delegate void GameState();
	public GameState _GameStart;
	public GameState _GameOver;
	public GameState _GamePause;
	public GameState _GameResume;
	public GameState _HitObject;
	
	public GameState UpdateScore;
	public GameState AnimationState;
	public GameState CountStart;
	
	public delegate void ChangeShape(int pIcount);
	public ChangeShape _ChangeShape;
	
	public static EventControl _Instances;
	// Use this for initialization
	void Awake () {
		// The last instance to run Awake is the one stored here.
		_Instances = this;
		_GameOver += GameOver;
	}
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	}
	
	public void GameOver(){
		GameOverEfect._Instances.ActiveEffect();
		// GetInt returns 0 for a missing key, so vibration also happens before this setting is
		// ever saved.
		if(PlayerPrefs.GetInt("SoundStatusSfx") == 0){
			Handheld.Vibrate();
		}
	}
	
	
}
