/*
 * Moves _Path backward along its local z by _Speed every frame. Once its world z falls behind
 * _CheckPoint, it jumps to _FollowObject's z plus half that object's z scale, so the path keeps
 * looping.
 */
using UnityEngine;

public class PathMoment : MonoBehaviour
{
    public Transform _Path;
    public float _Speed;
    public Transform _FollowObject;
    public Transform _CheckPoint;
	
    // Use this for initialization
	void Start () 
    {
	}

    // Update is called once per frame
	
    void Update()
    {
        if (_Path.position.z < _CheckPoint.position.z)
        {
            _Path.position = new Vector3(_Path.position.x, _Path.position.y, _FollowObject.position.z + (_FollowObject.localScale.z/2));
        }

        _Path.Translate((Vector3.forward * -1) * _Speed);
	}
}
