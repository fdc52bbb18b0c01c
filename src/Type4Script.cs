/*
 * Cycles this object's sprite through type4SpirteList every half second via self-rescheduling
 * Invoke.
 */
using UnityEngine;

public class type4Script : MonoBehaviour
{
    public Sprite[] type4SpirteList;
    private int textureCount;
	// Use this for initialization
    void Start()
    {
        // The first swap shows index 1 after 0.5 seconds. Index 0 only comes back after the wrap.
        textureCount = 1;
        Invoke("changeTexture", 0.5f);
	}
    public void changeTexture()
    {
        gameObject.transform.GetComponent<SpriteRenderer>().sprite = type4SpirteList[textureCount];
        // Wraps after index 4, giving the order 1, 2, 3, 4, 0… So five sprites are used.
        if (textureCount < 4)
        {
            textureCount++;
        }
        else
        {
            textureCount = 0;
        }
        Invoke("changeTexture", 0.5f);
    }

	// Update is called once per frame
	void Update ()
	{

	}
}
