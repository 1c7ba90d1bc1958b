/*
 * With no check pending, it only tests whether to start one: no shots left, at least one enemy,
 * and none of the player's bullets, Fire requests or pending CreateBullets in play; then it
 * creates one CheckGameOver set to TIMERLASTBULLET. While a check exists, each frame lowers its
 * timer, and on the frame the timer drops to zero or below, every enemy gets a Fire. The check
 * then stays with a timer at or below zero, so no new check starts and no second volley follows.
 */
using System.Linq;
using Entitas;

/// <summary>
/// While playing, when the player is out of shots with nothing of its own left in flight and
/// enemies remain, a CheckGameOver starts; when it runs out each enemy fires once.
/// </summary>
public sealed class CheckGameOverSystem : IExecuteSystem
{
    readonly GameContext _context;
    readonly Group<GameEntity> _checks;
    readonly Group<GameEntity> _enemies;
    readonly Group<GameEntity> _bullets;
    readonly Group<GameEntity> _fires;
    readonly Group<GameEntity> _createBullets;

    public CheckGameOverSystem(Contexts contexts)
    {
        _context = contexts.game;
        _checks = _context.GetGroup(GameMatcher.CheckGameOver);
        _enemies = _context.GetGroup(GameMatcher.Enemy);
        _bullets = _context.GetGroup(GameMatcher.AllOf(GameMatcher.Bullet, GameMatcher.Property));
        _fires = _context.GetGroup(GameMatcher.Fire);
        _createBullets = _context.GetGroup(GameMatcher.CreateBullet);
    }

    public void Execute()
    {
        // Nothing is checked after the game is over, so a death that DiyingSystem has already
        // handled starts no check.
        if (_context.gameState.value != EnumDict.GameState.Playing) return;
        if (_checks.count == 0)
        {
            if (_context.levelPlayerShoot.value == 0 && _enemies.count > 0 && !PlayerShotLeft())
            {
                _context.CreateEntity().AddCheckGameOver(Consts.TIMERLASTBULLET);
            }
            return;
        }
        float deltaTime = _context.DeltaTime();
        foreach (var check in _checks.GetEntities())
        {
            if (check.checkGameOver.timer <= 0) continue;
            float timer = check.checkGameOver.timer - deltaTime;
            check.ReplaceCheckGameOver(timer);
            if (timer > 0) continue;
            foreach (var enemy in _enemies.GetEntities())
            {
                _context.CreateEntity().AddFire(enemy);
            }
        }
    }

    /// <summary>
    /// A bullet or a pending CreateBullet counts as the player's when its Property or owner is
    /// anything but "Enemy"; a Fire counts only when its shooter carries the Player flag.
    /// </summary>
    bool PlayerShotLeft()
    {
        return _bullets.Any(b => b.property.value != "Enemy")
            || _fires.Any(f => f.fire.shooter.isPlayer)
            || _createBullets.Any(c => c.createBullet.owner != "Enemy");
    }
}
