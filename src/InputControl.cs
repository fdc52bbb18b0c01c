/*
 * Turns mouse presses into _HitObject events during play. The component starts disabled; start and
 * resume enable it, and pause and game over disable it, so presses outside play are ignored.
 */
using UnityEngine;

public class InputControl : MonoBehaviour
{
   private EventControl mEventControl;
   public bool _tutorial;
   void Start()
   {
      mEventControl = EventControl._Instances;
      EventControl._Instances._GameStart += StartGame;
      EventControl._Instances._GameResume += GameResume;
      EventControl._Instances._GamePause += GamePause;
      EventControl._Instances._GameOver += GameOver;
      enabled = false;
   }
   void Update()
   {
      // Only the press frame counts, and nothing is raised while _tutorial is set.
      if (Input.GetMouseButtonDown(0) && !_tutorial) { mEventControl._HitObject(); }
   }
   public void GamePause()
   {
      enabled = false;
   }
   public void GameResume()
   {
      enabled = true;
   }
   public void StartGame()
   {
      enabled = true;
   }
   public void GameOver()
   {
      enabled = false;
   }
}
