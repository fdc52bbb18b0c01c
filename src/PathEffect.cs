/*
 * During play, picks a random colour from _PathColor every _Mdelay seconds and fades both path
 * materials toward it. Game start and resume enable the component; pause and game over disable it.
 * GameStart resets the timer, so the first pick comes _Mdelay seconds after play begins.
 */
using UnityEngine;

public class PathEffect : MonoBehaviour
{
   private enum eChangeColor
   {
      None,
      ChangeColorState
   };

   public Color[] _PathColor;
   public Color[] _ParticleColor;
   public float _Speed;
   public float _Mdelay;
   public float mStartTime;
   public Material _PathMaterial;
   public Material _PathMaterial1;
   public GameObject _ParticleMaterial;
   private EventControl mInstances;
   private eChangeColor _ColorState;
   private Color mRandomSelectColor;
	// Use this for initialization
	void Start ()
   {
	   mInstances = EventControl._Instances;
	   mInstances._GameStart += GameStart;
      mInstances._GamePause += GamePause;
      mInstances._GameResume += GameResume;
      mInstances._GameOver += GameOver;
      enabled = false;
	}
	
	// Update is called once per frame
	void Update () {
	   // Example: with _Mdelay 3 and play starting at 10 s, the first pick happens on the first
	   // frame after 13 s, and the timer restarts at that frame.
	   if (Time.time - mStartTime > _Mdelay)
      {
         mStartTime = Time.time;
         _ColorState = eChangeColor.ChangeColorState;
         int rand = Random.Range(0, _PathColor.Length);
         mRandomSelectColor = _PathColor[rand];
      }
      if (_ColorState == eChangeColor.ChangeColorState)
      {
         // The colours are treated as RGBA vectors, so each frame moves the whole colour at most
         // _Speed × deltaTime toward the target.
         _PathMaterial.color = Vector4.MoveTowards(_PathMaterial.color, mRandomSelectColor, _Speed*Time.deltaTime);
         _PathMaterial1.color = Vector4.MoveTowards(_PathMaterial1.color, mRandomSelectColor, _Speed * Time.deltaTime);
         // The fade stops once the colour matches in every channel.
         if (  _PathMaterial.color == mRandomSelectColor)
         {
            // Only the first material is checked; the second moves at the same rate and stops
            // being updated when the first one arrives.
            _ColorState = eChangeColor.None;
         }
      }
	}
   private void GameStart()
   {
      mStartTime = Time.time;
      enabled = true;
   }
   private void GamePause()
   {
      enabled = false;
   }
   private void GameResume()
   {
      enabled = true;
   }
   private void GameOver()
   {
      enabled = false;
   }
}
