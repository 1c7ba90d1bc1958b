using Entitas;

/// <summary>
/// While playing, a stage left without enemies starts a NewWave; when it runs out the next stage
/// is prepared: the stage number goes up, the fever ends, what is left of the stage goes, the
/// lights take the new stage's colours, and NextLevel asks for the stage to be built.
/// </summary>
public sealed class NewWaveSystem : IExecuteSystem
{
    readonly GameContext _context;
    readonly Group<GameEntity> _enemies;
    readonly Group<GameEntity> _newWaves;
    readonly Group<GameEntity> _auras;
    readonly Group<GameEntity> _leftovers;

    public NewWaveSystem(Contexts contexts)
    {
        _context = contexts.game;
        _enemies = _context.GetGroup(GameMatcher.Enemy);
        _newWaves = _context.GetGroup(GameMatcher.NewWave);
        _auras = _context.GetGroup(GameMatcher.FxFeverAura);
        _leftovers = _context.GetGroup(GameMatcher.AnyOf(GameMatcher.Hostage, GameMatcher.Bullet, GameMatcher.Player));
    }

    public void Execute()
    {
        if (_context.gameState.value != EnumDict.GameState.Playing) return;
        if (_enemies.count == 0 && _newWaves.count == 0 && !_context.isNextLevel)
        {
            _context.CreateEntity().AddNewWave(Consts.TIMERNEWWAVE);
            return;
        }
        float deltaTime = _context.DeltaTime();
        foreach (var newWave in _newWaves.GetEntities())
        {
            float timer = newWave.newWave.timer - deltaTime;
            if (timer > 0)
            {
                newWave.ReplaceNewWave(timer);
                continue;
            }
            newWave.Destroy();
            NextStage();
        }
    }

    void NextStage()
    {
        int stage = ++InfoPlayer.Instance.Stage;
        foreach (var aura in _auras.GetEntities()) aura.isDestroy = true;
        _context.ReplaceGameSpeed(Consts.GAMESPEED);
        _context.ReplaceFever(false, 0, 0);
        foreach (var entity in _leftovers.GetEntities()) entity.isDestroy = true;

        int colorIndex = (stage - 1) % Consts.LEVELCOLORS.Length;
        var mainLight = _context.mainLightEntity;
        mainLight.ReplaceLightColor(Consts.LEVELCOLORS[colorIndex], mainLight.lightColor.value);
        var secondaryLight = _context.secondaryLightEntity;
        secondaryLight.ReplaceLightColor(Consts.SECONDLIGHT[colorIndex], secondaryLight.lightColor.value);
        _context.isNextLevel = true;
    }
}
