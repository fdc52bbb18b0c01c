using UnityEngine;

public class ChangeValue : MonoBehaviour {

    public int i;
	// Use this for initialization
	void Start () 
    {
        // The tag must be an integer string, or int.Parse throws.
        i = int.Parse(transform.tag);
	}
	
}
