/*
 * Holds global tuning values, id constants and the plain data classes for guns, enemies and
 * levels. GunsManager fills Gun objects from the JSON/Guns text asset through JsonReaderWriter,
 * and BtnGunsBehavior reads each Gun's id, name, icon and cost. The three lists are static fields
 * shared by every reader, and they start as null.
 */
using System.Collections.Generic;
using UnityEngine;

public static class AllTexts
{
    /// <summary>
    /// GunsManager and LogoManager pass this name to SceneManager.LoadScene, so it must match a
    /// scene in the build settings.
    /// </summary>
    public static string BATTLESCENE = "Battle";

}

public static class Consts
{
    #region LEVELS
    public static List<Gun> GUNS;
    public static List<Enemy> ENNEMIES;
    public static List<Level> LEVELS;
    #endregion

    #region MONOSTUCTURES CONST
    public static string GAMEOBJECTCONTAINER = "Views";
    public static float GAMESPEED = 1f;
    public static int ACTIVEFEVER = 3;
    public static float GSPEEDFEVER = 0.8f;
    public static float GSPEEDFEVERENEMYAIM = 0.80f;
    public static int STEPBONUS = 7;
    public static float COOLDOWN = 0.4f;
    /// <summary>
    /// A bullet hits a target that stands within this many units of it.
    /// </summary>
    public static float HITDISTANCE = 1f;
    public static Vector3 CENTEROFARENA = Vector3.zero;
    /// <summary>
    /// Holds eight colours, and SECONDLIGHT below also holds eight entries.
    /// </summary>
    public static Color[] LEVELCOLORS  = {
        new Color(1.0f, 0.1f, 0.1f, 1f), new Color(1.0f, 0.5f, 0.5f, 1f), new Color(0.81f, 0.77f, 1.0f, 1f),
        new Color(0.6f, 1.0f, 0.2f, 1f), new Color(0.45f, 0.78f, 1.0f, 1f), new Color(1.0f, 1.0f, 0.5f, 1f),
        new Color(1.0f, 0.8f, 0.35f, 1f), new Color(1.0f, 0.7f, 0.8f, 1f)};
        
    public static Color[] SECONDLIGHT  = {
        new Color(1.0f, 1.0f, 1.0f, 1f), new Color(0.29f, 0.94f, 1.0f, 1f), new Color(0.86f, 1.0f, 0.5f, 1f),
        new Color(0.5f, 0.7f, 0.8f, 1f), new Color(1.0f, 0.86f, 0.74f, 1f), new Color(0.6f, 1.0f, 1.0f, 1f),
        new Color(0.5f, 0.9f, 1.0f, 1f), new Color(0.7f, 1.0f, 0.6f, 1f)};
    public static int COINSBYENEMIES = 3;
    public static float TIMERNEWWAVE = 0.5f;
    public static float TIMERLASTBULLET = 0.01f;
    public static float TIMERBEFORGAMEOVER = 0.75f;
    public static float TIMERFIRSTBULLET = 0.2f;
    #endregion

    #region GAMEPLAY CONST
    public static int LEVELCHALLENGEID = 99;
    public static int LEVELBOSSID = 8055;
    public static int LEVELBONUSID = 6045;
    public static int RANDOMGUNID = 999;
    public static int HOSTAGEID = 99;
    public static int SNAKEID = 2;
    public static int PLUMBERID = 3;
    #endregion
}

public class Level
{
    public int id;
    public int difficulty;
    public float playerSpeed;
    public int playerShoot;
    public EnemyLevel[] enemies;
}

/// <summary>
/// Marked Serializable so that Unity can show and store it in the Inspector, unlike the other data
/// classes here.
/// </summary>
[System.Serializable]
    public class EnemyLevel
    {
        public int enemyId;
        public int gunId;
        public float rayon;
        public float rotationSpeed;
    }

public class Enemy
{
    public int id;
    public string name;
    public string prefab;
    public int health;
}

/// <summary>
/// JsonFx fills these objects from the JSON/Guns array by matching keys to these public field
/// names. The gun menu treats id 0 as owned and compares cost against InfoPlayer.Wallet.
/// </summary>
public class Gun
{
    public int id;
    public string name;
    public string icon;
    public int cost;
    public string prefab;
    public int type;
    public int strength;
    public float speed;
    public int bulletsByShoot;
    public float timeBetweenBullets;
    public float derivation;
}
