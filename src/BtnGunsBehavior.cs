/*
 * Drives one button in the gun selection grid. GunsManager calls Init with a Gun, and the button
 * then shows that gun's icon, name and lock state read from InfoPlayer. A click either selects the
 * gun or asks GunsManager to open the unlock dialog. Init, ActiveUnlockAnimation and
 * OnClickBtnSkin repeat the same ownership test (not locked, or id 0), so gun id 0 always behaves
 * as owned.
 */
using UnityEngine;
using UnityEngine.UI;

public class BtnGunsBehavior : MonoBehaviour
{
    [SerializeField]
    private Image imgSprite;
    [SerializeField]
    private Image imgFrame;
    [SerializeField]
    private GameObject imgLock;
    [SerializeField]
    private GameObject imgPadLock;
    [SerializeField]
    private GameObject imgPadUnlock;
    [SerializeField]
    private Text txtGunName;
    [SerializeField]
    private Text txtUnlockCoin;

    private GunsManager gunsManager;
    [HideInInspector]
    public Gun thisGun;

    public void Init(GunsManager gm, Gun g)
    {
        gunsManager = gm;
        thisGun = g;
        imgSprite.sprite = Resources.Load("GunIcons/" + thisGun.icon, typeof(Sprite)) as Sprite;
        txtGunName.text = thisGun.name;
        // Owned guns hide both lock overlays; locked guns keep them and show their cost.
        if (!InfoPlayer.Instance.IsLockedGun(thisGun.id) || thisGun.id == 0)
        {
            imgLock.SetActive(false);
            imgPadLock.SetActive(false);
        }
        else
        {
            txtUnlockCoin.text = thisGun.cost.ToString();
        }
        ActiveUnlockAnimation();
    }

    public void SetSelectedGun(bool active)
    {
        if (active)
        {
            imgFrame.color = Color.green;
        }
        else
        {
            imgFrame.color = Color.white;
        }
    }

    public void UnlockThisGun()
    {
        imgLock.SetActive(false);
        imgPadLock.SetActive(false);
    }

    public void ActiveUnlockAnimation()
    {
        if (!InfoPlayer.Instance.IsLockedGun(thisGun.id) || thisGun.id == 0)
        {
            imgPadUnlock.SetActive(false);
            return;
        }
        // The unlock hint shows only when the wallet covers the price: with cost 50, a wallet of
        // 50 shows it and a wallet of 49 hides it.
        imgPadUnlock.SetActive(thisGun.cost <= InfoPlayer.Instance.Wallet);
    }

    public void OnClickBtnSkin()
    {
        if (!InfoPlayer.Instance.IsLockedGun(thisGun.id) || thisGun.id == 0)
        {
            InfoPlayer.Instance.SelectedGun = thisGun.id;
            gunsManager.SetGun();
        }
        else
        {
            gunsManager.OpenMenuUnlock(thisGun);
        }
    }
}
