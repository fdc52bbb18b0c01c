/*
 * Switches which player shape is active. ChangeShape is subscribed to the _ChangeShape event and
 * takes a 1-based number. It deactivates the previous shape's collision checker and the previous
 * shape object, then activates the new shape. Start selects shape 1.
 */
using UnityEngine;

public class PlayerControl : MonoBehaviour
{
    public Transform[] _TotalShape;
    public CheckCollision[] _CheckCollision;
    Transform mCurrentTypeObject;
    int mCurrentSelectedCount = -1;
    int mprev;
	// Use this for initialization
	void Start () 
    {
        EventControl._Instances._ChangeShape += this.ChangeShape;

        this.ChangeShape(1);
	}
	
	// Update is called once per frame
	void Update () 
    {
	
	}

    public void ChangeShape(int pICount)
    {
      
        // Callers pass 1-based numbers, so 1 selects _TotalShape[0].
        pICount--;

        // mprev starts at 0, so the first call turns off _CheckCollision[0].
        _CheckCollision[mprev].gameObject.SetActive(false);
        mCurrentSelectedCount = pICount;
        mprev = mCurrentSelectedCount;
        if (mCurrentTypeObject !=null)
        mCurrentTypeObject.gameObject.SetActive(false);
        mCurrentTypeObject = _TotalShape[mCurrentSelectedCount];
        mCurrentTypeObject.gameObject.SetActive(true);
        if (mCurrentSelectedCount < 0 || mCurrentSelectedCount > _TotalShape.Length)
        {
            return;
        }
    }

    public void StartShape()
    {
       int i = UnityEngine.Random.Range(0,_TotalShape.Length);
       mCurrentTypeObject = _TotalShape[i];
			
       mCurrentTypeObject.GetChild(0).renderer.enabled = true;
       mCurrentTypeObject.collider.enabled = true;
    }
}
