/*
 * Handles each _HitObject event: outside Tutorial mode, if the current mouse position hits this
 * GUITexture, it plays sound 1 and raises _ChangeShape with _ObjectNumebr. Invoking an event
 * delegate does not check enabled, so the enable done in GameStart does not gate this handler.
 */
using UnityEngine;

public class HitObject : MonoBehaviour
{
   public enum eCheckGamePlay
   {
      None,
      Tutorial
   }

   public GUITexture _HitObject;
   public int _ObjectNumebr;
   public eCheckGamePlay _CurrentGamePlay;
   void Start ()
   {
      EventControl._Instances._HitObject += CheckHitObject;
      EventControl._Instances._GameStart += GameStart;
      enabled = false;
   }
	
   void Update () {}
   public void CheckHitObject()
   {

      if (_CurrentGamePlay == eCheckGamePlay.None )
      {
         
         // The hit test uses Input.mousePosition as it stands when the event is raised.
         if (_HitObject.HitTest(Input.mousePosition))
         {
           UISoundHandler._Instances.playSfx(1);
           EventControl._Instances._ChangeShape(_ObjectNumebr);
         } 
      }
   }
   public void GameStart()
   {
      enabled = true;
   }
}
