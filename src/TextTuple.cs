/*
 * One id and text pair of a TextContainer.
 */
[System.Serializable]
public class TextTuple
{
    public string id;
    public string text;
}
