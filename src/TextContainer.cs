/*
 * Asset of id and text pairs that loadValues copies into a dictionary for GetText lookups.
 */
using System.Collections.Generic;
using UnityEngine;

[System.Serializable]
[CreateAssetMenu()]
public class TextContainer : ScriptableObject
{
    public List<TextTuple> text = new List<TextTuple>();

    private Dictionary<string, string> _hintDict = new Dictionary<string, string>();
    private bool _loaded = false;

    public void loadValues()
    {
        // Filling only when empty makes repeat calls harmless; a duplicate id in the list makes
        // Add throw.
        if (_hintDict.Count == 0)
        {
            foreach (TextTuple tuple in text)
            {
                this._hintDict.Add(tuple.id, tuple.text);
            }
            _loaded = true;
        }
    }

    public void logAll()
    {
        foreach (KeyValuePair<string, string> pair in this._hintDict)
        {
            Debug.Log(pair.Key);
        }
    }
    public string GetText(string key)
    {
        Debug.Log(_hintDict.ToString());
        Debug.Log(key);
        // Throws KeyNotFoundException for an unknown key, including before loadValues has run.
        return _hintDict[key];
    }

}
