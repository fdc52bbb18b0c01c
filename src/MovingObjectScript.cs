/*
 * Moves an object each time ObjectUpdate is called, which ObjectHandlerScript does every frame.
 * The object goes toward the target at the live game speed, and once z drops below 0 it sets
 * m_bIsDestroy so the handler removes it.
 */
using UnityEngine;

public class MovingObjectScript : MonoBehaviour {
	
	[HideInInspector] public bool m_bIsDestroy;
	public Transform _targetObj;
	public Transform _playerObj;

	public void ObjectUpdate()
	{
		if (_targetObj == null)
		{
			// Both references fall back to the same object named "TargetPoint", looked up lazily
			// on first use.
			_targetObj = GameObject.Find("TargetPoint").transform;
		}
		if (_playerObj == null)
		{
			_playerObj = GameObject.Find("TargetPoint").transform;
		}

		transform.position = Vector3.MoveTowards(transform.position, _targetObj.position, GameConstants._fGameSpeed * Time.deltaTime);

		if (transform.position.z < 0)
		{
			m_bIsDestroy = true;
		}
	}
}
