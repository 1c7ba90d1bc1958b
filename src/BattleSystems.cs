/// <summary>
/// The battle's systems in the order the rules need them: input, the stage, shooting, motion, hits,
/// the stage's end and game over, timers, then the views; cleanup clears the tap and destroys the
/// entities flagged Destroy.
/// </summary>
public sealed class BattleSystems : Feature
{
    public BattleSystems(Contexts contexts) : base("Battle Systems")
    {
        Add(new InitializeBattleSystem(contexts));
        Add(new InputSystem(contexts));
        Add(new CreateStageSystem(contexts));
        Add(new ShootSystem(contexts));
        Add(new FireSystem(contexts));
        Add(new CreateBulletSystem(contexts));
        Add(new RotateSystem(contexts));
        Add(new PausePlayerRotateSystem(contexts));
        Add(new RotateAroundSystem(contexts));
        Add(new VelocitySystem(contexts));
        Add(new LaserSystem(contexts));
        Add(new HitSystem(contexts));
        Add(new DiyingSystem(contexts));
        Add(new NewWaveSystem(contexts));
        Add(new CheckGameOverSystem(contexts));
        Add(new ChangeToGameOverSystem(contexts));
        Add(new TimerDestroySystem(contexts));
        Add(new AddViewSystem(contexts));
        Add(new ViewTransformSystem(contexts));
        Add(new DestroySystem(contexts));
    }
}
