/*
 * Checks each frame whether a left mouse release lands on the _Share texture; the hit branch
 * performs no action.
 */
using UnityEngine;

public class ShareHandler : MonoBehaviour
{
	public GUITexture _Share;
	// Use this for initialization
	void Start ()
	{
	
	}
	
	// Update is called once per frame
	void Update ()
	{
		if (Input.GetMouseButtonUp (0)) {
			if (_Share.HitTest (Input.mousePosition)) {

			}
		}
	}
}
