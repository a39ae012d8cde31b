/*
 * Opening the panel hides iap_ios and shows iap_gp, Close hides it again, and Buy only records
 * IAPType.PURCHASE on the shared data.
 */
using UnityEngine;

public class NoAds : MonoBehaviour
{
    public GameObject iap_ios;
    public GameObject iap_gp;

    // Use this for initialization
    void Start ()
    {
	}
	
	// Update is called once per frame
	void Update ()
    {
		
	}

    public void OnBtnNoAds()
    {
        gameObject.SetActive(true);

        iap_ios.SetActive(false);
        iap_gp.SetActive(true);
    }

    public void Close()
    {
        gameObject.SetActive(false);
    }

    public void Buy()
    {
        DataCtrl.Instance.iapType = IAPType.PURCHASE;
    }
}
