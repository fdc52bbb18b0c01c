/*
 * Plays a visual effect when this object's collider is clicked. A coroutine waits 0.4 seconds,
 * then spawns effectToPlay.
 */
using UnityEngine;
using System.Collections;

public class Button : MonoBehaviour
{
	/// <summary>
	/// Prefab that is cloned after each click.
	/// </summary>
	public Transform effectToPlay;
	public Vector3 effectPos;
	/// <summary>
	/// Degrees of rotation about the X axis given to each spawned effect.
	/// </summary>
	public float effectAngle;
	
	void OnMouseDown()
	{		
		// Starts a separate coroutine per click, so quick repeated clicks each spawn their own
		// effect.
		StartCoroutine(PlayEffect());
	}
	IEnumerator PlayEffect()
	{
		yield return new WaitForSeconds(0.4f);
		Transform effect = Instantiate(effectToPlay,effectPos,Quaternion.Euler(effectAngle,0,0))as Transform;
	}
}
