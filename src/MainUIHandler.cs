/*
 * Keeps one _UIPage transform active at a time. Each ActiveUIPage call deactivates the previous
 * page and activates the one at the given index, starting with page 0 in Start.
 */
using UnityEngine;

public class MainUIHandler : MonoBehaviour {

    public Transform[] _UIPage;

    public static MainUIHandler _instances;

    Transform mcurrent;

	void Awake () 
    {

        _instances = this;
	}

  

	void Start () 
    {
        ActiveUIPage(0);
	}

    void Update()
    {
    }

    public void ActiveUIPage( int pIcount)
    {
        if(mcurrent != null)
        mcurrent.transform.active = false;

        mcurrent = _UIPage[pIcount];
        mcurrent.transform.active = true;
    }
}
