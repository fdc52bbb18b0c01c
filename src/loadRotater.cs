/*
 * Loading indicator. It spins this object every frame, fades the background in, and animates
 * trailing dots on the text every half second.
 */
using UnityEngine;

public class loadRotater : MonoBehaviour
{
    public GameObject bg;
    public TextMesh loadingTxt;
	// Use this for initialization
	void Awake ()
    {
        loadingTxt.text = "Loading.";
        // The background starts fully transparent and fades to its set alpha over 2 seconds, after
        // a 1 second delay.
        iTween.FadeFrom(bg, iTween.Hash("a", 0, "time", 2, "delay", 1));
        InvokeRepeating("loadingprogress", 1, 0.5f);
	}
	
	// Update is called once per frame
	void Update ()
	{
		// Turns 3 degrees per frame, so spin speed depends on frame rate.
		transform.Rotate(Vector3.back*3);
	}
    private void loadingprogress()
    {
        loadingTxt.text = loadingTxt.text + ".";
        // "Loading." has 8 characters. Dots are added at lengths 9 and 10, and the third tick
        // reaches 11 and resets the text.
        if (loadingTxt.text.Length > 10)
        {
            loadingTxt.text = "Loading.";
        }
    }
}
