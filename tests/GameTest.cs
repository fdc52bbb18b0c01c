using System;
using System.Linq;
using Prime31;
using UnityEngine;
using Xunit;

// Engine state is static, so the tests run one at a time, each from a reset engine.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public abstract class GameTest
{
    static GameTest()
    {
        Scenes.Register();
    }

    protected GameTest()
    {
        Host.Reset();
        GoogleIAB.Reset();
    }

    protected static T Find<T>(string name) where T : Component
    {
        return GameObject.Find(name).GetComponent<T>();
    }

    protected static void Tap(GUITexture button)
    {
        Rect rect = button.screenRect;
        Host.Tap(rect.x + rect.width / 2, rect.y + rect.height / 2);
    }

    protected static int Printed(string text)
    {
        return Host.Output.Count(line => line.Contains(text));
    }

    protected static void WaitUntil(Func<bool> condition)
    {
        for (int frame = 0; !condition(); frame++)
        {
            Assert.True(frame < 60 * 60, "timed out");
            Host.Frame();
        }
    }

    // Loads a round with the help card already seen and plays until the count has started the game.
    protected static EventControl StartRound()
    {
        PlayerPrefs.SetInt("ISShowInstruction", 1);
        Host.LoadScene("GameScene");
        WaitUntil(Started);
        return EventControl._Instances;
    }

    protected static bool Started()
    {
        InputControl input = Find<InputControl>("InputControl");
        return input.mStarted && input.enabled;
    }

    // The nearest shape still ahead of the player.
    protected static GameObject NextShape()
    {
        return Host.mObjects.Where(o => !o.mPrefab && o.GetComponent<MovingObjectScript>() && o.transform.position.z > 0.6f)
                            .OrderBy(o => o.transform.position.z).First();
    }

    // From the menu, or from a newly loaded one, once its entry animation has ended.
    protected static Settings OpenSettings()
    {
        if (Host.sceneName != "UiScene_new")
            Host.LoadScene("1");
        Host.Wait(2.3f);
        Tap(Find<MainMenuUiHandler>("UIPage0")._SettingsButton);
        Host.Wait(2);
        return Find<Settings>("UIPage1");
    }

    protected static GUITexture ShapeButton(int shape)
    {
        return Host.mObjects.Select(o => o.GetComponent<HitObject>()).First(h => h && h._ObjectNumebr == shape)._HitObject;
    }
}
