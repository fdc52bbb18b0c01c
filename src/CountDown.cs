/*
 * Shows a first-run help panel and then a numbered countdown that hands control to gameplay. Start
 * subscribes StartCountDown to CountStart and disables the component. If both preference flags are
 * 0, it scales in the help panel and close button; otherwise it goes straight to
 * DiableIntructionFromItween, which hides the help and arms the ScaleUp state. Once StartCountDown
 * enables it, Update pulses _CountDown up and down and shows the next texture each cycle. When the
 * textures run out, it raises AnimationState and _GameStart and switches itself off.
 */
using UnityEngine;

public class CountDown : MonoBehaviour
{
   private enum eCountAnimation
   {
      None,
      ScaleUp,
      ScaleDown
   };

   public int _CountDownLimit;
   public float mCOuntDown;
   public Transform _CountDown;
   public Vector3 _IntialScale;
   public Vector3 _FinalScale;
   public Material _CountMaterial;
   public Texture[] _CountDownImage;
   public int mCount;
   public GUITexture _HelpInstructions; //Help
   public GUITexture _HelpCloseButton;

   private bool m_bIsEntryAnimation;
   private eCountAnimation mCurrentAnimationCount;

   void Start()
   {
      EventControl._Instances.CountStart += StartCountDown;
      enabled = false;

      if ((PlayerPrefs.GetInt("ISShowInstruction") == 0) && (PlayerPrefs.GetInt("IsTutorial") == 0))
      {
         Debug.Log("Show Ins");
         m_bIsEntryAnimation = true;
         // The oncomplete callback CloseHelpInstructions clears m_bIsEntryAnimation once the entry
         // scale finishes.
         iTween.ScaleFrom(_HelpInstructions.gameObject, iTween.Hash("x", -0.4f, "y", -0.35f, "time", 1.0f, "easetype", iTween.EaseType.easeOutBack, "oncomplete", "CloseHelpInstructions", "oncompletetarget", gameObject));
         iTween.ScaleFrom(_HelpCloseButton.gameObject, iTween.Hash("x", -0.09, "y", -0.085f, "time", 1.0f, "delay", 1.0f, "easetype", iTween.EaseType.easeOutBack));
      }
      else
      {
         if (_HelpCloseButton) {_HelpCloseButton.gameObject.SetActive(false);}
         DiableIntructionFromItween();
      }
   }
   void CloseHelpInstructions()
   {
      m_bIsEntryAnimation = false;
   }
   void disableInstructions()
   {
      m_bIsEntryAnimation = true;
      _HelpCloseButton.gameObject.SetActive(false);
      // When this tween completes, iTween calls DiableIntructionFromItween, which hides the panel
      // and arms the countdown.
      iTween.ScaleTo(_HelpInstructions.gameObject,
                     iTween.Hash("x", -0.4f, "y", -0.35f, "time", 0.5f, "easetype", "linear", "oncomplete", "DiableIntructionFromItween", "oncompletetarget", gameObject));
   }

   public void DiableIntructionFromItween()
   {
      // The flag is written only outside the tutorial, so the help panel is shown on the first
      // normal run and skipped after that.
      if (PlayerPrefs.GetInt("IsTutorial") == 0) { PlayerPrefs.SetInt("ISShowInstruction", 1); }
      m_bIsEntryAnimation = false;
      if (_HelpInstructions) { _HelpInstructions.gameObject.SetActive(false); }
      CountDownStart();
      mCurrentAnimationCount = eCountAnimation.ScaleUp;
   }

   public void StartCountDown()
   {
      // Resets to the first image and to count 0, so every run starts the sequence from the
      // beginning.
      _CountMaterial.mainTexture = _CountDownImage[0];
      mCount = 0;
      enabled = true;
   }
   void Update()
   {
      // The close button is checked only while the component is enabled, which happens after
      // StartCountDown.
      if (Input.GetMouseButtonUp(0) && _HelpCloseButton.HitTest(Input.mousePosition))
      {
         disableInstructions();
      }
      if (mCurrentAnimationCount == eCountAnimation.ScaleUp)
      {
         _CountDown.transform.localScale = Vector3.MoveTowards(_CountDown.transform.localScale, _FinalScale, 4.0f * Time.deltaTime);
         // Exact equality works here because MoveTowards lands exactly on the target once the
         // remaining distance is within one step.
         if (_CountDown.transform.localScale.x == _FinalScale.x)
         {
            mCurrentAnimationCount = eCountAnimation.ScaleDown;
            // mCount advances at each peak and the texture changes at the following low point.
            mCount += 1;
         }
      }
      if (mCurrentAnimationCount == eCountAnimation.ScaleDown)
      {
         _CountDown.transform.localScale = Vector3.MoveTowards(_CountDown.transform.localScale, _IntialScale, 4.0f * Time.deltaTime);
         if (_CountDown.transform.localScale.x <= _IntialScale.x)
         {
            _CountDownLimit--;
            mCurrentAnimationCount = eCountAnimation.ScaleUp;
            // Trace with 3 images: the peaks give mCount 1, 2 and 3; the low points show image 1
            // and then image 2; at the third low point 3 >= 3 and play starts. That makes three
            // pulse cycles in total.
            if (mCount < _CountDownImage.Length)
            {
               _CountMaterial.mainTexture = _CountDownImage[mCount];
               UISoundHandler._Instances.playSfx(0);
            }
            if (mCount >= _CountDownImage.Length)
            {
               EventControl._Instances.AnimationState();
               EventControl._Instances._GameStart();
               _CountDown.active = false;
               enabled = false;
            }
         }
      }
   }
   public void CountDownStart()
   {
      mCOuntDown = Time.time;
   }
}
