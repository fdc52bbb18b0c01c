/*
 * Plays entry tweens for the help page's title, description and start button. Clicks are ignored
 * until the start button's tween reports completion; after that, releasing over the start button
 * loads scene 1.
 */
using UnityEngine;

public class HelpPageManager : MonoBehaviour
{
    public GUITexture _Title, _Description, _StartButton;

    bool m_bIsEntryAnimation;

    // Use this for initialization

    void Start()
    {
        m_bIsEntryAnimation = true;

        iTween.MoveFrom(_Title.gameObject, iTween.Hash("y", 1.25f, "time", 1.5f, "easetype", iTween.EaseType.easeOutExpo));


        iTween.ScaleFrom(_Description.gameObject, iTween.Hash("x", -0.395, "y", -0.37f, "time", 1.5f, "delay", 0.2f, "easetype", iTween.EaseType.easeOutBack));

        // Its completion callback re-enables input at 0.4 + 1.0 = 1.4 s, while the description
        // tween is still running until 0.2 + 1.5 = 1.7 s.
        iTween.ScaleFrom(_StartButton.gameObject, iTween.Hash("x", -0.184f, "y", -0.1f, "time", 1.0f, "delay", 0.4f, "easetype", iTween.EaseType.easeOutElastic, "oncomplete", "OnEntryAnimationCallBack", "oncompletetarget", gameObject));

    }

    public void OnEntryAnimationCallBack()
    {
        m_bIsEntryAnimation = false;
    }

    // Update is called once per frame
    void Update()
    {
        // Taps are blocked until OnEntryAnimationCallBack clears this flag.
        if (m_bIsEntryAnimation)
            return;

        if (Input.GetMouseButtonUp(0))
        {

            if (_StartButton.HitTest(Input.mousePosition))
            {
                UISoundHandler._Instances.playSfx(0);
                Application.LoadLevel(1);
            }
        }



    }
}
