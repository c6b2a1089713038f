/*
 * Sets every Tag component on this object and its children to one id, using the inspector TagId at
 * Start.
 */
using UnityEngine;
using Braverex.Simulator.Scenes.Objects;


public class ArUcoConfigurator : MonoBehaviour
{
    public int TagId;
    
    void Start()
    {
        ChangeArUcos();
    }

    public void ChangeArUcos()
    {
        ChangeArUcos(TagId);
    }

    public void ChangeArUcos(int TagId)
    {
        Tag[] ArUcos = gameObject.GetComponentsInChildren<Tag>();

        foreach (Tag ArUco in ArUcos)
        {
            ArUco.Id = TagId;
        }
    }
}
