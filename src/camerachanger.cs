/*
 * Keeps one camera of the array active at a time. Start resets to camera 0 only when
 * game_manager.active_camera is true. camerachange steps through the cameras with wrap-around.
 */
using UnityEngine;

public class camerachanger : MonoBehaviour
{
    public Camera[] cameras;
    public static int camIndex;
    // Use this for initialization
    void Start()
    {
        if (game_manager.active_camera)
        {
            camIndex = 0;
            for (int i = 0; i < cameras.Length; i++)
            {
                cameras[i].gameObject.SetActive(false);
            }

            cameras[camIndex].gameObject.SetActive(true);
        }
    }
    // Update is called once per frame
    void Update()
    {

    }
    public void camerachange()
    {

        cameras[camIndex].gameObject.SetActive(false);

        camIndex++;
        // With three cameras, index 2 advances to 3, equals Length and wraps to 0.
        if (camIndex == cameras.Length)
        {
            camIndex = 0;
        }

        cameras[camIndex].gameObject.SetActive(true);
    }
}
