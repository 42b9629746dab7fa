/*
 * Keeps a LineRenderer's two points on the positions of two objects, in edit mode as well as play
 * mode.
 */
using UnityEngine;

[ExecuteInEditMode]
public class GameObjLineConnector : MonoBehaviour
{
    public GameObject source;
    public GameObject destination;
    private LineRenderer lineRenderer;

    void Start()
    {
        lineRenderer = GetComponent<LineRenderer>();
        lineRenderer.SetPosition(0, new Vector3(0, 0, 0));

        lineRenderer.SetPosition(1, new Vector3(0, 0, 0));
    }

    // Update is called once per frame
    void Update()
    {
        // Waits until the renderer and both endpoints exist, so unassigned fields leave the line
        // at the origin set in Start.
        if(lineRenderer && source && destination)
        {
            lineRenderer.SetPosition(0, source.transform.position);
            lineRenderer.SetPosition(1, destination.transform.position);
        }

    }
}
