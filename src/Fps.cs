/*
 * Asks the engine to aim for 60 frames per second when it starts.
 */
using UnityEngine;

public class Fps : MonoBehaviour {

	void Start ()
	{
		Application.targetFrameRate = 60;
	}
}
