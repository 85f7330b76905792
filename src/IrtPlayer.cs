/*
 * Trains an ML-Agents agent to reach a target: each episode puts the agent at a fixed start and
 * has the target's DavidScript pick a random spot, then two continuous actions turn and move the
 * agent, and touching an object tagged David gives reward 1 and ends the episode.
 */
using Unity.MLAgents;
using Unity.MLAgents.Sensors;
using Unity.MLAgents.Actuators;
using UnityEngine;

public class IrtPlayer : Agent
{
    [SerializeField] private GameObject target;
    public override void OnEpisodeBegin()
    {
        transform.position = new Vector3(-9, 2, -30);
        target.GetComponent<DavidScript>().InitializePosition();
        Debug.Log(target.transform.position);
    }

    public override void OnActionReceived(ActionBuffers actions)
    {

        // First Element inside COntinous Actions is Horizontal Input
        float rotationInputAmount = actions.ContinuousActions[0];
        // Second Element inside COntinous Actions is Vertical Input
        float forwardInputAmount = actions.ContinuousActions[1];

        float moveForwardSpeed = 8.0f;

        transform.Rotate(0, 0, 0);
        // Moves along the current facing at 8 units per second at full input, and a negative input
        // backs the agent up.
        transform.position += transform.forward * Time.deltaTime * moveForwardSpeed * forwardInputAmount;
        // The turn rate is 8 × 5 = 40 degrees per second at full input, applied after the move.
        transform.Rotate(0, rotationInputAmount * Time.deltaTime * moveForwardSpeed * 5f, 0);

    }
    public override void Heuristic(in ActionBuffers actionsOut)
    {
        ActionSegment<float> continuousActions = actionsOut.ContinuousActions;
        // Fills the same two slots that OnActionReceived reads, so manual play drives the agent
        // the same way.
        continuousActions[0] = Input.GetAxisRaw("Horizontal");
        continuousActions[1] = Input.GetAxisRaw("Vertical");
    }

    private void OnTriggerEnter(Collider other)
    {
        Debug.Log(other.gameObject.tag);
        if (other.gameObject.tag == "David")
        {

            Debug.Log("Is triggerd");

            SetReward(1f);
            EndEpisode();
        }
    }

}
