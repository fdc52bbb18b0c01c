/*
 * Main menu drawn with immediate-mode GUI. Start runs the configured menu-page actions, and OnGUI
 * draws fixed-pixel buttons that open the store scene, share a message through several services,
 * show a promo-code prompt or run a share.
 */
using UnityEngine;
using BalaTM.Util;

public class Menu1 : MonoBehaviour
{
	public GUIStyle username_style;
	
	
	// Use this for initialization
	void Start ()
	{
		gameConfigs.mee.runActions (gameConfigs.MENU_page);
		print ("this");
	}
	
	// Update is called once per frame
	void Update ()
	{
		
	}
		void OnGUI ()
	{
		// Rects are absolute screen pixels, so button placement does not adapt to screen size.
		if (GUI.Button(new Rect(400,470,200,100),"Go Store")) {
			Application.LoadLevel("store");
		}

		if (GUI.Button (new Rect(200, 600, 200, 100), "Whatsapp")) {
						
						// Each share button sends its own message string to the matching share
						// helper on the shared gameConfigs instance.
						gameConfigs.mee.shareWhatsapp ("I am Playing this game http://share.example/mt/wa/");
				}
		if (GUI.Button (new Rect(10, 600, 150, 100), "Twitter")) {
						
						gameConfigs.mee.shareTwitter ("I am Playing this game http://share.example/mt/tw/");
				}
		if (GUI.Button (new Rect(10, 700, 150, 100), "FB Messenger")) {
						
						gameConfigs.mee.shareFBMessenger ("I am Playing this game http://share.example/mt/fm/");
				}
		if (GUI.Button (new Rect(100, 470, 200, 100), "PromoCode")) {
			// AndroidJavaClass only works on an Android device. It wraps a Java class whose static
			// showPromoCode method is called with a prompt and a second string.
			AndroidJavaClass jc = new AndroidJavaClass("com.example.passmsg.MainActivity");
		
			jc.CallStatic("showPromoCode", "Enter Promo code to Unlock All Levels..","2015");
			// Releases the Java-side reference as soon as the call returns.
			jc.Dispose();
			Debug.Log("Menu1 showPromo clicked.");
				}
		if (GUI.Button (new Rect(100, 200, 200, 100), "FB Share")) {
						
						
			GameConfigs2015.shareNew();
						
	
				}
		

	}

}
