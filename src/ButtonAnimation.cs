/*
 * Grows this object's transform toward _finalScale while in the Scale state. The first time its x
 * reaches the target while _one is set, it raises EventControl's CountStart once. The
 * AnimationState event switches it to Rotate, which stops the scaling, and game over disables the
 * component.
 */
using UnityEngine;

public class ButtonAnimation : MonoBehaviour
{
   private Transform _object;
   public Vector3 _finalScale;
   public float mdelay;
   public eAnimationState _currentAnimationState;
   public bool _one;
   public enum eAnimationState
   {
      Scale,
      Rotate,
   };
   void Start()
   {
      _object = transform;
      EventControl._Instances.AnimationState += ChangeSAnimation;
      EventControl._Instances._GameOver += GameOver;
   }

   // Update is called once per frame
   void Update()
   {
      if (_currentAnimationState == eAnimationState.Scale)
      {
         // mdelay is a fixed step per frame, not scaled by Time.deltaTime, so the growth speed
         // follows the frame rate.
         _object.localScale = Vector3.MoveTowards(_object.localScale, _finalScale, mdelay);
      }
      if (_object.localScale.x >= _finalScale.x && _one)
      {
         EventControl._Instances.CountStart();
         _one = false;
      }
      if (_currentAnimationState == eAnimationState.Rotate)
      {
      }
   }
   public void ChangeSAnimation()
   {
      _currentAnimationState = eAnimationState.Rotate;
   }
   public void GameOver()
   {
      enabled = false;
   }
}
