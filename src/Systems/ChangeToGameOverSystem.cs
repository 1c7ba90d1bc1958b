/*
 * DiyingSystem starts the countdown. Each frame this system lowers it by the game context's
 * DeltaTime and stores it back. When the countdown reaches zero or below, it sets ExecuteGameOver
 * before calling LoadScene, so any frame that runs before the load ends skips the entity instead
 * of loading again.
 */
using Entitas;
using UnityEngine.SceneManagement;

/// <summary>
/// Counts ChangeToGameOver down; at zero the Battle scene loads again, once.
/// </summary>
public sealed class ChangeToGameOverSystem : IExecuteSystem
{
    readonly GameContext _context;

    public ChangeToGameOverSystem(Contexts contexts)
    {
        _context = contexts.game;
    }

    public void Execute()
    {
        var entity = _context.changeToGameOverEntity;
        if (entity == null || entity.isExecuteGameOver) return;
        float timer = entity.changeToGameOver.timer - _context.DeltaTime();
        if (timer > 0)
        {
            entity.ReplaceChangeToGameOver(timer);
            return;
        }
        entity.isExecuteGameOver = true;
        SceneManager.LoadScene(AllTexts.BATTLESCENE);
    }
}
