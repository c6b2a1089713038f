/*
 * Turns GoalLight to GoalColor while a collider with the checked tag is inside this trigger, and
 * restores the colour it had at Start when that collider leaves.
 */
using UnityEngine;

public class GoalLightController : MonoBehaviour
{
    public Light GoalLight;
    private Color _baseColor;
    public Color GoalColor;

    // Start is called before the first frame update
    void Start()
    {
        _baseColor = GoalLight.color;
    }

    private void OnTriggerEnter(Collider other)
    {
        if(other.gameObject.tag == "BraverexAgent")
        {
            GoalLight.color = GoalColor;
        }
    }

    /// <summary>
    /// Reapplies the goal colour on every physics step, so a colour set elsewhere while the agent
    /// stays inside is overwritten.
    /// </summary>
    private void OnTriggerStay(Collider other)
    {
        if(other.gameObject.tag == "BraverexAgent")
        {
            GoalLight.color = GoalColor;
        }
    }

    private void OnTriggerExit(Collider other)
    {
        if(other.gameObject.tag == "BraverexAgent")
        {
            GoalLight.color = _baseColor;
        }
    }
}
