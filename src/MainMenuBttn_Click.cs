/*
 * Runs the main menu. Start activates Play Games, writes default preferences on first launch,
 * applies the saved quality level, sets the volume sliders and MasterAudio from saved values,
 * shows the saved total score and begins sign-in. The button handlers share the PlayerPrefs keys
 * "VolumeLevel", "SFXVolumeLevel", "Qauilty" and "TotalScore" with Start. OnApply and OnApplySFX
 * use the sliders that Start takes from temp and temp1, so Start must run first.
 */
using UnityEngine;
using UnityEngine.SocialPlatforms;
using UnityEngine.UI;
using GooglePlayGames;
public class MainMenuBttn_Click : MonoBehaviour {

    /// <summary>
    /// Slider position used only when a volume key is absent. After the first-launch block in
    /// Start, both keys hold 1.
    /// </summary>
    public const float DefaultVolumeLevel = 0.5f;
    private Slider Musicslider;

    private Slider SFXslider;
    public GameObject temp;
    public GameObject temp1;
    /// <summary>
    /// Static, so it is shared by every instance. Start loads it from "TotalScore" and SubmitScore
    /// reports it.
    /// </summary>
    public static int TotalScore;
   /// <summary>
   /// The key spelling "Qauilty" must be the same in Start and handleButton, or the saved choice is
   /// never read back.
   /// </summary>
   string Qauilty = null;

    /// <summary>
    /// Used for both ShowLeaderboardUI and ReportScore, so score and display target the same board.
    /// </summary>
    string leaderboard = "LEADERBOARD_ID_PLACEHOLDER";
    // Use this for initialization
    void Start()
    {
        // Makes Play Games the Social.Active platform, which the later casts to PlayGamesPlatform
        // depend on.
        GooglePlayGames.PlayGamesPlatform.Activate();
        string islogin = PlayerPrefs.GetString("_isLoginOnce");
        // Any value other than "True", including a missing key, counts as a first launch. It seeds
        // full volume for both channels and Fastest quality.
        if (islogin != "True")
        {
            PlayerPrefs.SetString("_isLoginOnce", "True");
            PlayerPrefs.SetFloat("SFXVolumeLevel", 1);
            PlayerPrefs.SetFloat("VolumeLevel", 1);
            PlayerPrefs.SetString("Qauilty", "Fastest");
        }
        if (islogin == "True")
        {
            print(" isLoginOnce " + islogin);
            
        }
        Qauilty = PlayerPrefs.GetString("Qauilty");
        // Only "Good" and "Fantastic" are matched. Every other stored string, "Fastest" included,
        // falls to Fastest.
        if (Qauilty == "Good")
        {

            QualitySettings.currentLevel = QualityLevel.Good;
        }
        else if (Qauilty == "Fantastic")
        {

            QualitySettings.currentLevel = QualityLevel.Fantastic;
        }
        else
        {

            QualitySettings.currentLevel = QualityLevel.Fastest;
        }

        if (temp != null)
        {
            Musicslider = temp.GetComponent<Slider>();
            SFXslider = temp1.GetComponent<Slider>();
            if (Musicslider != null)
            {
                // normalizedValue maps 0..1 onto the slider's range, so a stored 1 puts the handle
                // at its maximum.
                Musicslider.normalizedValue = PlayerPrefs.HasKey("VolumeLevel") ? PlayerPrefs.GetFloat("VolumeLevel") : DefaultVolumeLevel;
                SFXslider.normalizedValue = PlayerPrefs.HasKey("SFXVolumeLevel") ? PlayerPrefs.GetFloat("SFXVolumeLevel") : DefaultVolumeLevel;
            }
            else
            {
                Debug.LogError("[" + temp.name + "] - Does not contain a Slider Component!");
            }
        }
        else
        {
            Debug.LogError("Could not find an active GameObject named Volume Slider!");
        }
        // The music preference drives the playlist volume and the SFX preference drives
        // MasterAudio's master volume.
        MasterAudio.PlaylistMasterVolume = PlayerPrefs.GetFloat("VolumeLevel");
        MasterAudio.MasterVolumeLevel = PlayerPrefs.GetFloat("SFXVolumeLevel");
        TotalScore = PlayerPrefs.GetInt("TotalScore");
        // Needs an active object named "ScoreText" with a Text component, or GetComponent is
        // called on null.
        Text ScoreText = GameObject.Find("ScoreText").GetComponent<Text>();
        ScoreText.text = "Score : " + TotalScore;

        if (Social.localUser.authenticated)
        {
        }
        else
        {
            // Local user is not yet authenticated
            // Call static authentication function
            Social.localUser.Authenticate(delegate (bool success)
            {
                // The sign-in result is only logged here. Achievements, LeaderBoard and
                // SubmitScore each retry sign-in when they need it.
                if (success)
                {
                    Debug.Log("You've successfully logged in");
                }
                else
                {
                    Debug.Log("Login failed for some reason");
                    
                }
            });
        }
    }

    // Update is called once per frame
    void Update()
    {

    }

   
   
    /// <summary>
    /// The scene is loaded by name, so "Vehicleselect" must be in the build settings.
    /// </summary>
    public void play() {
        MasterAudio.PlaySound("button");
        Application.LoadLevel("Vehicleselect");
    }
    public void Moregames()
    {
        MasterAudio.PlaySound("button");
        Application.OpenURL("https://play.google.com/store/apps/developer?id=Example%20Studio&hl=en");
    }

    public void buttonSetup(Button button) {
    }
    public void OnApply()
    {
        // The value is written to PlayerPrefs and then read back into MasterAudio, so the live
        // volume always equals the stored one.
        PlayerPrefs.SetFloat("VolumeLevel", Musicslider.normalizedValue);
        MasterAudio.PlaylistMasterVolume = PlayerPrefs.GetFloat("VolumeLevel");
    }
    public void OnApplySFX()
    {
        PlayerPrefs.SetFloat("SFXVolumeLevel", SFXslider.normalizedValue);
        MasterAudio.MasterVolumeLevel = PlayerPrefs.GetFloat("SFXVolumeLevel");
    }


    /// <summary>
    /// 1, 2 and 3 save Fastest, Good and Fantastic. Any other value saves nothing. QualitySettings
    /// is not changed here, so the choice takes effect the next time Start runs.
    /// </summary>
    public void handleButton(int b) {
        if (b == 1)
        {
            PlayerPrefs.SetString("Qauilty", "Fastest");
        }
        else if (b == 2)
        {
            PlayerPrefs.SetString("Qauilty", "Good");

        }
        else if (b == 3)
        {
            PlayerPrefs.SetString("Qauilty", "Fantastic");
        }
       
    }
    #region Score&Achivement

    /// <summary>
    /// Opens achievements directly when signed in. Otherwise it signs in and opens them only on
    /// success.
    /// </summary>
    public void Achivement()
    {
        if (Social.localUser.authenticated)
        {
            Social.ShowAchievementsUI();
        }
        else
        {
            // Local user is not yet authenticated
            // Call static authentication function
            Social.localUser.Authenticate(delegate (bool success)
            {
                if (success)
                {
                    Debug.Log("You've successfully logged in");
                    Social.ShowAchievementsUI();
                }
                else
                {
                    Debug.Log("Login failed for some reason");
                }
            });
        }
    }
    /// <summary>
    /// The cast requires Play Games to be the active platform, which Start sets up.
    /// </summary>
    public void LeaderBoard()
    {
        if (Social.localUser.authenticated)
        {
            ((PlayGamesPlatform)Social.Active).ShowLeaderboardUI(leaderboard);
        }

        else    
        {
            // Local user is not yet authenticated
            // Call static authentication function
            Social.localUser.Authenticate(delegate (bool success)
            {
                if (success)
                {
                    Debug.Log("You've successfully logged in");
                    ((PlayGamesPlatform)Social.Active).ShowLeaderboardUI(leaderboard);
                }
                else
                {
                    Debug.Log("Login failed for some reason");
                }
            });
        }
    }

    /// <summary>
    /// A successful report opens the same leaderboard. A failed one is only logged.
    /// </summary>
    public void SubmitScore()
    {
        if (Social.localUser.authenticated) {
            Social.ReportScore(TotalScore, leaderboard, delegate (bool success)
            {
                if (success)
                {
                    ((PlayGamesPlatform)Social.Active).ShowLeaderboardUI(leaderboard);
                }
                else {
                    Debug.Log("Score report failed for some reason");
                      }

            });
        }
        else
        {
            // Local user is not yet authenticated
            // Call static authentication function
            Social.localUser.Authenticate(delegate (bool success)
            {
                if (success)
                {
                    Debug.Log("You've successfully logged in");
                    // Runs only after sign-in succeeded, so this second call takes the
                    // authenticated branch instead of prompting again.
                    SubmitScore();
                }
                else
                {
                    Debug.Log("Login failed for some reason");
                }
            });
        }

    }
       
    #endregion
}
