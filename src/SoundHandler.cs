/*
 * Applies the SoundStatus preference to the audio volume and the sound button images. Awake
 * publishes the component as _instances. Start applies the stored status, and ChangeSoundVolumue
 * applies it again after a change. Status 1 gives volume 0 with image 1 as the normal image;
 * status 0 gives volume 1 with image 0.
 */
using UnityEngine;

public class SoundHandler : MonoBehaviour
{
   public AudioSource _audioSource;
   public GUITexture _SoundButton;
   public Texture2D[] _Image;
   public CButtonAnimation _Sound;

   public static SoundHandler _instances;

   private void Awake()
   {
      _instances = this;
   }

   void Start()
   {
      // The button images are swapped only when _SoundButton is set, but the volume below is
      // applied either way.
      if (_SoundButton != null && (PlayerPrefs.GetInt("SoundStatus") == 1))
      {
         _SoundButton.texture = _Image[1];
         _Sound._PressedImage = _Image[0];
         _Sound._NormalImage = _Image[1];
      }
      else if (_SoundButton != null)
      {
         _SoundButton.texture = _Image[0];
         _Sound._PressedImage = _Image[1];
         _Sound._NormalImage = _Image[0];
      }

      // Status 0 plays at full volume; status 1 mutes.
      if (PlayerPrefs.GetInt("SoundStatus") == 0)
      {
         _audioSource.volume = 1;
      }
      else
      {
         _audioSource.volume = 0;
      }
   }

   /// <summary>
   /// Reads the preference but never writes it, so the new status must be stored before this is
   /// called.
   /// </summary>
   public void ChangeSoundVolumue()
   {
      if (PlayerPrefs.GetInt("SoundStatus") == 1)
      {
         _SoundButton.texture = _Image[1];
         _Sound._PressedImage = _Image[0];
         _Sound._NormalImage = _Image[1];
         _audioSource.volume = 0;
      }
      else
      {
         _SoundButton.texture = _Image[0];
         _Sound._PressedImage = _Image[1];
         _Sound._NormalImage = _Image[0];
         _audioSource.volume = 1;
      }
   }
}
