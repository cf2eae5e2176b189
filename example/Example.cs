/*
 * Builds a small scene on the stub engine and steps it frame by frame, sending Start once and then
 * Update to every object each frame. The scene holds a player, a background, a mover, a ground
 * with two tile prefabs, and a MaxPosition marker. The constructor must run before Frame, because
 * it clears and refills the shared static scene and sets the input axes. Frame stands in for
 * physics by sending OnCollisionEnter to MaxPosition, then reports positions and the tile list as
 * text.
 */
using UnityEngine;

// Tient le rôle du moteur Unity.
public class Example
{
    public GameObject player, maxPosition;
    public BackgroundScript ground;

    public Example(params string[] axes)
    {
        // The scene is static, so without clearing it, objects left by an earlier instance (xUnit
        // builds one per test) would still receive messages.
        GameObject.scene.Clear();
        // A missing argument gives 0; for example, args "1" sets Horizontal to 1 and Vertical to
        // 0.
        Input.axes["Horizontal"] = axes.Length > 0 ? float.Parse(axes[0]) : 0;
        Input.axes["Vertical"] = axes.Length > 1 ? float.Parse(axes[1]) : 0;
        player = new("Player");
        player.AddComponent<Rigidbody>().useGravity = false;
        player.AddComponent<PlayerController>();
        new GameObject("Background").AddComponent<BackgroundManager>();
        new GameObject("Mover").AddComponent<SpeedController>().speed = 2;
        ground = new GameObject("Ground").AddComponent<BackgroundScript>();
        ground.groundPrefabs = new[] { new GameObject("A"), new GameObject("B") };
        // Each prefab gets one child named Collider, and Frame uses a tile's first child as the
        // collided object, so a tile with no child makes First throw.
        Array.ForEach(ground.groundPrefabs, prefab => new GameObject("Collider").transform.parent = prefab.transform);
        ground.groundContainer = new("Grounds");
        ground.speed = -4;
        ground.nbGrounds = 3;
        // The nested initializer sets the position on the Transform the constructor created; it
        // does not replace that Transform.
        maxPosition = new("MaxPosition") { transform = { position = new Vector3(-1, 0) } };
        maxPosition.AddComponent<BackgroundMaxPositionController>();
        Send("Start");
    }

    /// <summary>
    /// ToList takes a snapshot of the scene, so objects created while a message is handled don't
    /// break the loop; they only get messages from the next Send.
    /// </summary>
    private static void Send(string message) => GameObject.scene.ToList().ForEach(o => o.SendMessage(message));

    public string Tiles() => string.Join(", ", ground.groundContainer.transform.Cast<Transform>().Select(t => $"{t.gameObject.name} {t.position.x}"));

    public string Frame()
    {
        Time.deltaTime = 0.25f;
        Send("Update");
        foreach (Transform tile in ground.groundContainer.transform)
        {
            // This stands in for physics: any tile at or left of MaxPosition's x (-1) counts as
            // touching it. The transform's enumerator returns a fresh list, so the loop is
            // unaffected if tiles are moved during the message.
            if (tile.position.x <= maxPosition.transform.position.x)
            {
                maxPosition.SendMessage("OnCollisionEnter", new Collision { gameObject = tile.Cast<Transform>().First().gameObject });
            }
        }
        var p = player.transform.position;
        return $"player {p.x} {p.y} {player.GetComponent<Rigidbody>().useGravity}, background {GameObject.Find("Background").transform.position.x}, mover {GameObject.Find("Mover").transform.position.x}, {Tiles()}";
    }

    public static void Main(string[] args)
    {
        var example = new Example(args);
        for (int frame = 1; frame <= 6; frame++)
        {
            Console.WriteLine($"{frame}: {example.Frame()}");
        }
    }
}
