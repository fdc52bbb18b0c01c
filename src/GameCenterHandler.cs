using UnityEngine;

public class GameCenterHandler : MonoBehaviour {
	public GUITexture _GameCenter;
	
	// Use this for initialization
	void Start () 
	{
		
	}
	
	// Update is called once per frame
	void Update () 
	{
		
		// Fires on release so a drag that ends off the button is ignored.
		if (Input.GetMouseButtonUp(0)) {
			
			if (_GameCenter.HitTest(Input.mousePosition)) {
				
			}
		}
	}
}
