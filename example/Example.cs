// Does the engine's part: builds the AR scene and plays it.
using UnityEngine;
using UnityEngine.Audio;
using UnityEngine.Playables;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Vuforia;
using static Vuforia.TrackableBehaviour;

// The camera object sits apart from the player, so messages sent to the player never reach its
// focus component; focus is read back through CameraDevice.Instance.
new GameObject("ARCamera").AddComponent<continuousAFSet>();
var player = new GameObject("Player");
var director = player.AddComponent<PlayableDirector>();
director.duration = 3;
var tracking = player.AddComponent<PlayPauseWithTracking>();
var card = tracking.mTrackableBehaviour = new GameObject("ImageTarget").AddComponent<TrackableBehaviour>();
var button = tracking.playPauseButton = player.AddComponent<Button>();
var timeline = player.AddComponent<PlayPauseTimeline>();
timeline.playableItem = director;
timeline.playIcon = new GameObject("Play");
timeline.pauseIcon = new GameObject("Pause");
timeline.mutedSnapshot = new AudioMixerSnapshot { name = "muted" };
timeline.normalSnapshot = new AudioMixerSnapshot { name = "normal" };
var end = player.AddComponent<LoadSceneOnEnd>();
end.playableItem = director;
end.sceneName = "Menu";

void Step(string step, int frames)
{
    for (int i = 0; i < frames; i++)
    {
        // SendMessage runs Update on each of the player's components in the order they were added,
        // so the director advances before the scripts that read its time.
        player.SendMessage("Update");
    }
    Console.WriteLine($"{step}: {director.time}s, {CameraDevice.Instance.focusMode}, button {button.interactable}, " +
        $"play icon {timeline.playIcon.activeSelf}, {AudioMixerSnapshot.current?.name}, {SceneManager.GetActiveScene().name}");
}

// At half a second per frame, a playing director reaches its duration of 3 after six playing
// frames.
Time.deltaTime = 0.5f;
player.SendMessage("Start");
// Start is sent first, since the card reports only to handlers already registered.
card.ReportStatus(Status.TRACKED);
Step("tracked", 2);
timeline.PlayPause();
Step("paused", 2);
timeline.PlayPause();
Step("resumed", 1);
card.ReportStatus(Status.NO_POSE);
Step("lost", 2);
card.ReportStatus(Status.TRACKED);
Step("tracked to the end", 3);
