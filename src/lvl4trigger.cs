/*
 * Decides a race by which tagged car first enters this trigger. "car" sets youwin and writes 12 to
 * code4, while "ai1" to "ai3" set youlose. OnGUI then draws a full-screen win or lose button, and
 * either tap loads "LoadLVL".
 */
using UnityEngine;

public class lvl4trigger : MonoBehaviour
{


    public bool isloading = false;
    public bool youwin = false;
    public bool youlose = false;

    public GUISkin winner;
    public GUIStyle win;
    public GUIStyle lose;

    public GUIStyle loading;



    void OnEnable()
    {
    }

    // Use this for initialization
    void Start()
    {
        // The winner skin must be set in the Inspector before Start runs.
        win = winner.GetStyle("win");
        lose = winner.GetStyle("lose");

        loading = winner.GetStyle("loading");

    }

    // Update is called once per frame
    void Update()
    {

    }

    void OnTriggerEnter(Collider other)
    {

        // The first car to arrive decides; later arrivals change nothing.
        if (youwin || youlose) return;
        if (other.gameObject.tag == "car")
        {

            youwin = true;
            PlayerPrefs.SetInt("code4", 12);


        }

        else if (other.gameObject.tag == "ai1" || other.gameObject.tag == "ai2" || other.gameObject.tag == "ai3")
        {
            youlose = true;

        }

    }
    void OnGUI()
    {
        // A depth of -1 draws this GUI over scripts left at the default depth of 0.
        GUI.depth = -1;

        Rect loadingRect = new Rect(0, 0, Screen.width, Screen.height);
        if (isloading)
        {
            loadingRect = GUI.Window(0, loadingRect, DoLoading, string.Empty, loading);
        }

        if (youwin && GUI.Button(new Rect(0, 0, Screen.width, Screen.height), string.Empty, win))
        {
            Application.LoadLevel("LoadLVL");
            


        }

        if (youlose && GUI.Button(new Rect(0, 0, Screen.width, Screen.height), string.Empty, lose))
        {
            // isloading also brings up the loading window, whose function loads the same scene.
            isloading = true;
           youlose = false;
            Application.LoadLevel("LoadLVL");




        }




    }

    void DoLoading(int windowID)
    {

        Application.LoadLevel("LoadLVL");



    }
}
