/*
 * Entities with a View but no Position are outside the group and are never moved. Those without
 * Rotation keep whatever rotation their transform already has, so only Position is required.
 */
using Entitas;

/// <summary>
/// Each view's transform takes its entity's position and rotation.
/// </summary>
public sealed class ViewTransformSystem : IExecuteSystem
{
    readonly Group<GameEntity> _views;

    public ViewTransformSystem(Contexts contexts)
    {
        _views = contexts.game.GetGroup(GameMatcher.AllOf(GameMatcher.View, GameMatcher.Position));
    }

    public void Execute()
    {
        foreach (var entity in _views.GetEntities())
        {
            var transform = entity.view.gameObject.transform;
            transform.position = entity.position.value;
            if (entity.hasRotation) transform.rotation = entity.rotation.value;
        }
    }
}
