/*
 * Each member turns a named component into its index from InputComponentsLookup and calls Entity's
 * index-based methods. Tap carries no data, so its flag reuses a pooled instance or one shared
 * static instance. TimerDestroy takes a component from CreateComponent and fills in the timer each
 * time it is added or replaced.
 */
using Entitas;

/// <summary>
/// The Input context's entity: the Tap flag and a destroy timer, at the indices of
/// InputComponentsLookup.
/// </summary>
public sealed class InputEntity : Entity, ITimerDestroyEntity {

    // Tap
    public bool isTap {
        get { return HasComponent(InputComponentsLookup.Tap); }
        set {
            // Only a change acts, because Entitas throws on adding a component that is present or
            // removing one that is absent.
            if (value != isTap) {
                var index = InputComponentsLookup.Tap;
                if (value) {
                    var componentPool = GetComponentPool(index);
                    // The pool holds instances given back on removal; when it is empty, the shared
                    // static tapComponent is used, and every entity can share it because Tap has
                    // no fields.
                    var component = componentPool.Count > 0 ? componentPool.Pop() : tapComponent;
                    AddComponent(index, component);
                } else {
                    RemoveComponent(index);
                }
            }
        }
    }

    // TimerDestroy
    public TimerDestroyComponent timerDestroy { get { return (TimerDestroyComponent)GetComponent(InputComponentsLookup.TimerDestroy); } }
    public bool hasTimerDestroy { get { return HasComponent(InputComponentsLookup.TimerDestroy); } }

    /// <summary>
    /// Throws if a timer is already present; ReplaceTimerDestroy sets one whether or not one is
    /// there.
    /// </summary>
    public void AddTimerDestroy(float newTimer) {
        var index = InputComponentsLookup.TimerDestroy;
        var component = CreateComponent<TimerDestroyComponent>(index);
        component.timer = newTimer;
        AddComponent(index, component);
    }

    public void ReplaceTimerDestroy(float newTimer) {
        var index = InputComponentsLookup.TimerDestroy;
        var component = CreateComponent<TimerDestroyComponent>(index);
        component.timer = newTimer;
        ReplaceComponent(index, component);
    }

    public void RemoveTimerDestroy() {
        RemoveComponent(InputComponentsLookup.TimerDestroy);
    }

    static readonly TapComponent tapComponent = new TapComponent();
}
