/*
 * The base platform-request handler, with a singleton created on first use. The first read of
 * Instance builds a GameObject that survives scene loads and adds an AndroidInterfaceHandler to
 * it. sendRequest stores the request type and the callback; a NonConsumable request answers itself
 * at once through Receiver("TRUE"). Receiver calls the callback only when the status is "TRUE" and
 * the stored type is an in-app purchase.
 */
using UnityEngine;

public class InterfaceHandler : MonoBehaviour
{

	public delegate void InterfaceCallBack(eREQUEST_TYPE request, string status);
	public InterfaceCallBack CallBack;
	public eREQUEST_TYPE eRequestType;
   private static InterfaceHandler _instance = null;
   public static InterfaceHandler Instance
   {
      get
      {
         if (_instance == null)
         {
            GameObject obj = new GameObject();
            obj.name = "InterfaceHandler";
            DontDestroyOnLoad(obj);
            // The instance returned is always the Android subclass, so callers get its sendRequest
            // override.
            _instance = obj.AddComponent<AndroidInterfaceHandler>();
            Debug.Log("Add Android Script");
         }

         return _instance;
      }
   }
   public virtual bool sendRequest(eREQUEST_TYPE requestType, string leaderboardData, string reqestData, InterfaceCallBack _callBack)
	{
		eRequestType = requestType;
		CallBack = _callBack;
		switch(eRequestType)
		{
		case eREQUEST_TYPE.MoreGames:
		{
			Debug.Log("More Games");
   		break;
		}
		case eREQUEST_TYPE.INAPP_NonConsumable:
		{
			Receiver("TRUE");
   		break;
		}
		}
   	// The base version returns false for every request type.
   	return false;
	}
	public void Receiver(string status)
	{
		if(status == "TRUE")
		{
			if(eRequestType == eREQUEST_TYPE.INAPP_Consumable || eRequestType == eREQUEST_TYPE.INAPP_NonConsumable)
			{
				Debug.Log("In App Done");
				CallBack(eRequestType,status);
			}
		}
	}
}
