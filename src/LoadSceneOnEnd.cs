/*
 * Loads the named scene on any frame where the director's playhead has reached or passed its
 * duration.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.Playables;

public class LoadSceneOnEnd : MonoBehaviour
{
    public PlayableDirector playableItem;
    public string sceneName;

    // Update is called once per frame
    void Update()
    {
        if(playableItem.time >= playableItem.duration)
        {
            SceneManager.LoadScene(sceneName);
        }
    }
}
