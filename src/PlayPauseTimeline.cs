/*
 * Toggles a timeline between playing and frozen, swapping the play and pause icons and switching
 * between muted and normal audio mixer snapshots. Pausing records the playhead time, and Update
 * pins the director to that time every frame instead of stopping it.
 */
using UnityEngine;
using UnityEngine.Audio;
using UnityEngine.Playables;

public class PlayPauseTimeline : MonoBehaviour
{
    public PlayableDirector playableItem;
    public GameObject playIcon;
    public GameObject pauseIcon;

    public AudioMixerSnapshot mutedSnapshot;
    public AudioMixerSnapshot normalSnapshot;

    private bool paused = false;
    /// <summary>
    /// -1 means playing, while any other value is the time Update forces onto the director.
    /// </summary>
    private double currentTime = -1;

    public void Start()
    {
        updateIcon();
    }
    public void updateIcon()
    {
        if (!paused)
        {
            playIcon.SetActive(false);
            pauseIcon.SetActive(true);
        }
        else
        {
            playIcon.SetActive(true);
            pauseIcon.SetActive(false);
        }
    }

    public void PlayPause()
    {
        Debug.Log("PlayPause triggered");
        if (paused)
        {
            currentTime = -1;
            paused = false;
            updateIcon();
            // A zero transition time switches the snapshot at once.
            normalSnapshot.TransitionTo(0.0f);
        }
        else
        {
            currentTime = playableItem.time;
            Debug.Log(currentTime);
            paused = true;
            updateIcon();
            mutedSnapshot.TransitionTo(0.0f);
        }
    }

    public void Update()
    {
        if(currentTime != -1)
        {
            // Rewriting the time every frame holds the timeline on the paused time even though the
            // director keeps running.
            playableItem.time = currentTime;
        }
    }
}
