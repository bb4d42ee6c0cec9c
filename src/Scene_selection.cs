/*
 * Drives the environment-choice menu. Start sets the ad banners, turns music on or off from the
 * "mute" preference, clears the five static scene flags and looks up the lock overlays by name.
 * Update then hides each lock once its unlock key is 1. Each selection handler sets exactly one
 * flag and loads "selection_level". Static fields survive scene loads, so that flag is still true
 * in the loaded scene.
 */
using UnityEngine;
using UnityEngine.UI;

public class Scene_selection : MonoBehaviour
{
    public static bool vilag_scene;
    public static bool iseland_scene;
    public static bool desrt_scene;
    public static bool city_scene;
    public static bool snow_scene;
    GameObject iseland_lock;
    GameObject desert_lock;
    GameObject city_lock;
    GameObject snow_locked;
    public GameObject player_music;
    // Use this for initialization
    void Start()
    {
        
        ADManager.HideNativeBanner("Small2");
        ADManager.ShowNativeBanner_Small(280, 80, 3, "Small");
        // GetInt returns 0 for a missing key, so music is on by default. Any value other than 0 or
        // 1 leaves player_music in its scene state.
        if (PlayerPrefs.GetInt("mute") == 0)
        {
            player_music.SetActive(true);
        }
        else if (PlayerPrefs.GetInt("mute") == 1)
        {
            player_music.SetActive(false);
        }

        // Clearing every flag here means only the handler's flag is true when the scene changes,
        // even if an earlier visit set another one.
        vilag_scene = false;
        iseland_scene = false;
        desrt_scene = false;
        city_scene = false;
        snow_scene = false;
        // GameObject.Find skips inactive objects, so these locks must be active when Start runs
        // for Update to reach them.
        iseland_lock = GameObject.Find("iseland_lock");
        desert_lock = GameObject.Find("desert_lock");
        city_lock = GameObject.Find("city_lock");
        snow_locked = GameObject.Find("snow_lock");
    }

    // Update is called once per frame
    void Update()
    {
        // This is polled every frame, so a lock disappears as soon as its key is set. No branch
        // shows it again.
        if (PlayerPrefs.GetInt("g5") == 1)
        {
            iseland_lock.SetActive(false);
        }
        if (PlayerPrefs.GetInt("h5") == 1)
        {
            desert_lock.SetActive(false);
        }
        if (PlayerPrefs.GetInt("i5") == 1)
        {
            city_lock.SetActive(false);
        }
        if (PlayerPrefs.GetInt("j5") == 1)
        {
            snow_locked.SetActive(false);
        }
    }
    public void village_seclection()
    {
        vilag_scene = true;
        Application.LoadLevel("selection_level");
    }
    public void iseland_selection()
    {
        iseland_scene = true;
        Application.LoadLevel("selection_level");
    }
    public void desert_selection()
    {
        desrt_scene = true;
        Application.LoadLevel("selection_level");
    }
    public void city_selection()
    {
        city_scene = true;
        Application.LoadLevel("selection_level");
    }
    public void snow_scelection()
    {
        snow_scene = true;
        Application.LoadLevel("selection_level");
    }
    public void back()
    {
        ADManager.BackPress();
        // Goes to the build index just below the current scene, e.g. from index 3 to index 2.
        Application.LoadLevel(Application.loadedLevel - 1);
    }
}
