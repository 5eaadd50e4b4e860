/*
 * Runs the dino selection and upgrade page. On each enable it shows the stored coin count, sets
 * itself as the static mee and plays staggered iTween entrance animations. It then refreshes the
 * view for DinoCount and notifies AdManager. DinoCount indexes Dino_prices and DinoNames. NextDino
 * and PrevDino step it, and CheckDinoStart redraws the price, name and button states. Each
 * "dino"+index PlayerPrefs string decides whether that dino is locked. checkBuy pays from stored
 * coins when affordable and otherwise asks AdManager to buy item 1. charSelect saves DinoCount as
 * the selected dino.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
public class UpgardePage : MonoBehaviour {

    public GameObject[] movefrom_obj;
    public GameObject[] fromLeft_obj;
    public GameObject[] scalefrom_obj;
    public GameObject[] fromRight_obj;
    public GameObject[] fromDown_obj;
    public Text DinoPrice_txt;
    public Text DinoName_txt;
    public int[] Dino_prices;
    public string[] DinoNames;
    public Text CoinsTxt;

    public static int CountM = 0;
    public GameObject UnlockPop_obj;

    public static UpgardePage mee = null;

    private int DinoCount = 0;
    public Button[] ClickButtons;

    private float slideDistance = 500f;
    private string myinappID = string.Empty;
    private string myinapp2ID = string.Empty;

    // Use this for initialization
    void Start ()
    {
        MenuScript.myScript.Check_BtnVis();
    }

	void OnEnable ()
    {
        CoinsTxt.text = string.Empty + PlayerPrefs.GetInt(MyGameprefs.Coinns);
        mee = this;
        print("__OnEnable");
        // The first three groups share one running delay that grows by 0.1 for every entry, null
        // entries included. For example, with 3 movefrom and 2 fromLeft entries, the left slides
        // start at 1.1 and 1.2 s and the first scale at 1.3 s.
        float delay = 0.8f;
        foreach (var item in movefrom_obj) {
            if (item != null) {
                iTween.MoveFrom(item, iTween.Hash("y", (item.transform.position.y + slideDistance), 
                                                  "time", 0.5f, "delay", delay));
            }
            delay += 0.1f;
        }

        foreach (var item in fromLeft_obj) {
            if (item != null) {
                iTween.MoveFrom(item, iTween.Hash("x", (item.transform.position.x - slideDistance), 
                                              "time", 0.5f, "delay", delay));
            }
            delay +=  0.1f;
        }

        foreach (var item in scalefrom_obj) {
            iTween.ScaleFrom(item, iTween.Hash("Scale", Vector3.zero, "time", 0.5f, "delay", delay));
            delay += 0.1f;
        }

        // fromDown and fromRight restart their own delays at 1.0 s and 0.6 s, so they overlap the
        // first sequence rather than follow it.
        delay = 1f;
        foreach (var item in fromDown_obj) {
            if (item != null) {
                iTween.MoveFrom(item, iTween.Hash("y", (item.transform.position.y - slideDistance), 
                                              "time", 0.5f, "delay", delay));
            }
            delay +=  0.1f;
        }

        delay = 0.6f;
        foreach (var item in fromRight_obj) {
            if (item != null) {
                iTween.MoveFrom(item, iTween.Hash("x", (item.transform.position.x + 1000f), 
                                              "time", 0.5f, "delay", delay));
            }
            delay +=  0.2f;
        }

        // Static, so it counts enables across every instance for the life of the process.
        CountM++;

		CheckDinoStart();

        if (AdManager.instance)
        {
            AdManager.instance.RunActions(AdManager.PageType.Upgrade, 1);
        }
	}

    public void Closepop()
    {
        UnlockPop_obj.SetActive(false);
    }

    public void CheckDinoStart()
    {
        MenuScript.myScript.DinoSelection(DinoCount);
        DinoPrice_txt.text = string.Empty + Dino_prices[DinoCount];
        DinoName_txt.text = string.Empty + DinoNames[DinoCount];
        // Index 0 disables ClickButtons[0] and index 14 disables ClickButtons[1]; 14 is also the
        // last index that UnlockAllDinos sets.
        if (DinoCount == 0) {
            ClickButtons[0].interactable = false;
        }
        else {
            ClickButtons[0].interactable = true;
        }

        if (DinoCount == 14) {
            ClickButtons[1].interactable = false;
        }
        else {
            ClickButtons[1].interactable = true;
        }

        Debug.Log(MyGameprefs.UnLckDino2 + " :: " + "dino" + DinoCount);
        // Only the stored value "false" shows buttons 2 and 4 and hides button 3; any other value
        // shows the opposite set.
        if (PlayerPrefs.GetString("dino" + DinoCount) == "false") {
            ClickButtons[2].gameObject.SetActive(true);
            ClickButtons[3].gameObject.SetActive(false);
            ClickButtons[4].gameObject.SetActive(true);
        }
        else {
            ClickButtons[2].gameObject.SetActive(false);
            ClickButtons[3].gameObject.SetActive(true);
            ClickButtons[4].gameObject.SetActive(false);
        }
    }

    public void checkBuy()
    {
        // Example: with a price of 500 and 700 coins, the dino is unlocked, 200 is saved, and
        // every active "coinns" object shows 200.
        if (Dino_prices[DinoCount] <= PlayerPrefs.GetInt(MyGameprefs.Coinns))
        {
            PlayerPrefs.SetString("dino" + DinoCount, "true");
            ClickButtons[2].gameObject.SetActive(false);
            ClickButtons[3].gameObject.SetActive(true);
            ClickButtons[4].gameObject.SetActive(false);
            int coins = PlayerPrefs.GetInt(MyGameprefs.Coinns);
            coins -= Dino_prices[DinoCount];
            PlayerPrefs.SetInt(MyGameprefs.Coinns, coins);
            // Every active GameObject named "coinns" must have a Text component, since
            // GetComponent<Text>() is used without a check.
            foreach (GameObject items in FindObjectsOfType(typeof(GameObject)) as GameObject[])
            {
                if (items.name == "coinns")
                {
                    items.GetComponent<Text>().text = string.Empty + coins;
                }
            }
        }
        else
        {
            Debug.Log("---- Locked Dino Call Inapp");

            if (AdManager.instance)
            {
                AdManager.instance.BuyItem(1);
            }
        }
    }

    public void NextDino()
    {
        DinoCount++;
        CheckDinoStart();
    }

    public void PrevDino()
    {
        DinoCount--;
        CheckDinoStart();
    }

    public void charSelect()
    {
        PlayerPrefs.SetInt(MyGameprefs.SelectedDino, DinoCount);
    }

    public void UnlockAllDinos()
    {
        // Marks indices 0 to 14 as unlocked, then redraws the current dino so its buy and lock
        // buttons switch at once.
        for (int i = 0; i < 15; i++)
        {
            PlayerPrefs.SetString("dino" + i, "true");
        }
		CheckDinoStart ();
        MenuScript.myScript.Check_BtnVis();
    }

}
