/*
 * Moves this object to a random ground position and gives it a random yaw on request, drawing a
 * new position only when a trigger contact has been flagged since the last placement.
 */
using UnityEngine;

public class DavidScript : MonoBehaviour
{   
    private bool collided = false;

    private int collision = 0;

    private void OnTriggerEnter(Collider other)
    {
        Debug.Log("David Collided");
        collided = true;
    }
    public void InitializePosition() {
        Vector3 randomSpace = new Vector3(0, -1, 0);
        // Runs at most once, because the new point sets y to 0.1 and ends the loop.
        while (collided & randomSpace.y < 0)
        {

            collided = false;


            randomSpace = new Vector3(UnityEngine.Random.Range(-11f, 45f), 0.1f, UnityEngine.Random.Range(-34f, 13f));
            gameObject.transform.position = randomSpace;

            collision++;
            Debug.Log(collision);

        }

        gameObject.transform.Rotate(0.0f, UnityEngine.Random.Range(-180, 180), 0.0f);

        collision = 0;
    }
}
