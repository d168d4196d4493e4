// Stand-in for the Unity engine's visual and audio types: sprites, textures, materials, cameras,
// canvases, audio and the animator hold plain values and draw or play nothing. Also the two
// attributes the scripts use.
using System;

namespace UnityEngine
{
    public class Sprite : Object { }

    public class Texture : Object { }

    public enum RenderTextureFormat { ARGB32 }

    public class RenderTexture : Texture
    {
        public RenderTexture(int width, int height, int depth, RenderTextureFormat format) { }
    }

    public class Material : Object
    {
        public Color color;
        public Texture mainTexture;
    }

    public enum CameraClearFlags { Skybox = 1, SolidColor = 2, Depth = 3, Nothing = 4 }

    public class Camera : Component
    {
        public float fieldOfView = 60;
        public Color backgroundColor;
        public CameraClearFlags clearFlags;
        public int cullingMask = -1;
        public float farClipPlane = 1000;
        public bool orthographic;
        public float orthographicSize = 5;
        public RenderTexture targetTexture;

        /// <summary>
        /// Returns the position unchanged, where Unity projects it into pixel coordinates.
        /// </summary>
        public Vector3 WorldToScreenPoint(Vector3 position) { return position; }
    }

    public class Canvas : Component
    {
        public Camera worldCamera;
    }

    public static class RectTransformUtility
    {
        public static bool ScreenPointToLocalPointInRectangle(RectTransform rect, Vector2 screenPoint, Camera cam, out Vector2 localPoint)
        {
            localPoint = screenPoint;
            return true;
        }
    }

    public static class Screen
    {
        /// <summary>
        /// Fixed at 1920 by 1080 here, where Unity reports the actual screen or window size.
        /// </summary>
        public static int width { get { return 1920; } }
        public static int height { get { return 1080; } }
    }

    public class AudioClip : Object { }

    public class AudioSource : Component
    {
        public AudioClip clip;

        /// <summary>
        /// Stays true from Play until Stop, where Unity's turns false once the clip ends.
        /// </summary>
        public bool isPlaying { get; private set; }

        public void Play() { isPlaying = true; }

        public void Stop() { isPlaying = false; }

        public void PlayOneShot(AudioClip clip) { }
    }

    public struct AnimatorStateInfo
    {
        public float normalizedTime { get { return 0; } }

        public bool IsName(string name) { return false; }
    }

    public class Animator : Component
    {
        public void SetBool(string name, bool value) { }

        public AnimatorStateInfo GetCurrentAnimatorStateInfo(int layerIndex) { return new AnimatorStateInfo(); }
    }

    [AttributeUsage(AttributeTargets.Field)]
    public sealed class SerializeField : Attribute { }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class AddComponentMenu : Attribute
    {
        public AddComponentMenu(string menuName) { }
    }
}
