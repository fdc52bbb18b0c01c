/*
 * An empty component: Start and Update do nothing.
 */
using UnityEngine;

public class ChangeShape : MonoBehaviour
{

	void Start ()
	{
	
	}
	
	void Update ()
	{
	
	}
}
