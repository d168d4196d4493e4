// Stand-in for Unity's UI package (UnityEngine.UI): labels keep their text, which the game reads
// back as state; images, buttons, layout and mesh effects only hold values.
using System.Collections.Generic;

namespace UnityEngine.UI
{
    public class Graphic : MonoBehaviour
    {
        public static Material defaultGraphicMaterial { get; } = new Material();

        public Color color = Color.white;
        public Material material;

        public RectTransform rectTransform { get { return transform as RectTransform; } }

        public void CrossFadeAlpha(float alpha, float duration, bool ignoreTimeScale) { }
    }

    public class Text : Graphic
    {
        [SerializeField] string m_Text = "";

        public string text { get { return m_Text; } set { m_Text = value ?? ""; } }
    }

    public class Image : Graphic
    {
        public Sprite sprite;
        public Sprite overrideSprite;
    }

    public class Button : MonoBehaviour { }

    public class GridLayoutGroup : MonoBehaviour
    {
        public Vector2 cellSize;
    }

    public class VertexHelper
    {
        readonly List<UIVertex> vertices = new List<UIVertex>();

        public int currentVertCount { get { return vertices.Count; } }

        public void PopulateUIVertex(ref UIVertex vertex, int i) { vertex = vertices[i]; }

        public void SetUIVertex(UIVertex vertex, int i) { vertices[i] = vertex; }
    }

    public abstract class BaseMeshEffect : MonoBehaviour
    {
        public abstract void ModifyMesh(VertexHelper vh);

        public bool IsActive() { return gameObject is not null && gameObject.activeInHierarchy; }
    }
}

namespace UnityEngine.EventSystems
{
    // Only imported by the scripts: this keeps the namespace.
    internal static class Placeholder { }
}
