// Stand-in for the ML-Agents package: the agent runs in heuristic mode only, with no trainer.
using UnityEngine;
using Unity.MLAgents.Actuators;

namespace Unity.MLAgents.Sensors { }

namespace Unity.MLAgents.Actuators
{
    public class ActionSegment<T> : System.Collections.Generic.List<T> { }

    public struct ActionBuffers
    {
        public ActionSegment<float> ContinuousActions;
    }
}

namespace Unity.MLAgents
{
    public class Agent : MonoBehaviour
    {
        int episodes;
        float reward;

        public virtual void OnEpisodeBegin() { }
        public virtual void OnActionReceived(ActionBuffers actions) { }
        public virtual void Heuristic(in ActionBuffers actionsOut) { }

        public void SetReward(float reward) => this.reward = reward;

        public void EndEpisode()
        {
            Debug.Log("Episode " + episodes + " ended with reward " + reward);
            BeginEpisode();
        }

        /// <summary>
        /// Heuristic and OnActionReceived run at once here; in ML-Agents, RequestDecision only asks
        /// for a decision at the next Academy step.
        /// </summary>
        public void RequestDecision()
        {
            if (episodes == 0)
            {
                BeginEpisode();
            }
            ActionBuffers actions = new ActionBuffers { ContinuousActions = new ActionSegment<float> { 0, 0 } };
            Heuristic(actions);
            OnActionReceived(actions);
        }

        void BeginEpisode()
        {
            episodes++;
            reward = 0;
            OnEpisodeBegin();
        }
    }
}
