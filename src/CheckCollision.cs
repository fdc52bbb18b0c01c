using UnityEngine;

public class CheckCollision : MonoBehaviour
{
    public enum eCheckGamePlay
    {
        None,
        Tutorial
    }

    public eCheckGamePlay _CurrentGamePlay;
    public Transform _Player;
    private Ray mRay;
    RaycastHit mhit;
    int i;


    // Use this for initialization
    void Start () {
	
	}
	
	// Update is called once per frame
	void Update ()
    {
	}

    void OnTriggerEnter(Collider other)
    {
        // Trigger messages reach disabled scripts too, so a disabled checker ignores them.
        if (!this.enabled)
            return;
        // Passing needs the other object's tag to match the player's; any other contact ends the
        // run.
        if (other.transform.CompareTag(_Player.tag))
        {
            UISoundHandler._Instances.playSfx(3);
            EventControl._Instances.UpdateScore();
            // The first character of the name must be a digit, or int.Parse throws.
            string _ID = other.transform.gameObject.name.Substring(0, 1);
            DestroyObject1._Instances.ActiveEffect(int.Parse(_ID));
            // Turning off the collider stops the same gap from scoring twice.
            other.collider.enabled = false;
        }
        else
        {
            UISoundHandler._Instances.playSfx(2);
            EventControl._Instances._GameOver();
            // Ignores further triggers here after game over.
            this.enabled = false;
        }


    }
}
