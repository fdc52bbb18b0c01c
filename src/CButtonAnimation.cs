/*
 * Shows press feedback on a GUITexture button while the left mouse button is held over it. It
 * either swaps between two textures or, when isGlow is set, shows the object's first child as a
 * glow. The state is worked out again every frame from the mouse, so releasing or dragging off
 * restores the normal look.
 */
using UnityEngine;

public class CButtonAnimation : MonoBehaviour {

    public GUITexture _Button;
    public Texture2D _NormalImage;
    public Texture2D _PressedImage;
    /// <summary>
    /// When true, Update toggles the first child and leaves the textures alone, so a child must
    /// exist.
    /// </summary>
    public bool isGlow;

	// Use this for initialization
	void Start () 
    {
	
	}
	
	// Update is called once per frame
	void Update () 
    {
        if (!isGlow)
        {
            if (Input.GetMouseButton(0))
            {

                if (_Button.HitTest(Input.mousePosition))
                {
                    _Button.texture = _PressedImage;
                }
                else
                {
                    _Button.texture = _NormalImage;
                }

            }
            else
            {
                _Button.texture = _NormalImage;
            }
        }
        else
        {
            if (Input.GetMouseButton(0))
            {

                if (_Button.HitTest(Input.mousePosition))
                {
                    transform.GetChild(0).gameObject.SetActive(true);
                   
                }
                else
                {
                    transform.GetChild(0).gameObject.SetActive(false);
                }

            }
            else
            {
                transform.GetChild(0).gameObject.SetActive(false);
            }
        }
	}
}
