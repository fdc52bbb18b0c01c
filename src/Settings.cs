/*
 * Runs the settings page: when it is enabled it plays staggered entry tweens, and clicks are
 * ignored until the last timed button tween calls back into OnAnimationComplete. Start restores
 * the sound and music toggle images from PlayerPrefs, starts Google Play billing, subscribes to
 * its events and queries inventory for the no-ads product. The purchase and inventory callbacks
 * write the NoAdsDone flag, and checkLocks reads that flag to hide the no-ads button. Update sends
 * each left-button release to the first button whose texture contains the pointer.
 */
using UnityEngine;
using System.Collections.Generic;
using Prime31;
using Prime31.Amazon;

public class Settings : MonoBehaviour
{

	public GUITexture _BackButton;
	public GUITexture _HelpButton;
	public GUITexture _GameCenterButton;
	public GUITexture _NoAdsButton;
	public GUITexture _MOreGAmesButton;

	public GUITexture _SoundButton;
	public GUITexture _MusicButton;
	public GUITexture _InfoPage;


	/// <summary>
	/// When SoundStatus is 1, index 1 is the normal image and index 0 the pressed one; when it is 0
	/// the two swap. The array therefore needs at least two entries.
	/// </summary>
	public Texture2D[] _SoundButtonIMage;
	public CButtonAnimation _SoundButtonAnimation;

	/// <summary>
	/// Same layout as _SoundButtonIMage, but driven by the SoundStatusSfx key.
	/// </summary>
	public Texture2D[] _MusicButtonIMage;
	public CButtonAnimation _MusicButtonAnimation;

	public GUITexture _SettingsTitle;
	
	/// <summary>
	/// Gates Update: it is false from OnEnable until the MoreGames tween's oncomplete fires. It is
	/// reset on disable, so a page shown again ignores clicks until its entry finishes.
	/// </summary>
	private bool isEntryAnimationCompleted = false;
	private bool onTimeclick = false;
	private bool mgamesclicked = false;

	void OnEnable ()
	{
		isEntryAnimationCompleted = false;
		// MoveFrom and ScaleFrom jump each element to the given value and tween it back to its
		// scene placement. The delays stagger the buttons at 0, 0.15, 0.3, 0.45 and 0.6 seconds.
		iTween.MoveFrom (_SettingsTitle.gameObject, iTween.Hash ("y", 1.25f, "time", 1.5f, "easetype", iTween.EaseType.easeOutExpo));
		iTween.ScaleFrom (_InfoPage.gameObject, iTween.Hash ("x", -0.2f, "y", -0.23f,  "time", 1.5f, "easetype", iTween.EaseType.easeOutBack));

		iTween.ScaleFrom (_BackButton.gameObject, iTween.Hash ("x", -0.07f, "y", -0.1f, "time", 1.5f, "easetype", iTween.EaseType.easeOutBack));
		
		iTween.ScaleFrom (_MusicButton.gameObject, iTween.Hash ("x", -0.1f, "y", -0.16f, "time", 1.5f, "easetype", iTween.EaseType.easeOutElastic));
		iTween.ScaleFrom (_SoundButton.gameObject, iTween.Hash ("x", -0.1f, "y", -0.16f, "time", 1.5f, "delay",0.15f, "easetype", iTween.EaseType.easeOutElastic));
		
		iTween.ScaleFrom (_HelpButton.gameObject, iTween.Hash ("x", -0.1f, "y", -0.16f, "time", 1.5f, "delay", 0.3f, "easetype", iTween.EaseType.easeOutElastic));
		iTween.ScaleFrom (_NoAdsButton.gameObject, iTween.Hash ("x", -0.1f, "y", -0.16f, "time", 1.5f,  "delay",0.6f, "easetype", iTween.EaseType.easeOutElastic));

		// Only this tween carries the callback, so input opens at 0.45 + 1.5 = 1.95 s, while the
		// no-ads tween (0.6 + 1.5 = 2.1 s) is still running.
		iTween.ScaleFrom (_MOreGAmesButton.gameObject, iTween.Hash ("x", -0.1f, "y", -0.16f, "time", 1.5f, "delay", 0.45f,"easetype", iTween.EaseType.easeOutElastic,"oncomplete","OnAnimationComplete","oncompletetarget", this.gameObject));
		
		
	}

	void OnDisable ()
	{
		isEntryAnimationCompleted = false;
		// Removing the running iTween components stops a half-finished entry, so its oncomplete
		// cannot set the flag after the page is hidden.
		DestroyImmediate (_SettingsTitle.gameObject.GetComponent<iTween> ());
		DestroyImmediate (_BackButton.gameObject.GetComponent<iTween> ());
		DestroyImmediate (_MusicButton.gameObject.GetComponent<iTween> ());
		DestroyImmediate (_SoundButton.gameObject.GetComponent<iTween> ());
		DestroyImmediate (_HelpButton.gameObject.GetComponent<iTween> ());
		DestroyImmediate (_NoAdsButton.gameObject.GetComponent<iTween> ());
		DestroyImmediate (_MOreGAmesButton.gameObject.GetComponent<iTween> ());
	}

	void OnAnimationComplete ()
	{
		isEntryAnimationCompleted = true;
	}

	void Start ()
	{
		if (PlayerPrefs.GetInt ("RemoveAddPurchase") == 1) {
		}
		// Both branches call PlayBg; only the image assignment depends on the stored value.
		if (PlayerPrefs.GetInt ("SoundStatus") == 1) {
			_SoundButton.texture = _SoundButtonIMage [1];
			_SoundButtonAnimation._PressedImage = _SoundButtonIMage [0];
			_SoundButtonAnimation._NormalImage = _SoundButtonIMage [1];
			UISoundHandler._Instances.PlayBg ();
		} else {
			_SoundButton.texture = _SoundButtonIMage [0];
			_SoundButtonAnimation._PressedImage = _SoundButtonIMage [1];
			_SoundButtonAnimation._NormalImage = _SoundButtonIMage [0];
			UISoundHandler._Instances.PlayBg ();
		}


		// The music button mirrors SoundStatusSfx and calls PlaySfxSound, while the sound button
		// above mirrors SoundStatus and calls PlayBg.
		if (PlayerPrefs.GetInt ("SoundStatusSfx") == 1) {
			_MusicButton.texture = _MusicButtonIMage [1];
			_MusicButtonAnimation._PressedImage = _MusicButtonIMage [0];
			_MusicButtonAnimation._NormalImage = _MusicButtonIMage [1];
			UISoundHandler._Instances.PlaySfxSound ();
		} else {
			_MusicButton.texture = _MusicButtonIMage [0];
			_MusicButtonAnimation._PressedImage = _MusicButtonIMage [1];
			_MusicButtonAnimation._NormalImage = _MusicButtonIMage [0];
			UISoundHandler._Instances.PlaySfxSound ();
		}
		checkLocks ();
		string key = "YOUR_GOOGLE_PLAY_PUBLIC_KEY";
		GoogleIAB.init (key);

		// The handlers are attached before queryInventory is called, so its result can reach
		// queryInventorySucceededEvent.
		GoogleIABManager.purchaseSucceededEvent += purchaseSucceededEvent;
		GoogleIABManager.purchaseFailedEvent += purchaseFailedEvent;
		GoogleIABManager.queryInventorySucceededEvent += queryInventorySucceededEvent;
		GoogleIABManager.queryInventoryFailedEvent += queryInventoryFailedEvent;
		onTimeclick = false;
		string[] getValue = {
			"com.integer.areyousure.noads"
		};
		GoogleIAB.queryInventory (getValue);
	}

	void checkLocks ()
	{
		// Only the exact string "true" hides the button; a missing key or any other value leaves
		// it visible.
		if (PlayerPrefs.GetString (gameConfigs.NoAdsDone) == "true") {
			_NoAdsButton.gameObject.SetActive (false);
		}
	}

	void  purchaseSucceededEvent (GooglePurchase purchase)
	{
		onTimeclick = false;
		// A purchase of any other product id leaves the flag untouched.
		if (purchase.productId == "com.integer.areyousure.noads") {
			PlayerPrefs.SetString (gameConfigs.NoAdsDone, "true");
			_NoAdsButton.gameObject.SetActive (false);
		}
		checkLocks ();
	}


	void  purchaseFailedEvent (string error, int errorcode)
	{
		string[] getValue = {
			"com.integer.areyousure.noads"
		};

	}

	void  queryInventoryFailedEvent (string error)
	{
	}

	void queryInventorySucceededEvent (List<GooglePurchase> purchases, List<GoogleSkuInfo> skus)
	{
		Debug.Log (string.Format ("queryInventorySucceededEvent. total purchases: {0}, total skus: {1}", purchases.Count, skus.Count));
		Prime31.Utils.logObject (purchases);
		Prime31.Utils.logObject (skus);
		
		// Ownership reported by the store sets NoAdsDone even when the local pref was never
		// written.
		foreach (GooglePurchase game in purchases) {
			if (game.productId == "com.integer.areyousure.noads") {
				PlayerPrefs.SetString (gameConfigs.NoAdsDone, "true");
			}
		}
		checkLocks ();
	}




	void Update ()
	{ 
		if (!isEntryAnimationCompleted) {
			return;
		}

		// The branches form an else-if chain, so when textures overlap, only the first hit in this
		// order acts on a release.
		if (Input.GetMouseButtonUp (0)) {
			if (_BackButton.HitTest (Input.mousePosition)) {
				UISoundHandler._Instances.playSfx (0);
				MainUIHandler._instances.ActiveUIPage (0);

			} else if (_HelpButton.HitTest (Input.mousePosition)) {
				UISoundHandler._Instances.playSfx (0);
				PlayerPrefs.SetInt ("IsTutorial", 1);
				Application.LoadLevel (3);
			} else if (_GameCenterButton.HitTest (Input.mousePosition)) {
				UISoundHandler._Instances.playSfx (0);
				InterfaceHandler.Instance.sendRequest (eREQUEST_TYPE.ShowLeaderboard, "1", string.Empty, null);

			} else if (_NoAdsButton.HitTest (Input.mousePosition)) {
				print ("this is noAds button");
				UISoundHandler._Instances.playSfx (0);
				// Starts the store purchase; the result arrives through purchaseSucceededEvent or
				// purchaseFailedEvent.
				GoogleIAB.purchaseProduct ("com.integer.areyousure.noads", "payload that gets stored and returned");
				onTimeclick = true;


			} else if (_SoundButton.HitTest (Input.mousePosition)) {
				UISoundHandler._Instances.playSfx (0);
				// Toggles between 0 and 1; any stored value other than 0 counts as on and becomes
				// 0. In both branches the key is written before PlayBg runs.
				if (PlayerPrefs.GetInt ("SoundStatus") == 0) {
					PlayerPrefs.SetInt ("SoundStatus", 1);
					UISoundHandler._Instances.PlayBg ();
					_SoundButton.texture = _SoundButtonIMage [1];
					_SoundButtonAnimation._PressedImage = _SoundButtonIMage [0];
					_SoundButtonAnimation._NormalImage = _SoundButtonIMage [1];
				} else {

					_SoundButton.texture = _SoundButtonIMage [0];
					_SoundButtonAnimation._PressedImage = _SoundButtonIMage [1];
					_SoundButtonAnimation._NormalImage = _SoundButtonIMage [0];
					PlayerPrefs.SetInt ("SoundStatus", 0);
					UISoundHandler._Instances.PlayBg ();

				}

			} else if (_MusicButton.HitTest (Input.mousePosition)) {
				UISoundHandler._Instances.playSfx (0);
				if (PlayerPrefs.GetInt ("SoundStatusSfx") == 0) {
					PlayerPrefs.SetInt ("SoundStatusSfx", 1);
					UISoundHandler._Instances.PlaySfxSound ();

					_MusicButton.texture = _MusicButtonIMage [1];
					_MusicButtonAnimation._PressedImage = _MusicButtonIMage [0];
					_MusicButtonAnimation._NormalImage = _MusicButtonIMage [1];
				} else {
					_MusicButton.texture = _MusicButtonIMage [0];
					_MusicButtonAnimation._PressedImage = _MusicButtonIMage [1];
					_MusicButtonAnimation._NormalImage = _MusicButtonIMage [0];
					PlayerPrefs.SetInt ("SoundStatusSfx", 0);
					UISoundHandler._Instances.PlaySfxSound ();
				}
			} else if (_MOreGAmesButton.HitTest (Input.mousePosition)) {
				UISoundHandler._Instances.playSfx (0);
				InterfaceHandler.Instance.sendRequest (eREQUEST_TYPE.MoreGames, System.String.Empty, System.String.Empty, null);

				
				
			}
		}
	}
}
