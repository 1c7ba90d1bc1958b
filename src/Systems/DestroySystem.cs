using Entitas;
using UnityEngine;

/// <summary>
/// At cleanup, destroys each entity flagged Destroy together with its view.
/// </summary>
public sealed class DestroySystem : ICleanupSystem
{
    readonly Group<GameEntity> _destroyed;

    public DestroySystem(Contexts contexts)
    {
        _destroyed = contexts.game.GetGroup(GameMatcher.Destroy);
    }

    public void Cleanup()
    {
        foreach (var entity in _destroyed.GetEntities())
        {
            if (entity.hasView) Object.Destroy(entity.view.gameObject);
            entity.Destroy();
        }
    }
}
