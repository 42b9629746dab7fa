using UnityEngine;

public class DisableChildrenOnLoad : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        // This includes this transform and all descendants, but only direct children are
        // deactivated.
        Transform[] transforms = GetComponentsInChildren<Transform>();

        foreach(Transform t in transforms)
        {
            if (t.parent == transform)
            {
                t.gameObject.SetActive(false);
            }
        }
    }
}
