/*
 * Builds a five-object scene, then for each input line such as "3 UpArrow F" runs that many frames
 * with those keys held. Each frame sends Update and then FixedUpdate to every object, asks the
 * agent for a decision and fires contact messages by distance. Each line ends by printing three
 * positions and the door's forward direction. Make and SetTarget are shared with the tests.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;

IrtPlayer agent = Make<IrtPlayer>(new Vector3(-9, 2, -30));
DavidScript david = Make<DavidScript>(new Vector3(-9, 0.1f, -26), "David");
SetTarget(agent, david.gameObject);
Player1 player = Make<Player1>(default, "Player");
doorOpening door = Make<doorOpening>(new Vector3(0, 0, 5));
Goal goal = Make<Goal>(new Vector3(0, 0, 12));
Component[] scene = { agent, david, player, door, goal };
HashSet<Component> touching = new HashSet<Component>();
string line;
while ((line = Console.ReadLine()) != null)
{
    string[] words = line.Split(' ');
    // With "3 F", SetKeys runs three times, so GetKeyDown("F") is true only in the first frame
    // unless the line before also ended holding F.
    for (int frame = 0; frame < int.Parse(words[0]); frame++)
    {
        Input.SetKeys(Array.ConvertAll(words[1..], Enum.Parse<KeyCode>));
        foreach (string message in new[] { "Update", "FixedUpdate" })
        {
            Array.ForEach(scene, thing => thing.SendMessage(message));
        }
        agent.RequestDecision();
        Contact(agent, david, 1, "Trigger");
        Contact(david, agent, 1, "Trigger");
        Contact(player, door, 2, "Trigger");
        Contact(player, goal, 1, "Collision");
    }
    Console.WriteLine($"{agent.transform.position} {david.transform.position} {player.transform.position} {door.transform.forward}");
}

void Contact(Component mover, Component other, float reach, string kind)
{
    // The stub Vector3 has no minus operator, hence * -1; height is ignored, so agent and David
    // start 4 apart.
    Vector3 offset = mover.transform.position + other.transform.position * -1;
    bool near = offset.x * offset.x + offset.z * offset.z <= reach * reach;
    // touching is keyed by other alone, so Enter is sent once on arrival and Exit once on leaving.
    if (near ? touching.Add(other) : touching.Remove(other))
    {
        other.SendMessage("On" + kind + (near ? "Enter" : "Exit"), kind == "Trigger" ? mover.gameObject.GetComponent<Collider>() : new Collision(mover.gameObject));
    }
}

public partial class Program
{
    public static T Make<T>(Vector3 position = default, string tag = "Untagged") where T : Component, new()
    {
        GameObject thing = new GameObject(typeof(T).Name) { tag = tag };
        thing.transform.position = position;
        thing.AddComponent<Collider>();
        return thing.AddComponent<T>();
    }

    public static void SetTarget(IrtPlayer agent, GameObject target) =>
        typeof(IrtPlayer).GetField("target", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(agent, target);
}
