/*
 * Checks single rules of the game by calling its components directly after loading a scene,
 * instead of playing through the menus. Each test loads GameScene or Tutorial and runs one frame
 * so the scene's objects exist. It then drives one method or pref and reads back speeds, colours,
 * active shapes, scores or the no-ads flag. Shared statics such as GameConstants and the
 * _Instances fields are read and written directly.
 */
using System.Linq;
using Prime31;
using UnityEngine;
using Xunit;

// The rules, branches and error paths that the game rests on.
public class RuleTests : GameTest
{
    [Fact]
    public void EveryThirdShapeSpeedsUpAndShortensTheGapUpToTheCaps()
    {
        PlayerPrefs.SetInt("ISShowInstruction", 1);
        Host.LoadScene("GameScene");
        Host.Frame();
        GameObject.Find("PlayerControl").SetActive(false);
        Find<ObjectHandlerScript>("ObjectHandlerScript").GameStart();
        Host.Wait(1.5f);
        // At 1.5 s no step has happened and the speed is still the base value; by 3.5 s one step
        // has raised it to 17 and cut the gap to 1.925.
        Assert.Equal(GameConstants.c_fGameSpeed, GameConstants._fGameSpeed);
        Host.Wait(2);
        Assert.Equal(17, GameConstants._fGameSpeed);
        Assert.Equal(1.925f, GameConstants._fObjectCreationTargetSpeed, 3);

        // Values beyond the caps are set so that the next step must clamp them to the maximum
        // speed and the minimum gap.
        GameConstants._fGameSpeed = 49;
        GameConstants._fObjectCreationTargetSpeed = 0.1f;
        Host.Wait(0.5f);
        Assert.Equal(GameConstants.c_fGameMaximumSpeed, GameConstants._fGameSpeed);
        Assert.Equal(GameConstants.c_fObjectCreationMiniSpeed, GameConstants._fObjectCreationTargetSpeed);
    }

    [Fact]
    public void PassBurstClampsItsColourAndIgnoresHitsWhileShowing()
    {
        Host.LoadScene("GameScene");
        Host.Frame();
        DestroyObject1 burst = DestroyObject1._Instances;
        ParticleSystem particles = burst._Effect.particleSystem;
        // Index 9 is past the end of the colour list and clamps to the last colour. The call with
        // 2 comes while the burst is showing and is ignored.
        burst.ActiveEffect(9);
        burst.ActiveEffect(2);
        Assert.Equal(burst._ObjectColor.Last(), particles.startColor);
        // After 0.6 s the burst is hidden, so a new call is accepted and index 0 gives the first
        // colour.
        Host.Wait(0.6f);
        Assert.False(particles.renderer.enabled);
        burst.ActiveEffect(0);
        Assert.Equal(burst._ObjectColor[0], particles.startColor);
    }

    [Theory]
    [InlineData("ISShowInstruction", 1)]
    [InlineData("IsTutorial", 0)]
    public void HelpCardIsSkippedOnceSeenOrInTheTutorial(string pref, int seenAfter)
    {
        PlayerPrefs.SetInt(pref, 1);
        Host.LoadScene("GameScene");
        Host.Frame();
        CountDown count = Find<CountDown>("CountDown");
        Assert.False(count._HelpInstructions.gameObject.activeInHierarchy);
        Assert.False(count._HelpCloseButton.gameObject.activeInHierarchy);
        Assert.Equal(seenAfter, PlayerPrefs.GetInt("ISShowInstruction"));
        WaitUntil(Started);
    }

    [Fact]
    public void ChangingShapeTurnsThePreviousShapeOff()
    {
        Host.LoadScene("GameScene");
        Host.Frame();
        Transform[] shapes = Find<PlayerControl>("PlayerControl")._TotalShape;
        // Shape numbers are 1-based, so 3 then 2 leaves only index 1 active.
        EventControl._Instances._ChangeShape(3);
        EventControl._Instances._ChangeShape(2);
        Assert.Equal(new[] { false, true, false, false }, shapes.Select(s => s.gameObject.activeInHierarchy));
    }

    [Fact]
    public void ScoreKeepsTheHighScoreUntilItIsBeaten()
    {
        // With a stored best of 2, the first point leaves it alone and the third point raises it
        // to 3.
        PlayerPrefs.SetInt("HighScore", 2);
        Host.LoadScene("GameScene");
        Host.Frame();
        EventControl._Instances.UpdateScore();
        Assert.Equal(2, PlayerPrefs.GetInt("HighScore"));
        EventControl._Instances.UpdateScore();
        EventControl._Instances.UpdateScore();
        Assert.Equal(3, PlayerPrefs.GetInt("HighScore"));
        Assert.Equal("3", Find<GUIText>("ScoreText").text);
    }

    [Fact]
    public void PathSpeedsUpLaterByTheLengthOfThePause()
    {
        Host.LoadScene("GameScene");
        Host.Frame();
        PathHandler path = Find<PathHandler>("PathHandler");
        // After 1 s of running and a 3 s pause, the next speed increase comes late: none 3.5 s
        // after resume, one by 4.2 s.
        path.StartGame();
        Host.Wait(1);
        path.GamePause();
        Host.Wait(3);
        path.GameResume();
        float speed = path._Speed;
        Host.Wait(3.5f);
        Assert.Equal(speed, path._Speed);
        Host.Wait(0.7f);
        Assert.Equal(speed + path._IncreaseSpeedValue, path._Speed);
    }

    [Fact]
    public void LevelEditorPlacesOneSetAtTheCreationPointsOnThePath()
    {
        Host.LoadScene("Tutorial");
        Host.Frame();
        LevelEditor editor = Find<LevelEditor>("LevelEditor");
        Level level = editor._Level[0];
        Transform[] placed = editor._CurrentObs;
        // Single throws unless exactly one set matches the placed obstacles in order.
        ObsticalsSet chosen = level._ObsticalsSet.Single(set => set._obsticals.SequenceEqual(placed));
        for (int i = 0; i < placed.Length; i++)
        {
            Assert.Equal(level._CreationPOint[i].position, placed[i].position);
            Assert.Equal(level._CreationPOint[i].parent, placed[i].parent);
            Assert.True(placed[i].renderer.enabled && placed[i].collider.enabled);
        }
        // Every obstacle in the sets that were not chosen has its collider off.
        Assert.All(level._ObsticalsSet.Where(set => set != chosen).SelectMany(set => set._obsticals), o => Assert.False(o.collider.enabled));

        // Changing the level leaves the placed obstacles shown and collidable.
        editor.ChangeLevel();
        Assert.All(placed, o => Assert.True(o.renderer.enabled && o.collider.enabled));
    }

    [Fact]
    public void GameOverVibratesOnlyWhileEffectsAreOn()
    {
        // SoundStatusSfx 1 turns effects off, so game over still shows its effect but does not
        // vibrate.
        PlayerPrefs.SetInt("SoundStatusSfx", 1);
        StartRound()._GameOver();
        Assert.Equal(0, Printed("Handheld vibrates"));
        Assert.True(Find<GameOverEfect>("GameOverEfect")._Effect.renderer.enabled);
    }

    [Fact]
    public void TutorialIgnoresShapeTapsAndItsBackAndPauseButtonsLeave()
    {
        PlayerPrefs.SetInt("IsTutorial", 1);
        Host.LoadScene("Tutorial");
        WaitUntil(Started);
        // A shape tap in the tutorial plays no click and keeps the first shape.
        Tap(ShapeButton(4));
        Assert.Equal(0, Printed("ButtonClickAudio"));
        Assert.True(Find<PlayerControl>("PlayerControl")._TotalShape[0].gameObject.activeInHierarchy);
        Tap(Find<UIControl1>("UIControl1")._BackButton);
        Assert.Equal("UiScene_new", Host.sceneName);

        // The flag is set again so the second load does not depend on what leaving the tutorial
        // did to it.
        PlayerPrefs.SetInt("IsTutorial", 1);
        Host.LoadScene("Tutorial");
        WaitUntil(Started);
        Host.Wait(0.5f);
        // The tutorial's pause is a GUI texture on UiControl, and it also leaves for the menu.
        Tap(Find<UiControl>("UiControl")._PauseButton.guiTexture);
        Assert.Equal("UiScene_new", Host.sceneName);
    }

    [Fact]
    public void BoughtNoAdsHidesTheButtonAndIsRemembered()
    {
        Settings settings = OpenSettings();
        // Marking the item bought first makes the purchase succeed, which hides the button and
        // stores "true".
        GoogleIAB.markBought("com.integer.areyousure.noads");
        Tap(settings._NoAdsButton);
        Assert.False(settings._NoAdsButton.gameObject.activeInHierarchy);
        Assert.Equal("true", PlayerPrefs.GetString(gameConfigs.NoAdsDone));

        // The stored string is emptied before reloading, and the button must still be hidden.
        PlayerPrefs.SetString(gameConfigs.NoAdsDone, "");
        Host.LoadScene("1");
        Assert.False(OpenSettings()._NoAdsButton.gameObject.activeInHierarchy);
    }
}
