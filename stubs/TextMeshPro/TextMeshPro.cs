// Stand-in for the TextMeshPro asset (TMPro): a world-space text that keeps what the game writes.
namespace TMPro
{
    public class TextMeshPro : UnityEngine.UI.Graphic
    {
        public string text = "";
    }
}
