/// <summary>
/// Fixes each Game component's slot: the constants are indices into an entity's component array,
/// and the same index picks the name in componentNames and the type in componentTypes, so the three
/// lists must keep one order. For example, GameState is 32, so componentNames[32] is "GameState"
/// and componentTypes[32] is GameStateComponent. TotalComponents sizes the array that the context
/// gives each entity.
/// </summary>
public static class GameComponentsLookup {
    /// <summary>
    /// Indices start at 0 and run without gaps to 65, one for each component.
    /// </summary>
    public const int AllLevel = 0;
    public const int Animation = 1;
    public const int AnimShoot = 2;
    public const int Asset = 3;
    public const int AssetGun = 4;
    public const int BonusLevel = 5;
    public const int BossLevel = 6;
    public const int Bullet = 7;
    public const int BulletSalve = 8;
    public const int Camera = 9;
    /// <summary>
    /// ChangeToGameOver holds the countdown that ChangeToGameOverSystem lowers; the ExecuteGameOver
    /// flag at 24 stops that countdown once the scene load has started.
    /// </summary>
    public const int ChangeToGameOver = 10;
    public const int CheckGameOver = 11;
    public const int ClearAllGameObject = 12;
    public const int Coins = 13;
    /// <summary>
    /// CoinsListener and the other Listener slots hold the listener interfaces, which have no
    /// members to call.
    /// </summary>
    public const int CoinsListener = 14;
    public const int Color = 15;
    public const int CreateBullet = 16;
    public const int CreatePatterns = 17;
    public const int CreateRandomObjects = 18;
    public const int Destroy = 19;
    /// <summary>
    /// Diying is the flag DiyingSystem groups on; it clears that flag and sets Destroy at 19 in the
    /// same step, so within one frame the entity moves from one slot to the other.
    /// </summary>
    public const int Diying = 20;
    public const int EndRotation = 21;
    public const int Enemy = 22;
    public const int EquippedGun = 23;
    public const int ExecuteGameOver = 24;
    /// <summary>
    /// Fever keeps active, count and salveNumber; DiyingSystem raises it and CreateBulletSystem
    /// reads active to choose fever bullets.
    /// </summary>
    public const int Fever = 25;
    public const int FeverListener = 26;
    public const int Fire = 27;
    public const int FxFeverAura = 28;
    public const int GameDifficulty = 29;
    public const int GameLevel = 30;
    public const int GameSpeed = 31;
    /// <summary>
    /// GameState holds an EnumDict.GameState; CheckGameOverSystem reads it and DiyingSystem
    /// replaces it.
    /// </summary>
    public const int GameState = 32;
    public const int GameStateListener = 33;
    public const int Health = 34;
    public const int HittingByPlayer = 35;
    public const int Hostage = 36;
    public const int LevelPlayerShoot = 37;
    public const int LevelPlayerShootListener = 38;
    public const int LevelScore = 39;
    public const int LevelScoreListener = 40;
    public const int LightColor = 41;
    public const int LineRenderer = 42;
    public const int MainLight = 43;
    public const int NewWave = 44;
    public const int NextLevel = 45;
    public const int Object = 46;
    public const int PausePlayerRotate = 47;
    public const int Perfect = 48;
    public const int Player = 49;
    public const int Position = 50;
    public const int Property = 51;
    public const int RotateAround = 52;
    public const int Rotate = 53;
    public const int Rotation = 54;
    public const int Scale = 55;
    public const int Score = 56;
    public const int ScoreListener = 57;
    public const int SecondaryLight = 58;
    public const int Sprite = 59;
    public const int Strength = 60;
    /// <summary>
    /// TimerDestroy sits at 62 here but at 1 in the Input context; callers that go through
    /// ITimerDestroyEntity reach the right slot because each entity's members use their own
    /// context's lookup.
    /// </summary>
    public const int TextMesh = 61;
    public const int TimerDestroy = 62;
    public const int Tweening = 63;
    public const int Velocity = 64;
    public const int View = 65;

    /// <summary>
    /// This is the last index, 65, plus one. Adding a component means adding a constant, a name and
    /// a type at the same position and raising this count; otherwise the indices and the two arrays
    /// drift apart.
    /// </summary>
    public const int TotalComponents = 66;

    /// <summary>
    /// Names in slot order; InputMatcher attaches its own context's equivalent list to matchers so
    /// they print readable names, and the length must equal TotalComponents.
    /// </summary>
    public static readonly string[] componentNames = {
        "AllLevel",
        "Animation",
        "AnimShoot",
        "Asset",
        "AssetGun",
        "BonusLevel",
        "BossLevel",
        "Bullet",
        "BulletSalve",
        "Camera",
        "ChangeToGameOver",
        "CheckGameOver",
        "ClearAllGameObject",
        "Coins",
        "CoinsListener",
        "Color",
        "CreateBullet",
        "CreatePatterns",
        "CreateRandomObjects",
        "Destroy",
        "Diying",
        "EndRotation",
        "Enemy",
        "EquippedGun",
        "ExecuteGameOver",
        "Fever",
        "FeverListener",
        "Fire",
        "FxFeverAura",
        "GameDifficulty",
        "GameLevel",
        "GameSpeed",
        "GameState",
        "GameStateListener",
        "Health",
        "HittingByPlayer",
        "Hostage",
        "LevelPlayerShoot",
        "LevelPlayerShootListener",
        "LevelScore",
        "LevelScoreListener",
        "LightColor",
        "LineRenderer",
        "MainLight",
        "NewWave",
        "NextLevel",
        "Object",
        "PausePlayerRotate",
        "Perfect",
        "Player",
        "Position",
        "Property",
        "RotateAround",
        "Rotate",
        "Rotation",
        "Scale",
        "Score",
        "ScoreListener",
        "SecondaryLight",
        "Sprite",
        "Strength",
        "TextMesh",
        "TimerDestroy",
        "Tweening",
        "Velocity",
        "View"
    };

    /// <summary>
    /// Entry i is the type stored at slot i; for example, componentTypes[19] is DestroyComponent,
    /// the flag that DestroySystem groups on.
    /// </summary>
    public static readonly System.Type[] componentTypes = {
        typeof(AllLevelComponent),
        typeof(Animation),
        typeof(AnimShoot),
        typeof(AssetComponent),
        typeof(AssetGunComponent),
        typeof(BonusLevelComponent),
        typeof(BossLevelComponent),
        typeof(BulletComponent),
        typeof(BulletSalveComponent),
        typeof(CameraComponent),
        typeof(ChangeToGameOverComponent),
        typeof(CheckGameOverComponent),
        typeof(ClearAllGameObjectComponent),
        typeof(CoinsComponent),
        typeof(CoinsListenerComponent),
        typeof(ColorComponent),
        typeof(CreateBulletComponent),
        typeof(CreatePatternsComponent),
        typeof(CreateRandomObjectsComponent),
        typeof(DestroyComponent),
        typeof(DiyingComponent),
        typeof(EndRotationComponent),
        typeof(EnemyComponent),
        typeof(EquippedGunComponent),
        typeof(ExecuteGameOverComponent),
        typeof(FeverComponent),
        typeof(FeverListenerComponent),
        typeof(FireComponent),
        typeof(FxFeverAuraComponent),
        typeof(GameDifficultyComponent),
        typeof(GameLevelComponent),
        typeof(GameSpeedComponent),
        typeof(GameStateComponent),
        typeof(GameStateListenerComponent),
        typeof(HealthComponent),
        typeof(HittingByPlayerComponent),
        typeof(HostageComponent),
        typeof(LevelPlayerShootComponent),
        typeof(LevelPlayerShootListenerComponent),
        typeof(LevelScoreComponent),
        typeof(LevelScoreListenerComponent),
        typeof(LightColorComponent),
        typeof(LineRendererComponent),
        typeof(MainLightComponent),
        typeof(NewWaveComponent),
        typeof(NextLevelComponent),
        typeof(ObjectComponent),
        typeof(PausePlayerRotateComponent),
        typeof(PerfectComponent),
        typeof(PlayerComponent),
        typeof(PositionComponent),
        typeof(PropertyComponent),
        typeof(RotateAroundComponent),
        typeof(RotateComponent),
        typeof(RotationComponent),
        typeof(ScaleComponent),
        typeof(ScoreComponent),
        typeof(ScoreListenerComponent),
        typeof(SecondaryLightComponent),
        typeof(SpriteComponent),
        typeof(StrengthComponent),
        typeof(TextMeshComponent),
        typeof(TimerDestroyComponent),
        typeof(TweeningComponent),
        typeof(VelocityComponent),
        typeof(ViewComponent)
    };
}
