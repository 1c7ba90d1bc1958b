using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Opens the example's scenes on the stand-in engine and runs them frame by frame.
/// </summary>
public static class Frames
{
    public static void Open(string scene)
    {
        Host.sceneBuilder = Scenes.Build;
        Host.OpenScene(scene);
    }

    public static void Run(float seconds)
    {
        for (int i = 0; i < System.Math.Round(seconds / Program.FrameTime); i++) Host.RunFrame(Program.FrameTime);
    }

    public static void Tap()
    {
        Host.PressMouseButton();
        Host.RunFrame(Program.FrameTime);
    }
}
