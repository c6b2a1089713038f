// Stand-in for Unity's UI: the legacy InputField, holding its text and its placeholder.
namespace UnityEngine.UI
{
    public class InputField : Selectable
    {
        public string text { get; set; } = "";

        public Graphic placeholder { get; set; }
    }
}
