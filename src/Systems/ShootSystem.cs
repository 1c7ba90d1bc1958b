using Entitas;

/// <summary>
/// A tap fires while the game is playing, the player lives, has shots left and is not cooling
/// down: one shot less, the cooldown, and a Fire with the player as shooter.
/// </summary>
public sealed class ShootSystem : IExecuteSystem
{
    readonly GameContext _context;
    readonly InputContext _input;

    public ShootSystem(Contexts contexts)
    {
        _context = contexts.game;
        _input = contexts.input;
    }

    public void Execute()
    {
        var player = _context.playerEntity;
        if (!_input.isTap || _context.gameState.value != EnumDict.GameState.Playing
            || player == null || player.isDestroy || player.hasPausePlayerRotate
            || _context.levelPlayerShoot.value <= 0)
        {
            return;
        }
        _context.ReplaceLevelPlayerShoot(_context.levelPlayerShoot.value - 1);
        player.AddPausePlayerRotate(Consts.COOLDOWN);
        _context.CreateEntity().AddFire(player);
    }
}
