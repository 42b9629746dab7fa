using UnityEngine;

public class LerpToObject : MonoBehaviour
{
    public Transform target;

    // Update is called once per frame
    void Update()
    {
        // Each frame closes deltaTime of the gap, e.g. 1/60 at 60 fps.
        transform.position = Vector3.Lerp(transform.position, target.position, Time.deltaTime);
    }
}
