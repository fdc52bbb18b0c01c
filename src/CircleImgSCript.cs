/*
 * Eases a GUITexture's scale toward a fixed target while fading its alpha to zero, starting from a
 * third of its original alpha. It sets the public m_bIsRemove flag once the texture is nearly
 * invisible.
 */
using UnityEngine;

public class CircleImgSCript : MonoBehaviour {
	
	float GUIPageWidth=1280f;
    float GUIPageHeight = 800f;

	
	Vector3 _scaleVal = new Vector3(0.4f,0.7f,0);
	
	public float ScaleSpeed =  1.0f;
	
	public float FadeOutSpeed = 1.0f;
	
	public bool m_bIsRemove = false;
	
	Rect _circleObjScaling;
	
	
	Color _ObjColor;
	
	
	// Use this for initialization
	void Start () 
	{
		 _ObjColor =gameObject.guiTexture.color;
		// The fade in Update starts from one third of the inspector alpha.
		_ObjColor.a = _ObjColor.a/3;
		
		gameObject.guiTexture.color =_ObjColor;
		
		_circleObjScaling.width = Screen.width*(gameObject.guiTexture.pixelInset.width/GUIPageWidth);
		_circleObjScaling.height = Screen.width*(gameObject.guiTexture.pixelInset.width/GUIPageWidth);
		
	}
	
	public void circleImgUpdate()
	{
		if(m_bIsRemove)
		{
			return;
		}
	}
	// Update is called once per frame
	void Update () 
	{
	
		// A Lerp factor of speed times deltaTime closes a fraction of the remaining gap each
		// frame. With ScaleSpeed 1 at 60 fps that is about 1/60 per frame. The y axis uses speed /
		// 1.25, so it settles more slowly.
		float x = Mathf.Lerp(gameObject.transform.localScale.x , _scaleVal.x, ScaleSpeed*Time.deltaTime);
		float y = Mathf.Lerp(gameObject.transform.localScale.y , _scaleVal.y, (ScaleSpeed/1.25f)*Time.deltaTime);
		
		
		Color col = Color.Lerp(gameObject.guiTexture.color,new Color(_ObjColor.r,_ObjColor.g,_ObjColor.b,0),FadeOutSpeed*Time.deltaTime);

		transform.localScale = new Vector3(x,y,transform.localScale.z);
		
		gameObject.guiTexture.color = col;
		// Lerp never reaches zero exactly, so a 0.01 threshold decides when the fade counts as
		// done.
		if(col.a < 0.01f)
		{
			m_bIsRemove = true;
		}
	}
}
