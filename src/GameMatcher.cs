/*
 * Supplies one cached single-component entity matcher per component of the game context, plus four
 * helpers that build combined matchers. Each static property first checks its private backing
 * field. On first access it builds the matcher with Matcher<GameEntity>.AllOf, using the
 * component's index from GameComponentsLookup. It then attaches the shared componentNames array,
 * stores the matcher in the field and returns it; every later read returns that same instance. The
 * properties share no state with one another and depend only on GameComponentsLookup for the index
 * and the name array. The AllOf and AnyOf methods forward to the library and return new, uncached
 * matchers.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

/// <summary>
/// Holds only static members, so callers use it as GameMatcher.Position and never need an instance.
/// </summary>
public sealed class GameMatcher {


    /// <summary>
    /// Cache for the AllLevel matcher. It stays null until the AllLevel getter first runs, and
    /// nothing else writes it, so after that read it holds one fixed instance.
    /// </summary>
    static IMatcher<GameEntity> _matcherAllLevel;

    public static IMatcher<GameEntity> AllLevel {
        get {
            // A null field means no matcher has been built yet. After the first read this check
            // fails, so each later read costs one comparison and no allocation.
            if (_matcherAllLevel == null) {
                // AllOf returns the IAllOfMatcher interface, and the componentNames field assigned
                // next is not part of it, so the cast to the concrete Matcher<GameEntity> is
                // needed. With a single index, an entity matches when it has the AllLevel
                // component, whatever other components it also has.
                var matcher = (Matcher<GameEntity>)Matcher<GameEntity>.AllOf(GameComponentsLookup.AllLevel);
                // Assigns a reference to the lookup's name array, not a copy. With it, the
                // matcher's text form lists component names instead of bare numeric indices, which
                // makes printed groups readable.
                matcher.componentNames = GameComponentsLookup.componentNames;
                // The field is set only after the names are attached, so any caller that reads the
                // cache gets a matcher that already has its names.
                _matcherAllLevel = matcher;
            }

            // Returns the cached instance, so repeated reads hand back the identical object rather
            // than equal copies.
            return _matcherAllLevel;
        }
    }

    /// <summary>
    /// Cache for the Animation matcher; it is filled the same way as the AllLevel cache and is
    /// independent of it.
    /// </summary>
    static IMatcher<GameEntity> _matcherAnimation;

    /// <summary>
    /// Matches entities that have the Animation component. An entity with Animation and View
    /// matches; one with only View does not.
    /// </summary>
    public static IMatcher<GameEntity> Animation {
        get {
            if (_matcherAnimation == null) {
                var matcher = (Matcher<GameEntity>)Matcher<GameEntity>.AllOf(GameComponentsLookup.Animation);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherAnimation = matcher;
            }

            return _matcherAnimation;
        }
    }

    static IMatcher<GameEntity> _matcherAnimShoot;

    /// <summary>
    /// Matches entities that have AnimShoot. It tests only whether the component is present, never
    /// a value stored in it.
    /// </summary>
    public static IMatcher<GameEntity> AnimShoot {
        get {
            if (_matcherAnimShoot == null) {
                var matcher = (Matcher<GameEntity>)Matcher<GameEntity>.AllOf(GameComponentsLookup.AnimShoot);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherAnimShoot = matcher;
            }

            return _matcherAnimShoot;
        }
    }

    static IMatcher<GameEntity> _matcherAsset;

    /// <summary>
    /// Matches entities that have Asset, built lazily on first read from the index
    /// GameComponentsLookup.Asset.
    /// </summary>
    public static IMatcher<GameEntity> Asset {
        get {
            if (_matcherAsset == null) {
                var matcher = (Matcher<GameEntity>)Matcher<GameEntity>.AllOf(GameComponentsLookup.Asset);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherAsset = matcher;
            }

            return _matcherAsset;
        }
    }

    static IMatcher<GameEntity> _matcherAssetGun;

    /// <summary>
    /// Matches entities with AssetGun; this is separate from the Asset matcher, so an entity with
    /// only Asset does not match here.
    /// </summary>
    public static IMatcher<GameEntity> AssetGun {
        get {
            if (_matcherAssetGun == null) {
                var matcher = (Matcher<GameEntity>)Matcher<GameEntity>.AllOf(GameComponentsLookup.AssetGun);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherAssetGun = matcher;
            }

            return _matcherAssetGun;
        }
    }

    static IMatcher<GameEntity> _matcherBonusLevel;

    /// <summary>
    /// Matches entities carrying BonusLevel. This matcher, BossLevel and AllLevel each test one
    /// distinct index.
    /// </summary>
    public static IMatcher<GameEntity> BonusLevel {
        get {
            if (_matcherBonusLevel == null) {
                var matcher = (Matcher<GameEntity>)Matcher<GameEntity>.AllOf(GameComponentsLookup.BonusLevel);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherBonusLevel = matcher;
            }

            return _matcherBonusLevel;
        }
    }

    static IMatcher<GameEntity> _matcherBossLevel;

    /// <summary>
    /// Matches entities carrying BossLevel; an entity holding BonusLevel but not BossLevel is
    /// rejected.
    /// </summary>
    public static IMatcher<GameEntity> BossLevel {
        get {
            if (_matcherBossLevel == null) {
                var matcher = (Matcher<GameEntity>)Matcher<GameEntity>.AllOf(GameComponentsLookup.BossLevel);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherBossLevel = matcher;
            }

            return _matcherBossLevel;
        }
    }

    static IMatcher<GameEntity> _matcherBullet;

    /// <summary>
    /// Matches entities with Bullet. Combine it through AllOf(GameMatcher.Bullet,
    /// GameMatcher.Velocity) when both are required.
    /// </summary>
    public static IMatcher<GameEntity> Bullet {
        get {
            if (_matcherBullet == null) {
                var matcher = (Matcher<GameEntity>)Matcher<GameEntity>.AllOf(GameComponentsLookup.Bullet);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherBullet = matcher;
            }

            return _matcherBullet;
        }
    }

    static IMatcher<GameEntity> _matcherBulletSalve;

    /// <summary>
    /// Matches entities with BulletSalve, independent of the Bullet matcher above.
    /// </summary>
    public static IMatcher<GameEntity> BulletSalve {
        get {
            if (_matcherBulletSalve == null) {
                var matcher = (Matcher<GameEntity>)Matcher<GameEntity>.AllOf(GameComponentsLookup.BulletSalve);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherBulletSalve = matcher;
            }

            return _matcherBulletSalve;
        }
    }

    static IMatcher<GameEntity> _matcherCamera;

    /// <summary>
    /// Matches entities with the Camera component, reusing the instance cached in the field above
    /// after the first read.
    /// </summary>
    public static IMatcher<GameEntity> Camera {
        get {
            if (_matcherCamera == null) {
                var matcher = (Matcher<GameEntity>)Matcher<GameEntity>.AllOf(GameComponentsLookup.Camera);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherCamera = matcher;
            }

            return _matcherCamera;
        }
    }

    static IMatcher<GameEntity> _matcherChangeToGameOver;

    /// <summary>
    /// Matches entities flagged with ChangeToGameOver, one of several single-index game-over
    /// matchers in this class.
    /// </summary>
    public static IMatcher<GameEntity> ChangeToGameOver {
        get {
            if (_matcherChangeToGameOver == null) {
                var matcher = (Matcher<GameEntity>)Matcher<GameEntity>.AllOf(GameComponentsLookup.ChangeToGameOver);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherChangeToGameOver = matcher;
            }

            return _matcherChangeToGameOver;
        }
    }

    static IMatcher<GameEntity> _matcherCheckGameOver;

    /// <summary>
    /// Matches entities holding CheckGameOver; CheckGameOver and ChangeToGameOver use different
    /// indices, so neither matcher accepts the other's entities.
    /// </summary>
    public static IMatcher<GameEntity> CheckGameOver {
        get {
            if (_matcherCheckGameOver == null) {
                var matcher = (Matcher<GameEntity>)Matcher<GameEntity>.AllOf(GameComponentsLookup.CheckGameOver);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherCheckGameOver = matcher;
            }

            return _matcherCheckGameOver;
        }
    }

    static IMatcher<GameEntity> _matcherClearAllGameObject;

    /// <summary>
    /// Matches entities holding ClearAllGameObject, built and cached on first access.
    /// </summary>
    public static IMatcher<GameEntity> ClearAllGameObject {
        get {
            if (_matcherClearAllGameObject == null) {
                var matcher = (Matcher<GameEntity>)Matcher<GameEntity>.AllOf(GameComponentsLookup.ClearAllGameObject);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherClearAllGameObject = matcher;
            }

            return _matcherClearAllGameObject;
        }
    }

    static IMatcher<GameEntity> _matcherCoins;

    /// <summary>
    /// Matches entities with Coins. CoinsListener has its own index, so an entity needs that
    /// separate component to match CoinsListener.
    /// </summary>
    public static IMatcher<GameEntity> Coins {
        get {
            if (_matcherCoins == null) {
                var matcher = (Matcher<GameEntity>)Matcher<GameEntity>.AllOf(GameComponentsLookup.Coins);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherCoins = matcher;
            }

            return _matcherCoins;
        }
    }

    static IMatcher<GameEntity> _matcherCoinsListener;

    /// <summary>
    /// Matches entities holding CoinsListener, regardless of whether they also hold Coins.
    /// </summary>
    public static IMatcher<GameEntity> CoinsListener {
        get {
            if (_matcherCoinsListener == null) {
                var matcher = (Matcher<GameEntity>)Matcher<GameEntity>.AllOf(GameComponentsLookup.CoinsListener);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherCoinsListener = matcher;
            }

            return _matcherCoinsListener;
        }
    }

    static IMatcher<GameEntity> _matcherColor;

    /// <summary>
    /// Matches entities with the Color component. It is distinct from the LightColor matcher
    /// further down.
    /// </summary>
    public static IMatcher<GameEntity> Color {
        get {
            if (_matcherColor == null) {
                var matcher = (Matcher<GameEntity>)Matcher<GameEntity>.AllOf(GameComponentsLookup.Color);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherColor = matcher;
            }

            return _matcherColor;
        }
    }

    static IMatcher<GameEntity> _matcherCreateBullet;

    /// <summary>
    /// Matches entities flagged with CreateBullet, using the index
    /// GameComponentsLookup.CreateBullet.
    /// </summary>
    public static IMatcher<GameEntity> CreateBullet {
        get {
            if (_matcherCreateBullet == null) {
                var matcher = (Matcher<GameEntity>)Matcher<GameEntity>.AllOf(GameComponentsLookup.CreateBullet);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherCreateBullet = matcher;
            }

            return _matcherCreateBullet;
        }
    }

    static IMatcher<GameEntity> _matcherCreatePatterns;

    /// <summary>
    /// Matches entities holding CreatePatterns; the cached instance is returned unchanged on every
    /// read after the first.
    /// </summary>
    public static IMatcher<GameEntity> CreatePatterns {
        get {
            if (_matcherCreatePatterns == null) {
                var matcher = (Matcher<GameEntity>)Matcher<GameEntity>.AllOf(GameComponentsLookup.CreatePatterns);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherCreatePatterns = matcher;
            }

            return _matcherCreatePatterns;
        }
    }

    static IMatcher<GameEntity> _matcherCreateRandomObjects;

    /// <summary>
    /// Matches entities holding CreateRandomObjects.
    /// </summary>
    public static IMatcher<GameEntity> CreateRandomObjects {
        get {
            if (_matcherCreateRandomObjects == null) {
                var matcher = (Matcher<GameEntity>)Matcher<GameEntity>.AllOf(GameComponentsLookup.CreateRandomObjects);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherCreateRandomObjects = matcher;
            }

            return _matcherCreateRandomObjects;
        }
    }

    static IMatcher<GameEntity> _matcherDestroy;

    /// <summary>
    /// Matches entities carrying Destroy. Like the other properties here, it checks presence only.
    /// </summary>
    public static IMatcher<GameEntity> Destroy {
        get {
            if (_matcherDestroy == null) {
                var matcher = (Matcher<GameEntity>)Matcher<GameEntity>.AllOf(GameComponentsLookup.Destroy);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherDestroy = matcher;
            }

            return _matcherDestroy;
        }
    }

    static IMatcher<GameEntity> _matcherDiying;

    /// <summary>
    /// Matches entities with the component spelled Diying, exactly as named in
    /// GameComponentsLookup.
    /// </summary>
    public static IMatcher<GameEntity> Diying {
        get {
            if (_matcherDiying == null) {
                var matcher = (Matcher<GameEntity>)Matcher<GameEntity>.AllOf(GameComponentsLookup.Diying);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherDiying = matcher;
            }

            return _matcherDiying;
        }
    }

    static IMatcher<GameEntity> _matcherEndRotation;

    /// <summary>
    /// Matches entities carrying EndRotation, separate from the Rotate, Rotation and RotateAround
    /// matchers.
    /// </summary>
    public static IMatcher<GameEntity> EndRotation {
        get {
            if (_matcherEndRotation == null) {
                var matcher = (Matcher<GameEntity>)Matcher<GameEntity>.AllOf(GameComponentsLookup.EndRotation);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherEndRotation = matcher;
            }

            return _matcherEndRotation;
        }
    }

    static IMatcher<GameEntity> _matcherEnemy;

    /// <summary>
    /// Matches entities with Enemy. An entity with Enemy and Health matches here; narrowing to both
    /// needs AllOf.
    /// </summary>
    public static IMatcher<GameEntity> Enemy {
        get {
            if (_matcherEnemy == null) {
                var matcher = (Matcher<GameEntity>)Matcher<GameEntity>.AllOf(GameComponentsLookup.Enemy);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherEnemy = matcher;
            }

            return _matcherEnemy;
        }
    }

    static IMatcher<GameEntity> _matcherEquippedGun;

    /// <summary>
    /// Matches entities holding EquippedGun.
    /// </summary>
    public static IMatcher<GameEntity> EquippedGun {
        get {
            if (_matcherEquippedGun == null) {
                var matcher = (Matcher<GameEntity>)Matcher<GameEntity>.AllOf(GameComponentsLookup.EquippedGun);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherEquippedGun = matcher;
            }

            return _matcherEquippedGun;
        }
    }

    static IMatcher<GameEntity> _matcherExecuteGameOver;

    /// <summary>
    /// Matches entities flagged with ExecuteGameOver.
    /// </summary>
    public static IMatcher<GameEntity> ExecuteGameOver {
        get {
            if (_matcherExecuteGameOver == null) {
                var matcher = (Matcher<GameEntity>)Matcher<GameEntity>.AllOf(GameComponentsLookup.ExecuteGameOver);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherExecuteGameOver = matcher;
            }

            return _matcherExecuteGameOver;
        }
    }

    static IMatcher<GameEntity> _matcherFever;

    /// <summary>
    /// Matches entities with Fever. FeverListener and FxFeverAura each need their own separate
    /// component.
    /// </summary>
    public static IMatcher<GameEntity> Fever {
        get {
            if (_matcherFever == null) {
                var matcher = (Matcher<GameEntity>)Matcher<GameEntity>.AllOf(GameComponentsLookup.Fever);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherFever = matcher;
            }

            return _matcherFever;
        }
    }

    static IMatcher<GameEntity> _matcherFeverListener;

    /// <summary>
    /// Matches entities holding FeverListener, independent of whether Fever is present.
    /// </summary>
    public static IMatcher<GameEntity> FeverListener {
        get {
            if (_matcherFeverListener == null) {
                var matcher = (Matcher<GameEntity>)Matcher<GameEntity>.AllOf(GameComponentsLookup.FeverListener);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherFeverListener = matcher;
            }

            return _matcherFeverListener;
        }
    }

    static IMatcher<GameEntity> _matcherFire;

    /// <summary>
    /// Matches entities carrying Fire.
    /// </summary>
    public static IMatcher<GameEntity> Fire {
        get {
            if (_matcherFire == null) {
                var matcher = (Matcher<GameEntity>)Matcher<GameEntity>.AllOf(GameComponentsLookup.Fire);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherFire = matcher;
            }

            return _matcherFire;
        }
    }

    static IMatcher<GameEntity> _matcherFxFeverAura;

    /// <summary>
    /// Matches entities holding FxFeverAura.
    /// </summary>
    public static IMatcher<GameEntity> FxFeverAura {
        get {
            if (_matcherFxFeverAura == null) {
                var matcher = (Matcher<GameEntity>)Matcher<GameEntity>.AllOf(GameComponentsLookup.FxFeverAura);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherFxFeverAura = matcher;
            }

            return _matcherFxFeverAura;
        }
    }

    static IMatcher<GameEntity> _matcherGameDifficulty;

    /// <summary>
    /// Matches entities with GameDifficulty, cached after first use like every other property here.
    /// </summary>
    public static IMatcher<GameEntity> GameDifficulty {
        get {
            if (_matcherGameDifficulty == null) {
                var matcher = (Matcher<GameEntity>)Matcher<GameEntity>.AllOf(GameComponentsLookup.GameDifficulty);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherGameDifficulty = matcher;
            }

            return _matcherGameDifficulty;
        }
    }

    static IMatcher<GameEntity> _matcherGameLevel;

    /// <summary>
    /// Matches entities holding GameLevel, a different index from AllLevel, BonusLevel and
    /// BossLevel.
    /// </summary>
    public static IMatcher<GameEntity> GameLevel {
        get {
            if (_matcherGameLevel == null) {
                var matcher = (Matcher<GameEntity>)Matcher<GameEntity>.AllOf(GameComponentsLookup.GameLevel);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherGameLevel = matcher;
            }

            return _matcherGameLevel;
        }
    }

    static IMatcher<GameEntity> _matcherGameSpeed;

    /// <summary>
    /// Matches entities with GameSpeed.
    /// </summary>
    public static IMatcher<GameEntity> GameSpeed {
        get {
            if (_matcherGameSpeed == null) {
                var matcher = (Matcher<GameEntity>)Matcher<GameEntity>.AllOf(GameComponentsLookup.GameSpeed);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherGameSpeed = matcher;
            }

            return _matcherGameSpeed;
        }
    }

    static IMatcher<GameEntity> _matcherGameState;

    /// <summary>
    /// Matches entities holding GameState. It does not require GameStateListener.
    /// </summary>
    public static IMatcher<GameEntity> GameState {
        get {
            if (_matcherGameState == null) {
                var matcher = (Matcher<GameEntity>)Matcher<GameEntity>.AllOf(GameComponentsLookup.GameState);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherGameState = matcher;
            }

            return _matcherGameState;
        }
    }

    static IMatcher<GameEntity> _matcherGameStateListener;

    /// <summary>
    /// Matches entities holding GameStateListener.
    /// </summary>
    public static IMatcher<GameEntity> GameStateListener {
        get {
            if (_matcherGameStateListener == null) {
                var matcher = (Matcher<GameEntity>)Matcher<GameEntity>.AllOf(GameComponentsLookup.GameStateListener);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherGameStateListener = matcher;
            }

            return _matcherGameStateListener;
        }
    }

    static IMatcher<GameEntity> _matcherHealth;

    /// <summary>
    /// Matches entities with Health; the component's value is not inspected, so an entity with a
    /// zero value still matches.
    /// </summary>
    public static IMatcher<GameEntity> Health {
        get {
            if (_matcherHealth == null) {
                var matcher = (Matcher<GameEntity>)Matcher<GameEntity>.AllOf(GameComponentsLookup.Health);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherHealth = matcher;
            }

            return _matcherHealth;
        }
    }

    static IMatcher<GameEntity> _matcherHittingByPlayer;

    /// <summary>
    /// Matches entities flagged with HittingByPlayer.
    /// </summary>
    public static IMatcher<GameEntity> HittingByPlayer {
        get {
            if (_matcherHittingByPlayer == null) {
                var matcher = (Matcher<GameEntity>)Matcher<GameEntity>.AllOf(GameComponentsLookup.HittingByPlayer);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherHittingByPlayer = matcher;
            }

            return _matcherHittingByPlayer;
        }
    }

    static IMatcher<GameEntity> _matcherHostage;

    /// <summary>
    /// Matches entities with Hostage.
    /// </summary>
    public static IMatcher<GameEntity> Hostage {
        get {
            if (_matcherHostage == null) {
                var matcher = (Matcher<GameEntity>)Matcher<GameEntity>.AllOf(GameComponentsLookup.Hostage);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherHostage = matcher;
            }

            return _matcherHostage;
        }
    }

    static IMatcher<GameEntity> _matcherLevelPlayerShoot;

    /// <summary>
    /// Matches entities holding LevelPlayerShoot.
    /// </summary>
    public static IMatcher<GameEntity> LevelPlayerShoot {
        get {
            if (_matcherLevelPlayerShoot == null) {
                var matcher = (Matcher<GameEntity>)Matcher<GameEntity>.AllOf(GameComponentsLookup.LevelPlayerShoot);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherLevelPlayerShoot = matcher;
            }

            return _matcherLevelPlayerShoot;
        }
    }

    static IMatcher<GameEntity> _matcherLevelPlayerShootListener;

    /// <summary>
    /// Matches entities holding LevelPlayerShootListener, a separate index from LevelPlayerShoot.
    /// </summary>
    public static IMatcher<GameEntity> LevelPlayerShootListener {
        get {
            if (_matcherLevelPlayerShootListener == null) {
                var matcher = (Matcher<GameEntity>)Matcher<GameEntity>.AllOf(GameComponentsLookup.LevelPlayerShootListener);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherLevelPlayerShootListener = matcher;
            }

            return _matcherLevelPlayerShootListener;
        }
    }

    static IMatcher<GameEntity> _matcherLevelScore;

    /// <summary>
    /// Matches entities with LevelScore, distinct from the Score matcher further down.
    /// </summary>
    public static IMatcher<GameEntity> LevelScore {
        get {
            if (_matcherLevelScore == null) {
                var matcher = (Matcher<GameEntity>)Matcher<GameEntity>.AllOf(GameComponentsLookup.LevelScore);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherLevelScore = matcher;
            }

            return _matcherLevelScore;
        }
    }

    static IMatcher<GameEntity> _matcherLevelScoreListener;

    /// <summary>
    /// Matches entities holding LevelScoreListener.
    /// </summary>
    public static IMatcher<GameEntity> LevelScoreListener {
        get {
            if (_matcherLevelScoreListener == null) {
                var matcher = (Matcher<GameEntity>)Matcher<GameEntity>.AllOf(GameComponentsLookup.LevelScoreListener);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherLevelScoreListener = matcher;
            }

            return _matcherLevelScoreListener;
        }
    }

    static IMatcher<GameEntity> _matcherLightColor;

    /// <summary>
    /// Matches entities with LightColor.
    /// </summary>
    public static IMatcher<GameEntity> LightColor {
        get {
            if (_matcherLightColor == null) {
                var matcher = (Matcher<GameEntity>)Matcher<GameEntity>.AllOf(GameComponentsLookup.LightColor);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherLightColor = matcher;
            }

            return _matcherLightColor;
        }
    }

    static IMatcher<GameEntity> _matcherLineRenderer;

    /// <summary>
    /// Matches entities with the LineRenderer component.
    /// </summary>
    public static IMatcher<GameEntity> LineRenderer {
        get {
            if (_matcherLineRenderer == null) {
                var matcher = (Matcher<GameEntity>)Matcher<GameEntity>.AllOf(GameComponentsLookup.LineRenderer);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherLineRenderer = matcher;
            }

            return _matcherLineRenderer;
        }
    }

    static IMatcher<GameEntity> _matcherMainLight;

    /// <summary>
    /// Matches entities holding MainLight; SecondaryLight has its own matcher further down.
    /// </summary>
    public static IMatcher<GameEntity> MainLight {
        get {
            if (_matcherMainLight == null) {
                var matcher = (Matcher<GameEntity>)Matcher<GameEntity>.AllOf(GameComponentsLookup.MainLight);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherMainLight = matcher;
            }

            return _matcherMainLight;
        }
    }

    static IMatcher<GameEntity> _matcherNewWave;

    /// <summary>
    /// Matches entities flagged with NewWave.
    /// </summary>
    public static IMatcher<GameEntity> NewWave {
        get {
            if (_matcherNewWave == null) {
                var matcher = (Matcher<GameEntity>)Matcher<GameEntity>.AllOf(GameComponentsLookup.NewWave);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherNewWave = matcher;
            }

            return _matcherNewWave;
        }
    }

    static IMatcher<GameEntity> _matcherNextLevel;

    /// <summary>
    /// Matches entities flagged with NextLevel.
    /// </summary>
    public static IMatcher<GameEntity> NextLevel {
        get {
            if (_matcherNextLevel == null) {
                var matcher = (Matcher<GameEntity>)Matcher<GameEntity>.AllOf(GameComponentsLookup.NextLevel);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherNextLevel = matcher;
            }

            return _matcherNextLevel;
        }
    }

    static IMatcher<GameEntity> _matcherObject;

    /// <summary>
    /// Matches entities with the component named Object. The static property of that name is
    /// reached as GameMatcher.Object.
    /// </summary>
    public static IMatcher<GameEntity> Object {
        get {
            if (_matcherObject == null) {
                var matcher = (Matcher<GameEntity>)Matcher<GameEntity>.AllOf(GameComponentsLookup.Object);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherObject = matcher;
            }

            return _matcherObject;
        }
    }

    static IMatcher<GameEntity> _matcherPausePlayerRotate;

    /// <summary>
    /// Matches entities holding PausePlayerRotate.
    /// </summary>
    public static IMatcher<GameEntity> PausePlayerRotate {
        get {
            if (_matcherPausePlayerRotate == null) {
                var matcher = (Matcher<GameEntity>)Matcher<GameEntity>.AllOf(GameComponentsLookup.PausePlayerRotate);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherPausePlayerRotate = matcher;
            }

            return _matcherPausePlayerRotate;
        }
    }

    static IMatcher<GameEntity> _matcherPerfect;

    /// <summary>
    /// Matches entities flagged with Perfect.
    /// </summary>
    public static IMatcher<GameEntity> Perfect {
        get {
            if (_matcherPerfect == null) {
                var matcher = (Matcher<GameEntity>)Matcher<GameEntity>.AllOf(GameComponentsLookup.Perfect);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherPerfect = matcher;
            }

            return _matcherPerfect;
        }
    }

    static IMatcher<GameEntity> _matcherPlayer;

    /// <summary>
    /// Matches entities with Player. Pair it with Position through AllOf when both must be present.
    /// </summary>
    public static IMatcher<GameEntity> Player {
        get {
            if (_matcherPlayer == null) {
                var matcher = (Matcher<GameEntity>)Matcher<GameEntity>.AllOf(GameComponentsLookup.Player);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherPlayer = matcher;
            }

            return _matcherPlayer;
        }
    }

    static IMatcher<GameEntity> _matcherPosition;

    /// <summary>
    /// Matches entities that have Position. An entity with Position and Velocity matches, as does
    /// one with Position alone; one with only Velocity does not.
    /// </summary>
    public static IMatcher<GameEntity> Position {
        get {
            if (_matcherPosition == null) {
                var matcher = (Matcher<GameEntity>)Matcher<GameEntity>.AllOf(GameComponentsLookup.Position);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherPosition = matcher;
            }

            return _matcherPosition;
        }
    }

    static IMatcher<GameEntity> _matcherProperty;

    /// <summary>
    /// Matches entities with the component named Property.
    /// </summary>
    public static IMatcher<GameEntity> Property {
        get {
            if (_matcherProperty == null) {
                var matcher = (Matcher<GameEntity>)Matcher<GameEntity>.AllOf(GameComponentsLookup.Property);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherProperty = matcher;
            }

            return _matcherProperty;
        }
    }

    static IMatcher<GameEntity> _matcherRotateAround;

    /// <summary>
    /// Matches entities holding RotateAround, independent of the Rotate matcher below.
    /// </summary>
    public static IMatcher<GameEntity> RotateAround {
        get {
            if (_matcherRotateAround == null) {
                var matcher = (Matcher<GameEntity>)Matcher<GameEntity>.AllOf(GameComponentsLookup.RotateAround);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherRotateAround = matcher;
            }

            return _matcherRotateAround;
        }
    }

    static IMatcher<GameEntity> _matcherRotate;

    /// <summary>
    /// Matches entities with Rotate. It uses a different index from Rotation, so the two accept
    /// different entities.
    /// </summary>
    public static IMatcher<GameEntity> Rotate {
        get {
            if (_matcherRotate == null) {
                var matcher = (Matcher<GameEntity>)Matcher<GameEntity>.AllOf(GameComponentsLookup.Rotate);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherRotate = matcher;
            }

            return _matcherRotate;
        }
    }

    static IMatcher<GameEntity> _matcherRotation;

    /// <summary>
    /// Matches entities with Rotation.
    /// </summary>
    public static IMatcher<GameEntity> Rotation {
        get {
            if (_matcherRotation == null) {
                var matcher = (Matcher<GameEntity>)Matcher<GameEntity>.AllOf(GameComponentsLookup.Rotation);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherRotation = matcher;
            }

            return _matcherRotation;
        }
    }

    static IMatcher<GameEntity> _matcherScale;

    /// <summary>
    /// Matches entities with Scale.
    /// </summary>
    public static IMatcher<GameEntity> Scale {
        get {
            if (_matcherScale == null) {
                var matcher = (Matcher<GameEntity>)Matcher<GameEntity>.AllOf(GameComponentsLookup.Scale);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherScale = matcher;
            }

            return _matcherScale;
        }
    }

    static IMatcher<GameEntity> _matcherScore;

    /// <summary>
    /// Matches entities with Score; ScoreListener must be requested separately.
    /// </summary>
    public static IMatcher<GameEntity> Score {
        get {
            if (_matcherScore == null) {
                var matcher = (Matcher<GameEntity>)Matcher<GameEntity>.AllOf(GameComponentsLookup.Score);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherScore = matcher;
            }

            return _matcherScore;
        }
    }

    static IMatcher<GameEntity> _matcherScoreListener;

    /// <summary>
    /// Matches entities holding ScoreListener.
    /// </summary>
    public static IMatcher<GameEntity> ScoreListener {
        get {
            if (_matcherScoreListener == null) {
                var matcher = (Matcher<GameEntity>)Matcher<GameEntity>.AllOf(GameComponentsLookup.ScoreListener);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherScoreListener = matcher;
            }

            return _matcherScoreListener;
        }
    }

    static IMatcher<GameEntity> _matcherSecondaryLight;

    /// <summary>
    /// Matches entities with SecondaryLight.
    /// </summary>
    public static IMatcher<GameEntity> SecondaryLight {
        get {
            if (_matcherSecondaryLight == null) {
                var matcher = (Matcher<GameEntity>)Matcher<GameEntity>.AllOf(GameComponentsLookup.SecondaryLight);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherSecondaryLight = matcher;
            }

            return _matcherSecondaryLight;
        }
    }

    static IMatcher<GameEntity> _matcherSprite;

    /// <summary>
    /// Matches entities with Sprite. To accept either Sprite or TextMesh, use
    /// AnyOf(GameMatcher.Sprite, GameMatcher.TextMesh).
    /// </summary>
    public static IMatcher<GameEntity> Sprite {
        get {
            if (_matcherSprite == null) {
                var matcher = (Matcher<GameEntity>)Matcher<GameEntity>.AllOf(GameComponentsLookup.Sprite);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherSprite = matcher;
            }

            return _matcherSprite;
        }
    }

    static IMatcher<GameEntity> _matcherStrength;

    /// <summary>
    /// Matches entities with Strength.
    /// </summary>
    public static IMatcher<GameEntity> Strength {
        get {
            if (_matcherStrength == null) {
                var matcher = (Matcher<GameEntity>)Matcher<GameEntity>.AllOf(GameComponentsLookup.Strength);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherStrength = matcher;
            }

            return _matcherStrength;
        }
    }

    static IMatcher<GameEntity> _matcherTextMesh;

    /// <summary>
    /// Matches entities with TextMesh.
    /// </summary>
    public static IMatcher<GameEntity> TextMesh {
        get {
            if (_matcherTextMesh == null) {
                var matcher = (Matcher<GameEntity>)Matcher<GameEntity>.AllOf(GameComponentsLookup.TextMesh);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherTextMesh = matcher;
            }

            return _matcherTextMesh;
        }
    }

    static IMatcher<GameEntity> _matcherTimerDestroy;

    /// <summary>
    /// Matches entities holding TimerDestroy, which is separate from the Destroy matcher, so
    /// neither accepts the other's entities.
    /// </summary>
    public static IMatcher<GameEntity> TimerDestroy {
        get {
            if (_matcherTimerDestroy == null) {
                var matcher = (Matcher<GameEntity>)Matcher<GameEntity>.AllOf(GameComponentsLookup.TimerDestroy);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherTimerDestroy = matcher;
            }

            return _matcherTimerDestroy;
        }
    }

    static IMatcher<GameEntity> _matcherTweening;

    /// <summary>
    /// Matches entities flagged with Tweening.
    /// </summary>
    public static IMatcher<GameEntity> Tweening {
        get {
            if (_matcherTweening == null) {
                var matcher = (Matcher<GameEntity>)Matcher<GameEntity>.AllOf(GameComponentsLookup.Tweening);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherTweening = matcher;
            }

            return _matcherTweening;
        }
    }

    static IMatcher<GameEntity> _matcherVelocity;

    /// <summary>
    /// Matches entities with Velocity. An entity holding Velocity without Position still matches.
    /// </summary>
    public static IMatcher<GameEntity> Velocity {
        get {
            if (_matcherVelocity == null) {
                var matcher = (Matcher<GameEntity>)Matcher<GameEntity>.AllOf(GameComponentsLookup.Velocity);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherVelocity = matcher;
            }

            return _matcherVelocity;
        }
    }

    static IMatcher<GameEntity> _matcherView;

    /// <summary>
    /// Matches entities with View, the last of the cached single-component matchers.
    /// </summary>
    public static IMatcher<GameEntity> View {
        get {
            if (_matcherView == null) {
                var matcher = (Matcher<GameEntity>)Matcher<GameEntity>.AllOf(GameComponentsLookup.View);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherView = matcher;
            }

            return _matcherView;
        }
    }

    /// <summary>
    /// Builds a new matcher that requires every listed component index. For example,
    /// AllOf(GameComponentsLookup.Position, GameComponentsLookup.Velocity) matches only entities
    /// holding both. Unlike the properties above, the result is not cached and gets no names here,
    /// and the returned IAllOfMatcher can be narrowed further with AnyOf or NoneOf.
    /// </summary>
    public static IAllOfMatcher<GameEntity> AllOf(params int[] indices) {
        return Matcher<GameEntity>.AllOf(indices);
    }

    /// <summary>
    /// Combines existing matchers, such as the cached properties above, into one that requires all
    /// of their components. For example, AllOf(GameMatcher.Enemy, GameMatcher.Health) rejects an
    /// Enemy entity that lacks Health. Each call returns a new matcher.
    /// </summary>
    public static IAllOfMatcher<GameEntity> AllOf(params IMatcher<GameEntity>[] matchers) {
        return Matcher<GameEntity>.AllOf(matchers);
    }

    /// <summary>
    /// Builds a new matcher that accepts entities holding at least one listed index. With the Enemy
    /// and Hostage indices, an entity holding only Hostage matches and an entity holding neither
    /// does not.
    /// </summary>
    public static IAnyOfMatcher<GameEntity> AnyOf(params int[] indices) {
        return Matcher<GameEntity>.AnyOf(indices);
    }

    /// <summary>
    /// Matcher-based form of AnyOf. For example, AnyOf(GameMatcher.Sprite, GameMatcher.TextMesh)
    /// accepts an entity with either component, and the returned IAnyOfMatcher can be narrowed
    /// further with NoneOf.
    /// </summary>
    public static IAnyOfMatcher<GameEntity> AnyOf(params IMatcher<GameEntity>[] matchers) {
        return Matcher<GameEntity>.AnyOf(matchers);
    }
}
