using UnityEngine;

public class Tutorial : MonoBehaviour
{
    public Transform _Player;
    RaycastHit mhit;

	// Use this for initialization
	void Start () 
	{
	
	}
	
	// Update is called once per frame
	void Update () 
	{
        // Looks 5 units ahead along +z from the player.
        if (Physics.Raycast(_Player.position, Vector3.forward, out mhit, 5))
        {
            // The hit object must carry ChangeValue. Shapes are 1-based and hand positions
            // 0-based, hence the -1.
            EventControl._Instances._ChangeShape(mhit.transform.GetComponent<ChangeValue>().i);
            Hand._Instances.ShowHand(mhit.transform.GetComponent<ChangeValue>().i - 1);
        }
	}
}
