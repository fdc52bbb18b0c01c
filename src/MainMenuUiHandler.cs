/*
 * Drives the main menu. On enable it staggers scale-in tweens for the title and buttons and keeps
 * taps off until the last tween finishes. On start it applies the saved ad-purchase and sound
 * preferences. After that, each released tap is tested against the buttons in a fixed order. The
 * first hit plays a sound, then either opens settings, loads the game scene, sends a rate,
 * more-games or leaderboard request, or flips the sound setting. The sound button's two images are
 * also handed to CButtonAnimation, so its press feedback shows the other state.
 */
using UnityEngine;

public class MainMenuUiHandler : MonoBehaviour {
    public GUITexture _PlayButton, _RateButton, _ShareButton, _SoundButton, _GameCenterButton , _AddButton;
    public Texture2D[] _SoundButtonIMage;
    public CButtonAnimation _SoundButtonAnimation;
    public GUITexture _SettingsButton;

    public GUITexture _MainMenuTitle;
    public GameObject _ButtonObjects;
    public GUITexture _MoreGames;
    bool IsButtonTouchEnabled;

    void OnEnable()
    {
        IsButtonTouchEnabled = false;
        // Every time the menu is enabled, the IsTutorial preference is reset to 0.
        PlayerPrefs.SetInt("IsTutorial", 0);
          
        iTween.ScaleFrom(_MainMenuTitle.gameObject, iTween.Hash("x", -0.49f, "y", -0.39f, "time", 1.0f, "easetype", iTween.EaseType.easeOutBack));
     
        iTween.ScaleFrom(_PlayButton.gameObject, iTween.Hash("x", -0.184f, "y", -0.1f, "time", 1.0f, "delay", 0.2f, "easetype", iTween.EaseType.easeOutElastic));
       
        iTween.ScaleFrom(_SettingsButton.gameObject, iTween.Hash("x", -0.1f, "y", -0.16f, "time", 1.5f, "delay", 0.4f, "easetype", iTween.EaseType.easeOutElastic));
      
        iTween.ScaleFrom(_GameCenterButton.gameObject, iTween.Hash("x", -0.1f, "y", -0.16f, "time", 1.5f, "delay", 0.6f, "easetype", iTween.EaseType.easeOutElastic));
           
        // With a delay of 0.8 and a time of 1.5, this tween ends last, at 2.3 s; the others end by
        // 2.1 s. That makes its callback the one that re-enables taps.
        iTween.ScaleFrom(_MoreGames.gameObject, iTween.Hash("x", -0.1f, "y", -0.16f, "time", 1.5f, "delay", 0.8f, "easetype", iTween.EaseType.easeOutElastic, "oncomplete", "OnAnimationComplete", "oncompletetarget", gameObject));
    }
    void OnDisable()
    {
        IsButtonTouchEnabled = true;
        // Removes an iTween component from the title and from the button container when the menu
        // is hidden.
        DestroyImmediate(_MainMenuTitle.gameObject.GetComponent<iTween>());
        DestroyImmediate(_ButtonObjects.GetComponent<iTween>());
    }
    public void OnAnimationComplete()
    {
        IsButtonTouchEnabled = true;
    }

    // Use this for initialization
    void Start()
    {

        // A saved RemoveAddPurchase of 1 hides the ad button.
        if (PlayerPrefs.GetInt("RemoveAddPurchase") == 1)
        {
            _AddButton.transform.active = false;
        }

        

        // A SoundStatus of 1 shows image 1 as the normal look and image 0 as pressed; any other
        // value does the reverse. Both branches call PlayBg, which sets the music volume from the
        // same preference.
        if (PlayerPrefs.GetInt("SoundStatus") == 1)
        {

            _SoundButton.texture = _SoundButtonIMage[1];
            _SoundButtonAnimation._PressedImage = _SoundButtonIMage[0];
            _SoundButtonAnimation._NormalImage = _SoundButtonIMage[1];
            UISoundHandler._Instances.PlayBg();
        }
        else
        {
            _SoundButton.texture = _SoundButtonIMage[0];
            _SoundButtonAnimation._PressedImage = _SoundButtonIMage[1];
            _SoundButtonAnimation._NormalImage = _SoundButtonIMage[0];
            UISoundHandler._Instances.PlayBg();
		
        }

        gameConfigs.mee.runActions(gameConfigs.MENU_page);
    
    }

    // Update is called once per frame
    void Update()
    {
        if (!IsButtonTouchEnabled)
            return;


        // Only the first button in this chain that hits acts, so where areas overlap the earlier
        // button wins.
        if (Input.GetMouseButtonUp(0))
        {

            if (_SettingsButton.HitTest(Input.mousePosition))
            {
                UISoundHandler._Instances.playSfx(0);
                MainUIHandler._instances.ActiveUIPage(1);

            }
            else if (_PlayButton.HitTest(Input.mousePosition))
            {
                UISoundHandler._Instances.playSfx(0);
                Application.LoadLevel(2);

            }
            else if (_RateButton.HitTest(Input.mousePosition))
            {
                UISoundHandler._Instances.playSfx(0);

                InterfaceHandler.Instance.sendRequest(eREQUEST_TYPE.Rate, string.Empty, string.Empty, null);
            }
            else if (_MoreGames.HitTest(Input.mousePosition))
            {
                UISoundHandler._Instances.playSfx(0);
                InterfaceHandler.Instance.sendRequest(eREQUEST_TYPE.MoreGames, string.Empty, string.Empty, null);
            }
            else if (_SoundButton.HitTest(Input.mousePosition))
            {
                UISoundHandler._Instances.playSfx(0);
                // Toggles SoundStatus between 0 and 1. An unset key reads as 0, and PlayBg mutes
                // when the value is 1, so the first tap on a fresh install turns the music off.
                if (PlayerPrefs.GetInt("SoundStatus") == 0)
                {

                    PlayerPrefs.SetInt("SoundStatus", 1);
                    UISoundHandler._Instances.PlayBg();
                    _SoundButton.texture = _SoundButtonIMage[1];
                    _SoundButtonAnimation._PressedImage = _SoundButtonIMage[0];
                    _SoundButtonAnimation._NormalImage = _SoundButtonIMage[1];
                }
                else
                {
                    _SoundButton.texture = _SoundButtonIMage[0];
                    _SoundButtonAnimation._PressedImage = _SoundButtonIMage[1];
                    _SoundButtonAnimation._NormalImage = _SoundButtonIMage[0];
                    PlayerPrefs.SetInt("SoundStatus", 0);
                    UISoundHandler._Instances.PlayBg();
                }

            }
            else if (_GameCenterButton.HitTest(Input.mousePosition))
            {
                UISoundHandler._Instances.playSfx(0);
                InterfaceHandler.Instance.sendRequest(eREQUEST_TYPE.ShowLeaderboard, "1", string.Empty, null);
                
            }
            else if (_AddButton.HitTest(Input.mousePosition))
            {
                UISoundHandler._Instances.playSfx(0);
            }

        }




    }
}
