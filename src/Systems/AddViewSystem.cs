using Entitas;
using UnityEngine;

/// <summary>
/// Gives each entity with an Asset and no View its prefab, instantiated under the views'
/// container, with its gun's prefab as a child.
/// </summary>
public sealed class AddViewSystem : IExecuteSystem
{
    readonly Group<GameEntity> _assets;
    Transform _container;

    public AddViewSystem(Contexts contexts)
    {
        _assets = contexts.game.GetGroup(GameMatcher.Asset);
    }

    public void Execute()
    {
        foreach (var entity in _assets.GetEntities())
        {
            if (entity.hasView) continue;
            if (_container == null) _container = new GameObject(Consts.GAMEOBJECTCONTAINER).transform;
            var view = Object.Instantiate((GameObject)Resources.Load(entity.asset.name, typeof(GameObject)));
            view.transform.SetParent(_container);
            if (entity.hasAssetGun)
            {
                var gun = Object.Instantiate((GameObject)Resources.Load(entity.assetGun.name, typeof(GameObject)));
                gun.transform.SetParent(view.transform, false);
            }
            entity.AddView(view);
        }
    }
}
