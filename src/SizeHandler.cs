/*
 * Scales a GUITexture's pixel size from a 1280×800 reference layout to the current screen, keeping
 * its inset position. Start does this only for Sample, and only when it is set.
 */
using UnityEngine;

public class SizeHandler : MonoBehaviour {
	private float GUIPageWidth = 1280f;
	private float GUIPageHeight = 800f;
	private float GUITextureHeight;
	private float GUITextureWidth;	
	private string TextureSourePath;
   public AnimationEffect _animation;
	public GUITexture Sample;

	private void GuiTextureSizer(GUITexture GUITextureName)
	{
		// Example: a texture 256 pixels wide on a 1920-wide screen becomes 1920 × (256 / 1280) =
		// 384 pixels; the height is scaled the same way against 800.
		GUITextureName.pixelInset = new Rect( GUITextureName.pixelInset.x,  GUITextureName.pixelInset.y, 
		                                     Screen.width * (GUITextureName.texture.width/GUIPageWidth) ,
		                                     Screen.height * (GUITextureName.texture.height /GUIPageHeight ));
	}
	void Start ()
	{
		if (Sample != null )
		{  GuiTextureSizer(Sample); }
	}
}
