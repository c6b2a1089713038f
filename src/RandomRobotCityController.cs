/*
 * Chooses at Awake which robot the city scene uses. With random behaviour enabled on the required
 * RandomSceneController, the dummy robot is switched on and the spawner is left untouched;
 * otherwise the spawner object is activated.
 */
using Braverex.Simulator.Scenes.Objects;
using UnityEngine;
using Braverex.Simulator.Scenes;

[RequireComponent(typeof(RandomSceneController))]
public class RandomRobotCityController : MonoBehaviour
{
    private RandomSceneController _randomSceneController;
    public BraverexSpawnerManager SpawnerManager;

    /// <summary>
    /// Activated only when random behaviour is off.
    /// </summary>
    public GameObject ActiveRobotSpawner;
    public GameObject DummyRobot;

    private void Awake()
    {
        _randomSceneController = GetComponent<RandomSceneController>();

        if (_randomSceneController.RandomBehaviourEnabled)
        {
            DummyRobot.SetActive(true);
            return;
        }

        if (!ActiveRobotSpawner.activeSelf)
        {
            ActiveRobotSpawner.SetActive(true);
        }
    }
}
