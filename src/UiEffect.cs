/*
 * Scrolls a material's main texture by elapsed time. Xdir sets the x offset to Time.time ×
 * _ScrollSpeed, Ydir sets the y offset to its negative, and ZDir leaves it alone. For example, a
 * speed of 0.5 at 4 s gives an offset of 2.
 */
using UnityEngine;

public class UiEffect : MonoBehaviour
{
	public float _ScrollSpeed = 0.5f;
	public Material _Rend;
	public Dir _CurrentDir;

	public enum Dir
	{
		Xdir,
		YDir,
		ZDir
	}
	// Use this for initialization
	void Start ()
	{
	
	}
	
	// Update is called once per frame
	void Update () {
		switch (_CurrentDir)
		{
			case Dir.Xdir:
			{
				// The offset comes from Time.time, not from an accumulated value, so it does not
				// stop while the component is not updating and jumps forward when it resumes.
				float offset = (Time.time * (_ScrollSpeed));
				_Rend.SetTextureOffset("_MainTex", new Vector2(offset, 0));
				break;
			}
			case Dir.YDir:
			{
				float offset = (Time.time * (_ScrollSpeed)* (-1));
				_Rend.SetTextureOffset("_MainTex", new Vector2(0, offset));
				break;
			}
			case Dir.ZDir:
			{
				break;
			}
		}
	}
}
