/*
 * Slides the _Pause panel to _PauseFinalPos when EventControl raises game start. A release over
 * _PauseButton's GUITexture plays sound 0 and loads the scene named UiScene_new.
 */
using UnityEngine;

public class UiControl : MonoBehaviour
{

	public GameObject _PauseButton;

	public Transform _Pause;
	public float _PauseFinalPos, _PauseIntialPos;

	// Use this for initialization
	void Start ()
	{
		EventControl._Instances._GameStart += GameStart;
	}

	void GameStart ()
	{
		
		iTween.MoveTo (_Pause.gameObject, iTween.Hash ("y", _PauseFinalPos, "time", 0.5f, "delay", 0f, "easetype", "linear"));
		
	}

	// Update is called once per frame
	void Update ()
	{
		if (Input.GetMouseButtonUp (0) && _PauseButton.guiTexture.HitTest (Input.mousePosition)) {
			UISoundHandler._Instances.playSfx (0);
			Application.LoadLevel("UiScene_new");
		}
	}
}
