/*
 * Runs the example scene for a few frames, then checks the tile order and positions, the player's
 * gravity flag, and where three objects end up.
 */
using UnityEngine;
using Xunit;

public class ExampleTests : Example
{
    /// <summary>
    /// Each test gets a fresh scene with Horizontal set to 1 and Vertical set to -2.
    /// </summary>
    public ExampleTests() : base("1", "-2") { }

    [Theory]
    [InlineData(0, "A 0, B 1, A 2")]
    [InlineData(1, "A 2, B 0, A 1")]
    [InlineData(2, "A 1, B 2, A 0")]
    public void GroundScrollsWithoutEnd(int frames, string tiles)
    {
        for (int i = 0; i < frames; i++)
        {
            Frame();
        }
        Assert.Equal(tiles, Tiles());
        // Gravity starts off, as Example sets it, and is expected to be on after any frame.
        Assert.Equal(frames > 0, player.GetComponent<Rigidbody>().useGravity);
    }

    [Theory]
    [InlineData("Background", -0.5, 0)]
    [InlineData("Mover", 1, 0)]
    [InlineData("Player", 0.5 / 40, -1.0 / 40)]
    public void ObjectMoves(string name, double x, double y)
    {
        // Two frames make 0.5 s. Mover is expected at 1 (speed 2 × 0.5), and Player at axis × 0.5
        // ÷ 40, for example -2 × 0.5 ÷ 40 = -1/40.
        Frame();
        Frame();
        var position = GameObject.Find(name).transform.position;
        Assert.Equal(x, position.x, 5);
        Assert.Equal(y, position.y, 5);
    }
}
