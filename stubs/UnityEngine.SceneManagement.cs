// Stand-in for Unity's scene loading (UnityEngine.SceneManagement): a load is carried out at the end
// of the frame by UnityEngine.Host, which asks the host to build the named scene.
using System.Linq;

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public string name { get; internal set; }

        public GameObject[] GetRootGameObjects()
        {
            return GameObject.InScene().Where(g => g.transform.parent == null).ToArray();
        }
    }

    public static class SceneManager
    {
        public static void LoadScene(string sceneName)
        {
            Host.pendingScene = sceneName;
        }

        public static Scene GetActiveScene()
        {
            return new Scene { name = Host.activeScene };
        }
    }
}
