/// <summary>
/// Holds the game's Entitas entities and treats each listed component as unique: at most one entity
/// in the context is meant to carry it. Data components each get an entity getter, a component
/// getter, a has check, a Set that creates and refuses duplicates, a Replace that updates or
/// creates, and a Remove that destroys the entity. Flag components each get an entity getter and a
/// bool property whose setter creates or destroys a flag entity. No fields are stored here; every
/// lookup asks GetGroup for the matching GameMatcher, so the context's groups are the only shared
/// state. Callers must check has or is before reading a component or calling Remove.
/// </summary>
public sealed class GameContext : Entitas.Context<GameEntity>
    {

        /// <summary>
        /// Returns the single entity holding AllLevelComponent, or null when none exists; the has
        /// and Remove members below depend on that null.
        /// </summary>
        public GameEntity allLevelEntity
        {
            // GetGroup returns the context's cached group for a matcher, so repeated reads do not
            // rebuild it. GetSingleEntity gives null for an empty group and throws if the group
            // holds more than one entity.
            get { return GetGroup(GameMatcher.AllLevel).GetSingleEntity(); }
        }

        /// <summary>
        /// Goes through allLevelEntity with no null check, so reading this before SetAllLevel or
        /// ReplaceAllLevel throws NullReferenceException; test hasAllLevel first.
        /// </summary>
        public AllLevelComponent allLevel { get { return allLevelEntity.allLevel; } }

        /// <summary>
        /// Re-queries the group on each read, so it reflects any entity destroyed or created since
        /// the last call.
        /// </summary>
        public bool hasAllLevel { get { return allLevelEntity != null; } }

        /// <summary>
        /// Creates a new entity holding only AllLevelComponent and returns it, so the caller can
        /// attach more components to it.
        /// </summary>
        public GameEntity SetAllLevel(int newTotal)
        {
            // Guards uniqueness: a second entity with this component would make later
            // GetSingleEntity calls throw, so the duplicate is rejected here instead.
            if (hasAllLevel)
            {
                throw new Entitas.EntitasException("Could not set AllLevel!\n" + this + " already has an entity with AllLevelComponent!",
                    "You should check if the context already has a allLevelEntity before setting it or use context.ReplaceAllLevel().");
            }
            var entity = CreateEntity();
        entity.AddAllLevel(newTotal);
        return entity;
    }

    /// <summary>
    /// Upsert. For example, with no entity present, ReplaceAllLevel(3) goes through SetAllLevel(3)
    /// and creates one. A later ReplaceAllLevel(5) updates that same entity in place, and no new
    /// entity appears.
    /// </summary>
    public void ReplaceAllLevel(int newTotal)
    {
        var entity = allLevelEntity;
        // Null means no entity carries the component yet. The create path is taken only then, so
        // this method never hits the duplicate exception in SetAllLevel.
        if (entity == null)
        {
            entity = SetAllLevel(newTotal);
        }
        else
        {
            // Replaces the component on the existing entity instead of removing and re-adding it,
            // so the entity keeps its identity.
            entity.ReplaceAllLevel(newTotal);
        }
    }

    /// <summary>
    /// Destroys the whole entity, not just the component, so any other components added to it are
    /// lost as well.
    /// </summary>
    public void RemoveAllLevel()
    {
        // No null check: calling this when hasAllLevel is false throws NullReferenceException.
        allLevelEntity.Destroy();
    }

    /// <summary>
    /// Same lookup pattern as allLevelEntity, but BonusLevel is a flag component with no data, so
    /// only an entity getter and a bool property exist for it.
    /// </summary>
    public GameEntity bonusLevelEntity
    {
        get { return GetGroup(GameMatcher.BonusLevel).GetSingleEntity(); }
    }

    /// <summary>
    /// Reads true exactly when a BonusLevel entity exists. Writing it adds or destroys that entity.
    /// </summary>
    public bool isBonusLevel
    {
        get { return bonusLevelEntity != null; }
        // Setting the current state again does nothing, so repeated writes of true never create a
        // second flagged entity.
        set
        {
            var entity = bonusLevelEntity;
            // Compares the requested value with whether an entity exists and acts only on a
            // mismatch. If both are true or both are false, the setter returns without changes.
            if (value != (entity != null))
            {
                if (value)
                {
                    // A fresh entity is created just to carry the flag, even if some other entity
                    // could have held it.
                    CreateEntity().isBonusLevel = true;
                }
                else
                {
                    // Clearing the flag destroys the whole entity rather than unsetting the flag,
                    // so any other components on that entity go with it.
                    entity.Destroy();
                }
            }
        }
    }

    /// <summary>
    /// Flag lookup for BossLevel; it follows the same create-or-destroy rules as isBonusLevel.
    /// </summary>
    public GameEntity bossLevelEntity
    {
        get { return GetGroup(GameMatcher.BossLevel).GetSingleEntity(); }
    }

    public bool isBossLevel
    {
        get { return bossLevelEntity != null; }
        set
        {
            var entity = bossLevelEntity;
            if (value != (entity != null))
            {
                if (value)
                {
                    CreateEntity().isBossLevel = true;
                }
                else
                {
                    entity.Destroy();
                }
            }
        }
    }

    /// <summary>
    /// Single entity holding BulletSalveComponent, or null when absent.
    /// </summary>
    public GameEntity bulletSalveEntity
    {
        get { return GetGroup(GameMatcher.BulletSalve).GetSingleEntity(); }
    }

    /// <summary>
    /// Throws NullReferenceException when hasBulletSalve is false.
    /// </summary>
    public BulletSalveComponent bulletSalve { get { return bulletSalveEntity.bulletSalve; } }

    public bool hasBulletSalve { get { return bulletSalveEntity != null; } }

    /// <summary>
    /// Refuses a second BulletSalve entity; use ReplaceBulletSalve when one may already exist.
    /// </summary>
    public GameEntity SetBulletSalve(int newCount)
    {
        if (hasBulletSalve)
        {
            throw new Entitas.EntitasException("Could not set BulletSalve!\n" + this + " already has an entity with BulletSalveComponent!",
                "You should check if the context already has a bulletSalveEntity before setting it or use context.ReplaceBulletSalve().");
        }
        var entity = CreateEntity();
        entity.AddBulletSalve(newCount);
        return entity;
    }

    /// <summary>
    /// Updates the existing count, or creates the entity through SetBulletSalve if there is none.
    /// </summary>
    public void ReplaceBulletSalve(int newCount)
    {
        var entity = bulletSalveEntity;
        if (entity == null)
        {
            entity = SetBulletSalve(newCount);
        }
        else
        {
            entity.ReplaceBulletSalve(newCount);
        }
    }

    /// <summary>
    /// Destroys the entity and all of its components; calling it without a BulletSalve entity
    /// throws NullReferenceException.
    /// </summary>
    public void RemoveBulletSalve()
    {
        bulletSalveEntity.Destroy();
    }

    /// <summary>
    /// Flag lookup for the Camera entity, or null if none is flagged.
    /// </summary>
    public GameEntity cameraEntity
    {
        get { return GetGroup(GameMatcher.Camera).GetSingleEntity(); }
    }

    /// <summary>
    /// Setting true when a camera entity already exists changes nothing. Setting false destroys
    /// that entity, including any other components it holds.
    /// </summary>
    public bool isCamera
    {
        get { return cameraEntity != null; }
        set
        {
            var entity = cameraEntity;
            if (value != (entity != null))
            {
                if (value)
                {
                    CreateEntity().isCamera = true;
                }
                else
                {
                    entity.Destroy();
                }
            }
        }
    }

    /// <summary>
    /// Single entity holding ChangeToGameOverComponent, whose one value is a float timer.
    /// </summary>
    public GameEntity changeToGameOverEntity
    {
        get { return GetGroup(GameMatcher.ChangeToGameOver).GetSingleEntity(); }
    }

    /// <summary>
    /// Dereferences the entity directly, so check hasChangeToGameOver before reading the timer.
    /// </summary>
    public ChangeToGameOverComponent changeToGameOver { get { return changeToGameOverEntity.changeToGameOver; } }

    public bool hasChangeToGameOver { get { return changeToGameOverEntity != null; } }

    /// <summary>
    /// Creates the timer entity; throws if one already exists, so a second timer cannot run
    /// alongside the first.
    /// </summary>
    public GameEntity SetChangeToGameOver(float newTimer)
    {
        if (hasChangeToGameOver)
        {
            throw new Entitas.EntitasException("Could not set ChangeToGameOver!\n" + this + " already has an entity with ChangeToGameOverComponent!",
                "You should check if the context already has a changeToGameOverEntity before setting it or use context.ReplaceChangeToGameOver().");
        }
        var entity = CreateEntity();
        entity.AddChangeToGameOver(newTimer);
        return entity;
    }

    /// <summary>
    /// Updates the timer on the existing entity, or creates it when absent. Repeated calls
    /// therefore never fail, unlike SetChangeToGameOver.
    /// </summary>
    public void ReplaceChangeToGameOver(float newTimer)
    {
        var entity = changeToGameOverEntity;
        if (entity == null)
        {
            entity = SetChangeToGameOver(newTimer);
        }
        else
        {
            entity.ReplaceChangeToGameOver(newTimer);
        }
    }

    /// <summary>
    /// Destroys the timer entity; throws NullReferenceException if none exists.
    /// </summary>
    public void RemoveChangeToGameOver()
    {
        changeToGameOverEntity.Destroy();
    }

    /// <summary>
    /// Flag lookup for ClearAllGameObject.
    /// </summary>
    public GameEntity clearAllGameObjectEntity
    {
        get { return GetGroup(GameMatcher.ClearAllGameObject).GetSingleEntity(); }
    }

    /// <summary>
    /// Flag property. Writing true when the flag entity already exists is a no-op rather than a
    /// duplicate.
    /// </summary>
    public bool isClearAllGameObject
    {
        get { return clearAllGameObjectEntity != null; }
        set
        {
            var entity = clearAllGameObjectEntity;
            if (value != (entity != null))
            {
                if (value)
                {
                    CreateEntity().isClearAllGameObject = true;
                }
                else
                {
                    entity.Destroy();
                }
            }
        }
    }

    /// <summary>
    /// Single entity holding CoinsComponent, or null when absent.
    /// </summary>
    public GameEntity coinsEntity
    {
        get { return GetGroup(GameMatcher.Coins).GetSingleEntity(); }
    }

    /// <summary>
    /// Needs an existing Coins entity; otherwise NullReferenceException.
    /// </summary>
    public CoinsComponent coins { get { return coinsEntity.coins; } }

    public bool hasCoins { get { return coinsEntity != null; } }

    /// <summary>
    /// Creates the Coins entity with the given value; throws if it already exists.
    /// </summary>
    public GameEntity SetCoins(int newValue)
    {
        if (hasCoins)
        {
            throw new Entitas.EntitasException("Could not set Coins!\n" + this + " already has an entity with CoinsComponent!",
                "You should check if the context already has a coinsEntity before setting it or use context.ReplaceCoins().");
        }
        var entity = CreateEntity();
        entity.AddCoins(newValue);
        return entity;
    }

    /// <summary>
    /// For example, with coins at 10, ReplaceCoins(15) swaps the component on the same entity. With
    /// no entity, it creates one holding 15.
    /// </summary>
    public void ReplaceCoins(int newValue)
    {
        var entity = coinsEntity;
        if (entity == null)
        {
            entity = SetCoins(newValue);
        }
        else
        {
            entity.ReplaceCoins(newValue);
        }
    }

    /// <summary>
    /// Destroys the Coins entity; throws if there is none.
    /// </summary>
    public void RemoveCoins()
    {
        coinsEntity.Destroy();
    }

    /// <summary>
    /// Flag lookup for CreatePatterns; destroyed when the flag is set to false.
    /// </summary>
    public GameEntity createPatternsEntity
    {
        get { return GetGroup(GameMatcher.CreatePatterns).GetSingleEntity(); }
    }

    public bool isCreatePatterns
    {
        get { return createPatternsEntity != null; }
        set
        {
            var entity = createPatternsEntity;
            if (value != (entity != null))
            {
                if (value)
                {
                    CreateEntity().isCreatePatterns = true;
                }
                else
                {
                    entity.Destroy();
                }
            }
        }
    }

    /// <summary>
    /// Flag lookup for CreateRandomObjects, with the same create-or-destroy setter.
    /// </summary>
    public GameEntity createRandomObjectsEntity
    {
        get { return GetGroup(GameMatcher.CreateRandomObjects).GetSingleEntity(); }
    }

    public bool isCreateRandomObjects
    {
        get { return createRandomObjectsEntity != null; }
        set
        {
            var entity = createRandomObjectsEntity;
            if (value != (entity != null))
            {
                if (value)
                {
                    CreateEntity().isCreateRandomObjects = true;
                }
                else
                {
                    entity.Destroy();
                }
            }
        }
    }

    /// <summary>
    /// Single entity holding FeverComponent, which carries three values: an active bool, a count
    /// and a salve number.
    /// </summary>
    public GameEntity feverEntity
    {
        get { return GetGroup(GameMatcher.Fever).GetSingleEntity(); }
    }

    /// <summary>
    /// Throws NullReferenceException without a Fever entity; check hasFever first.
    /// </summary>
    public FeverComponent fever { get { return feverEntity.fever; } }

    public bool hasFever { get { return feverEntity != null; } }

    /// <summary>
    /// All three values are stored together in one component, so they are set as a unit.
    /// </summary>
    public GameEntity SetFever(bool newActive, int newCount, int newSalveNumber)
    {
        if (hasFever)
        {
            throw new Entitas.EntitasException("Could not set Fever!\n" + this + " already has an entity with FeverComponent!",
                "You should check if the context already has a feverEntity before setting it or use context.ReplaceFever().");
        }
        var entity = CreateEntity();
        entity.AddFever(newActive, newCount, newSalveNumber);
        return entity;
    }

    /// <summary>
    /// All three arguments are required even to change one, because the whole component is
    /// replaced. Pass the current values for the fields that should stay the same.
    /// </summary>
    public void ReplaceFever(bool newActive, int newCount, int newSalveNumber)
    {
        var entity = feverEntity;
        if (entity == null)
        {
            entity = SetFever(newActive, newCount, newSalveNumber);
        }
        else
        {
            entity.ReplaceFever(newActive, newCount, newSalveNumber);
        }
    }

    /// <summary>
    /// Destroys the Fever entity; throws if none exists.
    /// </summary>
    public void RemoveFever()
    {
        feverEntity.Destroy();
    }

    /// <summary>
    /// Single entity holding GameDifficultyComponent, or null when absent.
    /// </summary>
    public GameEntity gameDifficultyEntity
    {
        get { return GetGroup(GameMatcher.GameDifficulty).GetSingleEntity(); }
    }

    public GameDifficultyComponent gameDifficulty { get { return gameDifficultyEntity.gameDifficulty; } }

    public bool hasGameDifficulty { get { return gameDifficultyEntity != null; } }

    /// <summary>
    /// Creates the difficulty entity; throws if one already exists.
    /// </summary>
    public GameEntity SetGameDifficulty(int newValue)
    {
        if (hasGameDifficulty)
        {
            throw new Entitas.EntitasException("Could not set GameDifficulty!\n" + this + " already has an entity with GameDifficultyComponent!",
                "You should check if the context already has a gameDifficultyEntity before setting it or use context.ReplaceGameDifficulty().");
        }
        var entity = CreateEntity();
        entity.AddGameDifficulty(newValue);
        return entity;
    }

    /// <summary>
    /// Updates difficulty in place or creates it when missing.
    /// </summary>
    public void ReplaceGameDifficulty(int newValue)
    {
        var entity = gameDifficultyEntity;
        if (entity == null)
        {
            entity = SetGameDifficulty(newValue);
        }
        else
        {
            entity.ReplaceGameDifficulty(newValue);
        }
    }

    public void RemoveGameDifficulty()
    {
        gameDifficultyEntity.Destroy();
    }

    /// <summary>
    /// Single entity holding GameLevelComponent, whose value is a Level object.
    /// </summary>
    public GameEntity gameLevelEntity
    {
        get { return GetGroup(GameMatcher.GameLevel).GetSingleEntity(); }
    }

    /// <summary>
    /// Throws NullReferenceException when hasGameLevel is false.
    /// </summary>
    public GameLevelComponent gameLevel { get { return gameLevelEntity.gameLevel; } }

    public bool hasGameLevel { get { return gameLevelEntity != null; } }

    /// <summary>
    /// Stores the given Level reference as the component value, so the entity holds the same object
    /// the caller passed.
    /// </summary>
    public GameEntity SetGameLevel(Level newValue)
    {
        if (hasGameLevel)
        {
            throw new Entitas.EntitasException("Could not set GameLevel!\n" + this + " already has an entity with GameLevelComponent!",
                "You should check if the context already has a gameLevelEntity before setting it or use context.ReplaceGameLevel().");
        }
        var entity = CreateEntity();
        entity.AddGameLevel(newValue);
        return entity;
    }

    /// <summary>
    /// Updates the Level on the existing entity or creates it. A null newValue is passed straight
    /// through, since no argument check is made here.
    /// </summary>
    public void ReplaceGameLevel(Level newValue)
    {
        var entity = gameLevelEntity;
        if (entity == null)
        {
            entity = SetGameLevel(newValue);
        }
        else
        {
            entity.ReplaceGameLevel(newValue);
        }
    }

    public void RemoveGameLevel()
    {
        gameLevelEntity.Destroy();
    }

    /// <summary>
    /// Single entity holding GameSpeedComponent, a float value.
    /// </summary>
    public GameEntity gameSpeedEntity
    {
        get { return GetGroup(GameMatcher.GameSpeed).GetSingleEntity(); }
    }

    public GameSpeedComponent gameSpeed { get { return gameSpeedEntity.gameSpeed; } }

    public bool hasGameSpeed { get { return gameSpeedEntity != null; } }

    /// <summary>
    /// Creates the speed entity; throws if one already exists.
    /// </summary>
    public GameEntity SetGameSpeed(float newValue)
    {
        if (hasGameSpeed)
        {
            throw new Entitas.EntitasException("Could not set GameSpeed!\n" + this + " already has an entity with GameSpeedComponent!",
                "You should check if the context already has a gameSpeedEntity before setting it or use context.ReplaceGameSpeed().");
        }
        var entity = CreateEntity();
        entity.AddGameSpeed(newValue);
        return entity;
    }

    /// <summary>
    /// Updates the speed in place, or creates the entity on first use.
    /// </summary>
    public void ReplaceGameSpeed(float newValue)
    {
        var entity = gameSpeedEntity;
        if (entity == null)
        {
            entity = SetGameSpeed(newValue);
        }
        else
        {
            entity.ReplaceGameSpeed(newValue);
        }
    }

    public void RemoveGameSpeed()
    {
        gameSpeedEntity.Destroy();
    }

    /// <summary>
    /// Single entity holding GameStateComponent, whose value is an EnumDict.GameState.
    /// </summary>
    public GameEntity gameStateEntity
    {
        get { return GetGroup(GameMatcher.GameState).GetSingleEntity(); }
    }

    public GameStateComponent gameState { get { return gameStateEntity.gameState; } }

    public bool hasGameState { get { return gameStateEntity != null; } }

    /// <summary>
    /// Creates the state entity; throws when a state entity already exists. ReplaceGameState is the
    /// form that also covers later state changes.
    /// </summary>
    public GameEntity SetGameState(EnumDict.GameState newValue)
    {
        if (hasGameState)
        {
            throw new Entitas.EntitasException("Could not set GameState!\n" + this + " already has an entity with GameStateComponent!",
                "You should check if the context already has a gameStateEntity before setting it or use context.ReplaceGameState().");
        }
        var entity = CreateEntity();
        entity.AddGameState(newValue);
        return entity;
    }

    /// <summary>
    /// Changes the state on the existing entity in place, or creates it if missing.
    /// </summary>
    public void ReplaceGameState(EnumDict.GameState newValue)
    {
        var entity = gameStateEntity;
        if (entity == null)
        {
            entity = SetGameState(newValue);
        }
        else
        {
            entity.ReplaceGameState(newValue);
        }
    }

    /// <summary>
    /// Destroys the state entity; afterwards hasGameState is false and gameState throws until the
    /// state is set again.
    /// </summary>
    public void RemoveGameState()
    {
        gameStateEntity.Destroy();
    }

    /// <summary>
    /// Single entity holding LevelPlayerShootComponent, an int value.
    /// </summary>
    public GameEntity levelPlayerShootEntity
    {
        get { return GetGroup(GameMatcher.LevelPlayerShoot).GetSingleEntity(); }
    }

    public LevelPlayerShootComponent levelPlayerShoot { get { return levelPlayerShootEntity.levelPlayerShoot; } }

    public bool hasLevelPlayerShoot { get { return levelPlayerShootEntity != null; } }

    /// <summary>
    /// Creates the entity; throws if it already exists.
    /// </summary>
    public GameEntity SetLevelPlayerShoot(int newValue)
    {
        if (hasLevelPlayerShoot)
        {
            throw new Entitas.EntitasException("Could not set LevelPlayerShoot!\n" + this + " already has an entity with LevelPlayerShootComponent!",
                "You should check if the context already has a levelPlayerShootEntity before setting it or use context.ReplaceLevelPlayerShoot().");
        }
        var entity = CreateEntity();
        entity.AddLevelPlayerShoot(newValue);
        return entity;
    }

    /// <summary>
    /// Updates or creates the LevelPlayerShoot value.
    /// </summary>
    public void ReplaceLevelPlayerShoot(int newValue)
    {
        var entity = levelPlayerShootEntity;
        if (entity == null)
        {
            entity = SetLevelPlayerShoot(newValue);
        }
        else
        {
            entity.ReplaceLevelPlayerShoot(newValue);
        }
    }

    public void RemoveLevelPlayerShoot()
    {
        levelPlayerShootEntity.Destroy();
    }

    /// <summary>
    /// Single entity holding LevelScoreComponent, an int value.
    /// </summary>
    public GameEntity levelScoreEntity
    {
        get { return GetGroup(GameMatcher.LevelScore).GetSingleEntity(); }
    }

    public LevelScoreComponent levelScore { get { return levelScoreEntity.levelScore; } }

    public bool hasLevelScore { get { return levelScoreEntity != null; } }

    /// <summary>
    /// Creates the entity; throws if it already exists.
    /// </summary>
    public GameEntity SetLevelScore(int newValue)
    {
        if (hasLevelScore)
        {
            throw new Entitas.EntitasException("Could not set LevelScore!\n" + this + " already has an entity with LevelScoreComponent!",
                "You should check if the context already has a levelScoreEntity before setting it or use context.ReplaceLevelScore().");
        }
        var entity = CreateEntity();
        entity.AddLevelScore(newValue);
        return entity;
    }

    /// <summary>
    /// Updates or creates the LevelScore value.
    /// </summary>
    public void ReplaceLevelScore(int newValue)
    {
        var entity = levelScoreEntity;
        if (entity == null)
        {
            entity = SetLevelScore(newValue);
        }
        else
        {
            entity.ReplaceLevelScore(newValue);
        }
    }

    public void RemoveLevelScore()
    {
        levelScoreEntity.Destroy();
    }

    /// <summary>
    /// Flag lookup for MainLight.
    /// </summary>
    public GameEntity mainLightEntity
    {
        get { return GetGroup(GameMatcher.MainLight).GetSingleEntity(); }
    }

    public bool isMainLight
    {
        get { return mainLightEntity != null; }
        set
        {
            var entity = mainLightEntity;
            if (value != (entity != null))
            {
                if (value)
                {
                    CreateEntity().isMainLight = true;
                }
                else
                {
                    entity.Destroy();
                }
            }
        }
    }

    /// <summary>
    /// Flag lookup for NextLevel. Setting isNextLevel to false destroys that entity.
    /// </summary>
    public GameEntity nextLevelEntity
    {
        get { return GetGroup(GameMatcher.NextLevel).GetSingleEntity(); }
    }

    public bool isNextLevel
    {
        get { return nextLevelEntity != null; }
        set
        {
            var entity = nextLevelEntity;
            if (value != (entity != null))
            {
                if (value)
                {
                    CreateEntity().isNextLevel = true;
                }
                else
                {
                    entity.Destroy();
                }
            }
        }
    }

    /// <summary>
    /// Flag lookup for Player; returns null when no entity is flagged as the player.
    /// </summary>
    public GameEntity playerEntity
    {
        get { return GetGroup(GameMatcher.Player).GetSingleEntity(); }
    }

    public bool isPlayer
    {
        get { return playerEntity != null; }
        set
        {
            var entity = playerEntity;
            if (value != (entity != null))
            {
                if (value)
                {
                    // Creates a new entity with only the Player flag. Any other player data must
                    // be added to the returned entity afterwards, through playerEntity.
                    CreateEntity().isPlayer = true;
                }
                else
                {
                    // Clearing isPlayer destroys the player entity with all its components, not
                    // only the flag.
                    entity.Destroy();
                }
            }
        }
    }

    /// <summary>
    /// Single entity holding ScoreComponent, kept separate from the LevelScore entity.
    /// </summary>
    public GameEntity scoreEntity
    {
        get { return GetGroup(GameMatcher.Score).GetSingleEntity(); }
    }

    public ScoreComponent score { get { return scoreEntity.score; } }

    public bool hasScore { get { return scoreEntity != null; } }

    /// <summary>
    /// Creates the Score entity; throws if it already exists.
    /// </summary>
    public GameEntity SetScore(int newValue)
    {
        if (hasScore)
        {
            throw new Entitas.EntitasException("Could not set Score!\n" + this + " already has an entity with ScoreComponent!",
                "You should check if the context already has a scoreEntity before setting it or use context.ReplaceScore().");
        }
        var entity = CreateEntity();
        entity.AddScore(newValue);
        return entity;
    }

    /// <summary>
    /// Updates or creates the Score value; with none present, it goes through SetScore.
    /// </summary>
    public void ReplaceScore(int newValue)
    {
        var entity = scoreEntity;
        if (entity == null)
        {
            entity = SetScore(newValue);
        }
        else
        {
            entity.ReplaceScore(newValue);
        }
    }

    /// <summary>
    /// Destroys the Score entity; throws NullReferenceException when there is none.
    /// </summary>
    public void RemoveScore()
    {
        scoreEntity.Destroy();
    }

    /// <summary>
    /// Flag lookup for SecondaryLight, separate from MainLight, so both can exist at once.
    /// </summary>
    public GameEntity secondaryLightEntity
    {
        get { return GetGroup(GameMatcher.SecondaryLight).GetSingleEntity(); }
    }

    public bool isSecondaryLight
    {
        get { return secondaryLightEntity != null; }
        set
        {
            var entity = secondaryLightEntity;
            if (value != (entity != null))
            {
                if (value)
                {
                    CreateEntity().isSecondaryLight = true;
                }
                else
                {
                    entity.Destroy();
                }
            }
        }
    }

    /// <summary>
    /// Passes Entitas' Context constructor, in order: the total component count, the starting
    /// creation index, the context name with the component names and types from
    /// GameComponentsLookup, and a factory that gives each entity a SafeAERC reference counter.
    /// </summary>
    public GameContext()
        : base(
            66,
            0,
            new Entitas.ContextInfo(
                "Game",
                GameComponentsLookup.componentNames,
                GameComponentsLookup.componentTypes
            ),
            (entity) => new Entitas.SafeAERC(entity)
        )
    {
    }
}
