using UnityEngine;
using Entitas;

public class GameController : MonoBehaviour
{
    Systems _systems;
    // Use this for initialization
    void Awake()
    {
        // vSync off, as with vSync on targetFrameRate is ignored on most platforms.
        QualitySettings.vSyncCount = 0;
        Application.targetFrameRate = 30; //Never draw more than 30 fps
    }

    // Use this for initialization
    void Start()
    {
        _systems = new BattleSystems(Contexts.sharedInstance);
        _systems.Initialize();
    }

    // Update is called once per frame
    void Update()
    {
        _systems.Execute();
        _systems.Cleanup();
    }

    /// <summary>
    /// Deactivates the systems and resets the shared contexts so that reloading the scene starts
    /// from empty state.
    /// </summary>
    void OnDestroy()
    {
        _systems.TearDown();
        _systems.DeactivateReactiveSystems();
        _systems.ClearReactiveSystems();

        Contexts.sharedInstance.game.Reset();
        Contexts.sharedInstance.input.Reset();
    }
}
