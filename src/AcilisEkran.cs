/*
 * Shows the opening screen for one second and then loads the Loading scene. Meanwhile it starts
 * Unity Ads, copies the saved remove-ads flag onto NAds, and loads the gem count into
 * SharedCls.Gem.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.Advertisements;
using CodeStage.AntiCheat.ObscuredTypes;

public class AcilisEkran : MonoBehaviour
{
    // Use this for initialization
    void Start()
    {
        StartCoroutine(Say());

        Advertisement.Initialize("YOUR_UNITY_ADS_GAME_ID");
        GameObject.Find("NAds").GetComponent<NAds>().RemoveAds = ObscuredPrefs.GetBool("ReklamKaldir");

        //GemGuncelle
        if (ObscuredPrefs.HasKey("Gem"))
        {
            SharedCls.Gem = ObscuredPrefs.GetInt("Gem");
        }
        else
        {
            // On first run no gem count is saved, so the player starts with 10 and it is stored at
            // once.
            SharedCls.Gem = 10;
            ObscuredPrefs.SetInt("Gem", 10);
        }
    }

    // Update is called once per frame
    void Update()
    {
    }

    IEnumerator Say()
    {
        yield return new WaitForSeconds(1);
        Application.LoadLevel("Loading");
    }

}
