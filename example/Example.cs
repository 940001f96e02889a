// The start: plays the engine's part for the scripts in src/ over the stand-in in stubs/.
// Usage: dotnet run --project example -- RacePos|RacePos2 server|client CheckpointCounter
using System;
using FluffyUnderware.Curvy.Generator;
using UnityEngine;
using UnityEngine.Networking;
using UnityEngine.UI;
using UnityStandardAssets.Utility;

public static class Example
{
    // Builds the scene with the labels and the player, sets the role and the count, then runs one
    // frame that takes the clock past the script's half-second delay.
    public static (BikeControl Bike, Text M1, Text C1) Run(string script, bool server, int count)
    {
        Engine.Clear();
        NetworkServer.active = server;
        var m1 = new GameObject("M1").AddComponent<Text>();
        var c1 = new GameObject("C1").AddComponent<Text>();
        var player = new GameObject("Player");
        var bike = player.AddComponent<BikeControl>();
        bike.CheckpointCounter = count;
        player.AddComponent(typeof(BikeControl).Assembly.GetType(script, true));
        Engine.Frame(0.5f);
        return (bike, m1, c1);
    }

    static void Main(string[] args)
    {
        var (_, m1, c1) = Run(args[0], args[1] == "server", int.Parse(args[2]));
        Console.WriteLine($"M1: {m1.text ?? "unset"}");
        Console.WriteLine($"C1: {c1.text ?? "unset"}");

        var spot = new CGSpot(1, new Vector3(1, 0, 0), new Quaternion(0, 0, 0.7071068f, 0.7071068f), new Vector3(2, 2, 2));
        Console.WriteLine($"CGSpot {spot.Index} Matrix: {spot.Matrix}");
        var transform = new Transform();
        spot.ToTransform(transform);
        Console.WriteLine($"ToTransform: {transform.localPosition} {transform.localRotation} {transform.localScale}");

        var point = new WaypointCircuit.RoutePoint(new Vector3(0, 0, 1), new Vector3(0, 0, 5));
        Console.WriteLine($"RoutePoint: position {point.position} direction {point.direction}");
    }
}
