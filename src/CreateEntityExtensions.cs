/*
 * Extension methods on GameContext that each create one entity, attach the components for one kind
 * of game thing and return the entity so the caller can add more. The first group sets
 * context-wide values: speed, score, coins, difficulty, level, shot count and fever state. The
 * rest build level elements, characters, bullets and effects. These get an asset path, mostly a
 * position and rotation, and in several cases a TimerDestroy lifetime.
 */
using UnityEngine;

public static class CreateEntityExtensions 
{
    #region Game
    /// <summary>
    /// GameSpeed, Score, Coins, GameDifficulty, GameLevel and LevelPlayerShoot are declared Unique
    /// in the Game context, so each of these holds a single context-wide value.
    /// </summary>
    public static GameEntity CreateGameSpeed(this GameContext context, float speed)
    {
        var entity = context.CreateEntity();
        entity.AddGameSpeed(speed);
        return entity;
    }

    public static GameEntity CreateGameScore(this GameContext context, int score)
    {
        var entity = context.CreateEntity();
        entity.AddScore(score);
        return entity;
    }

    public static GameEntity CreateGameCoins(this GameContext context, int coins)
    {
        var entity = context.CreateEntity();
        entity.AddCoins(coins);
        return entity;
    }

    public static GameEntity CreateGameDifficulty(this GameContext context, int difficulty)
    {
        var entity = context.CreateEntity();
        entity.AddGameDifficulty(difficulty);
        return entity;
    }

    public static GameEntity CreateGameLevel(this GameContext context, Level level)
    {
        var entity = context.CreateEntity();
        entity.AddGameLevel(level);
        return entity;
    }

    public static GameEntity CreateLevelPlayerShoots(this GameContext context, int shoots)
    {
        var entity = context.CreateEntity();
        entity.AddLevelPlayerShoot(shoots);
        return entity;
    }

    public static GameEntity CreateFeverCount(this GameContext context)
    {
        var entity = context.CreateEntity();
        // The arguments map in order to active, count and salveNumber. Fever therefore starts
        // inactive with both counters at 0.
        entity.AddFever(false,0,0);
        return entity;
    }
    #endregion

    // LEVEL ELEMENTS
    public static GameEntity CreateMainCamera(this GameContext context)
    {
        var entity = context.CreateEntity();
        // CameraComponent is Unique, so this flag marks the one camera entity.
        entity.isCamera = true;
        entity.AddAsset("Level/MainCamera");
        return entity;
    }

    public static GameEntity CreateMainLight(this GameContext context, Color color)
    {
        var entity = context.CreateEntity();
        entity.isMainLight = true;
        entity.AddAsset("Level/DirectionalLightMain");
        // The same color goes into value and oldValue, so both fields start equal.
        entity.AddLightColor(color, color);
        return entity;
    }

    public static GameEntity CreateSecondaryLight(this GameContext context, Color color)
    {
        var entity = context.CreateEntity();
        entity.isSecondaryLight = true;
        entity.AddAsset("Level/DirectionalLightSecondary");
        entity.AddLightColor(color, color);
        return entity;
    }

    // GAME PLAYER
    public static GameEntity CreatePlayer(this GameContext context, Vector3 position, Quaternion rotation, float rotationSpeed, Gun gun)
    {
        var entity = context.CreateEntity();
        entity.isPlayer = true;
        entity.AddAsset("Perso/Player");
        entity.AddPosition(position);
        entity.AddRotation(rotation);
        // Rotate is added only for a nonzero speed. With 0 the entity has no Rotate component at
        // all, rather than one with zero speed.
        if(rotationSpeed != 0f)entity.AddRotate(rotationSpeed);
        entity.AddHealth(1);
        // The gun must not be null, because gun.prefab is read on the next line and would throw on
        // a null gun.
        entity.AddEquippedGun(gun);
        entity.AddAssetGun(gun.prefab);
        entity.isAnimation = true;
        return entity;
    }

    public static GameEntity CreateEnemy(this GameContext context, int enemyType, Vector3 position, Quaternion rotation, int health, Gun gun, float rotationSpeed)
    {
        var entity = context.CreateEntity();
        entity.isEnemy = true;
        // Only the Snake and Plumber IDs get their own asset and a RotateAround with
        // rotationSpeed. Any other enemyType, for example 0 if it matches neither ID, uses the
        // generic asset and ignores rotationSpeed.
        if(enemyType == Consts.SNAKEID)
        {
            entity.AddAsset("Perso/Snake");
            entity.AddRotateAround(rotationSpeed);
        }
        else if(enemyType == Consts.PLUMBERID)
        {
            entity.AddAsset("Perso/Plumber");
            entity.AddRotateAround(rotationSpeed);
        }
        else
        {
            entity.AddAsset("Perso/Enemy");
        }
        entity.AddPosition(position);
        entity.AddRotation(rotation);
        entity.AddHealth(health);
        entity.AddEquippedGun(gun);
        entity.AddAssetGun(gun.prefab);
        entity.isAnimation = true;
        return entity;
    }

    public static GameEntity CreateHostage(this GameContext context, Vector3 position, Quaternion rotation, int health)
    {
        var entity = context.CreateEntity();
        // Hostages get no gun components, unlike players and enemies.
        entity.isHostage = true;
        entity.AddAsset("Perso/Hostage");
        entity.AddPosition(position);
        entity.AddRotation(rotation);
        entity.AddHealth(health);
        entity.isAnimation = true;
        return entity;
    }

    // GAME PARTICLES
    public static GameEntity CreateBullet(this GameContext context, Vector3 position, Vector3 velocity, string owner, int strength, bool isFever = false)
    {
        var entity = context.CreateEntity();
        // The owner string is kept on the entity in Property and is also used below to pick the
        // asset.
        entity.AddProperty(owner);
        entity.isBullet = true;
        // The owner check comes before isFever, so owner "Enemy" with isFever true still gets
        // BulletEnemies. Any other owner with isFever true, for example "Player", gets
        // BulletFever.
        if(owner == "Enemy")
        {
            entity.AddAsset("Bullets/BulletEnemies");
        }
        else if(!isFever)
        {
            entity.AddAsset("Bullets/BulletPlayer");
        }
        else
        {
            entity.AddAsset("Bullets/BulletFever");
        }
        entity.AddPosition(position);
        entity.AddVelocity(velocity);
        entity.AddStrength(strength);
        // Every bullet starts with a 0.5 destroy timer, whoever fired it.
        entity.AddTimerDestroy(0.5f);
        return entity;
    }

    public static GameEntity CreateFxBlood(this GameContext context, Vector3 position, Quaternion rotation)
    {
        var entity = context.CreateEntity();
        entity.AddAsset("Particles/FxBlood");
        entity.AddPosition(position);
        entity.AddRotation(rotation);
        entity.AddTimerDestroy(0.75f);
        return entity;
    }

    public static GameEntity CreateFxMuzzleFlash(this GameContext context, Vector3 position, Quaternion rotation)
    {
        var entity = context.CreateEntity();
        entity.AddAsset("Particles/FxMuzzleFlash");
        entity.AddPosition(position);
        entity.AddRotation(rotation);
        entity.AddTimerDestroy(1.75f);
        return entity;
    }

    public static GameEntity CreateFxScore(this GameContext context, string text, Vector3 position, float time)
    {
        var entity = context.CreateEntity();
        entity.AddAsset("Particles/FxScore");
        entity.AddTextMesh(text);
        entity.AddPosition(position);
        // The lifetime comes from the caller here, unlike the fixed 0.75 and 1.75 used by the
        // blood and muzzle-flash effects.
        entity.AddTimerDestroy(time);
        return entity;
    }

    public static GameEntity CreateFx(this GameContext context, string asset, Vector3 position, float time = 0f)
    {
        var entity = context.CreateEntity();
        entity.AddAsset(asset);
        entity.AddPosition(position);
        // With the default time of 0, or any negative value, no TimerDestroy is added, so the
        // effect keeps no timer of its own.
        if (time > 0f) entity.AddTimerDestroy(time);
        return entity;
    }

    public static GameEntity CreateFxFeverAura(this GameContext context, Vector3 position)
    {
        var entity = context.CreateEntity();
        // The aura gets no timer; the flag is what marks this entity.
        entity.isFxFeverAura = true;
        entity.AddAsset("Particles/FxFeverAura");
        entity.AddPosition(position);
        return entity;
    }

    public static GameEntity CreateObject(this GameContext context, string asset, Vector3 position, Quaternion rotation)
    {
        var entity = context.CreateEntity();
        entity.AddAsset(asset);
        entity.isObject = true;
        entity.AddPosition(position);
        entity.AddRotation(rotation);
        return entity;
    }

    public static GameEntity CreateFxLaser(this GameContext context)
    {
        var entity = context.CreateEntity();
        entity.AddAsset("Particles/FxLaser");
        // Both endpoints start at Vector3.zero, and the laser gets no Position or Rotation.
        entity.AddLineRenderer(Vector3.zero, Vector3.zero);
        return entity;
    }
}
