/*
 * Drives the game scene by scene through the test host. Each test loads a scene, moves time
 * forward with Wait or Frame, and taps controls, either found components or raw screen points. It
 * then checks scene names, PlayerPrefs values, component state, and how many times a given line
 * was printed. Time only advances when a test asks the host to wait or step a frame.
 */
using System.Linq;
using Prime31;
using UnityEngine;
using Xunit;

// Plays each part of the game through the scenes as the start plays them.
public class PlayTests : GameTest
{
    [Fact]
    public void LaunchPageSpinsAddsDotsAndItsStartButtonOpensTheMenu()
    {
        // The launch page shows three dots after 1.6 s and is back to one dot 0.5 s later, so the
        // dots cycle rather than keep growing.
        Host.LoadScene("0");
        loadRotater spinner = Find<loadRotater>("loadRotater");
        Host.Wait(1.6f);
        Assert.Equal("Loading...", spinner.loadingTxt.text);
        Host.Wait(0.5f);
        Assert.Equal("Loading.", spinner.loadingTxt.text);
        // A w component away from 1, checked to three decimals, shows that the spinner has turned
        // away from the identity rotation.
        Assert.NotEqual(1, spinner.transform.rotation.w, 3);
        Assert.Equal(60, Application.targetFrameRate);

        // Set to 1 before leaving, so the check after Quit shows that quitting writes it back to
        // 0.
        PlayerPrefs.SetInt("ISShowInstruction", 1);
        Tap(Find<HelpPageManager>("HelpPageManager")._StartButton);
        Assert.Equal("UiScene_new", Host.sceneName);
        // This object must survive the change to the menu scene.
        Assert.NotNull(GameObject.Find("DontDestroyOnLoadScript"));
        Host.Quit();
        Assert.Equal(0, PlayerPrefs.GetInt("ISShowInstruction"));
    }

    [Fact]
    public void MainMenuAnswersItsButtonsOnceTheEntryAnimationEnds()
    {
        // With the no-ads purchase recorded in prefs, the ad button is hidden once the first frame
        // has run.
        PlayerPrefs.SetInt("RemoveAddPurchase", 1);
        Host.LoadScene("1");
        Host.Frame();
        MainMenuUiHandler menu = Find<MainMenuUiHandler>("UIPage0");
        Assert.False(menu._AddButton.gameObject.activeInHierarchy);
        Assert.Equal(1, Printed("Ads: actions for the menu page"));

        // A Play tap during the entry animation is ignored, so the scene stays the menu; after 2.3
        // s the buttons answer.
        Tap(menu._PlayButton);
        Assert.Equal("UiScene_new", Host.sceneName);
        Host.Wait(2.3f);
        Tap(menu._RateButton);
        Tap(menu._MoreGames);
        Tap(menu._GameCenterButton);
        Assert.Equal(1, Printed("Rate Game Button"));
        Assert.Equal(1, Printed("Ads: more games page"));
        Assert.Equal(1, Printed("Show Leaderboard Id  1"));

        // SoundStatus 1 means sound off: the background volume drops to 0 and the button shows
        // SoundOff.
        Tap(menu._SoundButton);
        Assert.Equal(1, PlayerPrefs.GetInt("SoundStatus"));
        Assert.Equal(0, Find<UISoundHandler>("UISoundHandler")._BgAudio.volume);
        Assert.Equal("SoundOff", menu._SoundButton.texture.name);
        // A press held at (896, 200) shows SoundOn until Release, which must come before the next
        // tap.
        Host.Press(896, 200);
        Assert.Equal("SoundOn", menu._SoundButton.texture.name);
        Host.Release();

        // Now that the animation is over, Play leaves for the game scene.
        Tap(menu._PlayButton);
        Assert.Equal("GameScene", Host.sceneName);
    }

    [Fact]
    public void SettingsSwitchSoundsAndNoAdsStaysUnpaid()
    {
        // Opening the settings logs the purchase count, which is 0 here because nothing was
        // bought.
        Settings settings = OpenSettings();
        Assert.Equal(1, Printed("total purchases: 0"));
        UISoundHandler sounds = Find<UISoundHandler>("UISoundHandler");

        // Tapping both toggles sets both sound prefs to 1 and mutes both the background and
        // pass-by sources.
        Tap(settings._SoundButton);
        Tap(settings._MusicButton);
        Assert.Equal(1, PlayerPrefs.GetInt("SoundStatus"));
        Assert.Equal(1, PlayerPrefs.GetInt("SoundStatusSfx"));
        Assert.Equal(0, sounds._BgAudio.volume);
        Assert.Equal(0, sounds._PassByAudio.volume);
        Assert.Equal("MusicOff", settings._MusicButton.texture.name);

        // With nothing bought, the purchase fails and the button stays visible.
        Tap(settings._NoAdsButton);
        Assert.Equal(1, Printed("purchase of com.integer.areyousure.noads failed"));
        Assert.True(settings._NoAdsButton.gameObject.activeInHierarchy);
        Tap(settings._GameCenterButton);
        Tap(settings._MOreGAmesButton);
        Assert.Equal(1, Printed("Show Leaderboard Id  1"));
        Assert.Equal(1, Printed("Ads: more games page"));

        // Back hides the settings page and shows the main menu page again.
        Tap(settings._BackButton);
        Assert.True(Find<MainMenuUiHandler>("UIPage0").gameObject.activeInHierarchy);
        Assert.False(settings.gameObject.activeInHierarchy);

        // Settings is opened again because Back hid it; Help then opens the tutorial and sets
        // IsTutorial.
        settings = OpenSettings();
        Tap(settings._HelpButton);
        Assert.Equal("Tutorial", Host.sceneName);
        Assert.Equal(1, PlayerPrefs.GetInt("IsTutorial"));
    }

    [Fact]
    public void MenuCirclesComeAndGoWhileTheDecorationsMove()
    {
        Host.LoadScene("1");
        Host.Frame();
        // Kept so the later check can see this clone get destroyed.
        GameObject firstHandler = GameObject.Find("circleHandler(Clone)");
        Material background = Find<UiEffect>("Background")._Rend;
        Transform play = Find<MainMenuUiHandler>("UIPage0")._PlayButton.transform;
        Host.Wait(1.6f);
        // At 1.6 s the first handler holds three circles and the icons show their set sprites.
        Assert.Equal(3, firstHandler.transform.mChildren.Count);
        Assert.Equal("Type1Sprite1", GameObject.Find("MoreGamesIcon1").GetComponent<SpriteRenderer>().sprite.name);
        Assert.Equal("Type4Sprite3", GameObject.Find("MoreGamesIcon4").GetComponent<SpriteRenderer>().sprite.name);
        Assert.NotEqual(1.08f, GameObject.Find("arrowImg").transform.position.x);
        Assert.NotEqual(1, GameObject.Find("MoreGamesIcon2").transform.localScale.y);
        Assert.NotEqual("SpriteAnimation", Find<GUITexture>("SpriteAnimation").texture.name);
        // Starting smallest at 1 and largest at 0 lets the first sampled frame set both. The loop
        // samples and then advances one frame, 60 times, and the play button's x scale must pulse
        // between 0 and 0.02.
        float smallest = 1, largest = 0;
        for (int frame = 0; frame < 60; frame++, Host.Frame())
        {
            smallest = System.Math.Min(smallest, play.localScale.x);
            largest = System.Math.Max(largest, play.localScale.x);
        }
        Assert.Equal(0, smallest, 3);
        Assert.Equal(0.02f, largest, 3);
        // After 3 more seconds the first handler is gone; Unity's bool check on a destroyed object
        // gives false.
        Host.Wait(3);
        Assert.False(firstHandler);

        // By now the background has scrolled, the rotator has turned, the spark has moved off x 5,
        // and the text and texture have been resized.
        Assert.NotEqual(0, background.mTextureOffset.x);
        Assert.NotEqual(1, GameObject.Find("RotateObject").transform.rotation.w, 3);
        Assert.NotEqual(5, GameObject.Find("type3Spark1").transform.position.x, 1);
        Assert.Equal(53, Find<GUIText>("ResizeFontSize").fontSize);
        Assert.Equal(200, Find<GUITexture>("Sample").pixelInset.width);
    }

    [Fact]
    public void FirstRoundShowsHelpUntilClosedThenCountsDownAndStarts()
    {
        // The help card shows on the first round, and the round waits until the card is closed.
        Host.LoadScene("2");
        CountDown count = Find<CountDown>("CountDown");
        Host.Wait(3);
        Assert.True(count._HelpInstructions.gameObject.activeInHierarchy);
        // Read while the round waits, so the smaller z later proves that the shape moves once play
        // begins.
        float before = NextShape().transform.position.z;
        Tap(count._HelpCloseButton);
        WaitUntil(Started);
        // The countdown sound is printed twice before Started holds, and closing the card marks it
        // seen with ISShowInstruction set to 1.
        Assert.Equal(2, Printed("Audio CountDownAudio plays"));
        Assert.False(count._HelpInstructions.gameObject.activeInHierarchy);
        Assert.Equal(1, PlayerPrefs.GetInt("ISShowInstruction"));

        // Path colour and path rotation are captured at the start of play, so the checks after 1.5
        // s can show that both changed.
        Material path = Find<PathEffect>("PathHandler")._PathMaterial;
        Quaternion turn = GameObject.Find("Path").transform.rotation;
        Host.Wait(1.5f);
        Assert.True(NextShape().transform.position.z < before);
        Assert.NotEqual(0, Find<ExampleClass>("Background")._Rend.mTextureOffset.y);
        Assert.NotEqual(Color.white, path.color);
        Assert.NotEqual(turn.y, GameObject.Find("Path").transform.rotation.y);
    }

    [Fact]
    public void MatchingShapesScoreAndAWrongOneEndsTheGame()
    {
        StartRound();
        DestroyObject1 burst = Find<DestroyObject1>("DestroyObject1");
        GameObject shape = NextShape();
        // The tag holds the shape's number, 1 to 4, which also picks the matching button and the
        // burst colour at index number - 1.
        int number = int.Parse(shape.tag);
        Tap(ShapeButton(number));
        // Waits until the shape passes z 0.3, then one frame more so the score and high score are
        // written.
        WaitUntil(() => shape.transform.position.z < 0.3f);
        Host.Frame();
        UIControl1 ui = Find<UIControl1>("UIControl1");
        Assert.Equal("1", Find<GUIText>("ScoreText").text);
        Assert.Equal("1", ui._CurrentSCore.text);
        Assert.Equal(1, PlayerPrefs.GetInt("HighScore"));
        Assert.Equal(1, Printed("Audio PassByAudio plays"));
        Assert.Equal(burst._ObjectColor[number - 1], burst._Effect.particleSystem.startColor);

        shape = NextShape();
        // number % 4 + 1 always picks a different button: tag 4 gives 1, and tag 1 gives 2.
        Tap(ShapeButton(int.Parse(shape.tag) % 4 + 1));
        WaitUntil(() => Printed("Audio GameFailAudio plays") == 1);
        Assert.Equal(1, Printed("Handheld vibrates"));
        Assert.True(Find<GameOverEfect>("GameOverEfect")._Effect.renderer.enabled);
        Assert.Equal(1, Printed("Submit Score"));
        // After 1.6 s the game-over panel has slid to y 0.5 and shows the best score of 1.
        Host.Wait(1.6f);
        Assert.Equal(0.5f, ui._GameOver.position.y, 3);
        Assert.Equal("1", ui._BestScore.text);
        Assert.Equal(1, Printed("Ads: actions for the level complete page"));
    }

    [Fact]
    public void PauseStopsTheRoundAndResumeStartsIt()
    {
        StartRound();
        UIControl1 ui = Find<UIControl1>("UIControl1");
        Host.Wait(0.5f);
        Tap(ui._PauseButton);
        Transform shape = NextShape().transform;
        // Position and scroll offset are read right after pausing. 2.4 s later the shape must not
        // have moved, and the path, background and input components must all be disabled.
        Vector3 stopped = shape.position;
        Material background = Find<ExampleClass>("Background")._Rend;
        float scrolled = background.mTextureOffset.y;
        Host.Wait(2.4f);
        Assert.Equal(stopped, shape.position);
        Assert.False(Find<PathHandler>("PathHandler").enabled);
        Assert.False(Find<ExampleClass>("Background").enabled);
        Assert.False(Find<InputControl>("InputControl").enabled);

        // Sound and More Games still work on the pause panel.
        Tap(ui._Sound);
        Assert.Equal(1, PlayerPrefs.GetInt("SoundStatus"));
        Assert.Equal(0, Find<UISoundHandler>("UISoundHandler")._BgAudio.volume);
        Assert.Equal("SoundOff", ui._Sound.texture.name);
        Tap(ui._MoreGames);
        Assert.Equal(1, Printed("Ads: more games page"));

        // One frame after Resume the shape has moved on and the background offset has dropped by
        // 0.001 to 0.02, which is one frame of scrolling.
        Tap(ui._ResumeButton);
        Host.Frame();
        Assert.True(shape.position.z < stopped.z);
        Assert.InRange(background.mTextureOffset.y, scrolled - 0.02f, scrolled - 0.001f);
        Assert.True(Find<InputControl>("InputControl").enabled);

        Tap(ui._PauseButton);
        Host.Wait(2.4f);
        // Restart reloads the game scene, so the load line appears twice, counting the load done
        // by StartRound.
        Tap(ui._RestartButton);
        Assert.Equal(2, Printed("Loaded scene 2 GameScene"));
        WaitUntil(Started);
        // ui is looked up again because the reload replaced the old instance.
        ui = Find<UIControl1>("UIControl1");
        Host.Wait(0.5f);
        Tap(ui._PauseButton);
        Host.Wait(2.4f);
        Tap(ui._MainMenuButton);
        Assert.Equal("UiScene_new", Host.sceneName);
    }

    [Fact]
    public void GameOverPanelSharesRatesAndRestarts()
    {
        EventControl events = StartRound();
        UIControl1 ui = Find<UIControl1>("UIControl1");
        // The panel's final height is set before game over, so the slide ends at 0.45 instead of
        // 0.5.
        ui._GameOverFinalPos = 0.45f;
        events._GameOver();
        Host.Wait(2);
        Assert.Equal(0.45f, ui._GameOver.position.y, 3);
        Tap(ui._GOFB);
        Tap(ui._GOTwitter);
        Tap(ui._GOWhatsApp);
        Tap(ui._GOMessanger);
        Tap(ui._GOMoreApps);
        Tap(ui._GORateIt);
        // Facebook is only checked for being present in the output, while the other shares and
        // buttons must each print exactly once.
        Assert.Contains("Share on Facebook", Host.Output);
        Assert.Equal(1, Printed("Share on Twitter: I am Playing this game"));
        Assert.Equal(1, Printed("Share on WhatsApp: I am Playing this game"));
        Assert.Equal(1, Printed("Share on Facebook Messenger: I am Playing this game"));
        Assert.Equal(1, Printed("Ads: more games page"));
        Assert.Equal(1, Printed("Rate Game Button"));

        // Restart loads the game scene a second time, and game over on the new round reaches the
        // main menu button.
        Tap(ui._GameOverRestartButton);
        Assert.Equal(2, Printed("Loaded scene 2 GameScene"));
        StartRound()._GameOver();
        Host.Wait(2);
        Tap(Find<UIControl1>("UIControl1")._GameOverMainMenuButton);
        Assert.Equal("UiScene_new", Host.sceneName);
    }

    [Fact]
    public void TutorialShowsTheShapeAheadScoresAndReturnsAfterFortySeconds()
    {
        PlayerPrefs.SetInt("IsTutorial", 1);
        Host.LoadScene("Tutorial");
        Host.Frame();
        // The first placed obstacle carries its shape number in ChangeValue.i.
        Transform obstacle = Find<LevelEditor>("LevelEditor")._CurrentObs[0];
        int number = obstacle.GetComponent<ChangeValue>().i;
        // Once the obstacle is nearer than z 5.4 and one more frame has run, the player shows the
        // matching shape and the hand sits at that number's position. For example, number 3 finds
        // PlayerTriangle.
        WaitUntil(() => obstacle.position.z < 5.4f);
        Host.Frame();
        Assert.True(GameObject.Find("Player" + new[] { "Circle", "Square", "Triangle", "Star" }[number - 1]));
        Transform hand = GameObject.Find("HandImage").transform;
        Assert.True(hand.renderer.enabled);
        Assert.Equal(Find<Hand>("Hand")._Pos[number - 1].localPosition.x, hand.localPosition.x);
        // Passing z 0 scores 1 without any tap.
        WaitUntil(() => obstacle.position.z < 0);
        Assert.Equal("1", Find<GUIText>("ScoreText").text);

        // Waits until Time.time reaches 40.1, whatever the steps above used; at 12 s in, it waits
        // 28.1 s. By then the tutorial has returned to the menu.
        Host.Wait(40.1f - Time.time);
        Assert.Equal("UiScene_new", Host.sceneName);
    }

    [Fact]
    public void StoreMenuGoesToTheStoreAndSharesThroughTheSdkAndAndroid()
    {
        Host.LoadScene("store");
        Host.Frame();
        // Loading the store page also runs the menu-page ad actions.
        Assert.Equal(1, Printed("Ads: actions for the menu page"));
        // Each y is written as 800 minus a distance, so the first tap lands at (280, 150).
        Host.Tap(280, 800 - 650);
        Host.Tap(80, 800 - 650);
        Host.Tap(80, 800 - 750);
        Host.Tap(200, 800 - 250);
        Host.Tap(200, 800 - 520);
        Assert.Equal(1, Printed("Share on WhatsApp: I am Playing this game http://share.example/mt/wa/"));
        Assert.Equal(1, Printed("Share on Twitter"));
        Assert.Equal(1, Printed("Share on Facebook Messenger"));
        Assert.Contains("Share on Facebook", Host.Output);
        // The promo prompt goes through an AndroidJavaClass call, which is logged with its
        // arguments.
        Assert.Equal(1, Printed("AndroidJavaClass com.example.passmsg.MainActivity.showPromoCode(\"Enter Promo code to Unlock All Levels..\", \"2015\")"));
        // This tap reloads the store, so its load line appears a second time.
        Host.Tap(500, 800 - 520);
        Assert.Equal(2, Printed("Loaded scene 4 store"));
    }

    [Fact]
    public void StoreExtrasSwitchSoundSpawnEffectsPushTheBodyAndEmitParticles()
    {
        Host.LoadScene("store");
        Host.Frame();
        SoundControl sound = Find<SoundControl>("SoundControl");
        // The store sound toggle starts from SoundStatus 0 and flips it to 1, switching to the
        // SoundOff texture.
        Assert.Equal(0, PlayerPrefs.GetInt("SoundStatus"));
        Assert.Equal("SoundOn", sound._Sound.texture.name);
        Tap(sound._Sound);
        Assert.Equal(1, PlayerPrefs.GetInt("SoundStatus"));
        Assert.Equal("SoundOff", sound._Sound.texture.name);

        // The effect appears between 0.3 and 0.5 s after the tap, at (0, 1, 0), and the player has
        // been pushed past z 1.
        Host.Tap(640, 400);
        Host.Wait(0.3f);
        Assert.Null(GameObject.Find("effectToPlay(Clone)"));
        Host.Wait(0.2f);
        Assert.Equal(new Vector3(0, 1, 0), GameObject.Find("effectToPlay(Clone)").transform.position);
        Assert.True(GameObject.Find("player").transform.position.z > 1);

        Host.Tap(1100, 100);
        // The last emitter line must end with the expected z, a red colour and the expected scale.
        string particle = Host.Output.Last(line => line.StartsWith("MBEmitter"));
        Assert.Contains(", 9.50), colour RGBA(1.00, 0.00, 0.00, 1.00), scale (1.03, 1.03, 1.03)", particle);
    }
}
