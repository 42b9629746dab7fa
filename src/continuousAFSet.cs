using UnityEngine;
using Vuforia;

/// <summary>
/// Switches the AR camera between continuous autofocus and normal focus.
/// </summary>
public class continuousAFSet : MonoBehaviour
{
    public void EnableAF()
    {
        CameraDevice.Instance.SetFocusMode(CameraDevice.FocusMode.FOCUS_MODE_CONTINUOUSAUTO);
    }

    public void DisableAF()
    {
        CameraDevice.Instance.SetFocusMode(CameraDevice.FocusMode.FOCUS_MODE_NORMAL);
    }
}
