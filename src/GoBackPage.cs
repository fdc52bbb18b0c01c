using UnityEngine;

/// <summary>
/// Loads scene index 1 after 40 seconds whatever the player is doing.
/// </summary>
public class GoBackPage : MonoBehaviour
{
  
   void Start ()
   {
      Invoke("GoBack", 40);
   }

   // Update is called once per frame
   void Update ()
   {

   }
   void GoBack()
   {
      Application.LoadLevel(1);
   }
}
