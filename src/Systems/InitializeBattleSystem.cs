/*
 * Loads the guns, enemies and levels from JSON into Consts, then creates the battle's records. The
 * loads come first because SetAllLevel takes the count of Consts.LEVELS.
 */
using System.Collections.Generic;
using Entitas;

/// <summary>
/// Loads the data into Consts and makes the battle's records, camera, lights and laser.
/// </summary>
public sealed class InitializeBattleSystem : IInitializeSystem
{
    readonly GameContext _context;

    public InitializeBattleSystem(Contexts contexts)
    {
        _context = contexts.game;
    }

    public void Initialize()
    {
        JsonReaderWriter jrw = new JsonReaderWriter();
        Consts.GUNS = new List<Gun>(jrw.GetJsonFromFileToList<Gun>("JSON/Guns"));
        Consts.ENNEMIES = new List<Enemy>(jrw.GetJsonFromFileToList<Enemy>("JSON/Enemies"));
        Consts.LEVELS = new List<Level>(jrw.GetJsonFromFileToList<Level>("JSON/Levels"));

        _context.SetAllLevel(Consts.LEVELS.Count);
        _context.CreateGameSpeed(Consts.GAMESPEED);
        _context.CreateGameScore(0);
        _context.CreateGameCoins(0);
        _context.CreateFeverCount();
        _context.SetGameState(EnumDict.GameState.Playing);
        _context.CreateMainCamera();
        // Colours cycle by stage, starting from stage 1: with four colours, stage 5 gives (5 - 1)
        // % 4 = 0. SECONDLIGHT is read at the same index, so it needs at least as many entries as
        // LEVELCOLORS.
        int colorIndex = (InfoPlayer.Instance.Stage - 1) % Consts.LEVELCOLORS.Length;
        _context.CreateMainLight(Consts.LEVELCOLORS[colorIndex]);
        _context.CreateSecondaryLight(Consts.SECONDLIGHT[colorIndex]);
        _context.CreateFxLaser();
    }
}
