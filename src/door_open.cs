/*
 * Each frame, this code reads the "level" preference and static flags set by other trigger
 * scripts. When a start flag (triger.cross_road, alram_two.cross_road1, triger3.cross_road2) is
 * true, it whistles once, swaps to mat[1] and sets the animator's "in". When the paired end flag
 * (triger_point.cros_off, point2.cros_1, point3.cros_2) is also true, it returns to mat[0] and
 * sets "out". Levels 1, 2 and 4 watch one start flag, level 3 watches two and level 5 watches
 * three. A Player overlapping this object ends the level.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class door_open : MonoBehaviour
{

    Animator animator;
    public Material[] mat;
    Renderer rend;
    public AudioSource ad;
    AudioClip clip_one, clip_two;
    public Slider Slide;
    GameObject explosion;
    /// <summary>
    /// One counter per start flag, so each whistle plays once per scene load even though its flag
    /// stays true over many frames.
    /// </summary>
    int whistle_count1, whistle_count2, whistle_count3;
    void Awake()
    {
    }
    // Use this for initialization
    void Start()
    {

        whistle_count1 = 0;
        whistle_count2 = 0;
        animator = GetComponent<Animator>();
        animator.SetBool("in", false);
        rend = GetComponent<Renderer>();
        rend.enabled = true;
        // mat needs at least two entries, since Update switches to mat[1].
        rend.sharedMaterial = mat[0];
        // Time.timeScale persists across scene loads, so this undoes the 0 set in OnTriggerStay
        // when the scene is reloaded.
        Time.timeScale = 1;
        clip_one = Resources.Load("Sounds/Train Whistle-SoundBible.com-458982136", typeof(AudioClip)) as AudioClip;
        clip_two = Resources.Load("Sounds/Train Whistle-SoundBible.com-458982136", typeof(AudioClip)) as AudioClip;
    }

    // Update is called once per frame
    void Update()
    {

        if (PlayerPrefs.GetInt("level") == 1 && triger.cross_road == true)
        {
            if (whistle_count1 < 1)
            {
                ad.PlayOneShot(clip_one);
                whistle_count1++;
            }
            // These sets repeat every frame while the flag holds. Because the end-flag branch runs
            // afterwards, a frame with both flags true ends on mat[0] with "in" false and "out"
            // true.
            rend.sharedMaterial = mat[1];
            animator.SetBool("in", true);
            if (triger_point.cros_off == true)
            {
                rend.sharedMaterial = mat[0];
                animator.SetBool("in", false);
                animator.SetBool("out", true);
            }
        }
        if (PlayerPrefs.GetInt("level") == 2 && triger.cross_road == true)
        {
            if (whistle_count1 < 1)
            {
                ad.PlayOneShot(clip_one);
                whistle_count1++;
            }
            rend.sharedMaterial = mat[1];
            animator.SetBool("in", true);
            if (triger_point.cros_off == true)
            {
                rend.sharedMaterial = mat[0];
                animator.SetBool("in", false);
                animator.SetBool("out", true);
            }
        }
        // Each of the two watched start flags has its own whistle counter, so each whistles once.
        if (PlayerPrefs.GetInt("level") == 3)
        {
            if (triger.cross_road == true)
            {
                if (whistle_count1 < 1)
                {
                    ad.PlayOneShot(clip_two);
                    whistle_count1++;
                }
                rend.sharedMaterial = mat[1];
                animator.SetBool("in", true);
                if (triger_point.cros_off == true)
                {
                    rend.sharedMaterial = mat[0];
                    animator.SetBool("in", false);
                    animator.SetBool("out", true);
                }
            }
            // Both blocks write to the same renderer and animator, and the later one wins.
            // Example: cross_road and cros_off true, but cross_road1 true and cros_1 false, ends
            // the frame on mat[1] with "in" true.
            if (alram_two.cross_road1 == true)
            {
                if (whistle_count2 < 1)
                {
                    ad.PlayOneShot(clip_two);
                    whistle_count2++;
                }
                rend.sharedMaterial = mat[1];
                animator.SetBool("in", true);
                print("animator.SetBool");
                if (point2.cros_1 == true)
                {
                    print("animator1.SetBool");
                    rend.sharedMaterial = mat[0];
                    animator.SetBool("in", false);
                    animator.SetBool("out", true);

                }
            }
        }
        if (PlayerPrefs.GetInt("level") == 4 && triger.cross_road == true)
        {
            if (whistle_count1 < 1)
            {
                ad.PlayOneShot(clip_one);
                whistle_count1++;
            }
            rend.sharedMaterial = mat[1];
            animator.SetBool("in", true);
            if (triger_point.cros_off == true)
            {
                rend.sharedMaterial = mat[0];
                animator.SetBool("in", false);
                animator.SetBool("out", true);
            }
        }
        if (PlayerPrefs.GetInt("level") == 5)
        {
            if (triger.cross_road == true)
            {
                if (whistle_count1 < 1)
                {
                    ad.PlayOneShot(clip_two);
                    whistle_count1++;
                }
                rend.sharedMaterial = mat[1];
                animator.SetBool("in", true);
                if (triger_point.cros_off == true)
                {
                    rend.sharedMaterial = mat[0];
                    animator.SetBool("in", false);
                    animator.SetBool("out", true);
                }
            }
            if (alram_two.cross_road1 == true)
            {
                if (whistle_count2 < 1)
                {
                    ad.PlayOneShot(clip_two);
                    whistle_count2++;
                }
                rend.sharedMaterial = mat[1];
                animator.SetBool("in", true);
                print("animator.SetBool");
                if (point2.cros_1 == true)
                {
                    print("animator1.SetBool");
                    rend.sharedMaterial = mat[0];
                    animator.SetBool("in", false);
                    animator.SetBool("out", true);

                }
            }
            // whistle_count3 is not reset in Start, but as an instance field it starts at 0 on
            // each load.
            if (triger3.cross_road2  == true)
            {
                if (whistle_count3 < 1)
                {
                    ad.PlayOneShot(clip_two);
                    whistle_count3++;
                }
                rend.sharedMaterial = mat[1];
                animator.SetBool("in", true);
                print("animator.SetBool");
                if (point3.cros_2 == true)
                {
                    print("animator1.SetBool");
                    rend.sharedMaterial = mat[0];
                    animator.SetBool("in", false);
                    animator.SetBool("out", true);
                }
            }
        }

    }
    /// <summary>
    /// WaitForSeconds counts scaled time, so it does not finish while Time.timeScale is 0.
    /// </summary>
    IEnumerator out_anim()
    {
        yield return new WaitForSeconds(1);

        animator.SetBool("out", false);
    }
    /// <summary>
    /// This runs on every physics step while the Player overlaps. Setting timeScale to 0 pauses
    /// scaled time until Start runs again.
    /// </summary>
    void OnTriggerStay(Collider col)
    {
        if (col.gameObject.tag == "Player")
        {
            Slide.value = 0;
            game_failed.level_failed = true;
            print(game_failed.level_failed);
            Time.timeScale = 0;
        }
    }
}
