// Stand-in for Unity's TextMeshPro: the text components, holding their text; nothing is drawn.
using UnityEngine;
using UnityEngine.UI;

namespace TMPro
{
    /// <summary>Base of the TextMeshPro labels. Setting null text stores an empty string.</summary>
    public abstract class TMP_Text : MaskableGraphic
    {
        [SerializeField]
        private string _text = "";

        public virtual string text
        {
            get => _text;
            set => _text = value ?? "";
        }

        public void SetText(string sourceText)
        {
            text = sourceText;
        }
    }

    /// <summary>A TextMeshPro label on a UI canvas.</summary>
    public class TextMeshProUGUI : TMP_Text
    {
    }
}
