/*
 * Drives the in-game HUD: it listens to EventControl's start and game-over events, slides the
 * pause, resume and game-over panels between set heights, and routes clicks. isAnimationOn blocks
 * all input while pause or game-over buttons tween in, and the final button tween's oncomplete
 * clears it. At game over it stores a new high score and requests a full-screen ad and a score
 * submission. After 1.5 seconds it shows the ads-free button and runs the level-complete actions.
 */
using UnityEngine;

public class UIControl1 : MonoBehaviour
{
	/// <summary>
	/// Set to Running by GameStart and resume, and to Paused by pause.
	/// </summary>
	private enum eUiState
	{
		None,
		Running,
		Paused,
		GameOver
	}
	public Transform _Pause;
	/// <summary>
	/// Each panel moves only along y, between its Final and Intial values. GameStart and resume put
	/// _Pause at final and _Resume at initial, and pause swaps them. GameOver sends both to initial
	/// and _GameOver to final.
	/// </summary>
	public float _PauseFinalPos, _PauseIntialPos;
	public Transform _Resume;
	public float _ResumeFinalPos, _ResumeIntialPos;	
	public Transform _GameOver;
	public float _GameOverFinalPos, _GameOverIntialPos;
	
	public GUITexture _PauseButton, _ResumeButton, _RestartButton, _MainMenuButton;
	
	public GUIText _BestScore, _CurrentSCore;

	/// <summary>
	/// Compared with the stored HighScore when GameOver runs.
	/// </summary>
	public int _CurrentScoreNum = 0;
	public GUITexture _BackButton;

	public GUITexture _Sound;

	public GUITexture _MoreGames;

	/// <summary>
	/// True while a pause or game-over entry tween is running; Update returns early, so no click is
	/// handled.
	/// </summary>
	private bool isAnimationOn = false;

	//GameOver Items
	public GUITexture _GameOverRestartButton;
	public GUITexture _GameOverMainMenuButton;
	public GUITexture _GORateIt;
	public GUITexture _GOFB;
	public GUITexture _GOMessanger;
	public GUITexture _GOTwitter;
	public GUITexture _GOWhatsApp;
	public GUITexture _GOMoreApps;
	public GameObject AnimationParticle;
	private UIControl1.eUiState mCurrentState;
	/// <summary>
	/// Set by GameOver and never cleared in this class, so pause stays refused until the scene
	/// reloads.
	/// </summary>
	private bool mgameOver = false;
	public GameObject adsFreeButton;
	void Start ()
	{
		// Hidden from the start; only adsFreeButtonFun, invoked 1.5 s after game over, shows it.
		adsFreeButton.gameObject.SetActive(false);
		EventControl._Instances._GameStart += GameStart;
		EventControl._Instances._GameOver += GameOver;
		AnimationParticle.SetActive (false);
		
		
		
	}
	// Update is called once per frame
	void Update ()
	{
		if (isAnimationOn) {
			return;
		}
		if (Input.GetMouseButtonUp (0)) {
			// This test is separate from the else-if chain below, so the same release is still
			// checked against the other buttons. The key is written before ChangeSoundVolumue and
			// the UISoundHandler calls run.
			if (_Sound != null && _Sound.HitTest (Input.mousePosition)) {
				if (PlayerPrefs.GetInt ("SoundStatus") == 0) {
					PlayerPrefs.SetInt ("SoundStatus", 1);
					SoundHandler._instances.ChangeSoundVolumue ();
				} else {

					PlayerPrefs.SetInt ("SoundStatus", 0);
					SoundHandler._instances.ChangeSoundVolumue ();
				}
				UISoundHandler._Instances.PlayBg ();
				UISoundHandler._Instances.PlaySfxSound ();
			}
			// When _BackButton is assigned, only it is tested and every button in the else-if
			// chain is ignored. The pause and game-over buttons respond only in a scene where
			// _BackButton is left null.
			if (_BackButton != null) {
				if (_BackButton.HitTest (Input.mousePosition)) {
					UISoundHandler._Instances.playSfx (1);
					Application.LoadLevel (1);
				}
			} else if (_PauseButton.HitTest (Input.mousePosition) && !mgameOver) {
				UISoundHandler._Instances.playSfx (1);
				mCurrentState = UIControl1.eUiState.Paused;
				InterfaceHandler.Instance.sendRequest (eREQUEST_TYPE.ShowFullScreenAds, System.String.Empty, System.String.Empty, null);
				isAnimationOn = true;
				iTween.MoveTo (_Pause.gameObject, iTween.Hash ("y", _PauseIntialPos, "time", 0.5f, "delay", 0f, "easetype", "linear"));
				iTween.ScaleFrom (_RestartButton.gameObject, iTween.Hash ("x", -0.1f, "y", -0.16f, "time", 1f, "delay", 0.5f, "easetype", iTween.EaseType.easeOutElastic));
				iTween.ScaleFrom (_Sound.gameObject, iTween.Hash ("x", -0.1f, "y", -0.16f, "time", 1f, "delay", 0.7f, "easetype", iTween.EaseType.easeOutElastic));
				iTween.ScaleFrom (_MainMenuButton.gameObject, iTween.Hash ("x", -0.09f, "y", -0.14f, "time", 1f, "delay", 0.9f, "easetype", iTween.EaseType.easeOutElastic));
				iTween.ScaleFrom (_MoreGames.gameObject, iTween.Hash ("x", -0.1f, "y", -0.16f, "time", 1f, "delay", 1.1f, "easetype", iTween.EaseType.easeOutElastic));

				iTween.ScaleFrom (_ResumeButton.gameObject, iTween.Hash ("x", -0.075f, "y", -0.12f, "time", 1f, "delay", 1.3f, "easetype", iTween.EaseType.easeOutElastic,
                                                                         "oncomplete", "OnPauseEntryClickAnimationForButtons", "oncompleteTarget", this.gameObject));

				iTween.MoveTo (_Resume.gameObject, iTween.Hash ("y", _ResumeFinalPos, "time", 0.5f, "delay", 0f, "easetype", "linear"));
				
				EventControl._Instances._GamePause ();
				
			} else if (_ResumeButton.HitTest (Input.mousePosition)) {
				UISoundHandler._Instances.playSfx (1);
				mCurrentState = UIControl1.eUiState.Running;
				AnimationParticle.SetActive(false);
				iTween.MoveTo (_Pause.gameObject, iTween.Hash ("y", _PauseFinalPos, "time", 0.5f, "delay", 0f, "easetype", "linear"));
				iTween.MoveTo (_Resume.gameObject, iTween.Hash ("y", _ResumeIntialPos, "time", 0.5f, "delay", 0f, "easetype", "linear"));
				
				EventControl._Instances._GameResume ();
				
			} else if (_MoreGames.HitTest (Input.mousePosition) || _GOMoreApps.HitTest (Input.mousePosition)) {
				
				UISoundHandler._Instances.playSfx (1);
				InterfaceHandler.Instance.sendRequest(eREQUEST_TYPE.MoreGames,System.String.Empty,System.String.Empty,null);
			} else if (_GOFB.HitTest (Input.mousePosition)) {
				print ("this is facebook button");
				GameConfigs2015.shareNew();
				UISoundHandler._Instances.playSfx (1);
			} else if (_GOTwitter.HitTest (Input.mousePosition)) {
				print ("this is Twitter button");
				gameConfigs.mee.shareTwitter("I am Playing this game http://game-share.example/ays/tw/");
				UISoundHandler._Instances.playSfx (1);
			} else if (_GOMessanger.HitTest (Input.mousePosition)) {
				print ("this is facebook Messenger button");
				gameConfigs.mee.shareFBMessenger("I am Playing this game http://game-share.example/ays/fm/");
				UISoundHandler._Instances.playSfx (1);
			} else if (_GOWhatsApp.HitTest (Input.mousePosition)) {
				print ("this is Whats App button"); 
				gameConfigs.mee.shareWhatsapp("I am Playing this game http://game-share.example/ays/wa/");
				UISoundHandler._Instances.playSfx (1);
			} else if (_RestartButton.HitTest (Input.mousePosition)) {
				UISoundHandler._Instances.playSfx (1);
				Application.LoadLevel (2);
				// Unlike the game-over restart and main-menu branches, these two also hide
				// adsFreeButton.
				adsFreeButton.gameObject.SetActive(false);
				
			} else if (_MainMenuButton.HitTest (Input.mousePosition)) {
				UISoundHandler._Instances.playSfx (1);
				Application.LoadLevel(1);
				adsFreeButton.gameObject.SetActive(false);
				
			}  else if (_GameOverRestartButton.HitTest (Input.mousePosition)) {
				UISoundHandler._Instances.playSfx (1);
				Application.LoadLevel (2);
				
			} else if (_GameOverMainMenuButton.HitTest (Input.mousePosition)) {
				UISoundHandler._Instances.playSfx (1);
				Application.LoadLevel(1);
				
			}
			else if (_GORateIt.HitTest (Input.mousePosition)) {
				UISoundHandler._Instances.playSfx (1);
				InterfaceHandler.Instance.sendRequest(eREQUEST_TYPE.Rate,System.String.Empty,System.String.Empty,null);
			}
		}
	}

	/// <summary>
	/// Shared oncomplete target for the pause and game-over entry tweens: it reopens input and
	/// enables the particle effect.
	/// </summary>
	public void OnPauseEntryClickAnimationForButtons () { 
		isAnimationOn = false;
		AnimationParticle.SetActive(true);
	}

	public void CurrentAnimation () {
	}
	
	public void GameStart ()
	{
		
		iTween.MoveTo (_Pause.gameObject, iTween.Hash ("y", _PauseFinalPos, "time", 0.5f, "delay", 0f, "easetype", "linear"));
		
		
		
		mCurrentState = UIControl1.eUiState.Running;
	}
	
	public void GameOver ()
	{
		mgameOver = true;
		iTween.MoveTo (_GameOver.gameObject, iTween.Hash ("y", _GameOverFinalPos, "time", 0.5f, "delay", 0f, "easetype", "linear"));
		iTween.MoveTo (_Pause.gameObject, iTween.Hash ("y", _PauseIntialPos, "time", 0.5f, "delay", 0f, "easetype", "linear"));
		iTween.MoveTo (_Resume.gameObject, iTween.Hash ("y", _ResumeIntialPos, "time", 0.5f, "delay", 0f, "easetype", "linear"));
		// Input reopens when the main-menu tween ends at 0.7 + 1 = 1.7 s, while the later button
		// tweens keep running until 1.9 + 1 = 2.9 s.
		isAnimationOn = true;
		AnimationParticle.SetActive(true);
		iTween.ScaleFrom (_GameOverRestartButton.gameObject, iTween.Hash ("x", -0.1f, "y", -0.16f, "time", 1f, "delay", 0.9f, "easetype", iTween.EaseType.easeOutElastic));
		iTween.ScaleFrom (_GOFB.gameObject, iTween.Hash ("x", -0.09f, "y", -0.145f, "time", 1f, "delay", 1.1f, "easetype", iTween.EaseType.easeOutElastic));
		iTween.ScaleFrom (_GOTwitter.gameObject, iTween.Hash ("x", -0.09f, "y", -0.14f, "time", 1f, "delay", 1.3f, "easetype", iTween.EaseType.easeOutElastic));
		iTween.ScaleFrom (_GOWhatsApp.gameObject, iTween.Hash ("x", -0.09f, "y", -0.14f, "time", 1f, "delay", 1.5f, "easetype", iTween.EaseType.easeOutElastic));
		iTween.ScaleFrom (_GOMessanger.gameObject, iTween.Hash ("x", -0.1f, "y", -0.145f, "time", 1f, "delay", 1.7f, "easetype", iTween.EaseType.easeOutElastic));
		iTween.ScaleFrom (_GOMoreApps.gameObject, iTween.Hash ("x", -0.1f, "y", -0.14f, "time", 1f, "delay", 1.9f, "easetype", iTween.EaseType.easeOutElastic));
		iTween.ScaleFrom (_GORateIt.gameObject, iTween.Hash ("x", -0.072f, "y", -0.12f, "time", 1f, "delay", 0.5f, "easetype", iTween.EaseType.easeOutElastic));
		iTween.ScaleFrom (_GameOverMainMenuButton.gameObject, iTween.Hash ("x", -0.072f, "y", -0.12f, "time", 1f, "delay", 0.7f, "easetype", iTween.EaseType.easeOutElastic, "oncomplete", "OnPauseEntryClickAnimationForButtons", "oncompleteTarget", this.gameObject));
		Invoke("adsFreeButtonFun",1.5f);


		// Uses >=, so a tying score rewrites the same value. With HighScore 40 and a score of 55,
		// both the key and _BestScore become 55.
		if (_CurrentScoreNum >= PlayerPrefs.GetInt ("HighScore")) {
			PlayerPrefs.SetInt ("HighScore", _CurrentScoreNum);
		}
		_BestScore.text = PlayerPrefs.GetInt ("HighScore").ToString ();
		
		InterfaceHandler.Instance.sendRequest (eREQUEST_TYPE.ShowFullScreenAds, System.String.Empty, System.String.Empty, null);
		// The score is sent as a string, with "1" as the first argument, as the leaderboard
		// request in Settings also does.
		InterfaceHandler.Instance.sendRequest(eREQUEST_TYPE.SubmitScore,"1",_CurrentScoreNum.ToString(),null);
		Invoke ("levelcompleteAdd", 1.5f);
	}
	
	private void levelcompleteAdd(){
		gameConfigs.mee.runActions (gameConfigs.LEVELCOMPLETE_page);
	}
	private void adsFreeButtonFun(){
		adsFreeButton.gameObject.SetActive(true);
	}
	
}
