// Does the engine's part; a frame a line of input: "horizontal vertical [Space] [C]".
using UnityEngine;

var cam = new GameObject();
// The first argument is the camera's yaw in degrees. Without one the yaw is 0, and the camera's
// forward stays (0, 0, 1).
cam.transform.rotation = Quaternion.Euler(0, args.Length > 0 ? float.Parse(args[0]) : 0, 0);
var player = new GameObject();
player.AddComponent<CharacterController>();
var anim = player.AddComponent<Animator>();
player.AddComponent<PlayerMovement>().cam = cam.transform;
player.AddComponent<PlayerAnimation>();
player.SendMessage("Start");
string[] bools = { "IsRunning", "IsJumping", "Crouched", "CrouchedWalking" };
for (string line; (line = Console.ReadLine()) != null;)
{
    var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
    Input.Axes["Horizontal"] = float.Parse(words[0]);
    Input.Axes["Vertical"] = float.Parse(words[1]);
    // Words after the two axes are held keys. Enum.Parse is case-sensitive and throws on any name
    // other than Space or C.
    Input.Keys = words.Skip(2).Select(Enum.Parse<KeyCode>).ToHashSet();
    player.SendMessage("Update");
    var p = player.transform.position;
    // Rounding comes before the % 360, so a yaw of 359.6 prints as 0, not 360. The set animator
    // flags follow the position and yaw, in the order of bools.
    var on = bools.Where(anim.GetBool).Prepend($"{p.x:F2} {p.y:F2} {p.z:F2} yaw {MathF.Round(player.transform.eulerAngles.y) % 360}");
    Console.WriteLine(string.Join(" ", on));
}
