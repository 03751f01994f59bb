// Stand-in for Unity's scene loading (namespace UnityEngine.SceneManagement). The host hands it the
// scene builders in build order, as Unity's build settings would hold the scene files.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        public static List<Action> scenesInBuildSettings = new List<Action>();

        public static void LoadScene(int index)
        {
            foreach (GameObject root in PlayerLoop.objects.Where(o => o.transform.parent == null && !o.kept).ToList())
            {
                PlayerLoop.DestroyNow(root);
            }
            scenesInBuildSettings[index]();
        }
    }
}
