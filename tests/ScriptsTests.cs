/*
 * Tests each script against the stub engine by building objects by hand and driving Start and
 * Update through SendMessage, then reading the stubs' fields. Add makes a GameObject named after
 * the component type. Send reaches every component on that object, so one Update also moves any
 * PlayableDirector beside the script. Every test runs at half a second per frame. Scene, snapshot,
 * focus and the object list are static, so they carry over between tests.
 */
using UnityEngine;
using UnityEngine.Audio;
using UnityEngine.Playables;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Vuforia;
using static Vuforia.CameraDevice;
using static Vuforia.TrackableBehaviour;
using Xunit;

public class ScriptsTests
{
    /// <summary>
    /// xUnit builds a new instance for each test, so this runs before every test.
    /// </summary>
    public ScriptsTests() => Time.deltaTime = 0.5f;

    static T Add<T>() where T : Component, new() => new GameObject(typeof(T).Name).AddComponent<T>();
    static void Send(Component c, string method) => c.gameObject.SendMessage(method);
    static string Scene() => SceneManager.GetActiveScene().name;

    [Fact]
    public void HidesDirectChildren()
    {
        var menu = Add<DisableChildrenOnLoad>();
        var child = new GameObject("C");
        var grandchild = new GameObject("G");
        child.transform.parent = menu.transform;
        grandchild.transform.parent = child.transform;
        Send(menu, "Start");
        // Only the direct child is hidden; the grandchild and the object itself stay active.
        Assert.True(!child.activeSelf && grandchild.activeSelf && menu.gameObject.activeSelf);
    }

    [Fact]
    public void LineKeepsEndsWhenOneIsGone()
    {
        var line = Add<LineRenderer>();
        var connector = line.gameObject.AddComponent<GameObjLineConnector>();
        connector.source = connector.destination = new GameObject("A");
        connector.source.transform.position = new Vector3(4, 5, 6);
        Send(line, "Start");
        Send(line, "Update");
        // With the destination gone and the source moved to the origin, the test expects the
        // line's first end to keep (4,5,6) from the earlier Update.
        connector.destination = null;
        connector.source.transform.position = new Vector3();
        Send(line, "Update");
        Assert.Equal(new Vector3(4, 5, 6), line.GetPosition(0));
    }

    [Fact]
    public void LerpClosesDeltaTimeOfTheGap()
    {
        var mover = Add<LerpToObject>();
        mover.target = new GameObject("T").transform;
        mover.target.position = new Vector3(4, 8, 0);
        Send(mover, "Update");
        // The mover starts at the origin, so a step of t = 0.5 toward (4,8,0) lands at (2,4,0).
        Assert.Equal(new Vector3(2, 4, 0), mover.transform.position);
    }

    [Fact]
    public void ClickAndAwakeLoadOnlyANamedScene()
    {
        Add<LoadSceneOnClick>().loadScene("Menu");
        var loader = Add<LoadSceneOnAwake>();
        // Before newScene is set, Start leaves the scene at Menu from the click.
        Send(loader, "Start");
        Assert.Equal("Menu", Scene());
        loader.newScene = "Card";
        Send(loader, "Start");
        Assert.Equal("Card", Scene());
    }

    [Fact]
    public void TimelinePausesAndItsEndLoadsTheScene()
    {
        var director = Add<PlayableDirector>();
        var timeline = director.gameObject.AddComponent<PlayPauseTimeline>();
        var end = director.gameObject.AddComponent<LoadSceneOnEnd>();
        end.playableItem = timeline.playableItem = director;
        end.sceneName = "Next";
        director.duration = 1;
        timeline.playIcon = new GameObject("P");
        timeline.pauseIcon = new GameObject("P");
        var muted = timeline.mutedSnapshot = new AudioMixerSnapshot();
        var normal = timeline.normalSnapshot = new AudioMixerSnapshot();
        director.Play();
        timeline.PlayPause();
        // The director was added first, so it updates before the scripts; while paused its time
        // stays 0.
        Send(timeline, "Update");
        Assert.True(timeline.playIcon.activeSelf && AudioMixerSnapshot.current == muted);
        timeline.PlayPause();
        Send(timeline, "Update");
        Assert.True(director.time == 0.5 && AudioMixerSnapshot.current == normal && !timeline.playIcon.activeSelf);
        Assert.NotEqual("Next", Scene());
        // The third Update brings time from 0.5 to 1, the duration, and only then is Next loaded.
        Send(timeline, "Update");
        Assert.Equal("Next", Scene());
    }

    [Fact]
    public void TrackingPlaysWhileTheCardIsInView()
    {
        new GameObject("ARCamera").AddComponent<continuousAFSet>();
        Instance.SetFocusMode(FocusMode.FOCUS_MODE_CONTINUOUSAUTO);
        var handler = Add<PlayPauseWithTracking>();
        var card = handler.mTrackableBehaviour = Add<TrackableBehaviour>();
        var button = handler.playPauseButton = Add<Button>();
        Send(handler, "Start");
        card.ReportStatus(Status.NO_POSE);
        var director = handler.gameObject.AddComponent<PlayableDirector>();
        Send(handler, "Start");
        card.ReportStatus(Status.TRACKED);
        Send(handler, "Update");
        Assert.Equal(FocusMode.FOCUS_MODE_NORMAL, Instance.focusMode);
        card.ReportStatus(Status.NO_POSE);
        Send(handler, "Update");
        Assert.Equal(FocusMode.FOCUS_MODE_CONTINUOUSAUTO, Instance.focusMode);
        // A time of 0.5 means the director moved only on the tracked frame and not after the card
        // was lost.
        Assert.True(!button.interactable && director.time == 0.5);
    }
}
