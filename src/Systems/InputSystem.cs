using Entitas;
using UnityEngine;

/// <summary>
/// A press of the mouse button sets the Input context's Tap for that frame.
/// </summary>
public sealed class InputSystem : IExecuteSystem, ICleanupSystem
{
    readonly InputContext _context;

    public InputSystem(Contexts contexts)
    {
        _context = contexts.input;
    }

    public void Execute()
    {
        if (Input.GetMouseButtonDown(0)) _context.isTap = true;
    }

    public void Cleanup()
    {
        _context.isTap = false;
    }
}
