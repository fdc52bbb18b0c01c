using UnityEngine;

public class RateButton : MonoBehaviour {
	public GUITexture _RateButton;
	
	// Use this for initialization
	void Start () 
	{
		
	}
	
	// Update is called once per frame
	void Update () 
	{
		
		if (Input.GetMouseButtonUp(0)) {
			
			// Fires only on a release over the button.
			if (_RateButton.HitTest(Input.mousePosition)) {
				
			}
		}
	
		
	}
}
