/*
 * Shows the logo screen. It fades the overlay out over 0.25 s, waits 2.5 s, fades it back in over
 * 0.25 s and then loads the Battle scene, taking about three seconds in all.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class LogoManager : MonoBehaviour
{
    [SerializeField]
    private Image imgFade;
    // Use this for initialization
    void Awake()
    {
        imgFade.gameObject.SetActive(true);
        Sequence s = DOTween.Sequence();
        s.Append(imgFade.DOFade(0,0.25f));
        s.Append(imgFade.DOFade(1, 0.25f).SetDelay(2.5f).OnComplete(()=> SceneManager.LoadScene(AllTexts.BATTLESCENE)));
    }

    
    
}
