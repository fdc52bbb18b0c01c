using UnityEngine;

public class AddREmoveHandler : MonoBehaviour
{
    public GUITexture _RemoveAdds;

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

        // Acts on release, not press, so a tap counts only once.
        if (Input.GetMouseButtonUp(0))
        {

            // HitTest uses screen pixels, which matches Input.mousePosition.
            if (_RemoveAdds.HitTest(Input.mousePosition))
            {

            }
        }

    }
}
