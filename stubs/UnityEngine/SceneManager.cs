// Stand-in for Unity: loading a scene drops every object and builds the scene
// that the host put into the build settings under that index.
using System;
using System.Collections.Generic;

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        static readonly Dictionary<int, Action> buildSettings = new Dictionary<int, Action>();

        public static void AddToBuildSettings(int sceneBuildIndex, Action build)
        {
            buildSettings[sceneBuildIndex] = build;
        }

        public static void LoadScene(int sceneBuildIndex)
        {
            GameObject.scene.Clear();
            PlayerLoop.Clear();
            buildSettings[sceneBuildIndex]();
        }
    }
}
