/*
 * Tests player progress kept in PlayerPrefs through the InfoPlayer singleton, and JSON reading and
 * writing through JsonReaderWriter. Each PlayerProgressTests case starts from an empty PlayerPrefs
 * store. It then checks both the defaults and that setters write through to storage. The
 * JsonReaderWriter cases load data under the Resources "JSON/" folder, parse raw text, check the
 * console logging and round-trip saved contents.
 */
using System.IO;
using UnityEngine;
using Xunit;

public class PlayerProgressTests
{
    public PlayerProgressTests()
    {
        // xUnit builds a new test-class instance per case, so every case sees a wiped store and
        // falls back to defaults.
        PlayerPrefs.DeleteAll();
    }

    [Fact]
    public void ProgressStartsAtItsDefaultsAndKeepsWhatIsSet()
    {
        var player = InfoPlayer.Instance;
        Assert.Equal(1, player.Stage);
        Assert.Equal(0, player.Wallet);
        Assert.Equal(0, player.BestScore);
        Assert.Equal(0, player.SelectedGun);
        // On a fresh profile, gun 0 reports locked too, even though it is the selected gun.
        Assert.True(player.IsLockedGun(0));
        Assert.True(player.IsLockedGun(3));

        player.UnlockGun(3);
        player.Wallet = 12;
        player.BestScore = 7;
        player.SelectedGun = 3;
        player.Stage = 4;

        Assert.False(player.IsLockedGun(3));
        Assert.True(player.IsLockedGun(2));
        // Reading the key "Wallet" straight from PlayerPrefs shows the setter persists the value
        // rather than only caching it.
        Assert.Equal(12, PlayerPrefs.GetInt("Wallet", 0));
        Assert.Equal(7, InfoPlayer.Instance.BestScore);
        Assert.Equal(3, InfoPlayer.Instance.SelectedGun);
        Assert.Equal(4, InfoPlayer.Instance.Stage);
    }

    [Fact]
    public void SingletonFindsTheScenesComponentElseMakesOneNamedAfterItsType()
    {
        Program.Open("Logo");
        var made = InfoPlayer.Instance;
        // After a scene opens, Instance returns a new object named "InfoPlayer", and later
        // accesses return that same object.
        Assert.Equal("InfoPlayer", made.name);
        Assert.Same(made, InfoPlayer.Instance);

        // Reopening the scene drops the created object, so Instance then returns the component
        // added afterwards.
        Program.Open("Logo");
        var placed = new GameObject("Placed").AddComponent<InfoPlayer>();
        Assert.Same(placed, InfoPlayer.Instance);
    }
}

public class JsonReaderWriterTests
{
    readonly JsonReaderWriter jrw = new JsonReaderWriter();

    [Fact]
    public void ReadsTheShippedDataAsArrays()
    {
        var guns = jrw.GetJsonFromFileToList<Gun>("JSON/Guns");
        Assert.Equal(0, guns[0].id);
        Assert.Equal(0, guns[0].cost);
        // At least one shipped gun fires more than one bullet per shot and has a positive
        // derivation.
        Assert.Contains(guns, g => g.bulletsByShoot > 1 && g.derivation > 0);
        var levels = jrw.GetJsonFromFileToList<Level>("JSON/Levels");
        Assert.Equal(1, levels[0].enemies[0].enemyId);
        Assert.Contains(levels, l => System.Array.Exists(l.enemies, e => e.enemyId == Consts.HOSTAGEID));
    }

    [Fact]
    public void ASavedJsonFileIsFoundByResourcesAsAnObject()
    {
        // The save takes a bare name while the read adds the "JSON/" prefix, so saved files land
        // where Resources looks under that folder.
        jrw.SaveJsonToFile("SavedGun", "{ \"id\": 5, \"name\": \"Saved\", \"speed\": 12.5 }");
        var gun = jrw.GetJsonFromFile<Gun>("JSON/SavedGun");
        Assert.Equal(5, gun.id);
        Assert.Equal("Saved", gun.name);
        Assert.Equal(12.5f, gun.speed);
    }

    [Fact]
    public void AMissingResourceThrows()
    {
        // A missing resource surfaces as a NullReferenceException, not a dedicated not-found
        // error.
        Assert.Throws<System.NullReferenceException>(() => jrw.GetJsonFromFileToList<Gun>("JSON/Missing"));
    }

    [Fact]
    public void ParsesAnArrayFromText()
    {
        var enemies = jrw.GetJsonFromTextToList<Enemy>("[{\"id\": 2, \"name\": \"Snake\", \"health\": 3}, {\"id\": 99}]");
        Assert.Equal(2, enemies.Length);
        Assert.Equal("Snake", enemies[0].name);
        Assert.Equal(3, enemies[0].health);
        Assert.Equal(99, enemies[1].id);
    }

    [Fact]
    public void LogsEachLineOfATextAsset()
    {
        var output = new StringWriter();
        var console = System.Console.Out;
        System.Console.SetOut(output);
        try
        {
            // Console output is redirected and restored in finally, so a failing call cannot leave
            // it captured; carriage returns are stripped so the check holds on any newline style.
            jrw.GetJsonFromText(new TextAsset("[\n1\n]"));
        }
        finally
        {
            System.Console.SetOut(console);
        }
        Assert.Equal("-->[\n-->1\n-->]\n", output.ToString().Replace("\r", ""));
    }

    [Fact]
    public void SavedContentsAreReadBack()
    {
        // The embedded quotes must survive the save-and-read round trip unchanged.
        jrw.SaveContents("some \"contents\"");
        Assert.Equal("some \"contents\"", jrw.ReadContents());
    }
}
