using UnityEngine;

public class ResizeFontSize : MonoBehaviour 
{

	// Use this for initialization
	void Start () 
	{
		// Scales font size against a 480-pixel-wide base; at 960 px wide, 20 becomes 40.
		guiText.fontSize = (int)(guiText.fontSize * (Screen.width / 480.0f));	
	}
	
	// Update is called once per frame
	void Update () 
	{
		
	}
}
