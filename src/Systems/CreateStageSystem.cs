/*
 * Initialize builds the first stage. Execute consumes NextLevel by clearing it, then builds the
 * stage that InfoPlayer holds at that moment. CreateStage picks a level by cycling through LEVELS,
 * sets the three level records on the context, then creates the player with the selected gun and
 * one hostage or enemy for each level entry.
 */
using Entitas;
using UnityEngine;

/// <summary>
/// Builds the stage InfoPlayer.Stage at the start, and again whenever NextLevel is set: the level's
/// records, the player at the centre and the level's enemies and hostages spread round it.
/// </summary>
public sealed class CreateStageSystem : IInitializeSystem, IExecuteSystem
{
    readonly GameContext _context;

    public CreateStageSystem(Contexts contexts)
    {
        _context = contexts.game;
    }

    public void Initialize()
    {
        CreateStage(InfoPlayer.Instance.Stage);
    }

    public void Execute()
    {
        if (!_context.isNextLevel) return;
        _context.isNextLevel = false;
        CreateStage(InfoPlayer.Instance.Stage);
    }

    void CreateStage(int stage)
    {
        // Stages count from 1 and wrap round the list: with 5 levels, stage 1 uses LEVELS[0],
        // stage 5 uses LEVELS[4] and stage 6 uses LEVELS[0] again.
        var level = Consts.LEVELS[(stage - 1) % Consts.LEVELS.Count];
        // hasGameLevel shows that a stage was built before; the three records are replaced
        // together, or else created together, so they exist as a set.
        if (_context.hasGameLevel)
        {
            _context.ReplaceGameLevel(level);
            _context.ReplaceGameDifficulty(level.difficulty);
            _context.ReplaceLevelPlayerShoot(level.playerShoot);
        }
        else
        {
            _context.CreateGameLevel(level);
            _context.CreateGameDifficulty(level.difficulty);
            _context.CreateLevelPlayerShoots(level.playerShoot);
        }

        _context.CreatePlayer(Consts.CENTEROFARENA, Quaternion.identity, level.playerSpeed, GunOf(InfoPlayer.Instance.SelectedGun));

        for (int i = 0; i < level.enemies.Length; i++)
        {
            var entry = level.enemies[i];
            // Entries are spaced evenly about the vertical axis: with 4 entries, entry i sits at
            // 0, 90, 180 or 270 degrees, each at its own distance entry.rayon from the centre.
            var turn = Quaternion.Euler(0, 360f * i / level.enemies.Length, 0);
            var position = Consts.CENTEROFARENA + turn * (Vector3.forward * entry.rayon);
            // Turned half round, so that it faces the centre.
            var rotation = turn * Quaternion.Euler(0, 180, 0);
            // A hostage's health also comes from ENNEMIES, looked up by HOSTAGEID; hostages get no
            // gun and no rotation speed.
            var enemy = Consts.ENNEMIES.Find(e => e.id == entry.enemyId);
            if (entry.enemyId == Consts.HOSTAGEID)
            {
                _context.CreateHostage(position, rotation, enemy.health);
            }
            else
            {
                // With RANDOMGUNID, the integer Random.Range excludes its upper bound, so any
                // index from 0 to GUNS.Count - 1 can be picked.
                var gun = entry.gunId == Consts.RANDOMGUNID ? Consts.GUNS[Random.Range(0, Consts.GUNS.Count)] : GunOf(entry.gunId);
                _context.CreateEnemy(entry.enemyId, position, rotation, enemy.health, gun, entry.rotationSpeed);
            }
        }
    }

    static Gun GunOf(int id)
    {
        return Consts.GUNS.Find(g => g.id == id);
    }
}
