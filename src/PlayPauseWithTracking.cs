/*
 * Plays this object's timeline while a Vuforia target is detected or tracked and pauses it
 * otherwise. On each tracking change it also sets whether the play/pause button is interactable
 * and calls DisableAF or EnableAF on the continuousAFSet component of the ARCamera object. Start
 * must find that object and register this handler before any state changes arrive.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Playables;
using Vuforia;

/// <summary>
/// A custom handler that implements the ITrackableEventHandler interface.
/// </summary>
public class PlayPauseWithTracking : MonoBehaviour, ITrackableEventHandler
{
    #region PROTECTED_MEMBER_VARIABLES

    public TrackableBehaviour mTrackableBehaviour;
    public Button playPauseButton;
    private PlayableDirector director;

    private GameObject AFSet;

    #endregion // PROTECTED_MEMBER_VARIABLES 

    #region UNITY_MONOBEHAVIOUR_METHODS

    void Start()
    {
        // Looked up by name, and its continuousAFSet component is fetched again on every state
        // change.
        AFSet = GameObject.Find("ARCamera");
        director = GetComponent<PlayableDirector>();
        // Registers only when both the trackable and a PlayableDirector on this object exist, so
        // otherwise this handler is never called.
        if (mTrackableBehaviour && director)
        {
            mTrackableBehaviour.RegisterTrackableEventHandler(this);
        }
    }

    #endregion // UNITY_MONOBEHAVIOUR_METHODS

    public void OnTrackableStateChanged(
        TrackableBehaviour.Status previousStatus,
        TrackableBehaviour.Status newStatus)
    {
        // Detected, tracked and extended-tracked all count as visible, and any other status pauses
        // playback.
        if (newStatus == TrackableBehaviour.Status.DETECTED ||
            newStatus == TrackableBehaviour.Status.TRACKED ||
            newStatus == TrackableBehaviour.Status.EXTENDED_TRACKED)
        {
            if (playPauseButton)
            {
                playPauseButton.interactable = true;
            }
            AFSet.GetComponent<continuousAFSet>().DisableAF();
            director.Play();
        }
        else
        {
            if (playPauseButton)
            {
                playPauseButton.interactable = false;
            }
            AFSet.GetComponent<continuousAFSet>().EnableAF();
            director.Pause();
        }
    }
}
