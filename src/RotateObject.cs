using UnityEngine;

public class RotateObject : MonoBehaviour 
{

	// Use this for initialization
	void Start () 
	{
		
	}
	
	// Update is called once per frame
	void Update () 
	{
		// Turns 2 degrees per frame, so speed follows frame rate: 120°/s at 60 fps.
		transform.Rotate(Vector3.forward*2);		
	}
}
