/*
 * Wires this object's Button to BuyClicked, which logs and asks AdManager.instance to handle a
 * subscribe reward of RewardCoins.
 */
using UnityEngine;
using UnityEngine.UI;

public class YoutubeSubscribeHandler : MonoBehaviour
{
    public int RewardCoins;

    void Start()
    {
        gameObject.GetComponent<Button>().onClick.AddListener(() => { this.BuyClicked(); });
    }

    public void BuyClicked()
    {
        Debug.Log("--- Show Leaderboards click");
        AdManager.instance.YoutubeSubscribe(RewardCoins);
    }
}
