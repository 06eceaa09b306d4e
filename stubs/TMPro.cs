// Stand-in for TextMesh Pro (TMPro): a text component that only holds its text.
namespace TMPro
{
    public class TMP_Text : UnityEngine.MonoBehaviour
    {
        public string text;
    }
}
