/*
 * Spawns a circle-effect object every half second at a random position, alternating between the
 * left and right halves. Each frame it advances every live effect and destroys those whose
 * CircleHandlerScript raises m_bRemoveHandler.
 */
using UnityEngine;
using System.Collections.Generic;

public class UIAnimationHandler : MonoBehaviour
{

	/// <summary>
	/// Starts above the 0.5 target, so the first Update spawns at once.
	/// </summary>
	private float m_fTimerInitiateCreateObj = 0.8f;
	private float m_fTimerInitiateCreateObjTarget = 0.5f;
	public GameObject _CircleTexture;
	private Vector3 _pos = Vector3.zero;
	public GameObject _circleHandler;
	private List<GameObject> circleHandlerArray;
	private bool isFirstHalf = false;
	// Use this for initialization
	void Start ()
	{
		circleHandlerArray = new List<GameObject> ();
	}
	
	// Update is called once per frame
	void Update ()
	{
		m_fTimerInitiateCreateObj += Time.deltaTime;
		if (m_fTimerInitiateCreateObj > m_fTimerInitiateCreateObjTarget) {
			m_fTimerInitiateCreateObj = 0;
			_pos = new Vector3 (Random.Range (0.1f, 0.45f), Random.Range (0.1f, 0.95f), 1);
			// The first spawn uses x in 0.1–0.45; the next adds 0.5, giving 0.6–0.95, and the two
			// keep alternating.
			if (isFirstHalf) {
				_pos.x += 0.5f;
			}
			isFirstHalf = !isFirstHalf;
			GameObject newCircleHandler = Instantiate (_circleHandler) as GameObject;
			newCircleHandler.transform.parent = this.transform;
			newCircleHandler.GetComponent<CircleHandlerScript> ().createCircleEffect (_pos, _CircleTexture);
			circleHandlerArray.Add (newCircleHandler);
		}
		// Walking backwards keeps a removal from shifting entries that have not yet been visited.
		for (int i = circleHandlerArray.Count - 1; i >= 0; i--) {
			GameObject circleHandler = circleHandlerArray [i];
			if (circleHandler.GetComponent<CircleHandlerScript> ().m_bRemoveHandler) {
				circleHandlerArray.Remove (circleHandler);
				DestroyImmediate (circleHandler);
			} else {
				circleHandler.GetComponent<CircleHandlerScript> ().AnimationUpdate ();
			}
		}
	}
}
