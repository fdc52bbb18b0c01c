using UnityEngine;

public class Hand : MonoBehaviour
{
    public Transform[] _Pos;
    public Transform _Hand;
    public static Hand _Instances;
	// Use this for initialization
	void Start () 
	{
        _Instances = this;
	}
	
	// Update is called once per frame
	void Update () 
	{
	
	}

    public void ShowHand(int pICount)
    {
        // The -3 z keeps the hand in front of the scene.
        _Hand.localPosition = new Vector3(_Pos[pICount].localPosition.x,
                                _Pos[pICount].localPosition.y, -3);
        _Hand.transform.renderer.enabled = true;
        // Hides the hand one second after the last call; calling again cancels the earlier hide.
        CancelInvoke("DisableObject");
        Invoke("DisableObject",1);
    }

    void DisableObject()
    {
        _Hand.transform.renderer.enabled = false;
    }
}
