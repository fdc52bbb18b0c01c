/*
 * Keeps its object alive across scene loads and resets the ISShowInstruction preference to 0 when
 * the application quits.
 */
using UnityEngine;

public class DontDestroyOnLoadScript : MonoBehaviour
{
    void Start()
    {

        DontDestroyOnLoad(gameObject);

    }

    void Update()
    {



    }

     void OnApplicationQuit()
     {
        PlayerPrefs.SetInt("ISShowInstruction", 0);
     }
}
