using UnityEngine;
#if UNITY_EDITOR
using UnityEditor;
using UnityEditor.SceneManagement;
using UnityEditor.Callbacks;
#endif
using UnityEngine.SceneManagement;
using QFramework;

#if UNITY_EDITOR
[InitializeOnLoad]
#endif
public class InitializeOnLoad : MonoBehaviour
{
#if UNITY_EDITOR
    static InitializeOnLoad()
    {
        EditorApplication.playModeStateChanged += state =>
        {
            if (state == PlayModeStateChange.EnteredPlayMode) Initialize();
        };
    }
#endif

    static void Initialize()
    {
        if (SceneManager.GetActiveScene().name == "Test")
            return;
        SceneManager.LoadScene("GameScene");
    }
}
