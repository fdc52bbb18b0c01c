/*
 * Holds the background music and four effect sources and sets their volumes from PlayerPrefs:
 * SoundStatus for music and SoundStatusSfx for effects. For both, 0 means full volume and any
 * other value mutes. Other scripts reach it through the static _Instances and call playSfx with an
 * id from 0 to 3.
 */
using UnityEngine;

public class UISoundHandler : MonoBehaviour {


    public AudioSource _BgAudio, _CountDownAudio, _ButtonClickAudio, _GameFailAudio, _PassByAudio;

    public AudioClip[] _audioClip;

    public static UISoundHandler _Instances;

	// Use this for initialization
	void Start () 
    {
        _Instances = this;
        _BgAudio.Play();
        PlayBg();
        PlaySfxSound();
	}
	
	// Update is called once per frame
	void Update () 
    {
	
	}

    public void PlayBg()
    {
        if (PlayerPrefs.GetInt("SoundStatus") == 0)
        {
            _BgAudio.volume = 1.0f;
        }
        else
        {
            _BgAudio.volume = 0.0f;
        }
    }

    public void playSfx(int SfxID)
    {
        // Ids outside 0 to 3 match no case and play nothing.
        switch (SfxID)
        {

            case 0:
                _CountDownAudio.Play();
                break;
            case 1:
                _ButtonClickAudio.Play();
                break;
            case 2:
                _GameFailAudio.Play();
                break;
            case 3:
                _PassByAudio.Play();
                break;
        }
    }

    public void PlaySfxSound()
    {
        if (PlayerPrefs.GetInt("SoundStatusSfx") == 0)
        {
            _CountDownAudio.volume = 1.0f;
            // If _ButtonClickAudio is unassigned, only the countdown volume is set and the other
            // effects keep their current volumes.
            if (_ButtonClickAudio == null)
                return;
            _ButtonClickAudio.volume = 1;
            _GameFailAudio.volume = 1;
            _PassByAudio.volume = 1;
         
            
        }
        else
        {
            _CountDownAudio.volume = 0.0f;
            if (_ButtonClickAudio == null)
                return;
            _ButtonClickAudio.volume = 0;
            _GameFailAudio.volume = 0;
            _PassByAudio.volume = 0;
        }
    }

}
