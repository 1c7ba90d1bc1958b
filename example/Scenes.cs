/*
 * Program.Open hands Build to the host as its scene builder, and Build picks one builder per scene
 * name. Each builder makes its roots inactive, hangs named children under them with Child, and
 * writes the managers' fields by reflection with Set, and only then switches the canvas on. As in
 * Unity, components on an inactive hierarchy wait for activation before their Awake runs, so they
 * see every field already set. The Guns scene also builds the gun button template under a root
 * that is never activated, and hands that template to the gun manager as btnGun.
 */
using System;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The host's part of Unity: builds each scene's objects and sets their [SerializeField] fields, as
/// Unity's scene loader does, before their Awake runs.
/// </summary>
public static class Scenes
{
    public static void Build(string name)
    {
        // Any other name, such as one typed after load in Program, throws ArgumentException, so
        // the load command fails for it.
        switch (name)
        {
            case "Logo": BuildLogo(); break;
            case "Battle": BuildBattle(); break;
            case "Guns": BuildGuns(); break;
            default: throw new ArgumentException("No scene is named " + name);
        }
    }

    static void BuildLogo()
    {
        var canvas = Root("Canvas");
        var logoManager = Child<LogoManager>(canvas, "LogoManager");
        logoManager.gameObject.AddComponent<GAnalyticsInit>();
        // The fade image starts fully opaque black, alpha 1, which Program.Show prints as alpha
        // 1.00.
        Set(logoManager, "imgFade", Fade(canvas));
        canvas.SetActive(true);
    }

    /// <summary>
    /// The Battle scene has a single active GameController object; its entities and views come from
    /// the battle systems, not from this builder.
    /// </summary>
    static void BuildBattle()
    {
        new GameObject("GameController").AddComponent<GameController>();
    }

    static void BuildGuns()
    {
        var canvas = Root("Canvas");
        var gunsManager = Child<GunsManager>(canvas, "GunsManager");
        Set(gunsManager, "canvasScaler", canvas.AddComponent<CanvasScaler>());
        Set(gunsManager, "grid", Child<Transform>(canvas, "Grid"));
        Set(gunsManager, "imgCoins", Child<Image>(canvas, "ImgCoins").gameObject);
        Set(gunsManager, "txtCoins", Child<Text>(canvas, "TxtCoins"));
        // The back button is wired by listener, not by field, so Program's click back reaches
        // gunsManager.OnButtonBack through onClick.Invoke.
        Child<Button>(canvas, "BtnBack").onClick.AddListener(gunsManager.OnButtonBack);

        var dialog = Child<Transform>(canvas, "GunUnlockConfirm").gameObject;
        Set(gunsManager, "gunUnlockConfirm", dialog);
        Set(gunsManager, "txtUnlockName", Child<Text>(dialog, "TxtUnlockName"));
        Set(gunsManager, "txtUnlockCoins", Child<Text>(dialog, "TxtUnlockCoins"));
        Set(gunsManager, "unlockButton", Child<Button>(dialog, "BtnUnlock"));
        Set(gunsManager, "imgFade", Fade(canvas));

        // The gun button prefab: kept under an inactive holder, so that only its copies show.
        var prefabs = Root("Prefabs");
        // The Prefabs root is never switched on, so the template's own Awake waits, while the
        // copies made from it can show and run.
        var btnGun = Child<BtnGunsBehavior>(prefabs, "BtnGun");
        var button = btnGun.gameObject;
        Set(btnGun, "imgSprite", Child<Image>(button, "ImgSprite"));
        Set(btnGun, "imgFrame", Child<Image>(button, "ImgFrame"));
        Set(btnGun, "imgLock", Child<Transform>(button, "ImgLock").gameObject);
        Set(btnGun, "imgPadLock", Child<Transform>(button, "ImgPadLock").gameObject);
        Set(btnGun, "imgPadUnlock", Child<Transform>(button, "ImgPadUnlock").gameObject);
        Set(btnGun, "txtGunName", Child<Text>(button, "TxtGunName"));
        Set(btnGun, "txtUnlockCoin", Child<Text>(button, "TxtUnlockCoin"));
        Set(gunsManager, "btnGun", button);

        canvas.SetActive(true);
    }

    /// <summary>
    /// A root object, inactive while its scene is built.
    /// </summary>
    static GameObject Root(string name)
    {
        var root = new GameObject(name);
        root.SetActive(false);
        return root;
    }

    /// <summary>
    /// A new GameObject already has a Transform, so for T = Transform GetComponent returns that one
    /// and nothing is added; any other type is added by AddComponent.
    /// </summary>
    static T Child<T>(GameObject parent, string name) where T : Component
    {
        var child = new GameObject(name);
        child.transform.SetParent(parent.transform);
        return child.GetComponent<T>() ?? child.AddComponent<T>();
    }

    /// <summary>
    /// The black image that covers the screen and fades.
    /// </summary>
    static Image Fade(GameObject canvas)
    {
        var fade = Child<Image>(canvas, "ImgFade");
        fade.color = new Color(0, 0, 0, 1);
        return fade;
    }

    /// <summary>
    /// Finds an instance field, public or not, by its exact name on the target's own type; a name
    /// that matches no field makes GetField return null, and the SetValue call then throws.
    /// </summary>
    static void Set(object target, string field, object value)
    {
        target.GetType().GetField(field, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).SetValue(target, value);
    }
}
