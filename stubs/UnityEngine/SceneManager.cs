// Stand-in for Unity's scene loading: the host replaces the scene.
namespace UnityEngine.SceneManagement;

public static class SceneManager
{
    public static event System.Action<int> loading;

    /// <summary>
    /// Loads at once, unlike Unity, which loads next frame.
    /// </summary>
    public static void LoadScene(int sceneBuildIndex) => loading(sceneBuildIndex);
}
