/*
 * Moves a pedestrian object forward while IsWalking is set and mirrors that flag into its
 * Animator. Walking starts when a collider tagged RobotBodyCollider enters the detection sphere,
 * but only if CanWalk is true. ResetPosition stops the pedestrian, returns it to its starting
 * position after TimeToRespawn and, if CanWalk is true, starts walking again after TimeToWalk.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Pedestrian : MonoBehaviour
{
    public GameObject PedestrianObj;
    public Vector3 SpawnPosition;
    public int DetectionRadius = 5;
    public SphereCollider RobotDetectionSphere;
    public float WalkSpeed = 1f;
    public float TimeToWalk = 5f;
    public float TimeToRespawn = 1f;
    public bool CanWalk = false;
    public bool IsWalking = false;


    // Start is called before the first frame update
    void Start()
    {
        // Captured once, so every respawn returns to the position the object had at start.
        SpawnPosition = PedestrianObj.transform.position;
        RobotDetectionSphere.radius = DetectionRadius;
    }

    void Update()
    {
        if (IsWalking)
        {
            // Translate moves along the object's own forward axis; with WalkSpeed 1 it covers one
            // unit per second.
            PedestrianObj.transform.Translate(Vector3.forward * WalkSpeed * Time.deltaTime);
        }
    }

    public void ResetPosition()
    {
        Debug.Log("Pedestrian " + PedestrianObj.name + ": resetting position");
        // Stops previous animation if it was walking, then respawns it.

        StopWalking();
        StartCoroutine(RespawnPedestrian());
        if (CanWalk)
        {
            // Both timers count from the reset call: with the defaults the pedestrian reappears
            // after 1 s and starts walking at 5 s.
            StartCoroutine(StartWalkTimer());
        }

    }

    private IEnumerator RespawnPedestrian()
    {
        yield return new WaitForSeconds(TimeToRespawn);
        PedestrianObj.transform.position = SpawnPosition;
    }

    private IEnumerator StartWalkTimer()
    {
        yield return new WaitForSeconds(TimeToWalk);
        StartWalking();
    }

    public void StartWalking()
    {
        Debug.Log("Pedestrian " + PedestrianObj.name + ": started walking");
        Animator animator = GetComponent<Animator>();
        animator.SetBool("IsWalking", true);
        IsWalking = true;
    }

    public void StopWalking()
    {
        Debug.Log("Pedestrian " + PedestrianObj.name + ": stopped walking");
        Animator animator = GetComponent<Animator>();
        animator.SetBool("IsWalking", false);
        IsWalking = false;
    }

    public void OnSphereTriggerEnter(Collider other)
    {
        GameObject collider = other.transform.gameObject;

        if (CanWalk && collider.tag == "RobotBodyCollider")
        {
            Debug.Log("Pedestrian " + PedestrianObj.name + ": saw " + other.name + " and started walking");
            StartWalking();
        }

    }


}
