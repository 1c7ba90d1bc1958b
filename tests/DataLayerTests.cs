/*
 * Exercises the generated entity data layer only through its public calls: shared and fresh
 * contexts, unique components and flags, per-entity add, replace and remove rules, matcher groups,
 * and the factory methods that build entities. Most tests work on a fresh context, so entities
 * made in one test are not seen by another; the test of the shared instance resets it before
 * returning.
 */
using Entitas;
using UnityEngine;
using Xunit;

public class DataLayerTests
{
    /// <summary>
    /// xUnit makes a new instance of the class for each test, so every test starts from an empty
    /// game context.
    /// </summary>
    readonly GameContext game = new Contexts().game;

    [Fact]
    public void SharedContextsStayTheSameAndResetEmptiesThem()
    {
        var contexts = Contexts.sharedInstance;
        Assert.Same(contexts, Contexts.sharedInstance);
        Assert.Same(contexts.game, contexts.allContexts[0]);
        Assert.Same(contexts.input, contexts.allContexts[1]);

        contexts.game.CreateGameScore(4);
        contexts.input.isTap = true;
        // Reset is expected to empty both contexts, which also clears the unique score and the tap
        // flag, so later users of the shared instance start clean.
        contexts.Reset();

        Assert.Equal(0, contexts.game.count);
        Assert.Equal(0, contexts.input.count);
        Assert.False(contexts.game.hasScore);
        Assert.False(contexts.input.isTap);
    }

    [Fact]
    public void AUniqueComponentIsSetOnceThenReplacedAndRemoved()
    {
        // ReplaceScore updates the entity made by SetScore instead of adding another, so the same
        // entity then holds 2, while a second SetScore throws.
        var entity = game.SetScore(1);
        game.ReplaceScore(2);
        Assert.Same(entity, game.scoreEntity);
        Assert.Equal(2, game.score.value);

        var thrown = Assert.Throws<EntitasException>(() => game.SetScore(3));
        Assert.Contains("Could not set Score", thrown.Message);

        // Removing the score entity's only component also removes the entity, leaving a count of
        // 0; ReplaceCoins then acts as a set when no coins entity exists.
        game.RemoveScore();
        Assert.False(game.hasScore);
        Assert.Equal(0, game.count);
        game.ReplaceCoins(5);
        Assert.Equal(5, game.coins.value);
    }

    [Fact]
    public void AFlagIsOneEntityWhileSetAndGoesWithIt()
    {
        // Setting a flag that is already set keeps one entity; clearing it removes that entity.
        game.isNextLevel = true;
        game.isNextLevel = true;
        Assert.Equal(1, game.count);
        Assert.True(game.nextLevelEntity.isNextLevel);

        game.isNextLevel = false;
        Assert.False(game.isNextLevel);
        Assert.Equal(0, game.count);

        var entity = game.CreateEntity();
        entity.isEnemy = true;
        entity.isEnemy = true;
        entity.isEnemy = false;
        Assert.False(entity.isEnemy);
    }

    [Fact]
    public void EntityComponentsFollowAddReplaceAndRemoveRules()
    {
        var entity = game.CreateEntity();
        // Replace adds a missing component, Add throws on one already present, Remove throws on
        // one that is absent, and a destroyed entity rejects any Add.
        entity.ReplaceHealth(3);
        Assert.Equal(3, entity.health.value);
        Assert.Throws<EntitasException>(() => entity.AddHealth(4));
        entity.RemoveHealth();
        Assert.False(entity.hasHealth);
        Assert.Throws<EntitasException>(() => entity.RemoveHealth());

        entity.Destroy();
        Assert.Throws<EntitasException>(() => entity.AddHealth(1));
    }

    [Fact]
    public void GroupsFollowTheirMatchers()
    {
        var enemiesWithHealth = game.GetGroup(GameMatcher.AllOf(GameMatcher.Enemy, GameMatcher.Health));
        var targets = game.GetGroup(GameMatcher.AnyOf(GameMatcher.Enemy, GameMatcher.Hostage));
        // Groups are cached per matcher, and AllOf with the same indices in another order returns
        // the same group.
        Assert.Same(enemiesWithHealth, game.GetGroup(GameMatcher.AllOf(GameComponentsLookup.Health, GameComponentsLookup.Enemy)));

        var enemy = game.CreateEntity();
        enemy.isEnemy = true;
        var hostage = game.CreateEntity();
        hostage.isHostage = true;
        Assert.Equal(0, enemiesWithHealth.count);
        Assert.Equal(2, targets.count);

        enemy.AddHealth(1);
        // GetSingleEntity gives null for an empty group, the entity for one member, and throws for
        // two or more.
        Assert.Same(enemy, enemiesWithHealth.GetSingleEntity());
        enemy.isEnemy = false;
        Assert.Null(enemiesWithHealth.GetSingleEntity());
        Assert.Same(hostage, targets.GetSingleEntity());

        game.CreateEntity().isHostage = true;
        Assert.Throws<EntitasException>(() => targets.GetSingleEntity());
        hostage.Destroy();
        Assert.Equal(1, targets.count);
    }

    [Fact]
    public void FactoriesBuildTheirEntities()
    {
        var gun = new Gun { id = 1, prefab = "Guns/Revolver" };
        var player = game.CreatePlayer(Vector3.zero, Quaternion.identity, 0f, gun);
        Assert.Same(player, game.playerEntity);
        Assert.False(player.hasRotate);
        Assert.Equal(1, player.health.value);
        Assert.Equal("Guns/Revolver", player.assetGun.name);

        // The SNAKEID id selects the snake asset and a rotate-around speed of 30, while id 1 gets
        // the plain enemy asset and no rotate-around.
        var snake = game.CreateEnemy(Consts.SNAKEID, Vector3.forward, Quaternion.identity, 2, gun, 30f);
        Assert.Equal("Perso/Snake", snake.asset.name);
        Assert.Equal(30f, snake.rotateAround.speed);
        var plain = game.CreateEnemy(1, Vector3.forward, Quaternion.identity, 2, gun, 30f);
        Assert.Equal("Perso/Enemy", plain.asset.name);
        Assert.False(plain.hasRotateAround);

        Assert.Equal("Bullets/BulletEnemies", game.CreateBullet(Vector3.zero, Vector3.forward, "Enemy", 1, true).asset.name);
        // Owner "Player" with 2 gives the fever bullet and a 0.5 destroy timer; "Enemy" with 1
        // gives the enemy bullet.
        var fever = game.CreateBullet(Vector3.zero, Vector3.forward, "Player", 2, true);
        Assert.Equal("Bullets/BulletFever", fever.asset.name);
        Assert.Equal(0.5f, fever.timerDestroy.timer);
        Assert.False(game.CreateFx("Particles/FxBlood", Vector3.zero).hasTimerDestroy);

        // The light starts with its old colour equal to its current one, and a new fever count
        // starts inactive.
        var light = game.CreateMainLight(Color.green);
        Assert.Equal(light.lightColor.value, light.lightColor.oldValue);
        game.CreateFeverCount();
        Assert.False(game.fever.active);
    }

    [Fact]
    public void InputTapIsUnique()
    {
        var input = new Contexts().input;
        input.isTap = true;
        input.isTap = true;
        Assert.Equal(1, input.count);
        input.tapEntity.AddTimerDestroy(1f);
        Assert.Equal(1f, input.tapEntity.timerDestroy.timer);
        input.isTap = false;
        Assert.Equal(0, input.count);
    }
}
