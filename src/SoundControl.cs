/*
 * Keeps a sound toggle image in step with the SoundStatus pref and flips that pref whenever the
 * _Sound texture is clicked.
 */
using UnityEngine;

public class SoundControl : MonoBehaviour
{

	public GUITexture _Sound;
	public Texture2D[] _SoundOn;
	public Texture2D[] _SoundOff;
	public CButtonAnimation _Button;

	// Use this for initialization
	void Start ()
	{
		// ChangeSoundValue flips the status, so flip it first to show the saved one.
		PlayerPrefs.SetInt ("SoundStatus", 1 - PlayerPrefs.GetInt ("SoundStatus"));
		ChangeSoundValue ();
	}
	
	// Update is called once per frame
	void Update ()
	{
		if (Input.GetMouseButtonUp (0)) {
			if (_Sound.HitTest (Input.mousePosition)) {
				ChangeSoundValue ();
			}
		}
	}

	/// <summary>
	/// A stored 0 becomes 1 and shows the _SoundOff images; anything else becomes 0 and shows
	/// _SoundOn. Index 0 is the normal texture and index 1 the pressed one.
	/// </summary>
	public void ChangeSoundValue ()
	{
		if (PlayerPrefs.GetInt ("SoundStatus") == 0) {
			PlayerPrefs.SetInt ("SoundStatus", 1);
			_Button._NormalImage = _SoundOff [0];
			_Button._PressedImage = _SoundOff [1];
			_Sound.texture = _SoundOff [0];
		
		} else {
			PlayerPrefs.SetInt ("SoundStatus", 0);
			_Button._NormalImage = _SoundOn [0];
			_Button._PressedImage = _SoundOn [1];
			_Sound.texture = _SoundOn [0];
		}
	}
}
