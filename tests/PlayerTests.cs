[TestClass]
public class PlayerTests
{
    /// <summary>
    /// Runs the example program as the assembly's entry point, with each semicolon in frames ending
    /// one input line. It returns one output line per frame.
    /// </summary>
    static string[] Run(string frames, params string[] args)
    {
        var output = new StringWriter();
        Console.SetIn(new StringReader(frames.Replace(";", "\n")));
        Console.SetOut(output);
        typeof(PlayerMovement).Assembly.EntryPoint!.Invoke(null, new object[] { args });
        return output.ToString().Split('\n', StringSplitOptions.RemoveEmptyEntries);
    }

    static string Repeat(string frame, int count) => string.Concat(Enumerable.Repeat(frame + ";", count));

    [TestMethod]
    public void RunsAwayFromTheCameraAtTenPerSecondWhileAnAxisIsHeld()
    {
        // With the camera at yaw 90, "1 0" maps to (0, 0, -1), and 50 frames of 0.2 reach z -10.
        // "1 1" maps to about (0.71, 0, -0.71), which adds 7.07 and -7.07.
        var lines = Run(Repeat("1 0", 50) + "0 0;" + Repeat("1 1", 50), "90");
        Assert.AreEqual("0.00 0.00 -10.00 yaw 180 IsRunning", lines[49]);
        Assert.AreEqual("0.00 0.00 -10.00 yaw 180", lines[50]);
        Assert.AreEqual("7.07 0.00 -17.07 yaw 135 IsRunning", lines[100]);
    }

    [TestMethod]
    public void JumpsOnceFromTheGroundAndLandsUnderGravityAtRunningSpeed()
    {
        // Space is held for 40 frames, yet only one jump occurs. z gains 0.2 every frame, even in
        // the air: 64 frames give 12.80 and 65 give 13.00.
        var lines = Run("0 1;" + Repeat("0 1 Space", 40) + Repeat("0 1", 30));
        Assert.AreEqual("0.00 0.12 0.40 yaw 0 IsRunning IsJumping", lines[1]);
        Assert.AreEqual("0.00 1.90 6.60 yaw 0 IsRunning IsJumping", lines[32]);
        Assert.AreEqual("0.00 0.00 12.80 yaw 0 IsRunning IsJumping", lines[63]);
        Assert.AreEqual("0.00 0.00 13.00 yaw 0 IsRunning", lines[64]);
    }

    [TestMethod]
    public void CrouchWalksAtHalfSpeedOnlyWhileCIsHeldWithAnAxis()
    {
        // The speed change trails C by one frame. Output 1 moves 0.2, and outputs 2 to 50 move
        // 0.1, reaching 5.10. The first frame without C still moves 0.1.
        var lines = Run("0 0 C;" + Repeat("0 1 C", 50) + Repeat("0 1", 2));
        Assert.AreEqual("0.00 0.00 0.00 yaw 0 Crouched", lines[0]);
        Assert.AreEqual("0.00 0.00 5.10 yaw 0 IsRunning Crouched CrouchedWalking", lines[50]);
        Assert.AreEqual("0.00 0.00 5.20 yaw 0 IsRunning", lines[51]);
        Assert.AreEqual("0.00 0.00 5.40 yaw 0 IsRunning", lines[52]);
    }
}
