// Stand-in for the Unity engine.
using System.IO;

namespace UnityEngine
{
    public class GameObject
    {
        public string name;
        /// <summary>
        /// Unlike Unity, where hierarchy lives on transform.parent, this stub keeps the parent
        /// directly on GameObject.
        /// </summary>
        public GameObject parent;
    }

    public static class Application
    {
        public static string streamingAssetsPath = Path.GetFullPath("StreamingAssets");
    }
}
