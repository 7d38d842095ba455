// Stand-in for Unity's UI (UnityEngine.UI) and event system (UnityEngine.EventSystems), written
// from the game's callers: each element keeps the values the game sets and reads; nothing is drawn.
using System.Collections.Generic;
using UnityEngine.EventSystems;

namespace UnityEngine.UI
{
    public class Graphic : Behaviour
    {
        public Color color = Color.white;
        public bool raycastTarget = true;
    }

    public class Text : Graphic
    {
        public string text = "";
    }

    public class Image : Graphic
    {
        public Sprite sprite;
        public float fillAmount = 1f;
    }

    public class Dropdown : Behaviour
    {
        public int value;
    }

    public class Slider : Behaviour
    {
        public float value;
    }

    public class InputField : Behaviour
    {
        string value = "";
        /// <summary>The label that shows the field's text.</summary>
        public Text textComponent;
        public string text { get => value; set { this.value = value; if (textComponent != null) textComponent.text = value; } }
    }

    public class ScrollRect : Behaviour
    {
        public float verticalNormalizedPosition = 1f;
    }

    public class CanvasScaler : Behaviour
    {
        public float scaleFactor = 1f;
    }
}

namespace UnityEngine.EventSystems
{
    public class PointerEventData
    {
        public GameObject pointerDrag;
        public Vector2 position;
        public InputButton button;
        public enum InputButton { Left, Right }
        public RaycastResult pointerCurrentRaycast;
    }

    /// <summary>What the pointer's ray hit: the object under the pointer.</summary>
    public struct RaycastResult
    {
        public GameObject gameObject;
    }

    public interface IEventSystemHandler { }
    public interface IPointerClickHandler : IEventSystemHandler { void OnPointerClick(PointerEventData eventData); }
    public interface IPointerEnterHandler : IEventSystemHandler { void OnPointerEnter(PointerEventData eventData); }
    public interface IPointerExitHandler : IEventSystemHandler { void OnPointerExit(PointerEventData eventData); }
    public interface IDropHandler : IEventSystemHandler { void OnDrop(PointerEventData eventData); }
    public interface IBeginDragHandler : IEventSystemHandler { void OnBeginDrag(PointerEventData eventData); }
}
