using UnityEngine;
using UnityEngine.SceneManagement;



/*
 * Component for button to load the corresponding animation scene 
 */
public class LoadSceneOnClick:MonoBehaviour
{
    public void loadScene(string sceneName)
    {
        // The default single mode unloads the current scene, including this object.
        SceneManager.LoadScene(sceneName);
    }
}
