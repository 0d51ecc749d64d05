/*
 * Drives the menu, barrier, wall-texture and parking-edge scripts through the stub engine and
 * checks what they leave behind. Each test builds only the objects it needs and sends them Start,
 * Update, button or trigger messages by name. It then compares sliders, saved PlayerPrefs, the
 * static volumes, quality level and edge flags, or what was printed. xUnit builds a new instance
 * for every test, so the constructor clears the saved keys and their file and captures the console
 * anew each time. GameObject's list of made objects, Time, QualitySettings, MasterAudio,
 * ParkingTrigger and Social.Active are static and shared across tests, which is why the assembly
 * turns off parallel runs.
 */
using GooglePlayGames;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class GameTests
{
    StringWriter console = new StringWriter();

    public GameTests()
    {
        PlayerPrefs.DeleteAll();
        Console.SetOut(console);
    }

    /// <summary>
    /// Makes a fresh ScoreText before each menu, so GameObject.Find, which returns the last object
    /// made under a name, reads this call's text; with sliders false, temp and temp1 stay null,
    /// which drives the menu's missing-slider error path.
    /// </summary>
    static MainMenuBttn_Click StartMenu(bool sliders = true)
    {
        new GameObject("ScoreText").AddComponent<Text>();
        MainMenuBttn_Click menu = new GameObject("Menu").AddComponent<MainMenuBttn_Click>();
        if (sliders)
        {
            (menu.temp = new GameObject("Music")).AddComponent<Slider>();
            (menu.temp1 = new GameObject("SFX")).AddComponent<Slider>();
        }
        menu.gameObject.SendMessage("Start");
        return menu;
    }

    /// <summary>
    /// The order is music slider, SFX slider, saved music level, saved SFX level, MasterAudio
    /// playlist volume, MasterAudio master volume.
    /// </summary>
    static float[] Volumes(MainMenuBttn_Click menu)
    {
        return new[] { menu.temp.GetComponent<Slider>().normalizedValue, menu.temp1.GetComponent<Slider>().normalizedValue, PlayerPrefs.GetFloat("VolumeLevel"), PlayerPrefs.GetFloat("SFXVolumeLevel"), MasterAudio.PlaylistMasterVolume, MasterAudio.MasterVolumeLevel };
    }

    [Fact]
    public void MenuStartAppliesFirstStartDefaultsThenWhatWasSaved()
    {
        PlayerPrefs.SetString("TotalScore", "42");
        QualitySettings.currentLevel = QualityLevel.Good;
        MainMenuBttn_Click menu = StartMenu();
        // With no saved keys, Start saves Fastest and applies it even though Good was set, sets
        // all six volumes to 1 and shows the saved score.
        Assert.Equal("Fastest", PlayerPrefs.GetString("Qauilty"));
        Assert.Equal(QualityLevel.Fastest, QualitySettings.currentLevel);
        Assert.Equal(new[] { 1f, 1, 1, 1, 1, 1 }, Volumes(menu));
        Assert.Equal("Score : 42", GameObject.Find("ScoreText").GetComponent<Text>().text);
        Assert.True(Social.localUser.authenticated);

        PlayerPrefs.DeleteAll();
        PlayerPrefs.SetString("_isLoginOnce", "True");
        PlayerPrefs.SetString("Qauilty", "Fantastic");
        // With the login key present but no volume saved, the music slider comes out at 0.5
        // instead of 1.
        Assert.Equal(0.5f, StartMenu().temp.GetComponent<Slider>().normalizedValue);
        Assert.Equal(QualityLevel.Fantastic, QualitySettings.currentLevel);
        // An unknown quality name falls back to Fastest, and missing sliders log an error while
        // the saved 0.2 and 0.7 still reach MasterAudio.
        PlayerPrefs.SetString("Qauilty", "Ultra");
        PlayerPrefs.SetFloat("VolumeLevel", 0.2f);
        PlayerPrefs.SetFloat("SFXVolumeLevel", 0.7f);
        StartMenu(false);
        Assert.Equal(QualityLevel.Fastest, QualitySettings.currentLevel);
        Assert.Contains("Error: Could not find an active GameObject named Volume Slider!", console.ToString());
        Assert.Equal(new[] { 0.2f, 0.7f }, new[] { MasterAudio.PlaylistMasterVolume, MasterAudio.MasterVolumeLevel });
    }

    [Fact]
    public void OnApplyAndOnApplySFXSaveAndApplyTheirOwnSlider()
    {
        MainMenuBttn_Click menu = StartMenu();
        menu.temp.GetComponent<Slider>().normalizedValue = 0.25f;
        menu.temp1.GetComponent<Slider>().normalizedValue = 0.75f;
        menu.gameObject.SendMessage("OnApply");
        // OnApply saves and applies only the music slider, so the SFX entries keep the 1 from the
        // first start until OnApplySFX.
        Assert.Equal(new[] { 0.25f, 0.75f, 0.25f, 1, 0.25f, 1 }, Volumes(menu));
        menu.gameObject.SendMessage("OnApplySFX");
        Assert.Equal(new[] { 0.25f, 0.75f, 0.25f, 0.75f, 0.25f, 0.75f }, Volumes(menu));
    }

    [Fact]
    public void QualityButtonsTakeEffectAtTheNextStart()
    {
        MainMenuBttn_Click menu = StartMenu();
        string[] names = { "Fastest", "Good", "Fantastic" };
        // Button b saves names[b - 1], so 3, 1 and 2 save Fantastic, Fastest and Good, in that
        // order.
        foreach (int b in new[] { 3, 1, 2 })
        {
            menu.gameObject.SendMessage("handleButton", b);
            Assert.Equal(names[b - 1], PlayerPrefs.GetString("Qauilty"));
        }
        // Button 4 matches no quality and leaves Good saved. The level in effect stays Fastest
        // until Start runs again.
        menu.gameObject.SendMessage("handleButton", 4);
        Assert.Equal("Good", PlayerPrefs.GetString("Qauilty"));
        Assert.Equal(QualityLevel.Fastest, QualitySettings.currentLevel);
        menu.gameObject.SendMessage("Start");
        Assert.Equal(QualityLevel.Good, QualitySettings.currentLevel);
    }

    [Fact]
    public void PlayAndMoreGamesSoundTheButtonFirst()
    {
        MainMenuBttn_Click menu = StartMenu();
        // Clears what Start printed, so only the two buttons' output is compared.
        console.GetStringBuilder().Clear();
        menu.gameObject.SendMessage("play");
        menu.gameObject.SendMessage("Moregames");
        Assert.Equal("Playing sound button\nLoading level Vehicleselect\nPlaying sound button\nOpening https://play.google.com/store/apps/developer?id=Example%20Studio&hl=en\n", console.ToString());
    }

    [Fact]
    public void AchievementsLeaderboardAndSubmitScoreSignInFirst()
    {
        PlayerPrefs.SetString("TotalScore", "42");
        MainMenuBttn_Click menu = StartMenu();
        foreach (string button in new[] { "Achivement", "LeaderBoard", "SubmitScore" })
        {
            // A new platform each time starts signed out with no scores, so every button must sign
            // in first and its leaderboard shows only its own reports.
            PlayGamesPlatform.Activate();
            console.GetStringBuilder().Clear();
            menu.gameObject.SendMessage(button);
            Assert.Equal("You've successfully logged in\n" + (button == "Achivement" ? "Achievements shown\n" : "Leaderboard LEADERBOARD_ID_PLACEHOLDER: " + (button == "SubmitScore" ? "42\n" : "\n")), console.ToString());
        }
        // Without a new Activate, the second report goes onto the same board, which then lists 42
        // twice.
        menu.gameObject.SendMessage("SubmitScore");
        Assert.EndsWith("Leaderboard LEADERBOARD_ID_PLACEHOLDER: 42, 42\n", console.ToString());
    }

    [Fact]
    public void BarrierTiltsFromTheFortiethFrameUntilUnder325()
    {
        GameObject arm = new GameObject("Arm");
        arm.AddComponent<BarielRotation>();
        arm.transform.rotation = Quaternion.Euler(359, 0, 0);
        Time.deltaTime = 0.1f;
        for (int frame = 1; frame <= 100; frame++)
        {
            arm.SendMessage("Update");
            // No Start is sent and Time.time stays put; x holds at 359 through frame 39 and then
            // drops one degree a frame. Frame 40 gives 358 and frame 74 gives 324, where it stops
            // because it is under 325.
            Assert.Equal(Math.Max(324, frame < 40 ? 359 : 398 - frame), arm.transform.rotation.eulerAngles.x, 3);
        }
    }

    [Fact]
    public void WallTextureFollowsTimeAndWrapsRound()
    {
        GameObject wall = new GameObject("Wall");
        Material material = wall.AddComponent<Renderer>().material;
        ChangeTexture change = wall.AddComponent<ChangeTexture>();
        // An empty texture array leaves mainTexture null rather than throwing.
        change.textures = new Texture[0];
        wall.SendMessage("Update");
        Assert.Null(material.mainTexture);
        change.textures = new[] { new Texture(), new Texture(), new Texture() };
        change.changeInterval = 0.5f;
        for (int step = 0; step < 4; step++)
        {
            // Times 0.1, 0.6, 1.1 and 1.6 over a 0.5 interval pick indexes 0, 1, 2 and then 3 % 3
            // = 0, the wrap.
            Time.time = step * 0.5f + 0.1f;
            wall.SendMessage("Update");
            Assert.Same(change.textures[step % 3], material.mainTexture);
        }
    }

    [Fact]
    public void EachEdgeSetsAndClearsItsOwnFlagForThePlayerAlone()
    {
        GameObject[] edges = { new GameObject("Top"), new GameObject("Buttom"), new GameObject("Left"), new GameObject("Right") };
        edges[0].AddComponent<Parking_Top>();
        edges[1].AddComponent<Parking_Buttom>();
        edges[2].AddComponent<Parking_Left>();
        edges[3].AddComponent<Parking_Right>();
        Collider car = new GameObject("Car") { tag = "Player" }.AddComponent<Collider>();
        Collider cone = new GameObject("Cone") { tag = "Untagged" }.AddComponent<Collider>();
        Func<bool[]> flags = () => new[] { ParkingTrigger.Isouter_topCollider, ParkingTrigger.Isouter_ButtomCollider, ParkingTrigger.Isouter_LeftCollider, ParkingTrigger.Isouter_RightCollider };
        for (int i = 0; i < 4; i++)
        {
            bool[] only = new bool[4];
            only[i] = true;
            foreach (string message in new[] { "OnTriggerEnter", "OnTriggerExit" })
            {
                // The Untagged cone never changes a flag; the Player car's enter sets only edge
                // i's flag, and its exit clears it again, so the next edge starts with all four
                // false.
                edges[i].SendMessage(message, cone);
                Assert.Equal(message == "OnTriggerExit", flags()[i]);
                edges[i].SendMessage(message, car);
                Assert.Equal(message == "OnTriggerEnter" ? only : new bool[4], flags());
            }
        }
    }
}
