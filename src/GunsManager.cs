/*
 * Runs the gun selection screen. On Awake it loads every gun from the JSON/Guns text asset, spawns
 * one BtnGunsBehavior button per gun under the grid, highlights the gun saved in InfoPlayer and
 * fades the screen in. Buttons call back into SetGun or OpenMenuUnlock, and the confirm dialog's
 * listener calls OnButtonUnlockGun, which spends coins, saves the unlock and refreshes every
 * button. All persistent state lives in InfoPlayer; this class keeps only the list of spawned
 * buttons.
 */
using DG.Tweening;
using JsonFx.Json;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class GunsManager : MonoBehaviour
{
    [SerializeField]
    private CanvasScaler canvasScaler;
    [SerializeField]
    private Image imgFade;
    [SerializeField]
    private Transform grid;
    [SerializeField]
    private GameObject btnGun;
    [SerializeField]
    private GameObject imgCoins;
    [SerializeField]
    private Text txtCoins;

    [SerializeField]
    private GameObject gunUnlockConfirm;
    [SerializeField]
    private Text txtUnlockName;
    [SerializeField]
    private Text txtUnlockCoins;
    [SerializeField]
    private Button unlockButton;

    /// <summary>
    /// Must be created before Init runs, because Init adds to it and SetGun iterates over it.
    /// </summary>
    private List<GameObject> allGunsButtons;

    void Awake()
    {
        // The scaler stays off while the buttons are spawned and is switched back on at the end of
        // Init.
        canvasScaler.enabled = false;
        allGunsButtons = new List<GameObject>();
        Init();
        txtCoins.text = InfoPlayer.Instance.Wallet.ToString();
        gunUnlockConfirm.SetActive(false);
        imgFade.gameObject.SetActive(true);
        // The fade image is deactivated once it is transparent, so it is active only during the
        // 0.25 second fades.
        imgFade.DOFade(0, 0.25f).OnComplete(() => imgFade.gameObject.SetActive(false));
    }

    private void Init()
    {
        JsonReaderWriter jrw = new JsonReaderWriter();
        var gunL = jrw.GetJsonFromFileToList<Gun>("JSON/Guns");
        foreach (var gun in gunL.ToList())
        {
            GameObject gg = Instantiate(btnGun, grid.position, Quaternion.identity);
            gg.transform.SetParent(grid);
            gg.GetComponent<BtnGunsBehavior>().Init(this, gun);
            allGunsButtons.Add(gg);
        }
        SetGun();
        canvasScaler.enabled = true;
    }

    public void SetGun()
    {
        int gunId = InfoPlayer.Instance.SelectedGun;

        foreach (GameObject gg in allGunsButtons)
        {
            var bg = gg.GetComponent<BtnGunsBehavior>();
            // Only the button whose id matches gets the green frame; if the saved id has no
            // button, every frame turns white.
            if (bg.thisGun.id == gunId)
            {
                bg.SetSelectedGun(true);
            }
            else
            {
                bg.SetSelectedGun(false);
            }
        }
    }

    public void OnButtonBack()
    {
        imgFade.gameObject.SetActive(true);
        imgFade.DOFade(1, 0.25f).OnComplete(() => SceneManager.LoadScene(AllTexts.BATTLESCENE));
    }

    public void OpenMenuUnlock(Gun g)
    {
        txtUnlockName.text = "Unlock " + g.name;
        txtUnlockCoins.text = "-"+g.cost.ToString();
        // When the player cannot pay, the button is only made non-interactable and its earlier
        // listener stays attached.
        if(g.cost > InfoPlayer.Instance.Wallet)
        {
            unlockButton.interactable = false;
        }
        else
        {
            unlockButton.interactable = true;
            unlockButton.onClick.RemoveAllListeners();
            // Listeners are cleared first so that one click unlocks only the gun shown now, not
            // guns opened earlier.
            unlockButton.onClick.AddListener(() => OnButtonUnlockGun(g));
        }
            gunUnlockConfirm.SetActive(true);
    }

    public void OnButtonUnlockGun(Gun g)
    {
        // Returns early for a gun that is already unlocked, so its cost is never deducted twice.
        if (!InfoPlayer.Instance.IsLockedGun(g.id)) return;
        InfoPlayer.Instance.Wallet -= g.cost;
        txtCoins.text = InfoPlayer.Instance.Wallet.ToString();
        txtCoins.transform.DOPunchScale(new Vector3(0.2f, 0.2f, 0), 0.75f, 10, 1).SetEase(Ease.InCirc);
        InfoPlayer.Instance.UnlockGun(g.id);
        InfoPlayer.Instance.SelectedGun = g.id;

        // Matches by reference, because g is the same Gun object that the button passed to
        // OpenMenuUnlock.
        allGunsButtons.FirstOrDefault(x => x.GetComponent<BtnGunsBehavior>().thisGun == g).GetComponent<BtnGunsBehavior>().UnlockThisGun();
        SetGun();
        // The wallet has dropped, so each button rechecks its unlock hint; for example, 120 coins
        // minus 50 leaves 70, which hides the hint on guns costing 80.
        foreach (GameObject gg in allGunsButtons)
        {
            gg.GetComponent<BtnGunsBehavior>().ActiveUnlockAnimation();
        }
        gunUnlockConfirm.SetActive(false);
    }
}
