/*
 * Unit tests that drive the scene scripts through the stubs: each test builds an agent aimed at a
 * David object, redirects console output into a log and checks positions, directions or logged
 * text. xUnit builds a new instance per test, so the constructor resets the static Input keys and
 * sets deltaTime to 1 before every test.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

public class JobTests
{
    StringWriter log = new StringWriter();
    IrtPlayer agent = Program.Make<IrtPlayer>();
    DavidScript david = Program.Make<DavidScript>(default, "David");

    public JobTests()
    {
        Console.SetOut(log);
        Program.SetTarget(agent, david.gameObject);
        Time.deltaTime = 1;
        Input.SetKeys();
    }

    /// <summary>
    /// A bare object whose only component is a Collider, used as the argument of trigger messages.
    /// </summary>
    static Collider Tagged(string tag) => new GameObject(tag) { tag = tag }.AddComponent<Collider>();

    static Transform Frame(Component thing, params KeyCode[] keys)
    {
        Input.SetKeys(keys);
        thing.SendMessage("Update");
        thing.SendMessage("FixedUpdate");
        return thing.transform;
    }

    [Fact]
    public void AgentEpisodeStart()
    {
        david.SendMessage("OnTriggerEnter", Tagged("Agent"));
        // The first RequestDecision also starts episode one, so OnEpisodeBegin runs before the
        // heuristic.
        agent.RequestDecision();
        Vector3 spot = david.transform.position;
        Assert.True(spot.x >= -11 && spot.x <= 45 && spot.y == 0.1f && spot.z >= -34 && spot.z <= 13);
        Assert.EndsWith("1\n" + spot + "\n", log.ToString());
        agent.OnEpisodeBegin();
        Assert.Equal(spot, david.transform.position);
    }

    [Fact]
    public void AgentControl()
    {
        Input.SetKeys(KeyCode.UpArrow, KeyCode.LeftArrow);
        agent.RequestDecision();
        Assert.Equal("(-9.00, 2.00, -22.00) (-0.64, 0.00, 0.77)", agent.transform.position + " " + agent.transform.forward);
    }

    [Fact]
    public void AgentReachingDavid()
    {
        agent.SendMessage("OnTriggerEnter", Tagged("Wall"));
        Assert.DoesNotContain("reward", log.ToString());
        agent.SendMessage("OnTriggerEnter", david.gameObject.GetComponent<Collider>());
        // The stub's EndEpisode writes that reward, so this expects the episode to end with reward
        // 1.
        Assert.Contains("reward 1", log.ToString());
    }

    [Fact]
    public void PlayerDriving()
    {
        Player1 player = Program.Make<Player1>();
        Frame(player, KeyCode.UpArrow);
        Frame(player, KeyCode.LeftArrow);
        Assert.Equal("(0.09, 0.00, 0.00)", Frame(player, KeyCode.DownArrow).position.ToString());
    }

    [Fact]
    public void Door()
    {
        doorOpening door = Program.Make<doorOpening>();
        Collider player = Tagged("Player");
        string forwards = "";
        Time.deltaTime = 0.25f;
        foreach ((string message, Collider other) in new[] { ("OnTriggerEnter", Tagged("Wall")), ("OnTriggerEnter", player), ("OnTriggerStay", player), ("OnTriggerExit", player) })
        {
            door.SendMessage(message, other);
            // The empty Frame after each F press lets GetKeyDown see F fresh again in the next
            // pass.
            Frame(door, KeyCode.F);
            forwards += Frame(door).forward;
        }
        // With deltaTime 0.25, the expected forwards lie 0, 45, about 34 and about 9 degrees from
        // +z.
        Assert.Equal("(0.00, 0.00, 1.00)(0.71, 0.00, 0.71)(0.56, 0.00, 0.83)(0.15, 0.00, 0.99)", forwards);
        Assert.Equal("Door Collided\nDoor Collided\n", log.ToString());
    }

    [Fact]
    public void Goal()
    {
        Goal goal = Program.Make<Goal>();
        goal.SendMessage("OnCollisionEnter", new Collision(new GameObject("Ball")));
        goal.SendMessage("OnCollisionEnter", new Collision(new GameObject("Player1")));
        Assert.Equal("Is COLLIDED\nBall\nIs COLLIDED\nBall\nPlayer1\n", log.ToString());
    }
}
