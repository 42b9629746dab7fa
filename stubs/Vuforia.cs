// A stand-in for the Vuforia AR camera and tracker.
using UnityEngine;

namespace Vuforia
{
    public interface ITrackableEventHandler
    {
        void OnTrackableStateChanged(TrackableBehaviour.Status previousStatus, TrackableBehaviour.Status newStatus);
    }

    public class TrackableBehaviour : MonoBehaviour
    {
        public enum Status { NO_POSE, DETECTED, TRACKED, EXTENDED_TRACKED }

        readonly List<ITrackableEventHandler> handlers = new();
        Status status;
        public void RegisterTrackableEventHandler(ITrackableEventHandler handler) => handlers.Add(handler);

        // The tracker's side reports the card's new status to the handlers.
        public void ReportStatus(Status newStatus)
        {
            Status previousStatus = status;
            status = newStatus;
            handlers.ForEach(h => h.OnTrackableStateChanged(previousStatus, newStatus));
        }
    }

    public class CameraDevice
    {
        public enum FocusMode { FOCUS_MODE_NORMAL, FOCUS_MODE_CONTINUOUSAUTO }

        public static readonly CameraDevice Instance = new();
        public FocusMode focusMode { get; private set; }
        /// <summary>
        /// The mode is always taken and nothing is returned, unlike Vuforia, whose SetFocusMode
        /// returns whether the camera accepted it.
        /// </summary>
        public void SetFocusMode(FocusMode mode) => focusMode = mode;
    }
}
