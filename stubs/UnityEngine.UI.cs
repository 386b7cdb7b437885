// Stand-in for Unity's UI and scene modules (UnityEngine.UI, UnityEngine.SceneManagement): only the
// members that the scripts in src/ call.
using System;

namespace UnityEngine.UI
{
    public class Text : Behaviour
    {
        public string text;
    }

    public class Image : Behaviour
    {
        float fill = 1f;
        public Sprite sprite;
        /// <summary>Clamped to 0..1.</summary>
        public float fillAmount { get { return fill; } set { fill = Math.Clamp(value, 0f, 1f); } }
    }

    public class InputField : Behaviour
    {
        string value;
        public Text textComponent;
        /// <summary>Setting the field's text also sets what textComponent shows; not the other way round.</summary>
        public string text { get { return value; } set { this.value = value; textComponent.text = value; } }
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        /// <summary>Takes effect at the start of the next frame.</summary>
        public static void LoadScene(string sceneName) { Engine.Load(sceneName); }
    }
}
