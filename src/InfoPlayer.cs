/*
 * Stores player progress in PlayerPrefs. Each property reads or writes its own key on every
 * access, so the values persist without any fields in this class.
 */
using UnityEngine;

public class InfoPlayer : Singleton<InfoPlayer> 
{
    public int BestScore
    {
        get { return PlayerPrefs.GetInt("BestScore", 0); }
        set { PlayerPrefs.SetInt("BestScore", value); }
    }
    public int Wallet
    {
        get { return PlayerPrefs.GetInt("Wallet", 0); }
        set { PlayerPrefs.SetInt("Wallet", value); }
    }
    public int SelectedGun
    {
        get { return PlayerPrefs.GetInt("Gun", 0); }
        set { PlayerPrefs.SetInt("Gun", value); }
    }
    public bool IsLockedGun(int g)
    {
        // A missing key reads as 0, so a gun counts as locked until UnlockGun stores 1 under
        // "LockGun" plus its id, for example LockGun3.
        return PlayerPrefs.GetInt("LockGun"+g.ToString(),0) == 0;
    }
    public void UnlockGun(int g)
    {
        PlayerPrefs.SetInt("LockGun"+g.ToString(), 1);
    }
    public int Stage
    {
        get { return PlayerPrefs.GetInt("Stage", 1); }
        set { PlayerPrefs.SetInt("Stage", value); }
    }
}
