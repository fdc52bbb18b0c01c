/*
 * Flips this object vertically forever by alternating scaleOut and scaleIn. Each one schedules the
 * other through Invoke.
 */
using UnityEngine;

public class type2script : MonoBehaviour {

	private float flipSpeed;
	void Start () {
		// Must be set before scaleOut, since that call schedules its successor using this delay.
		flipSpeed = 0.6f;
		scaleOut();
	}

	void Update () {
	
	}

	public void scaleIn()
	{
		Invoke("scaleOut",flipSpeed);
		// Each tween takes 0.5 seconds and the next call comes after 0.6 seconds, so every full
		// flip cycle lasts 1.2 seconds.
		iTween.ScaleTo (gameObject, iTween.Hash ("y",1,"time",0.5f,"easetype",iTween.EaseType.linear));
	}
	public void scaleOut()
	{
		Invoke("scaleIn",flipSpeed);
		iTween.ScaleTo (gameObject, iTween.Hash ("y",0f,"time",0.5f,"easetype",iTween.EaseType.linear));
	}
}
