/*
 * Loads the named scene when the component starts, unless the name is left empty.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class LoadSceneOnAwake : MonoBehaviour
{
    public string newScene = string.Empty;
    void Start()
    {
        if(newScene != string.Empty)
        {
            SceneManager.LoadScene(newScene);
        }
    }

}
