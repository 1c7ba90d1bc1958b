/*
 * xUnit tests that play the Battle scene through the stub engine and check the Entitas game
 * context after each step. Each test first resets prefs and stage, opens the scene and runs one
 * frame through Start. It then steers play with Program.Tap, Program.Wait and direct Replace calls
 * on the context. Expected positions are built with OnCircle and compared with AssertNear.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

public class BattleTests
{
    /// <summary>
    /// Every test reads the one shared context, so its values mean something only after Start has
    /// rebuilt the scene.
    /// </summary>
    static GameContext game { get { return Contexts.sharedInstance.game; } }

    /// <summary>
    /// The stage number is one above the index into Consts.LEVELS, as the tests assert: Start(2)
    /// plays LEVELS[1]. The single frame lets the scene's Start methods run before any assert.
    /// </summary>
    static void Start(int stage, int gun = 0)
    {
        PlayerPrefs.DeleteAll();
        InfoPlayer.Instance.Stage = stage;
        InfoPlayer.Instance.SelectedGun = gun;
        Program.Open("Battle");
        Host.RunFrame(Program.FrameTime);
    }

    static GameEntity[] All(Entitas.IMatcher<GameEntity> matcher)
    {
        return game.GetGroup(matcher).GetEntities();
    }

    /// <summary>
    /// The player's rotation is set straight to a turn about Y. On stage 1, aiming at 0, 120 or 240
    /// faces one of the three enemies, and 60 faces none of them.
    /// </summary>
    static void AimAndTap(float degrees)
    {
        game.playerEntity.ReplaceRotation(Quaternion.Euler(0, degrees, 0));
        Program.Tap();
    }

    /// <summary>
    /// Vectors pass when they lie within 0.01 world units of each other.
    /// </summary>
    static void AssertNear(Vector3 expected, Vector3 actual)
    {
        Assert.True(Vector3.Distance(expected, actual) < 0.01f, "expected " + expected + ", got " + actual);
    }

    /// <summary>
    /// The point lies at distance rayon from the world origin, turned degrees about Y from +Z. For
    /// example, OnCircle(120, 10) is about (8.66, 0, -5) and OnCircle(90, 8) is about (8, 0, 0).
    /// </summary>
    static Vector3 OnCircle(float degrees, float rayon)
    {
        return Quaternion.Euler(0, degrees, 0) * Vector3.forward * rayon;
    }

    [Fact]
    public void BattleStartLoadsTheDataAndPutsTheStageOnScreen()
    {
        Start(1, 1);

        Assert.Equal(Consts.LEVELS.Count, game.allLevel.total);
        Assert.Equal(4, Consts.GUNS.Count);
        Assert.Equal(Consts.GAMESPEED, game.gameSpeed.value);
        Assert.Equal(0, game.score.value);
        Assert.Equal(0, game.coins.value);
        Assert.False(game.fever.active);
        Assert.Equal(EnumDict.GameState.Playing, game.gameState.value);
        Assert.True(game.isCamera);
        Assert.Equal(Consts.LEVELCOLORS[0], game.mainLightEntity.lightColor.value);
        Assert.Equal(Consts.SECONDLIGHT[0], game.secondaryLightEntity.lightColor.value);
        Assert.Single(All(GameMatcher.LineRenderer));
        Assert.Equal(5, game.levelPlayerShoot.value);

        var player = game.playerEntity;
        AssertNear(Consts.CENTEROFARENA, player.position.value);
        Assert.Equal(1, player.equippedGun.value.id);
        var enemies = All(GameMatcher.Enemy);
        Assert.Equal(3, enemies.Length);
        // Enemy i stands 120·i degrees round a circle of radius 10, so enemy 1 is near (8.66, 0,
        // -5).
        for (int i = 0; i < 3; i++) AssertNear(OnCircle(120 * i, 10), enemies[i].position.value);

        var views = GameObject.Find(Consts.GAMEOBJECTCONTAINER).transform;
        Assert.Equal(All(GameMatcher.Asset).Length, views.childCount);
        Assert.All(All(GameMatcher.Asset), e => Assert.Same(views, e.view.gameObject.transform.parent));
        var playerView = player.view.gameObject.transform;
        Assert.Equal("Player(Clone)", playerView.name);
        Assert.Equal("Revolver(Clone)", playerView.GetChild(0).name);
        // The enemy's view has been moved to the entity's position by the first frame.
        AssertNear(enemies[1].position.value, enemies[1].view.gameObject.transform.position);
    }

    [Fact]
    public void ATapShootsTheFacedEnemyForScoreCoinsAndWallet()
    {
        Start(1);
        // The wallet is set after Start, so the kill's coins are added to 5.
        InfoPlayer.Instance.Wallet = 5;
        var target = All(GameMatcher.Enemy)[0];
        var view = target.view.gameObject;

        Program.Tap();
        Assert.Equal(4, game.levelPlayerShoot.value);
        Assert.True(game.playerEntity.hasPausePlayerRotate);
        var bullet = All(GameMatcher.Bullet).Single();
        Assert.Equal("Player", bullet.property.value);

        Program.Wait(0.4f);
        Assert.False(target.isEnabled);
        // The stub's == counts a destroyed GameObject as null, which is what this assert checks.
        Assert.True(view == null);
        Assert.Equal(2, All(GameMatcher.Enemy).Length);
        Assert.Equal(1, game.score.value);
        Assert.Equal(Consts.COINSBYENEMIES, game.coins.value);
        Assert.Equal(5 + Consts.COINSBYENEMIES, InfoPlayer.Instance.Wallet);
        Assert.Equal(1, InfoPlayer.Instance.BestScore);
        Assert.Equal("+3", All(GameMatcher.TextMesh).Single().textMesh.value);
        Assert.Equal(1, game.fever.count);

        Program.Wait(2f);
        // After two more seconds every timed object, including the "+3" text, has been removed,
        // and views again match assets one to one.
        Assert.Empty(All(GameMatcher.TimerDestroy));
        Assert.Equal(All(GameMatcher.Asset).Length, GameObject.Find(Consts.GAMEOBJECTCONTAINER).transform.childCount);
    }

    [Fact]
    public void AStageSpreadsItsEnemiesAndHostageRoundTheCentreFacingIt()
    {
        Start(2);
        var level = Consts.LEVELS[1];
        Assert.Same(level, game.gameLevel.value);
        Assert.Equal(level.difficulty, game.gameDifficulty.value);
        Assert.Equal(level.playerShoot, game.levelPlayerShoot.value);
        Assert.Equal(level.playerSpeed, game.playerEntity.rotate.speed);
        Assert.Equal(Consts.LEVELCOLORS[1], game.mainLightEntity.lightColor.value);

        var hostage = All(GameMatcher.Hostage).Single();
        AssertNear(OnCircle(90, 8), hostage.position.value);
        // The hostage stands at 90 degrees and faces 270 degrees, that is toward the centre, about
        // (-1, 0, 0).
        AssertNear(OnCircle(270, 1), hostage.rotation.value * Vector3.forward);
        Assert.Equal("Perso/Hostage", hostage.asset.name);
        var enemies = All(GameMatcher.Enemy);
        Assert.Equal(3, enemies.Length);
        AssertNear(OnCircle(180, 10), enemies[1].position.value);
        AssertNear(OnCircle(0, 1), enemies[1].rotation.value * Vector3.forward);
        Assert.Equal(Consts.GUNS[1], enemies[1].equippedGun.value);
    }

    [Fact]
    public void ShotsAreCountedAndCoolDown()
    {
        Start(1);
        AimAndTap(60);
        // A second tap during the cooldown is ignored, so the count stays at 4.
        Program.Tap();
        Assert.Equal(4, game.levelPlayerShoot.value);

        Program.Wait(Consts.COOLDOWN);
        Assert.False(game.playerEntity.hasPausePlayerRotate);
        Program.Tap();
        Assert.Equal(3, game.levelPlayerShoot.value);

        Program.Wait(Consts.COOLDOWN);
        // With no shots left, a tap neither counts down nor pauses the rotation.
        game.ReplaceLevelPlayerShoot(0);
        Program.Tap();
        Assert.Equal(0, game.levelPlayerShoot.value);
        Assert.False(game.playerEntity.hasPausePlayerRotate);
    }

    [Fact]
    public void AGunFiresItsBulletsOneAfterAnother()
    {
        Start(1, 3);
        var rifle = Consts.GUNS[3];
        AimAndTap(60);
        // Only the first bullet exists right after the tap, and one CreateBullet entity waits to
        // fire the rest.
        Assert.Single(All(GameMatcher.Bullet));
        Assert.Single(All(GameMatcher.CreateBullet));

        Program.Wait(rifle.timeBetweenBullets);
        var bullets = All(GameMatcher.Bullet);
        Assert.Equal(rifle.bulletsByShoot, bullets.Length);
        Assert.Empty(All(GameMatcher.CreateBullet));
        Assert.All(bullets, b => Assert.Equal(rifle.strength, b.strength.value));
        Assert.All(bullets, b => Assert.InRange(b.velocity.value.magnitude, rifle.speed - 0.01f, rifle.speed + 0.01f));
        Assert.Equal(rifle.bulletsByShoot, All(GameMatcher.Asset).Count(e => e.asset.name == "Particles/FxMuzzleFlash"));
    }

    [Fact]
    public void ThirdKillStartsTheFeverAndAClearedStageLeadsToTheNext()
    {
        Start(1);
        // The three waits of 0.4 s each let one shot at each enemy land, and the third kill starts
        // the fever.
        foreach (var degrees in new[] { 0, 120, 240 })
        {
            AimAndTap(degrees);
            Program.Wait(0.4f);
        }
        Assert.Equal(3, game.score.value);
        Assert.True(game.fever.active);
        Assert.Equal(Consts.GSPEEDFEVER, game.gameSpeed.value);
        AssertNear(Consts.CENTEROFARENA, All(GameMatcher.FxFeverAura).Single().position.value);
        Program.Tap();
        Assert.Equal("Bullets/BulletFever", All(GameMatcher.Bullet).Single().asset.name);

        Program.Wait(1f);
        // Clearing stage 1 moves on to stage 2 while keeping the score of 3. The fever, its aura
        // and all bullets are cleared, and the light keeps the old colour as oldValue.
        Assert.Equal(2, InfoPlayer.Instance.Stage);
        Assert.Same(Consts.LEVELS[1], game.gameLevel.value);
        Assert.False(game.fever.active);
        Assert.Equal(Consts.GAMESPEED, game.gameSpeed.value);
        Assert.Empty(All(GameMatcher.FxFeverAura));
        Assert.Empty(All(GameMatcher.Bullet));
        Assert.Equal(Consts.LEVELCOLORS[1], game.mainLightEntity.lightColor.value);
        Assert.Equal(Consts.LEVELCOLORS[0], game.mainLightEntity.lightColor.oldValue);
        Assert.Equal(Consts.SECONDLIGHT[1], game.secondaryLightEntity.lightColor.value);
        Assert.Equal(3, All(GameMatcher.Enemy).Length);
        Assert.Single(All(GameMatcher.Hostage));
        Assert.Equal(Consts.LEVELS[1].playerShoot, game.levelPlayerShoot.value);
        Assert.Equal(3, game.score.value);
    }

    [Fact]
    public void ShootingTheHostageEndsTheGameAndTheStageIsPlayedAgain()
    {
        Start(2);
        // The controller is taken before game over so that the reload can be seen by its turning
        // null.
        var controller = Object.FindObjectOfType<GameController>();
        AimAndTap(90);
        Program.Wait(0.3f);
        Assert.Empty(All(GameMatcher.Hostage));
        Assert.Equal(EnumDict.GameState.GameOver, game.gameState.value);
        Assert.True(game.hasChangeToGameOver);
        Assert.Equal(0, game.score.value);

        Program.Wait(Consts.TIMERBEFORGAMEOVER);
        Assert.True(controller == null);
        Assert.Equal("Battle", SceneManager.GetActiveScene().name);
        // The reload builds the scene at once, but Start runs only in the next frame, so one more
        // frame is needed before the state is Playing again.
        Host.RunFrame(Program.FrameTime);
        Assert.Equal(EnumDict.GameState.Playing, game.gameState.value);
        Assert.Single(All(GameMatcher.Hostage));
        Assert.Equal(2, InfoPlayer.Instance.Stage);
    }

    [Fact]
    public void OutOfShotsTheEnemiesFireOnceAndKillThePlayer()
    {
        Start(1);
        // Running out of shots is forced directly, and within 0.1 s each of the three enemies
        // fires one enemy bullet.
        game.ReplaceLevelPlayerShoot(0);
        Program.Wait(0.1f);
        var bullets = All(GameMatcher.Bullet);
        Assert.Equal(3, bullets.Length);
        Assert.All(bullets, b => Assert.Equal("Bullets/BulletEnemies", b.asset.name));

        Program.Wait(0.4f);
        Assert.False(game.isPlayer);
        Assert.Equal(EnumDict.GameState.GameOver, game.gameState.value);
        Assert.Equal(0, InfoPlayer.Instance.Wallet);

        // The extra 0.1 s leaves room for the reload and the frame after it, so the state is
        // Playing again and shots are back to 5.
        Program.Wait(Consts.TIMERBEFORGAMEOVER + 0.1f);
        Assert.Equal(EnumDict.GameState.Playing, game.gameState.value);
        Assert.Equal(5, game.levelPlayerShoot.value);
        Assert.True(game.isPlayer);
    }

    [Fact]
    public void OrbitingEnemiesKeepFacingTheCentreAndTheLaserShowsTheRange()
    {
        Start(3);
        var snake = All(GameMatcher.Enemy)[0];
        Assert.Equal("Perso/Snake", snake.asset.name);

        Program.Wait(1f);
        // The start's frame and thirty more, at 30 degrees a second.
        float travelled = 30f * 31 * Program.FrameTime;
        // The snake orbits at radius 11 and faces 180 degrees beyond its angle, that is toward the
        // centre.
        AssertNear(OnCircle(travelled, 11), snake.position.value);
        AssertNear(OnCircle(travelled + 180, 1), snake.rotation.value * Vector3.forward);

        var player = game.playerEntity;
        var laser = All(GameMatcher.LineRenderer).Single().lineRenderer;
        AssertNear(player.position.value, laser.origin);
        // The expected end point is half of gun 0's bullet speed along the player's facing.
        AssertNear(player.rotation.value * Vector3.forward * (Consts.GUNS[0].speed * 0.5f), laser.destination);
    }
}
