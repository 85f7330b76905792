/*
 * Logs each collision and keeps the colliders in a list that is never emptied, so each new hit
 * relogs all earlier ones.
 */
using System.Collections.Generic;
using UnityEngine;

public class Goal : MonoBehaviour
{
    List<GameObject> currentCollisions = new List<GameObject>();
    private void OnCollisionEnter(Collision col)
    {
        Debug.Log("Is COLLIDED");
        currentCollisions.Add(col.gameObject);
        foreach (GameObject thing in currentCollisions)
        {
            Debug.Log(thing.name);
        }
    }
}
