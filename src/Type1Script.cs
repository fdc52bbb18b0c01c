/*
 * Animates a sprite and an arrow. The sprite cycles through list entries every 1.2 seconds via
 * self-rescheduling Invoke calls. The arrow loops an iTween move toward x = 0.9 and can be snapped
 * back to x = 1.08 to restart.
 */
using UnityEngine;

public class type1Script : MonoBehaviour
{
    public GameObject arrowImg;
    public Sprite[] type1SpirteList;
    private int textureCount;
	// Use this for initialization
	void Start ()
	{
        arrowMoveMent();
        textureCount = 1;
        // The first swap happens after 1.2 seconds and shows index 1. Index 0 is assumed to be
        // already on screen.
        Invoke("changeTexture", 1.2f);
	}
	
	// Update is called once per frame
	void Update ()
	{

	}
    public void changeTexture()
    {
        gameObject.transform.GetComponent<SpriteRenderer>().sprite = type1SpirteList[textureCount];
        // Wraps after index 3, giving the order 1, 2, 3, 0, 1… So only the first four sprites are
        // used.
        if (textureCount <3)
        {
            textureCount++;
        }
        else
        {
            textureCount = 0;
        }
        Invoke("changeTexture", 1.2f);
    }

    public void arrowMoveMent()
    {
        // Loop type restarts from the start position each cycle, making a repeating 0.6 second
        // slide.
        iTween.MoveTo(arrowImg, iTween.Hash("x", 0.9f, "time", 0.6f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.loop));
    }
    public void arrowInitialPos()
    {
        arrowImg.transform.position = new Vector3(1.08f, arrowImg.transform.position.y, arrowImg.transform.position.z);
        arrowMoveMent();
    }
}
