/*
 * Each entity flagged Diying trades that flag for Destroy, so DestroySystem removes it and its
 * view at cleanup. Enemies go to KillEnemy. Any other dying entity switches the state to GameOver
 * and starts the ChangeToGameOver countdown, but only the first time, so a second death in the
 * same frame or a later one does not reset the timer.
 */
using Entitas;

/// <summary>
/// A dying entity is destroyed. An enemy brings the score, the coins, the wallet, the best score
/// and the fever on; a hostage or the player ends the game.
/// </summary>
public sealed class DiyingSystem : IExecuteSystem
{
    readonly GameContext _context;
    readonly Group<GameEntity> _dying;

    public DiyingSystem(Contexts contexts)
    {
        _context = contexts.game;
        _dying = _context.GetGroup(GameMatcher.Diying);
    }

    public void Execute()
    {
        foreach (var entity in _dying.GetEntities())
        {
            entity.isDiying = false;
            entity.isDestroy = true;
            if (entity.isEnemy)
            {
                KillEnemy(entity);
            }
            else if (_context.gameState.value != EnumDict.GameState.GameOver)
            {
                _context.ReplaceGameState(EnumDict.GameState.GameOver);
                _context.ReplaceChangeToGameOver(Consts.TIMERBEFORGAMEOVER);
            }
        }
    }

    void KillEnemy(GameEntity enemy)
    {
        // The score is read back after the replace, so the best-score test compares with the new
        // value.
        _context.ReplaceScore(_context.score.value + 1);
        _context.ReplaceCoins(_context.coins.value + Consts.COINSBYENEMIES);
        InfoPlayer.Instance.Wallet += Consts.COINSBYENEMIES;
        if (_context.score.value > InfoPlayer.Instance.BestScore)
        {
            InfoPlayer.Instance.BestScore = _context.score.value;
        }
        _context.CreateFxScore("+" + Consts.COINSBYENEMIES, enemy.position.value, 0.75f);

        var fever = _context.fever;
        // The fever turns on only on the kill that brings count to ACTIVEFEVER. If it were 5,
        // counts 0 to 3 just rise, and the kill taking count from 4 to 5 sets active, raises the
        // game speed and shows the aura at the player. Once active, the fever stays on here while
        // count keeps rising.
        bool activates = !fever.active && fever.count + 1 == Consts.ACTIVEFEVER;
        _context.ReplaceFever(fever.active || activates, fever.count + 1, fever.salveNumber);
        if (activates)
        {
            _context.ReplaceGameSpeed(Consts.GSPEEDFEVER);
            _context.CreateFxFeverAura(_context.playerEntity.position.value);
        }
    }
}
