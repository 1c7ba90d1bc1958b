/*
 * Drives the Logo and Guns scenes frame by frame through Program.Open, Program.Wait and
 * Host.RunFrame, asserting on objects found by name. Covered are the logo fade timeline, the shop
 * grid contents and lock markers, moving the selection frame, the purchase flow and the back
 * button. The helpers find a component by object name, list the grid buttons in child order, pick
 * a named direct child of a button, and treat a button as selected when its frame is green. Each
 * test starts from cleared PlayerPrefs, so the wallet and unlocks are whatever the test sets
 * before opening a scene.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

public class SceneTests
{
    public SceneTests()
    {
        PlayerPrefs.DeleteAll();
    }

    static T Find<T>(string name) where T : Component
    {
        return GameObject.Find(name).GetComponent<T>();
    }

    static BtnGunsBehavior[] Buttons()
    {
        var grid = GameObject.Find("Grid").transform;
        // The buttons come back in hierarchy order, which the shop test checks matches the order
        // of the guns in JSON/Guns.
        return Enumerable.Range(0, grid.childCount).Select(i => grid.GetChild(i).GetComponent<BtnGunsBehavior>()).ToArray();
    }

    static GameObject Part(BtnGunsBehavior button, string name)
    {
        var transform = button.transform;
        // Single throws when the named child is absent or duplicated among the direct children.
        return Enumerable.Range(0, transform.childCount).Select(i => transform.GetChild(i).gameObject).Single(g => g.name == name);
    }

    static bool Framed(BtnGunsBehavior button)
    {
        // A button counts as selected only when its frame color is exactly green.
        return Part(button, "ImgFrame").GetComponent<Image>().color.Equals(Color.green);
    }

    [Fact]
    public void TheLogoFadesInStaysFadesOutThenTheBattleLoads()
    {
        Program.Open("Logo");
        var fade = Find<Image>("ImgFade");
        // Timeline: fully opaque on open, clear by 0.3s, still clear at 2.65s, partly opaque at
        // 2.95s while still on Logo, and Battle is active by 3.05s.
        Assert.Equal(1f, fade.color.a);
        Program.Wait(0.3f);
        Assert.Equal(0f, fade.color.a);
        Program.Wait(2.35f);
        Assert.Equal(0f, fade.color.a);
        Program.Wait(0.3f);
        Assert.InRange(fade.color.a, 0.5f, 0.99f);
        Assert.Equal("Logo", SceneManager.GetActiveScene().name);
        Program.Wait(0.1f);
        Assert.Equal("Battle", SceneManager.GetActiveScene().name);
        // One more frame lets the Battle scene run before the shared game context is checked for
        // the player.
        Host.RunFrame(Program.FrameTime);
        Assert.True(Contexts.sharedInstance.game.isPlayer);
    }

    [Fact]
    public void TheShopListsEveryGunWithItsLockCostAndMarker()
    {
        InfoPlayer.Instance.Wallet = 30;
        InfoPlayer.Instance.UnlockGun(1);
        InfoPlayer.Instance.SelectedGun = 1;
        Program.Open("Guns");

        var guns = new JsonReaderWriter().GetJsonFromFileToList<Gun>("JSON/Guns");
        var buttons = Buttons();
        Assert.Equal(guns.Select(g => g.name), buttons.Select(b => Part(b, "TxtGunName").GetComponent<Text>().text));
        Assert.All(buttons, b => Assert.Equal(b.thisGun.icon, Part(b, "ImgSprite").GetComponent<Image>().sprite.name));
        Assert.Equal("30", Find<Text>("TxtCoins").text);

        Assert.Equal(new[] { false, false, true, true }, buttons.Select(b => Part(b, "ImgPadLock").activeSelf));
        Assert.Equal(new[] { false, false, true, true }, buttons.Select(b => Part(b, "ImgLock").activeSelf));
        Assert.Equal("60", Part(buttons[3], "TxtUnlockCoin").GetComponent<Text>().text);
        // With 30 coins, only gun 2 is marked as unlockable; gun 3 costs 60, and the purchase test
        // shows gun 2 costs 30 (40 - 30 = 10).
        Assert.Equal(new[] { false, false, true, false }, buttons.Select(b => Part(b, "ImgPadUnlock").activeSelf));
        // The frame sits on gun 1, the gun selected before the scene opened.
        Assert.Equal(new[] { false, true, false, false }, buttons.Select(Framed));
        Assert.False(GameObject.Find("GunUnlockConfirm") != null);
    }

    [Fact]
    public void SelectingAnOwnedGunMovesTheFrame()
    {
        InfoPlayer.Instance.UnlockGun(2);
        Program.Open("Guns");
        var buttons = Buttons();
        Assert.True(Framed(buttons[0]));

        // Clicking an owned gun selects it directly, with no confirm panel.
        buttons[2].OnClickBtnSkin();
        Assert.Equal(2, InfoPlayer.Instance.SelectedGun);
        Assert.Equal(new[] { false, false, true, false }, buttons.Select(Framed));

        buttons[0].OnClickBtnSkin();
        Assert.Equal(0, InfoPlayer.Instance.SelectedGun);
        Assert.True(Framed(buttons[0]));
    }

    [Fact]
    public void BuyingALockedGunChargesOnceUnlocksSelectsAndCloses()
    {
        InfoPlayer.Instance.Wallet = 40;
        Program.Open("Guns");
        var buttons = Buttons();

        // Gun 3 costs 60 against a wallet of 40, so the confirm panel opens with its unlock button
        // disabled.
        buttons[3].OnClickBtnSkin();
        Assert.Equal("Unlock Rifle", Find<Text>("TxtUnlockName").text);
        Assert.Equal("-60", Find<Text>("TxtUnlockCoins").text);
        Assert.False(Find<Button>("BtnUnlock").interactable);

        // Switching the panel to the affordable gun 2 re-enables the unlock button.
        buttons[2].OnClickBtnSkin();
        var unlock = Find<Button>("BtnUnlock");
        Assert.True(unlock.interactable);
        unlock.onClick.Invoke();
        Assert.Equal(10, InfoPlayer.Instance.Wallet);
        Assert.Equal("10", Find<Text>("TxtCoins").text);
        Assert.False(InfoPlayer.Instance.IsLockedGun(2));
        Assert.Equal(2, InfoPlayer.Instance.SelectedGun);
        Assert.False(Part(buttons[2], "ImgPadLock").activeSelf);
        Assert.Equal(new[] { false, true, false, false }, buttons.Select(b => Part(b, "ImgPadUnlock").activeSelf));
        Assert.Equal(new[] { false, false, true, false }, buttons.Select(Framed));
        // A successful purchase closes the confirm panel.
        Assert.Null(GameObject.Find("GunUnlockConfirm"));

        // Invoking the kept button reference again after the close leaves the wallet at 10, so the
        // gun is charged only once.
        unlock.onClick.Invoke();
        Assert.Equal(10, InfoPlayer.Instance.Wallet);
    }

    [Fact]
    public void BackFadesInThenLoadsTheBattle()
    {
        Program.Open("Guns");
        Program.Wait(0.3f);
        var gunsManager = Object.FindObjectOfType<GunsManager>();
        // By 0.3s the opening fade object is no longer found, since GameObject.Find returns only
        // active objects.
        Assert.Null(GameObject.Find("ImgFade"));

        gunsManager.OnButtonBack();
        Program.Wait(0.1f);
        // Back brings the fade in partway after 0.1s, and the Battle scene is active by 0.3s.
        Assert.InRange(Find<Image>("ImgFade").color.a, 0.1f, 0.9f);
        Program.Wait(0.2f);
        Assert.Equal("Battle", SceneManager.GetActiveScene().name);
        Host.RunFrame(Program.FrameTime);
        Assert.True(Contexts.sharedInstance.game.isPlayer);
    }
}
