/*
 * When Fire1 is pressed, it casts a ray from the main camera through the mouse position and spawns
 * a pooled emitter at the first hit point.
 */
using UnityEngine;

public class SpawnOnFire : MonoBehaviour
{
	public MBAnchor Pool;

	void Awake()
	{
		// Falls back to a pool component on the same object when none was assigned.
		if (!Pool)
			Pool = GetComponent<MBAnchor>();
	}

	void Update()
	{
		if (Pool && Input.GetButtonDown("Fire1"))
		{
			Ray ray = Camera.mainCamera.ScreenPointToRay(Input.mousePosition);
			Debug.DrawRay(ray.origin,ray.direction);
			RaycastHit hit;
			
			if(Physics.Raycast(ray, out hit, Mathf.Infinity ))
			{
				MBEmitter emitter = Pool.Spawn();
				// If the pool gives back no emitter, the click is ignored.
				if (emitter)
				{
				
					emitter.Position = hit.point;
					emitter.Play();
				}
			}
		}
	}
}
