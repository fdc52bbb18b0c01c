using UnityEngine;

/// <summary>
/// Gives _player a single forward impulse of 3 when this starts.
/// </summary>
public class DestructorScript : MonoBehaviour {
	public GameObject _player;
	// Use this for initialization
	void Start ()
	{
		_player.rigidbody.AddForceAtPosition(Vector3.forward * 3, Vector3.zero, ForceMode.Impulse);
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
