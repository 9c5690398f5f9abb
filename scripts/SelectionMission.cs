/*
 * Runs the mission selection menu. On wake it normalises the music and sound settings in
 * PlayerPrefs and mutes the audio listener when music is off. On start it hides the lock overlay
 * of each mission whose unlock key is set. Button handlers play a click sound, load the mission
 * scene, or return to the menu. The chosen mission number is kept in a static field for the loaded
 * scene to read.
 */
using UnityEngine;

public class SelectionMission : MonoBehaviour
{
    /// <summary>
    /// Static, so the value outlives the scene load; it stays 0 until a mission is picked.
    /// </summary>
    public static int mission = 0;

    //if PlayerPrefs string = true unlock mission
    public GameObject lock1;
    public GameObject lock2;
    public GameObject lock3;

    public AudioClip clip;

    public void btnClickSound()
    {
        AudioSource.PlayClipAtPoint(clip, transform.position);
    }

    private void Awake()
    {
        //Turn on OFF Music
        if (PlayerPrefs.GetString("MusicOn") == "False")
        {
            PlayerPrefs.SetString("MusicOn", "False");
            PlayerPrefs.Save();
            AudioListener.volume = 0;
        }
        else
        {
            PlayerPrefs.SetString("MusicOn", "True");
            PlayerPrefs.Save();
            AudioListener.volume = 1;
        }

        //Turn on OFF Sound
        if (PlayerPrefs.GetString("SoundOn") == "False")
        {
            PlayerPrefs.SetString("SoundOn", "False");
            PlayerPrefs.Save();
        }
        else
        {
            PlayerPrefs.SetString("SoundOn", "True");
            PlayerPrefs.Save();
        }
    }

    private void Start()
    {

        if(PlayerPrefs.GetString("Mission1") == "true")
        {
            lock1.SetActive(false);
        }
        if (PlayerPrefs.GetString("Mission2") == "true")
        {
            lock2.SetActive(false);
        }
        if (PlayerPrefs.GetString("Mission3") == "true")
        {
            lock3.SetActive(false);
        }
    }

    private void Update()
    {

    }

    public void Mission1(int select)
    {
        // Mission 1 is always open. Mission n needs the "Mission(n-1)" key to equal "true"; for
        // example, select 3 checks "Mission2". If the check fails, nothing happens.
        if (select == 1)
        {
            mission = select;
            Application.LoadLevel(2);
        }
        else if(select == 2 && PlayerPrefs.GetString("Mission1") == "true")
        {
            mission = select;
            Application.LoadLevel(2);
        }
        else if (select == 3 && PlayerPrefs.GetString("Mission2") == "true")
        {
            mission = select;
            Application.LoadLevel(2);
        }
        else if (select == 4 && PlayerPrefs.GetString("Mission3") == "true")
        {
            mission = select;
            Application.LoadLevel(2);
        }
    }

    public void menu()
    {
        Application.LoadLevel(0);
    }


}
