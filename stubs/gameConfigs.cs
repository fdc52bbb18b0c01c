// Stand-in for the ads-and-share SDK (gameConfigs, GameConfigs2015, namespace BalaTM.Util). Each call
// prints one line saying what was asked; nothing is shown or sent.
using UnityEngine;

namespace BalaTM.Util { }

public class gameConfigs
{
    public static gameConfigs mee = new gameConfigs();

    public const string MENU_page = "menu";
    public const string LEVELCOMPLETE_page = "level complete";
    // The PlayerPrefs key that records the no-ads purchase.
    public const string NoAdsDone = "NoAdsDone";

    public void runActions(string page) { Debug.Log("Ads: actions for the " + page + " page"); }
    public void shareWhatsapp(string text) { Debug.Log("Share on WhatsApp: " + text); }
    public void shareTwitter(string text) { Debug.Log("Share on Twitter: " + text); }
    public void shareFBMessenger(string text) { Debug.Log("Share on Facebook Messenger: " + text); }
    public static void moreGames() { Debug.Log("Ads: more games page"); }
}

public class GameConfigs2015
{
    public static void shareNew() { Debug.Log("Share on Facebook"); }
}
