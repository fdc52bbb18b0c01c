/*
 * Start publishes the component as _Instances. ActiveEffect shows the particle renderer if it is
 * hidden and hides it one second later through Invoke; calls made while it is visible do nothing.
 */
using UnityEngine;

public class GameOverEfect : MonoBehaviour {
	public Transform _Effect;

	public static GameOverEfect _Instances;

	void Start ()
	{
		_Instances = this;
	}
	
	
	void Update () {
	
	}
	public void ActiveEffect()
	{
		if (!_Effect.particleSystem.renderer.enabled)
		{
			_Effect.particleSystem.renderer.enabled = true;
			Invoke("DeActiveEffect", 1);
		}
	}
	public void DeActiveEffect()
	{
		_Effect.particleSystem.renderer.enabled = false;
	}
}
