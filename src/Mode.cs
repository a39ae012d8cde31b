/*
 * Toggles DataCtrl.Instance.currentMode between 0 and 1 and persists it. It then updates the
 * button label and sprite and calls UICtrl.ChangeMode(false).
 */
using UnityEngine;
using UnityEngine.UI;

public class Mode : MonoBehaviour
{
    public GameObject btnMode;
    public Text modeText;

    public Sprite[] modeSprite;
    // Use this for initialization
    void Start()
    {
        ShowMode();
    }

    public void OnBtnMode()
    {
        AudioCtrl.Instance.PlaySfx(AudioType.UISELECT);

        if (DataCtrl.Instance.currentMode == 0)
        {
            DataCtrl.Instance.currentMode = 1;
        }
        else if (DataCtrl.Instance.currentMode == 1)
        {
            DataCtrl.Instance.currentMode = 0;
        }

        DataCtrl.Instance.WriteUserLocalIntData(DataObject.CURRENTMODE, DataCtrl.Instance.currentMode);

        ShowMode();

        GameObject.Find("Canvas").GetComponent<UICtrl>().ChangeMode(false);
    }

    private void ShowMode()
    {
        if (DataCtrl.Instance.currentMode == 0)
        {
            modeText.text = DataCtrl.Instance.localizationData.modeEndless;
        }
        else if(DataCtrl.Instance.currentMode == 1)
        {
            modeText.text = DataCtrl.Instance.localizationData.modeLevel;
        }
        // modeSprite is indexed by the mode value, so it needs an entry for each mode. A mode
        // other than 0 or 1 keeps the old label but still picks a sprite.
        btnMode.GetComponent<Image>().sprite = modeSprite[DataCtrl.Instance.currentMode];
    }

    // Update is called once per frame
    void Update()
    {

    }
}
