/*
 * Gives each game entity typed access to 66 component slots, numbered 0 to 65, on top of the
 * Entitas Entity base class. The 43 components that carry data each get a getter, a has-check and
 * Add, Replace and Remove methods; Add and Replace take an instance from CreateComponent, fill its
 * fields from the arguments and hand it to AddComponent or ReplaceComponent at the same slot. The
 * 23 components with no arguments are bool properties whose setter attaches a pooled or shared
 * static instance on true and detaches it on false. The slot number is the only link between a
 * member and its component, so every member of one component must use the same number.
 */
using UnityEngine;
using Entitas;
using Entitas.CodeGeneration.Attributes;

/// <summary>
/// Sealed, so every typed member of a game entity is declared here; storage, the per-slot component
/// pools and the add, replace and remove notifications come from the Entitas Entity base class.
/// </summary>
public sealed class GameEntity : Entity, ITimerDestroyEntity {

    // AllLevel
    public AllLevelComponent allLevel { get { return (AllLevelComponent)GetComponent(0); } }
    /// <summary>
    /// This check decides which other member may be called: the getter and RemoveAllLevel need it
    /// true, AddAllLevel needs it false, and ReplaceAllLevel works either way.
    /// </summary>
    public bool hasAllLevel { get { return HasComponent(0); } }

    /// <summary>
    /// Builds the component before attaching it. For example, AddAllLevel(12) on an entity without
    /// slot 0 leaves allLevel.total equal to 12 and hasAllLevel true; calling it a second time
    /// fails because the slot is already filled.
    /// </summary>
    public void AddAllLevel(int newTotal) {
        var index = 0;
        // CreateComponent hands back an instance from slot 0's pool when one is there, or a new
        // one otherwise; that is why total is always written next, so no value left by an earlier
        // owner of a pooled instance survives.
        var component = CreateComponent<AllLevelComponent>(index);
        component.total = newTotal;
        // The field is set before the component is attached, so anything notified of the add
        // already reads the new total rather than a stale one.
        AddComponent(index, component);
    }

    /// <summary>
    /// A new component takes the place of the old one instead of the old one being edited, so the
    /// change is reported as a replacement and the old instance can return to the pool; this also
    /// fills slot 0 when it was empty.
    /// </summary>
    public void ReplaceAllLevel(int newTotal) {
        var index = 0;
        var component = CreateComponent<AllLevelComponent>(index);
        component.total = newTotal;
        // Must use the same index as AddAllLevel and the getter; a different number here would
        // write the component into another component's slot.
        ReplaceComponent(index, component);
    }

    public void RemoveAllLevel() {
        // Needs slot 0 to be filled; afterwards hasAllLevel is false and the getter can no longer
        // be read.
        RemoveComponent(0);
    }

    // Animation
    public bool isAnimation {
        // Presence in slot 1 is the whole state of this flag; no field of the component is ever
        // read.
        get { return HasComponent(1); }
        set {
            // The equality guard makes repeated assignments harmless: true on an entity that
            // already has slot 1 does nothing where a second AddComponent would fail, and false on
            // an empty slot skips RemoveComponent, which would also fail.
            if (value != isAnimation) {
                var index = 1;
                if (value) {
                    // The pool is fetched only when the flag goes from false to true, so reading
                    // or re-setting an unchanged flag costs no pool access.
                    var componentPool = GetComponentPool(index);
                    // Prefers a pooled instance; with an empty pool (Count == 0) it falls back to
                    // the single static animationComponent. The setter never writes to the
                    // instance, so one object can sit on many entities at the same time.
                    var component = componentPool.Count > 0 ? componentPool.Pop() : animationComponent;
                    AddComponent(index, component);
                } else {
                    // RemoveComponent pushes the detached instance into slot 1's pool, which is
                    // where the next true assignment can take it back from.
                    RemoveComponent(index);
                }
            }
        }
    }

    // AnimShoot
    public bool isAnimShoot {
        // Same pattern at slot 2, with its own static fallback animShootComponent; a flag wired to
        // the wrong slot would report another component's presence as its own.
        get { return HasComponent(2); }
        set {
            if (value != isAnimShoot) {
                var index = 2;
                if (value) {
                    var componentPool = GetComponentPool(index);
                    // For example, with slot 2's pool holding one instance, isAnimShoot = true
                    // pops it and the pool count drops to 0; the next entity set to true then
                    // receives the static instance.
                    var component = componentPool.Count > 0 ? componentPool.Pop() : animShootComponent;
                    AddComponent(index, component);
                } else {
                    RemoveComponent(index);
                }
            }
        }
    }

    // Asset
    public AssetComponent asset { get { return (AssetComponent)GetComponent(3); } }
    public bool hasAsset { get { return HasComponent(3); } }

    /// <summary>
    /// Stores the given string as the name; Add fails when slot 3 is already filled, so code that
    /// may run twice on the same entity should use ReplaceAsset instead.
    /// </summary>
    public void AddAsset(string newName) {
        var index = 3;
        var component = CreateComponent<AssetComponent>(index);
        component.name = newName;
        AddComponent(index, component);
    }

    /// <summary>
    /// To change the name, call this rather than assigning asset.name directly; a direct assignment
    /// changes the value without going through ReplaceComponent, so nothing is notified.
    /// </summary>
    public void ReplaceAsset(string newName) {
        var index = 3;
        var component = CreateComponent<AssetComponent>(index);
        component.name = newName;
        ReplaceComponent(index, component);
    }

    public void RemoveAsset() {
        RemoveComponent(3);
    }

    // AssetGun
    public AssetGunComponent assetGun { get { return (AssetGunComponent)GetComponent(4); } }
    public bool hasAssetGun { get { return HasComponent(4); } }

    /// <summary>
    /// Uses its own slot 4, apart from Asset at slot 3, so one entity can carry both names at once
    /// and replacing one leaves the other untouched.
    /// </summary>
    public void AddAssetGun(string newName) {
        var index = 4;
        var component = CreateComponent<AssetGunComponent>(index);
        component.name = newName;
        AddComponent(index, component);
    }

    public void ReplaceAssetGun(string newName) {
        var index = 4;
        var component = CreateComponent<AssetGunComponent>(index);
        component.name = newName;
        ReplaceComponent(index, component);
    }

    public void RemoveAssetGun() {
        RemoveComponent(4);
    }

    // BonusLevel
    public bool isBonusLevel {
        get { return HasComponent(5); }
        set {
            // Setting isBonusLevel to false removes slot 5, and setting it to true again attaches
            // whatever slot 5's pool holds, or the static bonusLevelComponent.
            if (value != isBonusLevel) {
                var index = 5;
                if (value) {
                    var componentPool = GetComponentPool(index);
                    var component = componentPool.Count > 0 ? componentPool.Pop() : bonusLevelComponent;
                    AddComponent(index, component);
                } else {
                    RemoveComponent(index);
                }
            }
        }
    }

    // BossLevel
    public bool isBossLevel {
        get { return HasComponent(6); }
        set {
            // Slot 6 is independent of slot 5, so an entity can carry both isBossLevel and
            // isBonusLevel; nothing here keeps them exclusive.
            if (value != isBossLevel) {
                var index = 6;
                if (value) {
                    var componentPool = GetComponentPool(index);
                    var component = componentPool.Count > 0 ? componentPool.Pop() : bossLevelComponent;
                    AddComponent(index, component);
                } else {
                    RemoveComponent(index);
                }
            }
        }
    }

    // Bullet
    public bool isBullet {
        get { return HasComponent(7); }
        set {
            // For example, isBullet = true; isBullet = true; attaches slot 7 once and the second
            // assignment does nothing; isBullet = false then removes it, and a further false is
            // again a no-op.
            if (value != isBullet) {
                var index = 7;
                if (value) {
                    var componentPool = GetComponentPool(index);
                    var component = componentPool.Count > 0 ? componentPool.Pop() : bulletComponent;
                    AddComponent(index, component);
                } else {
                    RemoveComponent(index);
                }
            }
        }
    }

    // BulletSalve
    public BulletSalveComponent bulletSalve { get { return (BulletSalveComponent)GetComponent(8); } }
    public bool hasBulletSalve { get { return HasComponent(8); } }

    /// <summary>
    /// The count is stored exactly as passed; nothing here checks its range, so 0 or negative
    /// counts are kept as given.
    /// </summary>
    public void AddBulletSalve(int newCount) {
        var index = 8;
        var component = CreateComponent<BulletSalveComponent>(index);
        component.count = newCount;
        AddComponent(index, component);
    }

    /// <summary>
    /// For example, ReplaceBulletSalve(bulletSalve.count - 1) on a count of 3 attaches a new
    /// component whose count is 2.
    /// </summary>
    public void ReplaceBulletSalve(int newCount) {
        var index = 8;
        var component = CreateComponent<BulletSalveComponent>(index);
        component.count = newCount;
        ReplaceComponent(index, component);
    }

    public void RemoveBulletSalve() {
        RemoveComponent(8);
    }

    // Camera
    public bool isCamera {
        get { return HasComponent(9); }
        set {
            // As with every flag here, the setter reads isCamera first, so the property's value
            // before the assignment decides whether any component is added or removed.
            if (value != isCamera) {
                var index = 9;
                if (value) {
                    var componentPool = GetComponentPool(index);
                    var component = componentPool.Count > 0 ? componentPool.Pop() : cameraComponent;
                    AddComponent(index, component);
                } else {
                    RemoveComponent(index);
                }
            }
        }
    }

    // ChangeToGameOver
    public ChangeToGameOverComponent changeToGameOver { get { return (ChangeToGameOverComponent)GetComponent(10); } }
    public bool hasChangeToGameOver { get { return HasComponent(10); } }

    /// <summary>
    /// The timer is a float stored as given; this member only records it and never counts it down.
    /// </summary>
    public void AddChangeToGameOver(float newTimer) {
        var index = 10;
        var component = CreateComponent<ChangeToGameOverComponent>(index);
        component.timer = newTimer;
        AddComponent(index, component);
    }

    /// <summary>
    /// Updating the timer through this method routes the change through ReplaceComponent, so
    /// anything watching slot 10 hears of it, unlike writing changeToGameOver.timer directly.
    /// </summary>
    public void ReplaceChangeToGameOver(float newTimer) {
        var index = 10;
        var component = CreateComponent<ChangeToGameOverComponent>(index);
        component.timer = newTimer;
        ReplaceComponent(index, component);
    }

    public void RemoveChangeToGameOver() {
        RemoveComponent(10);
    }

    // CheckGameOver
    public CheckGameOverComponent checkGameOver { get { return (CheckGameOverComponent)GetComponent(11); } }
    public bool hasCheckGameOver { get { return HasComponent(11); } }

    /// <summary>
    /// Same shape as ChangeToGameOver but kept in slot 11, so one entity can hold both with
    /// independent timer values.
    /// </summary>
    public void AddCheckGameOver(float newTimer) {
        var index = 11;
        var component = CreateComponent<CheckGameOverComponent>(index);
        component.timer = newTimer;
        AddComponent(index, component);
    }

    public void ReplaceCheckGameOver(float newTimer) {
        var index = 11;
        var component = CreateComponent<CheckGameOverComponent>(index);
        component.timer = newTimer;
        ReplaceComponent(index, component);
    }

    public void RemoveCheckGameOver() {
        RemoveComponent(11);
    }

    // ClearAllGameObject
    public bool isClearAllGameObject {
        get { return HasComponent(12); }
        set {
            if (value != isClearAllGameObject) {
                var index = 12;
                if (value) {
                    var componentPool = GetComponentPool(index);
                    // Falls back to the static clearAllGameObjectComponent only when slot 12's
                    // pool is empty.
                    var component = componentPool.Count > 0 ? componentPool.Pop() : clearAllGameObjectComponent;
                    AddComponent(index, component);
                } else {
                    RemoveComponent(index);
                }
            }
        }
    }

    // Coins
    public CoinsComponent coins { get { return (CoinsComponent)GetComponent(13); } }
    public bool hasCoins { get { return HasComponent(13); } }

    /// <summary>
    /// The int value is stored unchanged; no clamping, so values below zero are kept.
    /// </summary>
    public void AddCoins(int newValue) {
        var index = 13;
        var component = CreateComponent<CoinsComponent>(index);
        component.value = newValue;
        AddComponent(index, component);
    }

    /// <summary>
    /// For example, ReplaceCoins(coins.value + 5) on 10 attaches a new component holding 15 and
    /// reports the change, while the previous instance can go back to the pool.
    /// </summary>
    public void ReplaceCoins(int newValue) {
        var index = 13;
        var component = CreateComponent<CoinsComponent>(index);
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveCoins() {
        RemoveComponent(13);
    }

    // CoinsListener
    public CoinsListenerComponent coinsListener { get { return (CoinsListenerComponent)GetComponent(14); } }
    public bool hasCoinsListener { get { return HasComponent(14); } }

    /// <summary>
    /// Keeps the reference it is given, not a copy of the listener; a null argument is stored as
    /// null, since nothing here checks it.
    /// </summary>
    public void AddCoinsListener(ICoinsListener newListener) {
        var index = 14;
        var component = CreateComponent<CoinsListenerComponent>(index);
        component.listener = newListener;
        AddComponent(index, component);
    }

    /// <summary>
    /// Replacing puts the new listener in place of the old one; slot 14 holds one listener at a
    /// time.
    /// </summary>
    public void ReplaceCoinsListener(ICoinsListener newListener) {
        var index = 14;
        var component = CreateComponent<CoinsListenerComponent>(index);
        component.listener = newListener;
        ReplaceComponent(index, component);
    }

    public void RemoveCoinsListener() {
        RemoveComponent(14);
    }

    // Color
    public ColorComponent color { get { return (ColorComponent)GetComponent(15); } }
    public bool hasColor { get { return HasComponent(15); } }

    /// <summary>
    /// Color is a struct, so the value is copied into the component; later changes to the caller's
    /// variable do not reach it.
    /// </summary>
    public void AddColor(Color newValue) {
        var index = 15;
        var component = CreateComponent<ColorComponent>(index);
        component.value = newValue;
        AddComponent(index, component);
    }

    public void ReplaceColor(Color newValue) {
        var index = 15;
        var component = CreateComponent<ColorComponent>(index);
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveColor() {
        RemoveComponent(15);
    }

    // CreateBullet
    public CreateBulletComponent createBullet { get { return (CreateBulletComponent)GetComponent(16); } }
    public bool hasCreateBullet { get { return HasComponent(16); } }

    /// <summary>
    /// All five fields are written before AddComponent, so a pooled instance keeps none of its
    /// previous owner's timer, position, direction, owner or strength.
    /// </summary>
    public void AddCreateBullet(float newTimer, Vector3 newPosition, Vector3 newDirection, string newOwner, int newStrength) {
        var index = 16;
        var component = CreateComponent<CreateBulletComponent>(index);
        component.timer = newTimer;
        // Vector3 is a struct, so position and direction are copies of the arguments, not links to
        // the caller's vectors.
        component.position = newPosition;
        component.direction = newDirection;
        component.owner = newOwner;
        component.strength = newStrength;
        AddComponent(index, component);
    }

    /// <summary>
    /// Every field has to be passed again even to change one; pass the current values for the rest,
    /// for example ReplaceCreateBullet(createBullet.timer - 0.1f, createBullet.position,
    /// createBullet.direction, createBullet.owner, createBullet.strength) to lower only the timer.
    /// </summary>
    public void ReplaceCreateBullet(float newTimer, Vector3 newPosition, Vector3 newDirection, string newOwner, int newStrength) {
        var index = 16;
        var component = CreateComponent<CreateBulletComponent>(index);
        component.timer = newTimer;
        component.position = newPosition;
        component.direction = newDirection;
        component.owner = newOwner;
        component.strength = newStrength;
        ReplaceComponent(index, component);
    }

    public void RemoveCreateBullet() {
        RemoveComponent(16);
    }

    // CreatePatterns
    public bool isCreatePatterns {
        get { return HasComponent(17); }
        set {
            if (value != isCreatePatterns) {
                var index = 17;
                if (value) {
                    var componentPool = GetComponentPool(index);
                    // Falls back to the static createPatternsComponent when slot 17's pool is
                    // empty.
                    var component = componentPool.Count > 0 ? componentPool.Pop() : createPatternsComponent;
                    AddComponent(index, component);
                } else {
                    RemoveComponent(index);
                }
            }
        }
    }

    // CreateRandomObjects
    public bool isCreateRandomObjects {
        get { return HasComponent(18); }
        set {
            if (value != isCreateRandomObjects) {
                var index = 18;
                if (value) {
                    var componentPool = GetComponentPool(index);
                    // Falls back to the static createRandomObjectsComponent when slot 18's pool is
                    // empty.
                    var component = componentPool.Count > 0 ? componentPool.Pop() : createRandomObjectsComponent;
                    AddComponent(index, component);
                } else {
                    RemoveComponent(index);
                }
            }
        }
    }

    // Destroy
    public bool isDestroy {
        get { return HasComponent(19); }
        set {
            // The guard makes isDestroy = true safe to set from several places on one entity: only
            // the first assignment attaches slot 19.
            if (value != isDestroy) {
                var index = 19;
                if (value) {
                    var componentPool = GetComponentPool(index);
                    var component = componentPool.Count > 0 ? componentPool.Pop() : destroyComponent;
                    AddComponent(index, component);
                } else {
                    RemoveComponent(index);
                }
            }
        }
    }

    // Diying
    public bool isDiying {
        get { return HasComponent(20); }
        set {
            // Slot 20 is a separate flag from isDestroy at slot 19; setting one does not set or
            // clear the other.
            if (value != isDiying) {
                var index = 20;
                if (value) {
                    var componentPool = GetComponentPool(index);
                    var component = componentPool.Count > 0 ? componentPool.Pop() : diyingComponent;
                    AddComponent(index, component);
                } else {
                    RemoveComponent(index);
                }
            }
        }
    }

    // EndRotation
    public bool isEndRotation {
        get { return HasComponent(21); }
        set {
            // Falls back to the static endRotationComponent when slot 21's pool is empty.
            if (value != isEndRotation) {
                var index = 21;
                if (value) {
                    var componentPool = GetComponentPool(index);
                    var component = componentPool.Count > 0 ? componentPool.Pop() : endRotationComponent;
                    AddComponent(index, component);
                } else {
                    RemoveComponent(index);
                }
            }
        }
    }

    // Enemy
    public bool isEnemy {
        get { return HasComponent(22); }
        set {
            // Slots 22 (isEnemy), 36 (isHostage) and 49 (isPlayer) are independent flags; nothing
            // here stops one entity from carrying more than one of them.
            if (value != isEnemy) {
                var index = 22;
                if (value) {
                    var componentPool = GetComponentPool(index);
                    var component = componentPool.Count > 0 ? componentPool.Pop() : enemyComponent;
                    AddComponent(index, component);
                } else {
                    RemoveComponent(index);
                }
            }
        }
    }

    // EquippedGun
    public EquippedGunComponent equippedGun { get { return (EquippedGunComponent)GetComponent(23); } }
    public bool hasEquippedGun { get { return HasComponent(23); } }

    /// <summary>
    /// Stores the Gun argument in the component's value field; the component slot is 23, the same
    /// number used by the getter, hasEquippedGun and RemoveEquippedGun.
    /// </summary>
    public void AddEquippedGun(Gun newValue) {
        var index = 23;
        var component = CreateComponent<EquippedGunComponent>(index);
        component.value = newValue;
        AddComponent(index, component);
    }

    public void ReplaceEquippedGun(Gun newValue) {
        var index = 23;
        var component = CreateComponent<EquippedGunComponent>(index);
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveEquippedGun() {
        RemoveComponent(23);
    }

    // ExecuteGameOver
    public bool isExecuteGameOver {
        get { return HasComponent(24); }
        set {
            // Falls back to the static executeGameOverComponent when slot 24's pool is empty.
            if (value != isExecuteGameOver) {
                var index = 24;
                if (value) {
                    var componentPool = GetComponentPool(index);
                    var component = componentPool.Count > 0 ? componentPool.Pop() : executeGameOverComponent;
                    AddComponent(index, component);
                } else {
                    RemoveComponent(index);
                }
            }
        }
    }

    // Fever
    public FeverComponent fever { get { return (FeverComponent)GetComponent(25); } }
    public bool hasFever { get { return HasComponent(25); } }

    /// <summary>
    /// Three fields travel together; for example AddFever(false, 0, 0) yields fever.active false
    /// with count and salveNumber both 0, and all three are rewritten on every Add or Replace.
    /// </summary>
    public void AddFever(bool newActive, int newCount, int newSalveNumber) {
        var index = 25;
        var component = CreateComponent<FeverComponent>(index);
        component.active = newActive;
        component.count = newCount;
        component.salveNumber = newSalveNumber;
        AddComponent(index, component);
    }

    /// <summary>
    /// To switch only active on, pass the current numbers again, as in ReplaceFever(true,
    /// fever.count, fever.salveNumber); otherwise the two counts are overwritten.
    /// </summary>
    public void ReplaceFever(bool newActive, int newCount, int newSalveNumber) {
        var index = 25;
        var component = CreateComponent<FeverComponent>(index);
        component.active = newActive;
        component.count = newCount;
        component.salveNumber = newSalveNumber;
        ReplaceComponent(index, component);
    }

    public void RemoveFever() {
        RemoveComponent(25);
    }

    // FeverListener
    public FeverListenerComponent feverListener { get { return (FeverListenerComponent)GetComponent(26); } }
    public bool hasFeverListener { get { return HasComponent(26); } }

    /// <summary>
    /// Keeps the given IFeverListener reference in slot 26, separate from the fever data in slot
    /// 25.
    /// </summary>
    public void AddFeverListener(IFeverListener newListener) {
        var index = 26;
        var component = CreateComponent<FeverListenerComponent>(index);
        component.listener = newListener;
        AddComponent(index, component);
    }

    public void ReplaceFeverListener(IFeverListener newListener) {
        var index = 26;
        var component = CreateComponent<FeverListenerComponent>(index);
        component.listener = newListener;
        ReplaceComponent(index, component);
    }

    public void RemoveFeverListener() {
        RemoveComponent(26);
    }

    // Fire
    public FireComponent fire { get { return (FireComponent)GetComponent(27); } }
    public bool hasFire { get { return HasComponent(27); } }

    /// <summary>
    /// Holds a reference to the shooter entity itself, not a snapshot, so reading fire.shooter
    /// later shows that entity's components as they are at that moment.
    /// </summary>
    public void AddFire(GameEntity newShooter) {
        var index = 27;
        var component = CreateComponent<FireComponent>(index);
        component.shooter = newShooter;
        AddComponent(index, component);
    }

    /// <summary>
    /// Passing the entity that owns this component is allowed; nothing here compares shooter with
    /// this.
    /// </summary>
    public void ReplaceFire(GameEntity newShooter) {
        var index = 27;
        var component = CreateComponent<FireComponent>(index);
        component.shooter = newShooter;
        ReplaceComponent(index, component);
    }

    public void RemoveFire() {
        RemoveComponent(27);
    }

    // FxFeverAura
    public bool isFxFeverAura {
        get { return HasComponent(28); }
        set {
            if (value != isFxFeverAura) {
                var index = 28;
                if (value) {
                    var componentPool = GetComponentPool(index);
                    // Falls back to the static fxFeverAuraComponent when slot 28's pool is empty.
                    var component = componentPool.Count > 0 ? componentPool.Pop() : fxFeverAuraComponent;
                    AddComponent(index, component);
                } else {
                    RemoveComponent(index);
                }
            }
        }
    }

    // GameDifficulty
    public GameDifficultyComponent gameDifficulty { get { return (GameDifficultyComponent)GetComponent(29); } }
    public bool hasGameDifficulty { get { return HasComponent(29); } }

    /// <summary>
    /// The int value is stored without any range check.
    /// </summary>
    public void AddGameDifficulty(int newValue) {
        var index = 29;
        var component = CreateComponent<GameDifficultyComponent>(index);
        component.value = newValue;
        AddComponent(index, component);
    }

    public void ReplaceGameDifficulty(int newValue) {
        var index = 29;
        var component = CreateComponent<GameDifficultyComponent>(index);
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveGameDifficulty() {
        RemoveComponent(29);
    }

    // GameLevel
    public GameLevelComponent gameLevel { get { return (GameLevelComponent)GetComponent(30); } }
    public bool hasGameLevel { get { return HasComponent(30); } }

    /// <summary>
    /// Stores the Level argument in the value field at slot 30.
    /// </summary>
    public void AddGameLevel(Level newValue) {
        var index = 30;
        var component = CreateComponent<GameLevelComponent>(index);
        component.value = newValue;
        AddComponent(index, component);
    }

    public void ReplaceGameLevel(Level newValue) {
        var index = 30;
        var component = CreateComponent<GameLevelComponent>(index);
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveGameLevel() {
        RemoveComponent(30);
    }

    // GameSpeed
    public GameSpeedComponent gameSpeed { get { return (GameSpeedComponent)GetComponent(31); } }
    public bool hasGameSpeed { get { return HasComponent(31); } }

    /// <summary>
    /// The float value is stored as passed; zero and negative speeds are not rejected here.
    /// </summary>
    public void AddGameSpeed(float newValue) {
        var index = 31;
        var component = CreateComponent<GameSpeedComponent>(index);
        component.value = newValue;
        AddComponent(index, component);
    }

    public void ReplaceGameSpeed(float newValue) {
        var index = 31;
        var component = CreateComponent<GameSpeedComponent>(index);
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveGameSpeed() {
        RemoveComponent(31);
    }

    // GameState
    public GameStateComponent gameState { get { return (GameStateComponent)GetComponent(32); } }
    public bool hasGameState { get { return HasComponent(32); } }

    /// <summary>
    /// EnumDict.GameState is an enum, so the state is stored by value; an int cast to the enum that
    /// names no member is stored too.
    /// </summary>
    public void AddGameState(EnumDict.GameState newValue) {
        var index = 32;
        var component = CreateComponent<GameStateComponent>(index);
        component.value = newValue;
        AddComponent(index, component);
    }

    public void ReplaceGameState(EnumDict.GameState newValue) {
        var index = 32;
        var component = CreateComponent<GameStateComponent>(index);
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveGameState() {
        RemoveComponent(32);
    }

    // GameStateListener
    public GameStateListenerComponent gameStateListener { get { return (GameStateListenerComponent)GetComponent(33); } }
    public bool hasGameStateListener { get { return HasComponent(33); } }

    /// <summary>
    /// Keeps the given IGameStateListener reference in slot 33, one listener at a time.
    /// </summary>
    public void AddGameStateListener(IGameStateListener newListener) {
        var index = 33;
        var component = CreateComponent<GameStateListenerComponent>(index);
        component.listener = newListener;
        AddComponent(index, component);
    }

    public void ReplaceGameStateListener(IGameStateListener newListener) {
        var index = 33;
        var component = CreateComponent<GameStateListenerComponent>(index);
        component.listener = newListener;
        ReplaceComponent(index, component);
    }

    public void RemoveGameStateListener() {
        RemoveComponent(33);
    }

    // Health
    public HealthComponent health { get { return (HealthComponent)GetComponent(34); } }
    public bool hasHealth { get { return HasComponent(34); } }

    /// <summary>
    /// The int value is stored unchanged; nothing here stops it going to zero or below.
    /// </summary>
    public void AddHealth(int newValue) {
        var index = 34;
        var component = CreateComponent<HealthComponent>(index);
        component.value = newValue;
        AddComponent(index, component);
    }

    /// <summary>
    /// For example, ReplaceHealth(health.value - 2) on a health of 3 attaches a new component with
    /// value 1, and a further identical call stores -1.
    /// </summary>
    public void ReplaceHealth(int newValue) {
        var index = 34;
        var component = CreateComponent<HealthComponent>(index);
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveHealth() {
        RemoveComponent(34);
    }

    // HittingByPlayer
    public bool isHittingByPlayer {
        get { return HasComponent(35); }
        set {
            // Falls back to the static hittingByPlayerComponent when slot 35's pool is empty.
            if (value != isHittingByPlayer) {
                var index = 35;
                if (value) {
                    var componentPool = GetComponentPool(index);
                    var component = componentPool.Count > 0 ? componentPool.Pop() : hittingByPlayerComponent;
                    AddComponent(index, component);
                } else {
                    RemoveComponent(index);
                }
            }
        }
    }

    // Hostage
    public bool isHostage {
        get { return HasComponent(36); }
        set {
            if (value != isHostage) {
                var index = 36;
                if (value) {
                    var componentPool = GetComponentPool(index);
                    var component = componentPool.Count > 0 ? componentPool.Pop() : hostageComponent;
                    AddComponent(index, component);
                } else {
                    RemoveComponent(index);
                }
            }
        }
    }

    // LevelPlayerShoot
    public LevelPlayerShootComponent levelPlayerShoot { get { return (LevelPlayerShootComponent)GetComponent(37); } }
    public bool hasLevelPlayerShoot { get { return HasComponent(37); } }

    /// <summary>
    /// The int value is stored unchanged at slot 37.
    /// </summary>
    public void AddLevelPlayerShoot(int newValue) {
        var index = 37;
        var component = CreateComponent<LevelPlayerShootComponent>(index);
        component.value = newValue;
        AddComponent(index, component);
    }

    public void ReplaceLevelPlayerShoot(int newValue) {
        var index = 37;
        var component = CreateComponent<LevelPlayerShootComponent>(index);
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveLevelPlayerShoot() {
        RemoveComponent(37);
    }

    // LevelPlayerShootListener
    public LevelPlayerShootListenerComponent levelPlayerShootListener { get { return (LevelPlayerShootListenerComponent)GetComponent(38); } }
    public bool hasLevelPlayerShootListener { get { return HasComponent(38); } }

    /// <summary>
    /// Keeps the given ILevelPlayerShootListener reference at slot 38.
    /// </summary>
    public void AddLevelPlayerShootListener(ILevelPlayerShootListener newListener) {
        var index = 38;
        var component = CreateComponent<LevelPlayerShootListenerComponent>(index);
        component.listener = newListener;
        AddComponent(index, component);
    }

    public void ReplaceLevelPlayerShootListener(ILevelPlayerShootListener newListener) {
        var index = 38;
        var component = CreateComponent<LevelPlayerShootListenerComponent>(index);
        component.listener = newListener;
        ReplaceComponent(index, component);
    }

    public void RemoveLevelPlayerShootListener() {
        RemoveComponent(38);
    }

    // LevelScore
    public LevelScoreComponent levelScore { get { return (LevelScoreComponent)GetComponent(39); } }
    public bool hasLevelScore { get { return HasComponent(39); } }

    /// <summary>
    /// The int value is stored unchanged at slot 39; this is separate from Score at slot 56, so the
    /// two hold their own numbers.
    /// </summary>
    public void AddLevelScore(int newValue) {
        var index = 39;
        var component = CreateComponent<LevelScoreComponent>(index);
        component.value = newValue;
        AddComponent(index, component);
    }

    public void ReplaceLevelScore(int newValue) {
        var index = 39;
        var component = CreateComponent<LevelScoreComponent>(index);
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveLevelScore() {
        RemoveComponent(39);
    }

    // LevelScoreListener
    public LevelScoreListenerComponent levelScoreListener { get { return (LevelScoreListenerComponent)GetComponent(40); } }
    public bool hasLevelScoreListener { get { return HasComponent(40); } }

    /// <summary>
    /// Keeps the given ILevelScoreListener reference at slot 40.
    /// </summary>
    public void AddLevelScoreListener(ILevelScoreListener newListener) {
        var index = 40;
        var component = CreateComponent<LevelScoreListenerComponent>(index);
        component.listener = newListener;
        AddComponent(index, component);
    }

    public void ReplaceLevelScoreListener(ILevelScoreListener newListener) {
        var index = 40;
        var component = CreateComponent<LevelScoreListenerComponent>(index);
        component.listener = newListener;
        ReplaceComponent(index, component);
    }

    public void RemoveLevelScoreListener() {
        RemoveComponent(40);
    }

    // LightColor
    public LightColorComponent lightColor { get { return (LightColorComponent)GetComponent(41); } }
    public bool hasLightColor { get { return HasComponent(41); } }

    /// <summary>
    /// Both colors are required and each is copied in, since Color is a struct; AddLightColor(a, a)
    /// stores the same color in value and oldValue.
    /// </summary>
    public void AddLightColor(Color newValue, Color newOldValue) {
        var index = 41;
        var component = CreateComponent<LightColorComponent>(index);
        component.value = newValue;
        component.oldValue = newOldValue;
        AddComponent(index, component);
    }

    /// <summary>
    /// To keep the current color as the old one, pass it as the second argument, as in
    /// ReplaceLightColor(newColor, lightColor.value); the component itself does not move value into
    /// oldValue.
    /// </summary>
    public void ReplaceLightColor(Color newValue, Color newOldValue) {
        var index = 41;
        var component = CreateComponent<LightColorComponent>(index);
        component.value = newValue;
        component.oldValue = newOldValue;
        ReplaceComponent(index, component);
    }

    public void RemoveLightColor() {
        RemoveComponent(41);
    }

    // LineRenderer
    public LineRendererComponent lineRenderer { get { return (LineRendererComponent)GetComponent(42); } }
    public bool hasLineRenderer { get { return HasComponent(42); } }

    /// <summary>
    /// Origin and destination are Vector3 copies; both are overwritten on every Add or Replace, so
    /// a pooled instance carries no old endpoints.
    /// </summary>
    public void AddLineRenderer(Vector3 newOrigin, Vector3 newDestination) {
        var index = 42;
        var component = CreateComponent<LineRendererComponent>(index);
        component.origin = newOrigin;
        component.destination = newDestination;
        AddComponent(index, component);
    }

    public void ReplaceLineRenderer(Vector3 newOrigin, Vector3 newDestination) {
        var index = 42;
        var component = CreateComponent<LineRendererComponent>(index);
        component.origin = newOrigin;
        component.destination = newDestination;
        ReplaceComponent(index, component);
    }

    public void RemoveLineRenderer() {
        RemoveComponent(42);
    }

    // MainLight
    public bool isMainLight {
        get { return HasComponent(43); }
        set {
            // Falls back to the static mainLightComponent when slot 43's pool is empty.
            if (value != isMainLight) {
                var index = 43;
                if (value) {
                    var componentPool = GetComponentPool(index);
                    var component = componentPool.Count > 0 ? componentPool.Pop() : mainLightComponent;
                    AddComponent(index, component);
                } else {
                    RemoveComponent(index);
                }
            }
        }
    }

    // NewWave
    public NewWaveComponent newWave { get { return (NewWaveComponent)GetComponent(44); } }
    public bool hasNewWave { get { return HasComponent(44); } }

    /// <summary>
    /// The float timer is stored as passed at slot 44; this member only records it.
    /// </summary>
    public void AddNewWave(float newTimer) {
        var index = 44;
        var component = CreateComponent<NewWaveComponent>(index);
        component.timer = newTimer;
        AddComponent(index, component);
    }

    public void ReplaceNewWave(float newTimer) {
        var index = 44;
        var component = CreateComponent<NewWaveComponent>(index);
        component.timer = newTimer;
        ReplaceComponent(index, component);
    }

    public void RemoveNewWave() {
        RemoveComponent(44);
    }

    // NextLevel
    public bool isNextLevel {
        get { return HasComponent(45); }
        set {
            // Falls back to the static nextLevelComponent when slot 45's pool is empty.
            if (value != isNextLevel) {
                var index = 45;
                if (value) {
                    var componentPool = GetComponentPool(index);
                    var component = componentPool.Count > 0 ? componentPool.Pop() : nextLevelComponent;
                    AddComponent(index, component);
                } else {
                    RemoveComponent(index);
                }
            }
        }
    }

    // Object
    public bool isObject {
        get { return HasComponent(46); }
        set {
            // Falls back to the static objectComponent when slot 46's pool is empty.
            if (value != isObject) {
                var index = 46;
                if (value) {
                    var componentPool = GetComponentPool(index);
                    var component = componentPool.Count > 0 ? componentPool.Pop() : objectComponent;
                    AddComponent(index, component);
                } else {
                    RemoveComponent(index);
                }
            }
        }
    }

    // PausePlayerRotate
    public PausePlayerRotateComponent pausePlayerRotate { get { return (PausePlayerRotateComponent)GetComponent(47); } }
    public bool hasPausePlayerRotate { get { return HasComponent(47); } }

    /// <summary>
    /// The float timer is stored as passed at slot 47; nothing here counts it down or removes the
    /// component.
    /// </summary>
    public void AddPausePlayerRotate(float newTimer) {
        var index = 47;
        var component = CreateComponent<PausePlayerRotateComponent>(index);
        component.timer = newTimer;
        AddComponent(index, component);
    }

    public void ReplacePausePlayerRotate(float newTimer) {
        var index = 47;
        var component = CreateComponent<PausePlayerRotateComponent>(index);
        component.timer = newTimer;
        ReplaceComponent(index, component);
    }

    public void RemovePausePlayerRotate() {
        RemoveComponent(47);
    }

    // Perfect
    public bool isPerfect {
        get { return HasComponent(48); }
        set {
            // Falls back to the static perfectComponent when slot 48's pool is empty.
            if (value != isPerfect) {
                var index = 48;
                if (value) {
                    var componentPool = GetComponentPool(index);
                    var component = componentPool.Count > 0 ? componentPool.Pop() : perfectComponent;
                    AddComponent(index, component);
                } else {
                    RemoveComponent(index);
                }
            }
        }
    }

    // Player
    public bool isPlayer {
        get { return HasComponent(49); }
        set {
            // Falls back to the static playerComponent when slot 49's pool is empty.
            if (value != isPlayer) {
                var index = 49;
                if (value) {
                    var componentPool = GetComponentPool(index);
                    var component = componentPool.Count > 0 ? componentPool.Pop() : playerComponent;
                    AddComponent(index, component);
                } else {
                    RemoveComponent(index);
                }
            }
        }
    }

    // Position
    public PositionComponent position { get { return (PositionComponent)GetComponent(50); } }
    public bool hasPosition { get { return HasComponent(50); } }

    /// <summary>
    /// Vector3 is a struct, so the stored position is a copy of the argument.
    /// </summary>
    public void AddPosition(Vector3 newValue) {
        var index = 50;
        var component = CreateComponent<PositionComponent>(index);
        component.value = newValue;
        AddComponent(index, component);
    }

    /// <summary>
    /// For example, ReplacePosition(position.value + velocity.value * 0.5f) with position (0,0,0)
    /// and velocity (2,0,0) stores (1,0,0) in a new component and reports the change.
    /// </summary>
    public void ReplacePosition(Vector3 newValue) {
        var index = 50;
        var component = CreateComponent<PositionComponent>(index);
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemovePosition() {
        RemoveComponent(50);
    }

    // Property
    public PropertyComponent property { get { return (PropertyComponent)GetComponent(51); } }
    public bool hasProperty { get { return HasComponent(51); } }

    /// <summary>
    /// Stores the string value exactly as given at slot 51.
    /// </summary>
    public void AddProperty(string newValue) {
        var index = 51;
        var component = CreateComponent<PropertyComponent>(index);
        component.value = newValue;
        AddComponent(index, component);
    }

    public void ReplaceProperty(string newValue) {
        var index = 51;
        var component = CreateComponent<PropertyComponent>(index);
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveProperty() {
        RemoveComponent(51);
    }

    // RotateAround
    public RotateAroundComponent rotateAround { get { return (RotateAroundComponent)GetComponent(52); } }
    public bool hasRotateAround { get { return HasComponent(52); } }

    /// <summary>
    /// RotateAround at slot 52 and Rotate at slot 53 each hold their own speed; an entity may carry
    /// either or both.
    /// </summary>
    public void AddRotateAround(float newSpeed) {
        var index = 52;
        var component = CreateComponent<RotateAroundComponent>(index);
        component.speed = newSpeed;
        AddComponent(index, component);
    }

    public void ReplaceRotateAround(float newSpeed) {
        var index = 52;
        var component = CreateComponent<RotateAroundComponent>(index);
        component.speed = newSpeed;
        ReplaceComponent(index, component);
    }

    public void RemoveRotateAround() {
        RemoveComponent(52);
    }

    // Rotate
    public RotateComponent rotate { get { return (RotateComponent)GetComponent(53); } }
    public bool hasRotate { get { return HasComponent(53); } }

    public void AddRotate(float newSpeed) {
        var index = 53;
        var component = CreateComponent<RotateComponent>(index);
        component.speed = newSpeed;
        AddComponent(index, component);
    }

    public void ReplaceRotate(float newSpeed) {
        var index = 53;
        var component = CreateComponent<RotateComponent>(index);
        component.speed = newSpeed;
        ReplaceComponent(index, component);
    }

    public void RemoveRotate() {
        RemoveComponent(53);
    }

    // Rotation
    public RotationComponent rotation { get { return (RotationComponent)GetComponent(54); } }
    public bool hasRotation { get { return HasComponent(54); } }

    /// <summary>
    /// Quaternion is a struct, so the rotation is copied in; it is stored as given without being
    /// normalized here.
    /// </summary>
    public void AddRotation(Quaternion newValue) {
        var index = 54;
        var component = CreateComponent<RotationComponent>(index);
        component.value = newValue;
        AddComponent(index, component);
    }

    public void ReplaceRotation(Quaternion newValue) {
        var index = 54;
        var component = CreateComponent<RotationComponent>(index);
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveRotation() {
        RemoveComponent(54);
    }

    // Scale
    public ScaleComponent scale { get { return (ScaleComponent)GetComponent(55); } }
    public bool hasScale { get { return HasComponent(55); } }

    public void AddScale(Vector3 newValue) {
        var index = 55;
        var component = CreateComponent<ScaleComponent>(index);
        component.value = newValue;
        AddComponent(index, component);
    }

    public void ReplaceScale(Vector3 newValue) {
        var index = 55;
        var component = CreateComponent<ScaleComponent>(index);
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveScale() {
        RemoveComponent(55);
    }

    // Score
    public ScoreComponent score { get { return (ScoreComponent)GetComponent(56); } }
    public bool hasScore { get { return HasComponent(56); } }

    /// <summary>
    /// The int value is stored unchanged at slot 56.
    /// </summary>
    public void AddScore(int newValue) {
        var index = 56;
        var component = CreateComponent<ScoreComponent>(index);
        component.value = newValue;
        AddComponent(index, component);
    }

    public void ReplaceScore(int newValue) {
        var index = 56;
        var component = CreateComponent<ScoreComponent>(index);
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveScore() {
        RemoveComponent(56);
    }

    // ScoreListener
    public ScoreListenerComponent scoreListener { get { return (ScoreListenerComponent)GetComponent(57); } }
    public bool hasScoreListener { get { return HasComponent(57); } }

    /// <summary>
    /// Keeps the given IScoreListener reference at slot 57.
    /// </summary>
    public void AddScoreListener(IScoreListener newListener) {
        var index = 57;
        var component = CreateComponent<ScoreListenerComponent>(index);
        component.listener = newListener;
        AddComponent(index, component);
    }

    public void ReplaceScoreListener(IScoreListener newListener) {
        var index = 57;
        var component = CreateComponent<ScoreListenerComponent>(index);
        component.listener = newListener;
        ReplaceComponent(index, component);
    }

    public void RemoveScoreListener() {
        RemoveComponent(57);
    }

    // SecondaryLight
    public bool isSecondaryLight {
        get { return HasComponent(58); }
        set {
            // Falls back to the static secondaryLightComponent when slot 58's pool is empty.
            if (value != isSecondaryLight) {
                var index = 58;
                if (value) {
                    var componentPool = GetComponentPool(index);
                    var component = componentPool.Count > 0 ? componentPool.Pop() : secondaryLightComponent;
                    AddComponent(index, component);
                } else {
                    RemoveComponent(index);
                }
            }
        }
    }

    // Sprite
    public SpriteComponent sprite { get { return (SpriteComponent)GetComponent(59); } }
    public bool hasSprite { get { return HasComponent(59); } }

    /// <summary>
    /// Stores the sprite name string as given at slot 59.
    /// </summary>
    public void AddSprite(string newName) {
        var index = 59;
        var component = CreateComponent<SpriteComponent>(index);
        component.name = newName;
        AddComponent(index, component);
    }

    public void ReplaceSprite(string newName) {
        var index = 59;
        var component = CreateComponent<SpriteComponent>(index);
        component.name = newName;
        ReplaceComponent(index, component);
    }

    public void RemoveSprite() {
        RemoveComponent(59);
    }

    // Strength
    public StrengthComponent strength { get { return (StrengthComponent)GetComponent(60); } }
    public bool hasStrength { get { return HasComponent(60); } }

    /// <summary>
    /// The int value is stored unchanged; zero and negative strengths are kept.
    /// </summary>
    public void AddStrength(int newValue) {
        var index = 60;
        var component = CreateComponent<StrengthComponent>(index);
        component.value = newValue;
        AddComponent(index, component);
    }

    public void ReplaceStrength(int newValue) {
        var index = 60;
        var component = CreateComponent<StrengthComponent>(index);
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveStrength() {
        RemoveComponent(60);
    }

    // TextMesh
    public TextMeshComponent textMesh { get { return (TextMeshComponent)GetComponent(61); } }
    public bool hasTextMesh { get { return HasComponent(61); } }

    /// <summary>
    /// Stores the text string as given at slot 61.
    /// </summary>
    public void AddTextMesh(string newValue) {
        var index = 61;
        var component = CreateComponent<TextMeshComponent>(index);
        component.value = newValue;
        AddComponent(index, component);
    }

    public void ReplaceTextMesh(string newValue) {
        var index = 61;
        var component = CreateComponent<TextMeshComponent>(index);
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveTextMesh() {
        RemoveComponent(61);
    }

    // TimerDestroy
    public TimerDestroyComponent timerDestroy { get { return (TimerDestroyComponent)GetComponent(62); } }
    public bool hasTimerDestroy { get { return HasComponent(62); } }

    /// <summary>
    /// The float timer is stored as passed at slot 62; this member only records it.
    /// </summary>
    public void AddTimerDestroy(float newTimer) {
        var index = 62;
        var component = CreateComponent<TimerDestroyComponent>(index);
        component.timer = newTimer;
        AddComponent(index, component);
    }

    public void ReplaceTimerDestroy(float newTimer) {
        var index = 62;
        var component = CreateComponent<TimerDestroyComponent>(index);
        component.timer = newTimer;
        ReplaceComponent(index, component);
    }

    public void RemoveTimerDestroy() {
        RemoveComponent(62);
    }

    // Tweening
    public TweeningComponent tweening { get { return (TweeningComponent)GetComponent(63); } }
    public bool hasTweening { get { return HasComponent(63); } }

    /// <summary>
    /// Holds the reference to the DOTween Tween the caller created, not a copy of it.
    /// </summary>
    public void AddTweening(DG.Tweening.Tween newValue) {
        var index = 63;
        var component = CreateComponent<TweeningComponent>(index);
        component.value = newValue;
        AddComponent(index, component);
    }

    public void ReplaceTweening(DG.Tweening.Tween newValue) {
        var index = 63;
        var component = CreateComponent<TweeningComponent>(index);
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveTweening() {
        RemoveComponent(63);
    }

    // Velocity
    public VelocityComponent velocity { get { return (VelocityComponent)GetComponent(64); } }
    public bool hasVelocity { get { return HasComponent(64); } }

    /// <summary>
    /// The velocity is a Vector3 copy of the argument, stored without any length limit.
    /// </summary>
    public void AddVelocity(Vector3 newValue) {
        var index = 64;
        var component = CreateComponent<VelocityComponent>(index);
        component.value = newValue;
        AddComponent(index, component);
    }

    public void ReplaceVelocity(Vector3 newValue) {
        var index = 64;
        var component = CreateComponent<VelocityComponent>(index);
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveVelocity() {
        RemoveComponent(64);
    }

    // View
    public ViewComponent view { get { return (ViewComponent)GetComponent(65); } }
    public bool hasView { get { return HasComponent(65); } }

    /// <summary>
    /// Holds a reference to the Unity GameObject, not a copy, so the component and the scene share
    /// the same object.
    /// </summary>
    public void AddView(GameObject newGameObject) {
        var index = 65;
        var component = CreateComponent<ViewComponent>(index);
        component.gameObject = newGameObject;
        AddComponent(index, component);
    }

    public void ReplaceView(GameObject newGameObject) {
        var index = 65;
        var component = CreateComponent<ViewComponent>(index);
        component.gameObject = newGameObject;
        ReplaceComponent(index, component);
    }

    /// <summary>
    /// Slot 65 is the highest index used, so the entity needs at least 66 slots.
    /// </summary>
    public void RemoveView() {
        RemoveComponent(65);
    }

    /// <summary>
    /// One shared instance for each of the 23 flag components, created once when GameEntity's
    /// static fields initialize; each is used only in its own flag setter as the fallback when that
    /// slot's pool is empty. readonly stops the field from being reassigned, not the object from
    /// being attached to many entities.
    /// </summary>
    static readonly Animation animationComponent = new Animation();
    static readonly AnimShoot animShootComponent = new AnimShoot();
    static readonly BonusLevelComponent bonusLevelComponent = new BonusLevelComponent();
    static readonly BossLevelComponent bossLevelComponent = new BossLevelComponent();
    static readonly BulletComponent bulletComponent = new BulletComponent();
    static readonly CameraComponent cameraComponent = new CameraComponent();
    static readonly ClearAllGameObjectComponent clearAllGameObjectComponent = new ClearAllGameObjectComponent();
    static readonly CreatePatternsComponent createPatternsComponent = new CreatePatternsComponent();
    static readonly CreateRandomObjectsComponent createRandomObjectsComponent = new CreateRandomObjectsComponent();
    static readonly DestroyComponent destroyComponent = new DestroyComponent();
    static readonly DiyingComponent diyingComponent = new DiyingComponent();
    static readonly EndRotationComponent endRotationComponent = new EndRotationComponent();
    static readonly EnemyComponent enemyComponent = new EnemyComponent();
    static readonly ExecuteGameOverComponent executeGameOverComponent = new ExecuteGameOverComponent();
    static readonly FxFeverAuraComponent fxFeverAuraComponent = new FxFeverAuraComponent();
    static readonly HittingByPlayerComponent hittingByPlayerComponent = new HittingByPlayerComponent();
    static readonly HostageComponent hostageComponent = new HostageComponent();
    static readonly MainLightComponent mainLightComponent = new MainLightComponent();
    static readonly NextLevelComponent nextLevelComponent = new NextLevelComponent();
    static readonly ObjectComponent objectComponent = new ObjectComponent();
    static readonly PerfectComponent perfectComponent = new PerfectComponent();
    static readonly PlayerComponent playerComponent = new PlayerComponent();
    static readonly SecondaryLightComponent secondaryLightComponent = new SecondaryLightComponent();
}
