using UnityEngine;
using UnityEngine.UI;

public class UIVersionLoader : MonoBehaviour
{
    Text CopyrightText;
    public bool ShowVersion;
    public bool ShowCopyright;
    public string AfterText;

    void Start()
    {
        LoadAbout();
    }

    public void SetAfterText(string text)
    {
        AfterText = text;
        LoadAbout();
    }

    public void LoadAbout()
    {
        CopyrightText = GetComponent<Text>();

        CopyrightText.text = "";
        CopyrightText.text += "\n<b><size=52>" + Application.productName + "</size></b>\n";
        if(ShowVersion)
            CopyrightText.text += "\nVersion " + Application.version;
        if(ShowCopyright)
            CopyrightText.text += "\nCopyright © 2016-" + System.DateTime.Now.Year + " " + Application.companyName;
        CopyrightText.text += "\n" + AfterText;
    }
}
