// The scenes, as the editor would hold them: each builder makes the GameObjects with the project's
// components and their field values. Objects are named after the field that holds them; art and
// sound are named blank placeholders. GUI positions are in viewport units, sizes in pixels.
using UnityEngine;

public static class Scenes
{
    /// <summary>
    /// Each name starts with a digit that becomes the tag, and the rest names the objects:
    /// "2Square" gives the tag "2", the player shape "PlayerSquare" and the button "SquareButton".
    /// The index order also sets each button's place and its _ObjectNumebr (index + 1), which
    /// equals that digit.
    /// </summary>
    static readonly string[] mShapes = { "1Circle", "2Square", "3Triangle", "4Star" };
    /// <summary>
    /// Colours in the same index order as mShapes: red for 1Circle, then blue, green and yellow.
    /// This one array instance goes to DestroyObject1 and twice to PathEffect, so a write into an
    /// element shows in all of them and in every later round.
    /// </summary>
    static readonly Color[] mShapeColours = { Color.red, new Color(0, 0, 1), new Color(0, 1, 0), new Color(1, 1, 0) };

    /// <summary>
    /// GameScene and Tutorial share the Round builder and differ only in the flag passed to it;
    /// every other scene has its own builder.
    /// </summary>
    public static void Register()
    {
        Host.RegisterScene("Launch", Launch);
        Host.RegisterScene("UiScene_new", Menu);
        Host.RegisterScene("GameScene", () => Round(false));
        Host.RegisterScene("Tutorial", () => Round(true));
        Host.RegisterScene("store", Store);
    }

    static void Launch()
    {
        MainCamera(0, 0, -10);
        GameObject kept = Make("DontDestroyOnLoadScript", null, 0, 0, 0);
        kept.AddComponent<DontDestroyOnLoadScript>();
        kept.AddComponent<Fps>();
        loadRotater spinner = Make("loadRotater", null, 0, 0, 0).AddComponent<loadRotater>();
        // Centred on the viewport middle, the loading background's rect runs from (0, 0) to (1280,
        // 800) on a screen of that size.
        spinner.bg = Gui("bg", 0.5f, 0.5f, 1280, 800, null).gameObject;
        spinner.loadingTxt = Make("loadingTxt", null, 0, -1, 0).AddComponent<TextMesh>();
        HelpPageManager help = Make("HelpPageManager", null, 0, 0, 0).AddComponent<HelpPageManager>();
        help._Title = Gui("Title", 0.5f, 0.8f, 630, 150, null);
        help._Description = Gui("Description", 0.5f, 0.5f, 800, 300, null);
        help._StartButton = Gui("StartButton", 0.5f, 0.15f, 235, 80, null);
        // Every builder makes its own UISoundHandler through Sounds, so each scene gets a fresh
        // set of audio sources.
        Sounds();
    }

    static void Menu()
    {
        MainCamera(0, 0, -10);
        Sounds();
        MainUIHandler ui = Make("MainUIHandler", null, 0, 0, 0).AddComponent<MainUIHandler>();
        MainMenuUiHandler menu = Make("UIPage0", ui.transform, 0, 0, 0).AddComponent<MainMenuUiHandler>();
        Settings settings = Make("UIPage1", ui.transform, 0, 0, 0).AddComponent<Settings>();
        // Only the menu page starts active. The _UIPage order below, menu then settings, matches
        // the names UIPage0 and UIPage1.
        settings.gameObject.SetActive(false);
        ui._UIPage = new Transform[] { menu.transform, settings.transform };

        menu._MainMenuTitle = Gui("MainMenuTitle", 0.5f, 0.8f, 630, 150, menu.transform);
        // A container at its parent's origin, so the buttons put under it keep the viewport
        // positions given to them.
        menu._ButtonObjects = Make("ButtonObjects", menu.transform, 0, 0, 0);
        Transform buttons = menu._ButtonObjects.transform;
        menu._PlayButton = Gui("PlayButton", 0.5f, 0.5f, 235, 80, buttons);
        menu._ShareButton = Gui("ShareButton", 0.15f, 0.25f, 128, 128, buttons);
        menu._SettingsButton = Gui("SettingsButton", 0.3f, 0.25f, 128, 128, buttons);
        menu._GameCenterButton = Gui("GameCenterButton", 0.45f, 0.25f, 128, 128, buttons);
        menu._MoreGames = Gui("MoreGames", 0.6f, 0.25f, 128, 128, buttons);
        menu._SoundButton = Gui("SoundButton", 0.75f, 0.25f, 128, 128, buttons);
        menu._RateButton = Gui("RateButton", 0.9f, 0.25f, 128, 128, buttons);
        menu._AddButton = Gui("AddButton", 0.9f, 0.9f, 128, 128, buttons);
        menu._SoundButtonIMage = Textures("SoundOn", "SoundOff");
        menu._SoundButtonAnimation = Pressable(menu._SoundButton);
        AnimationEffect pulse = menu._PlayButton.gameObject.AddComponent<AnimationEffect>();
        pulse._Object = menu._PlayButton.transform;
        // The pulse starts at the scale Gui gave the button, (0, 0, 1), where only pixelInset
        // sizes it. The final scale adds 0.02 of the screen to each side: 25.6 pixels in width and
        // 16 in height on a 1280 by 800 screen.
        pulse._IntialScale = new Vector3(0, 0, 1);
        pulse._FInalScale = new Vector3(0.02f, 0.02f, 1);

        Transform page = settings.transform;
        settings._SettingsTitle = Gui("SettingsTitle", 0.5f, 0.85f, 500, 120, page);
        settings._InfoPage = Gui("InfoPage", 0.5f, 0.45f, 900, 500, page);
        settings._BackButton = Gui("BackButton", 0.08f, 0.9f, 90, 80, page);
        settings._MusicButton = Gui("MusicButton", 0.3f, 0.5f, 128, 128, page);
        settings._SoundButton = Gui("SoundButton", 0.45f, 0.5f, 128, 128, page);
        settings._HelpButton = Gui("HelpButton", 0.6f, 0.5f, 128, 128, page);
        settings._NoAdsButton = Gui("NoAdsButton", 0.75f, 0.5f, 128, 128, page);
        settings._MOreGAmesButton = Gui("MOreGAmesButton", 0.3f, 0.25f, 128, 128, page);
        settings._GameCenterButton = Gui("GameCenterButton", 0.45f, 0.25f, 128, 128, page);
        settings._SoundButtonIMage = Textures("SoundOn", "SoundOff");
        settings._SoundButtonAnimation = Pressable(settings._SoundButton);
        settings._MusicButtonIMage = Textures("MusicOn", "MusicOff");
        settings._MusicButtonAnimation = Pressable(settings._MusicButton);

        // The circles: a handler template and a circle template.
        UIAnimationHandler circles = Make("UIAnimationHandler", null, 0, 0, 0).AddComponent<UIAnimationHandler>();
        circles._circleHandler = Make("circleHandler", null, 0, 0, 0);
        circles._circleHandler.AddComponent<CircleHandlerScript>();
        GUITexture circle = Gui("CircleTexture", 0, 0, 128, 128, null);
        circle.color = new Color(1, 1, 1, 0.9f);
        circle.gameObject.AddComponent<CircleImgSCript>();
        circles._CircleTexture = circle.gameObject;
        // Host.Prefab gets each template only after all its components are on it.
        Host.Prefab(circles._circleHandler);
        Host.Prefab(circles._CircleTexture);

        // Background and decorations.
        MeshRenderer background = Make("Background", null, 0, 0, 10).AddComponent<MeshRenderer>();
        background.material = NewMaterial("BackgroundMaterial");
        UiEffect scroll = background.gameObject.AddComponent<UiEffect>();
        // _Rend is the very Material instance on the renderer, so whatever UiEffect sets on it
        // reaches the drawn background.
        scroll._Rend = background.material;
        scroll._ScrollSpeed = 0.1f;
        GUITexture logo = Gui("Sample", 0.15f, 0.85f, 200, 100, null);
        logo.gameObject.AddComponent<SizeHandler>().Sample = logo;
        Gui("SpriteAnimation", 0.85f, 0.65f, 64, 64, null).gameObject.AddComponent<SpriteAnimation>()._AnimationSprites = Textures("Sparkle0", "Sparkle1", "Sparkle2");
        Gui("RotateObject", 0.15f, 0.6f, 64, 64, null).gameObject.AddComponent<RotateObject>();
        GUIText tagline = Text("ResizeFontSize", 0.5f, 0.65f, null);
        tagline.text = "Match the shapes";
        tagline.fontSize = 20;
        tagline.gameObject.AddComponent<ResizeFontSize>();

        // The four icons sit in a row at y -2 (x 1, 4, 5, 6). An icon's first sprite, such as
        // Type1Sprite0, is also the first entry of that icon's sprite list.
        type1Script icon1 = SpriteIcon("MoreGamesIcon1", 1, -2, "Type1Sprite0").AddComponent<type1Script>();
        icon1.type1SpirteList = Sprites("Type1Sprite", 4);
        // The arrow sits beside icon1 but is not parented to it, so it does not follow icon1's
        // transform.
        icon1.arrowImg = SpriteIcon("arrowImg", 1.08f, -2, "Arrow");
        SpriteIcon("MoreGamesIcon2", 4, -2, "Type2Sprite").AddComponent<type2script>();
        type3Script icon3 = Make("MoreGamesIcon3", null, 5, -2, 0).AddComponent<type3Script>();
        icon3.MGIcon = SpriteIcon("MGIcon", 5, -2, "MGIcon");
        // Unity's parent setter keeps the world position, and both objects are at (5, -2, 0), so
        // MGIcon ends at icon3's local origin. The two sparks stay unparented at the same spot.
        icon3.MGIcon.transform.parent = icon3.transform;
        icon3.type3Spark1 = SpriteIcon("type3Spark1", 5, -2, "Spark");
        icon3.type3Spark2 = SpriteIcon("type3Spark2", 5, -2, "Spark");
        type4Script icon4 = SpriteIcon("MoreGamesIcon4", 6, -2, "Type4Sprite0").AddComponent<type4Script>();
        icon4.type4SpirteList = Sprites("Type4Sprite", 5);
    }

    // Scene 2, a round, and scene 3, the same round in tutorial mode.
    static void Round(bool tutorial)
    {
        MainCamera(0, 3, -8);
        EventControl events = Make("EventControl", null, 0, 0, 0).AddComponent<EventControl>();
        UISoundHandler sounds = Sounds();
        Make("TargetPoint", null, 0, 0.5f, -10);

        PlayerControl player = Make("PlayerControl", null, 0, 0.5f, 0).AddComponent<PlayerControl>();
        // Both arrays and the buttons below take their length from mShapes. A fifth entry there
        // therefore gives a fifth shape, check and button, and that button's x would reach 1.0,
        // the right screen edge.
        player._TotalShape = new Transform[mShapes.Length];
        player._CheckCollision = new CheckCollision[mShapes.Length];
        Make("InputControl", null, 0, 0, 0).AddComponent<InputControl>()._tutorial = tutorial;
        Transform[] buttons = new Transform[mShapes.Length];
        for (int i = 0; i < mShapes.Length; i++)
        {
            GameObject shape = Make("Player" + mShapes[i].Substring(1), player.transform, 0, 0, 0);
            shape.tag = mShapes[i].Substring(0, 1);
            // Player shapes are triggers, whereas the obstacles made by Obstacle have plain
            // colliders.
            shape.AddComponent<BoxCollider>().isTrigger = true;
            shape.AddComponent<MeshRenderer>().material = NewMaterial(mShapes[i]);
            CheckCollision check = shape.AddComponent<CheckCollision>();
            check._Player = shape.transform;
            check._CurrentGamePlay = tutorial ? CheckCollision.eCheckGamePlay.Tutorial : CheckCollision.eCheckGamePlay.None;
            // Only the first shape, the circle, starts active; the others wait inactive under
            // PlayerControl.
            shape.SetActive(i == 0);
            player._TotalShape[i] = shape.transform;
            player._CheckCollision[i] = check;

            // Buttons run along the bottom at x 0.2, 0.4, 0.6 and 0.8, each 128 pixels square.
            GUITexture button = Gui(mShapes[i].Substring(1) + "Button", 0.2f + 0.2f * i, 0.1f, 128, 128, null);
            HitObject hit = button.gameObject.AddComponent<HitObject>();
            hit._HitObject = button;
            hit._ObjectNumebr = i + 1;
            hit._CurrentGamePlay = tutorial ? HitObject.eCheckGamePlay.Tutorial : HitObject.eCheckGamePlay.None;
            // Kept for the tutorial, where the hand gets these button transforms as its positions.
            buttons[i] = button.transform;
        }

        // The Go sign and the countdown share the spot (0, 2, 2), and both start at zero scale
        // with one as their final scale.
        ButtonAnimation intro = Make("ButtonAnimation", null, 0, 2, 2).AddComponent<ButtonAnimation>();
        intro.gameObject.AddComponent<MeshRenderer>().material = NewMaterial("GoButton");
        intro.transform.localScale = Vector3.zero;
        intro._finalScale = Vector3.one;
        intro.mdelay = 0.05f;
        intro._one = true;
        CountDown count = Make("CountDown", null, 0, 2, 2).AddComponent<CountDown>();
        // One Material instance serves as both the countdown's renderer material and
        // _CountMaterial.
        count.gameObject.AddComponent<MeshRenderer>().material = count._CountMaterial = NewMaterial("CountMaterial");
        count._CountDown = count.transform;
        count.transform.localScale = count._IntialScale = Vector3.zero;
        count._FinalScale = Vector3.one;
        // The limit of 3 matches the three images, held from Count3 down to Count1.
        count._CountDownLimit = 3;
        count._CountDownImage = Textures("Count3", "Count2", "Count1");
        count._HelpInstructions = Gui("HelpInstructions", 0.5f, 0.55f, 800, 500, null);
        count._HelpCloseButton = Gui("HelpCloseButton", 0.8f, 0.85f, 80, 80, null);

        // The pause button comes down from the top; the pause and game-over panels move in from off
        // screen with their buttons.
        UIControl1 ui = Make("UIControl1", null, 0, 0, 0).AddComponent<UIControl1>();
        // Panel positions are viewport y values. The initial ones must be set before the panels
        // below are made, because those Make calls read them.
        ui._PauseIntialPos = 1.2f;
        ui._PauseFinalPos = 0.92f;
        ui._ResumeIntialPos = -1;
        ui._GameOverIntialPos = 2;
        ui._ResumeFinalPos = ui._GameOverFinalPos = 0.5f;
        ui._Pause = Make("Pause", null, 0, ui._PauseIntialPos, 0).transform;
        // Children's local positions add to the panel's, so this button is at y 1.2 while the
        // panel is up and at 0.92 once it reaches _PauseFinalPos.
        ui._PauseButton = Gui("PauseButton", 0.93f, 0, 90, 90, ui._Pause);
        ui._Resume = Make("Resume", null, 0, ui._ResumeIntialPos, 0).transform;
        // Under Resume, which starts at y -1, the resume button is at -0.85 and the row at local
        // -0.1 sits at -1.1. With the panel at 0.5 they come to 0.65 and 0.4.
        ui._ResumeButton = Gui("ResumeButton", 0.5f, 0.15f, 235, 80, ui._Resume);
        ui._RestartButton = Gui("RestartButton", 0.3f, -0.1f, 128, 128, ui._Resume);
        ui._Sound = Gui("Sound", 0.45f, -0.1f, 128, 128, ui._Resume);
        ui._MainMenuButton = Gui("MainMenuButton", 0.6f, -0.1f, 128, 128, ui._Resume);
        ui._MoreGames = Gui("MoreGames", 0.75f, -0.1f, 128, 128, ui._Resume);
        ui._GameOver = Make("GameOver", null, 0, ui._GameOverIntialPos, 0).transform;
        // Under GameOver, which starts at y 2, everything moves with the panel. With the panel at
        // 0.5 the best score shows at 0.8, the current score at 0.7, the button row at 0.45 and
        // the share row at 0.2.
        ui._BestScore = Text("BestScore", 0.5f, 0.3f, ui._GameOver);
        ui._CurrentSCore = Text("CurrentSCore", 0.5f, 0.2f, ui._GameOver);
        ui._GameOverRestartButton = Gui("GameOverRestartButton", 0.35f, -0.05f, 128, 128, ui._GameOver);
        ui._GOMoreApps = Gui("GOMoreApps", 0.5f, -0.05f, 128, 128, ui._GameOver);
        ui._GameOverMainMenuButton = Gui("GameOverMainMenuButton", 0.65f, -0.05f, 128, 128, ui._GameOver);
        ui.adsFreeButton = Gui("adsFreeButton", 0.85f, -0.05f, 100, 100, ui._GameOver).gameObject;
        ui._GORateIt = Gui("GORateIt", 0.2f, -0.3f, 100, 100, ui._GameOver);
        ui._GOFB = Gui("GOFB", 0.35f, -0.3f, 100, 100, ui._GameOver);
        ui._GOTwitter = Gui("GOTwitter", 0.5f, -0.3f, 100, 100, ui._GameOver);
        ui._GOWhatsApp = Gui("GOWhatsApp", 0.65f, -0.3f, 100, 100, ui._GameOver);
        ui._GOMessanger = Gui("GOMessanger", 0.8f, -0.3f, 100, 100, ui._GameOver);
        ui.AnimationParticle = Particles("AnimationParticle", true);
        ScoreHandler score = Make("ScoreHandler", null, 0, 0, 0).AddComponent<ScoreHandler>();
        score._ScoreText = Text("ScoreText", 0.5f, 0.95f, null);
        // The game-over current-score text is the same GUIText as ScoreHandler's _ScoreText1.
        score._ScoreText1 = ui._CurrentSCore;
        score._Ui = ui;

        SoundHandler music = Make("SoundHandler", null, 0, 0, 0).AddComponent<SoundHandler>();
        // SoundHandler gets this scene's background music source and the pause panel's Sound
        // button. That button also gets pressed-state images from Pressable.
        music._audioSource = sounds._BgAudio;
        music._SoundButton = ui._Sound;
        music._Image = Textures("SoundOn", "SoundOff");
        music._Sound = Pressable(ui._Sound);
        // Both effects, GameOverEffect here and PassEffect below, start with their renderer
        // disabled.
        Make("GameOverEfect", null, 0, 0, 0).AddComponent<GameOverEfect>()._Effect = Particles("GameOverEffect", false).transform;
        DestroyObject1 burst = Make("DestroyObject1", null, 0, 0, 0).AddComponent<DestroyObject1>();
        burst._Effect = Particles("PassEffect", false).transform;
        burst._ObjectColor = mShapeColours;

        // In the round the background lies at z 30, behind the path at z 20.
        MeshRenderer background = Make("Background", null, 0, 0, 30).AddComponent<MeshRenderer>();
        background.material = NewMaterial("BackgroundMaterial");
        ExampleClass scroll = background.gameObject.AddComponent<ExampleClass>();
        scroll._Rend = background.material;
        scroll._CurrentDir = ExampleClass.Dir.YDir;
        PathHandler turn = Make("PathHandler", null, 0, 0, 0).AddComponent<PathHandler>();
        turn._Path = Make("Path", null, 0, 0, 20).transform;
        turn._Path.gameObject.AddComponent<MeshRenderer>().material = NewMaterial("PathMaterial");
        turn._Delay = 5;
        turn._Speed = 10;
        turn._IncreaseSpeedValue = 5;
        PathEffect colour = turn.gameObject.AddComponent<PathEffect>();
        // This is the material set on Path just above, read back through its renderer.
        // PathMaterial1 is a second, separate instance.
        colour._PathMaterial = turn._Path.renderer.material;
        colour._PathMaterial1 = NewMaterial("PathMaterial1");
        colour._PathColor = colour._ParticleColor = mShapeColours;
        colour._Speed = 1;
        colour._Mdelay = 1;

        // A normal round gets the spawner and returns early, so none of the tutorial objects below
        // exist in GameScene.
        if (!tutorial)
        {
            ObjectHandlerScript spawner = Make("ObjectHandlerScript", null, 0, 0, 0).AddComponent<ObjectHandlerScript>();
            spawner.mEventControl = events;
            spawner._ShapesObject = new GameObject[mShapes.Length];
            for (int i = 0; i < mShapes.Length; i++)
            {
                // Each obstacle template is a full Obstacle with MovingObjectScript before
                // Host.Prefab gets it.
                spawner._ShapesObject[i] = Obstacle(mShapes[i], 0.1f, 0);
                spawner._ShapesObject[i].AddComponent<MovingObjectScript>();
                Host.Prefab(spawner._ShapesObject[i]);
            }
            spawner._PointsToCreateObject = new Transform[7];
            // Seven spawn points at y 0.5, the player's height, run from z 30 to 120 in steps of
            // 15.
            for (int i = 0; i < 7; i++)
                spawner._PointsToCreateObject[i] = Make("PointsToCreateObject" + i, null, 0, 0.5f, 30 + 15 * i).transform;
            return;
        }

        // The tutorial: obstacles along a moving path, the hand over the right button, the way back.
        ui._BackButton = Gui("BackButton", 0.07f, 0.92f, 90, 80, null);
        Make("Tutorial", null, 0, 0, 0).AddComponent<Tutorial>()._Player = player.transform;
        Hand hand = Make("Hand", null, 0, 0, 0).AddComponent<Hand>();
        hand._Hand = Make("HandImage", null, 0, 0, -3).transform;
        // The hand image starts hidden and has no sprite of its own.
        hand._Hand.gameObject.AddComponent<SpriteRenderer>().enabled = false;
        hand._Pos = buttons;
        PathMoment path = Make("PathMoment", null, 0, 0, 0).AddComponent<PathMoment>();
        path._Path = Make("ObstaclePath", null, 0, 0, 0).transform;
        path._Speed = 0.1f;
        path._FollowObject = Make("FollowObject", null, 0, 0, 0).transform;
        path._FollowObject.localScale = new Vector3(1, 1, 200);
        path._CheckPoint = Make("CheckPoint", null, 0, 0, -100).transform;
        // One level with four creation points under ObstaclePath and two obstacle sets of four,
        // matching the four slots of _CurrentObs below.
        Level level = new Level { _LevelName = "Level1", _CreationPOint = new Transform[4], _ObsticalsSet = new ObsticalsSet[2] };
        for (int i = 0; i < 4; i++)
            level._CreationPOint[i] = Make("CreationPOint" + i, path._Path, 0, 0.5f, 30 + 15 * i).transform;
        for (int set = 0; set < 2; set++)
        {
            level._ObsticalsSet[set] = new ObsticalsSet { _obsticals = new Transform[4] };
            for (int i = 0; i < 4; i++)
            {
                // The shape index is (i * (set + 1) + set) % 4. Set 0 gives 0, 1, 2, 3 (Circle to
                // Star); set 1 gives 1, 3, 5 % 4 = 1 and 7 % 4 = 3, so Square, Star, Square, Star.
                GameObject obstacle = Obstacle(mShapes[(i * (set + 1) + set) % mShapes.Length], 0.5f, -50);
                obstacle.AddComponent<ChangeValue>();
                // Each obstacle waits at z -50 with renderer and collider off.
                obstacle.transform.renderer.enabled = obstacle.transform.collider.enabled = false;
                level._ObsticalsSet[set]._obsticals[i] = obstacle.transform;
            }
        }
        LevelEditor editor = Make("LevelEditor", null, 0, 0, 0).AddComponent<LevelEditor>();
        editor._Level = new[] { level };
        editor._CurrentObs = new Transform[4];
        Make("GoBackPage", null, 0, 0, 0).AddComponent<GoBackPage>();
        // UiControl works on the same Pause panel and button as UIControl1, with start and end
        // positions copied from it.
        UiControl pause = Make("UiControl", null, 0, 0, 0).AddComponent<UiControl>();
        pause._PauseButton = ui._PauseButton.gameObject;
        pause._Pause = ui._Pause;
        pause._PauseIntialPos = ui._PauseIntialPos;
        pause._PauseFinalPos = ui._PauseFinalPos;
    }

    static void Store()
    {
        MainCamera(0, 0, -10);
        Make("Menu1", null, 0, 0, 0).AddComponent<Menu1>().username_style = new GUIStyle();
        SoundControl sound = Make("SoundControl", null, 0, 0, 0).AddComponent<SoundControl>();
        sound._Sound = Gui("Sound", 0.9f, 0.9f, 100, 100, null);
        // Each pair holds the normal image, then the pressed one, for sound on and for sound off.
        sound._SoundOn = Textures("SoundOn", "SoundOnPressed");
        sound._SoundOff = Textures("SoundOff", "SoundOffPressed");
        sound._Button = Pressable(sound._Sound);

        Button button = Make("Button", null, 0, 0, 0).AddComponent<Button>();
        button.gameObject.AddComponent<BoxCollider>();
        button.gameObject.AddComponent<MeshRenderer>().material = NewMaterial("ButtonMaterial");
        GameObject effect = Particles("effectToPlay", true);
        Host.Prefab(effect);
        button.effectToPlay = effect.transform;
        button.effectPos = new Vector3(0, 1, 0);
        button.effectAngle = -90;

        DestructorScript destructor = Make("DestructorScript", null, 0, 0, 0).AddComponent<DestructorScript>();
        destructor._player = Make("player", null, -3, 0, 0);
        destructor._player.AddComponent<Rigidbody>();
        destructor._player.AddComponent<MeshRenderer>().material = NewMaterial("PlayerMaterial");

        EditorEvents handlers = Make("EditorEvents", null, 0, 0, 0).AddComponent<EditorEvents>();
        MBAnchor anchor = Make("SpawnOnFire", null, 0, 0, 0).AddComponent<MBAnchor>();
        anchor.gameObject.AddComponent<SpawnOnFire>();
        anchor.Emitter = Make("Emitter", null, 0, 0, 0).AddComponent<MBEmitter>();
        // Assigning with = first drops any handler already on OnParticleBirth. The += then adds
        // Grow, so each birth calls ColorParticleRed, then Grow.
        anchor.Emitter.OnParticleBirth = handlers.ColorParticleRed;
        anchor.Emitter.OnParticleBirth += handlers.Grow;
        Host.Prefab(anchor.Emitter.gameObject);
        // The ground at z 10 is scaled 40 by 40 by 1, so its box spans x and y from -20 to 20 and
        // z from 9.5 to 10.5.
        GameObject ground = Make("Ground", null, 0, 0, 10);
        ground.transform.localScale = new Vector3(40, 40, 1);
        ground.AddComponent<BoxCollider>();
    }

    /// <summary>
    /// The parent is set before localPosition, so x, y and z are relative to the parent, or world
    /// coordinates when parent is null.
    /// </summary>
    static GameObject Make(string name, Transform parent, float x, float y, float z)
    {
        GameObject gameObject = new GameObject(name);
        gameObject.transform.parent = parent;
        gameObject.transform.localPosition = new Vector3(x, y, z);
        return gameObject;
    }

    static void MainCamera(float x, float y, float z)
    {
        GameObject camera = Make("Main Camera", null, x, y, z);
        camera.tag = "MainCamera";
        camera.AddComponent<Camera>();
    }

    /// <summary>
    /// Scale (0, 0, 1) leaves the pixel size to pixelInset, centred on the position. PlayButton,
    /// 235 by 80 at (0.5, 0.5), spans x 522.5 to 757.5 and y 360 to 440 on a 1280 by 800 screen.
    /// The placeholder texture has the same size, cut to whole pixels, and carries the object's
    /// name.
    /// </summary>
    static GUITexture Gui(string name, float x, float y, float width, float height, Transform parent)
    {
        GUITexture gui = Make(name, parent, x, y, 0).AddComponent<GUITexture>();
        gui.transform.localScale = new Vector3(0, 0, 1);
        gui.texture = new Texture2D((int)width, (int)height) { name = name };
        gui.pixelInset = new Rect(-width / 2, -height / 2, width, height);
        return gui;
    }

    static GUIText Text(string name, float x, float y, Transform parent)
    {
        GUIText text = Make(name, parent, x, y, 0).AddComponent<GUIText>();
        // 40 is only a starting size; callers such as the menu tagline set their own.
        text.fontSize = 40;
        return text;
    }

    /// <summary>
    /// Call this only after the button has its texture: that texture becomes the normal image, and
    /// the cast holds for buttons made by Gui. The pressed image is a 128-pixel placeholder named
    /// after the button, such as "SoundButtonPressed".
    /// </summary>
    static CButtonAnimation Pressable(GUITexture button)
    {
        CButtonAnimation animation = button.gameObject.AddComponent<CButtonAnimation>();
        animation._Button = button;
        animation._NormalImage = (Texture2D)button.texture;
        animation._PressedImage = new Texture2D(128, 128) { name = button.name + "Pressed" };
        return animation;
    }

    static UISoundHandler Sounds()
    {
        UISoundHandler sounds = Make("UISoundHandler", null, 0, 0, 0).AddComponent<UISoundHandler>();
        sounds._BgAudio = Audio("BgAudio", sounds.transform);
        sounds._CountDownAudio = Audio("CountDownAudio", sounds.transform);
        sounds._ButtonClickAudio = Audio("ButtonClickAudio", sounds.transform);
        sounds._GameFailAudio = Audio("GameFailAudio", sounds.transform);
        sounds._PassByAudio = Audio("PassByAudio", sounds.transform);
        // _audioClip holds the clips in the order Bg, CountDown, ButtonClick, GameFail, PassBy. It
        // is filled only after all five sources have their clips.
        sounds._audioClip = new[] { sounds._BgAudio.clip, sounds._CountDownAudio.clip, sounds._ButtonClickAudio.clip, sounds._GameFailAudio.clip, sounds._PassByAudio.clip };
        return sounds;
    }

    static AudioSource Audio(string name, Transform parent)
    {
        AudioSource source = Make(name, parent, 0, 0, 0).AddComponent<AudioSource>();
        // Every "Audio" in the name becomes "Clip", so "BgAudio" gives the clip "BgClip".
        source.clip = new AudioClip { name = name.Replace("Audio", "Clip") };
        return source;
    }

    // A shape as it comes along the path: named and tagged after its digit.
    static GameObject Obstacle(string shape, float y, float z)
    {
        // Tag and material come from the shape string, as for the player shapes, so an obstacle
        // "3Triangle" is tagged "3" like PlayerTriangle.
        GameObject obstacle = Make(shape, null, 0, y, z);
        obstacle.tag = shape.Substring(0, 1);
        obstacle.AddComponent<BoxCollider>();
        obstacle.AddComponent<MeshRenderer>().material = NewMaterial(shape);
        return obstacle;
    }

    static GameObject Particles(string name, bool visible)
    {
        // Every effect starts at y 0.5, the height of the player and the spawn points; visible
        // only sets the renderer's enabled flag.
        GameObject particles = Make(name, null, 0, 0.5f, 0);
        particles.AddComponent<ParticleSystem>();
        particles.AddComponent<Renderer>().enabled = visible;
        return particles;
    }

    static GameObject SpriteIcon(string name, float x, float y, string sprite)
    {
        GameObject gameObject = Make(name, null, x, y, 0);
        gameObject.AddComponent<SpriteRenderer>().sprite = new Sprite { name = sprite };
        return gameObject;
    }

    static Sprite[] Sprites(string name, int count)
    {
        Sprite[] sprites = new Sprite[count];
        for (int i = 0; i < count; i++)
            sprites[i] = new Sprite { name = name + i };
        return sprites;
    }

    static Texture2D[] Textures(params string[] names)
    {
        Texture2D[] textures = new Texture2D[names.Length];
        for (int i = 0; i < names.Length; i++)
            textures[i] = new Texture2D(128, 128) { name = names[i] };
        return textures;
    }

    static Material NewMaterial(string name)
    {
        // A new instance comes on every call, so two objects that ask for the same name, such as
        // BackgroundMaterial, still get separate materials.
        return new Material { name = name };
    }
}
