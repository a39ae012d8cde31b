/*
 * Feedback panel. Start fills its two labels from localization data, OnBtnFeedback shows the
 * panel, and BtnGotoFb opens an external page and then hides the panel.
 */
using UnityEngine;
using UnityEngine.UI;

public class Feedback : MonoBehaviour
{
    public Text feedbackText;
    public Text feedbackMsg;

    // Use this for initialization
    void Start ()
    {
        feedbackText.text = DataCtrl.Instance.localizationData.feedback;
        feedbackMsg.text = DataCtrl.Instance.localizationData.feedbackTips;
    }

    // Update is called once per frame
    void Update () {
		
	}

    public void OnBtnFeedback()
    {
        gameObject.SetActive(true);
    }

    public void BtnGotoFb()
    {
        Application.OpenURL("https://m.facebook.com/samplestudio");

        Close();
    }

    public void Close()
    {
        gameObject.SetActive(false);
    }
}
