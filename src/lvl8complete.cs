/*
 * Shows the final results screen after an object tagged "Player" enters this trigger: a Chartboost
 * rewarded video plays, time stops and isComplete is set. Update reads the rank from ResetCar on
 * "PLAYER" each frame to pick the badge and, for ranks 1 to 3, a code8 value, while OnGUI draws
 * DoComplete's window. Back and a menu button to "MainMenu" show on every rank. A loss adds a
 * full-screen retry that reloads "LVL8" through the loading window.
 */
using UnityEngine;
using ChartboostSDK;

public class lvl8complete : MonoBehaviour
{
    public GUISkin FinishSkin;
    public GUIStyle winBG;
    public GUIStyle _1st;
    public GUIStyle _2nd;
    public GUIStyle _3rd;
    public GUIStyle _4th;
    public GUIStyle _5th;
    public GUIStyle back;
    public GUIStyle playagain;
    public GUIStyle winPos;
    public GUIStyle play;
    public GUIStyle menu;
    public GUIStyle lose;
    public GUIStyle loading;

    public GUIStyle levelcomplete;
    GameObject player;
    ResetCar resetcar;

    public bool isComplete = false;
    public bool youlose = false;
    public bool isloading = false;
    int rank;


    void OnEnable()
    {
        ChartboostSDK.Chartboost.cacheRewardedVideo(CBLocation.Default);
    }

    // Use this for initialization
    void Start()
    {
        // Requires an active "PLAYER" with ResetCar, otherwise Start throws.
        player = GameObject.Find("PLAYER");
        resetcar = player.GetComponent<ResetCar>();
        print(player.name);

        youlose = false;
        isloading = false;
        isComplete = false;

        // Stays 0 after a loss, since the default case writes nothing.
        PlayerPrefs.SetInt("code8", 0);
        PlayerPrefs.SetInt("code8", 0);
        PlayerPrefs.SetInt("code8", 0);


        winBG = FinishSkin.GetStyle("WinBG");
        _1st = FinishSkin.GetStyle("1st");
        _2nd = FinishSkin.GetStyle("2nd");
        _3rd = FinishSkin.GetStyle("3rd");
        _4th = FinishSkin.GetStyle("4th");
        back = FinishSkin.GetStyle("Back");
        playagain = FinishSkin.GetStyle("PlayAgain");
        lose = FinishSkin.GetStyle("lose");
        loading = FinishSkin.GetStyle("loading");
        play = FinishSkin.GetStyle("Play");
        menu = FinishSkin.GetStyle("menu");
        levelcomplete = FinishSkin.GetStyle("levelcomplete");



    }

    // Update is called once per frame
    void Update()
    {
        print("rank = " + rank + isComplete);
        if (isComplete)
        {
            // Read every frame, so code8 is rewritten for as long as the screen is open.
            rank = resetcar.rank;


            switch (rank)
            {
                // Ranks 1, 2 and 3 store 24, 23 and 22 in code8, and no further level key is
                // written.
                case 1:
                    winPos = _1st;
                    youlose = false;
                    PlayerPrefs.SetInt("code8", 24);
                    break;
                case 2:
                    winPos = _2nd;
                    youlose = false;
                    PlayerPrefs.SetInt("code8", 23);
                    break;
                case 3:
                    winPos = _3rd;
                    youlose = false;
                    PlayerPrefs.SetInt("code8", 22);
                    break;
                // Other ranks, 0 included, only pick _4th and set youlose, with no PlayerPrefs
                // change.
                default:
                    winPos = _4th;
                    youlose = true;
                    break;
            }
        }
    }

    void OnTriggerEnter(Collider other)
    {

        if (other.tag == "Player")
        {
            ChartboostSDK.Chartboost.showRewardedVideo(CBLocation.Default);
            print("level Complete");
            isComplete = true;
            // Each exit sets timeScale back to 1, as the global value would otherwise freeze the
            // next scene.
            Time.timeScale = 0f;
        }
    }
    void OnGUI()

    {
        Rect loadingRect = new Rect(0, 0, Screen.width, Screen.height);
        if (isloading)
        {
            loadingRect = GUI.Window(0, loadingRect, DoLoading, string.Empty, loading);
        }

        Rect winrect = new Rect(0, 0, Screen.width, Screen.height);
        if (isComplete)
        {
            winrect = GUI.Window(0, winrect, DoComplete, string.Empty, winBG);
        }
    }

    void DoComplete(int windowID)
    {
        if (GUI.Button(new Rect(Screen.width / 20, Screen.height / 1.225f, Screen.width / 10, Screen.height / 8), string.Empty, back))
        {
            Time.timeScale = 1f;
            Application.LoadLevel("LoadLVL");
        }


        // Menu takes the bottom-right slot and is drawn whether or not the race was lost.
        if (GUI.Button(new Rect(Screen.width / 1.4f, Screen.height / 1.225f, Screen.width / 4, Screen.height / 8), string.Empty, menu))
        {
            Time.timeScale = 1f;
            Application.LoadLevel("MainMenu");
        }

        // The lose style covers the whole screen and is drawn after the other buttons, so on a
        // loss a tap anywhere but back or menu goes to retry.
        if (youlose && GUI.Button(new Rect(0, 0, Screen.width, Screen.height), string.Empty, lose))
        {
            // The next OnGUI draws only the loading window.
            isloading = true;
            isComplete = false;
            youlose = false;


        }

        // On 1280x720 the badge spans 640 to 960 across and 360 to 540 down.
        GUI.Box(new Rect(Screen.width / 2, Screen.height / 2, Screen.width / 4, Screen.height / 4), string.Empty, winPos);


    }

    void DoLoading(int windowID)
    {

        Time.timeScale = 1f;
        // Called on each OnGUI pass while isloading holds.
        Application.LoadLevel("LVL8");



    }
}
