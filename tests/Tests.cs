using FluffyUnderware.Curvy.Generator;
using UnityEngine;
using UnityStandardAssets.Utility;
using Xunit;

public class RaceLabelTests
{
    [Theory]
    [InlineData("RacePos", true)]
    [InlineData("RacePos", false)]
    [InlineData("RacePos2", true)]
    [InlineData("RacePos2", false)]
    public void TheRolesLabelShowsTheCountAndFollowsIt(string script, bool server)
    {
        var (bike, m1, c1) = Example.Run(script, server, 3);
        // The server role writes M1 and the client role C1; the other label must stay unset.
        var (shown, other) = server ? (m1, c1) : (c1, m1);
        Assert.Equal("3", shown.text);
        Assert.Null(other.text);

        bike.CheckpointCounter = 4;
        // One 0.02-second frame must carry the new count into the label.
        Engine.Frame(0.02f);
        Assert.Equal("4", shown.text);
        Assert.Null(other.text);
    }
}

public class SpotTests
{
    [Fact]
    public void CGSpotStoresOnlyChangesBeyondTheToleranceAndBuildsItsMatrix()
    {
        var spot = new CGSpot(7);
        Assert.Equal(7, spot.Index);
        Assert.Equal(Vector3.zero, spot.Position);
        Assert.Equal(Quaternion.identity, spot.Rotation);
        Assert.Equal(Vector3.one, spot.Scale);

        // The stubs override only ==, so Assert.Equal compares fields exactly: passing means these
        // near-equal values were not stored.
        spot.Position = new Vector3(1e-6f, 0, 0);
        spot.Rotation = new Quaternion(0, 0, 1e-4f, 1);
        spot.Scale = new Vector3(1, 1, 1 + 1e-6f);
        Assert.Equal(Vector3.zero, spot.Position);
        Assert.Equal(Quaternion.identity, spot.Rotation);
        Assert.Equal(Vector3.one, spot.Scale);

        spot.Position = new Vector3(1, 0, 0);
        spot.Scale = new Vector3(2, 2, 2);
        // (1,0,0) scaled by 2 gives (2,0,0), and translating by (1,0,0) gives (3,0,0).
        Assert.True(spot.Matrix.MultiplyPoint3x4(new Vector3(1, 0, 0)) == new Vector3(3, 0, 0));
        spot.Rotation = new Quaternion(0, 0, 0.7071068f, 0.7071068f);
        // The quarter turn about z maps (2,0,0) to (0,2,0) before translation, giving (1,2,0); ==
        // absorbs the float error.
        Assert.True(spot.Matrix.MultiplyPoint3x4(new Vector3(1, 0, 0)) == new Vector3(1, 2, 0));

        var transform = new Transform();
        spot.ToTransform(transform);
        Assert.Equal(spot.Position, transform.localPosition);
        Assert.Equal(spot.Rotation, transform.localRotation);
        Assert.Equal(spot.Scale, transform.localScale);
    }

    [Fact]
    public void RoutePointKeepsItsDirectionUnnormalized()
    {
        var point = new WaypointCircuit.RoutePoint(Vector3.one, new Vector3(0, 3, 4));
        Assert.Equal(Vector3.one, point.position);
        Assert.Equal(new Vector3(0, 3, 4), point.direction);
    }
}
