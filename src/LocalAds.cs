/*
 * Shows or hides a set of local ad objects according to DataCtrl.Instance.localAdsVisable,
 * displaying only the one at adsId. OpenAds opens that entry's gp link. CloseAds clears the shared
 * flag, so this component also hides itself on any later Start.
 */
using UnityEngine;

public class LocalAds : MonoBehaviour
{
    public GameObject[] adList;
    private int adsId;

    // Use this for initialization
    void Start ()
    {
        if (!DataCtrl.Instance.localAdsVisable)
        {
            gameObject.SetActive(false);
        }
        else
        {
            gameObject.SetActive(true);

            adsId = 0;
            ShowLocalAds();
        }
    }

    private void ShowLocalAds()
    {
        for (int i = 0; i < adList.Length; i++)
        {
            if (i == adsId)
                adList[i].SetActive(true);
            else
                adList[i].SetActive(false);
        }
    }

    public void OpenAds()
    {
        string url = DataCtrl.Instance.localAdsLists[adsId].appstore;

        url = DataCtrl.Instance.localAdsLists[adsId].gp;

        Application.OpenURL(url);
    }

    public void CloseAds()
    {
        DataCtrl.Instance.localAdsVisable = false;
        gameObject.SetActive(false);
    }
}
