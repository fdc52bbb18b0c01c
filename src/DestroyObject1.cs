/*
 * A particle burst reached through a static instance. Start publishes the component as _Instances.
 * ActiveEffect runs only while the renderer is hidden: it tints the start colour from _ObjectColor
 * by tag, shows the renderer, and schedules DeActiveEffect to hide it half a second later. Calls
 * made while the burst is visible do nothing.
 */
using UnityEngine;

public class DestroyObject1 : MonoBehaviour {
	public Transform _Effect;
	public Color[] _ObjectColor;

	public static DestroyObject1 _Instances;
	private bool m_bEnableEffect;


	// Use this for initialization
	void Start () {
	_Instances = this;
	}
	
	// Update is called once per frame
	void Update () {
	}

	public void ActiveEffect(int colorTag)
	{
		Debug.Log("Enable particles -- " + colorTag);
		if (!_Effect.particleSystem.renderer.enabled)
		{
			m_bEnableEffect = true;
			ChangeColorOfParticle(colorTag);
			_Effect.particleSystem.renderer.enabled = true;
			Invoke("DeActiveEffect",0.5f);
		} 
	}
	void DiableEffect()
	{
		m_bEnableEffect = false;
	}
	public void DeActiveEffect()
	{
		_Effect.particleSystem.renderer.enabled = false;
	}
	void ChangeColorOfParticle(int colorTag)
	{
		// Tags are treated as 1-based and clamped into the array. Tag 0 becomes -1 and then 0; tag
		// 9 with four colours becomes 8 and then 3.
		colorTag--;
		if (colorTag >= _ObjectColor.Length)
		{
			colorTag = _ObjectColor.Length - 1;
		}
		if (colorTag < 0)
		{
			colorTag = 0;
		}
		_Effect.particleSystem.startColor = _ObjectColor[colorTag];
	}
}
