/*
 * Keeps a single ad object alive across scene loads and shows an interstitial roughly every 60
 * seconds of play. Each cycle replaces the previous ad, requests a new one, and starts a coroutine
 * that waits for loading before showing it. Closing an ad triggers another load request on that
 * same ad.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using GoogleMobileAds.Api;


public class admobDontkill60sn : MonoBehaviour
{
    public float _sofar;
    InterstitialAd reklamObjesi;

    float reklamBelirmeAni;
    bool reklamDurumu;
    static bool created = false;




    // Use this for initialization
    void Start()
    {
        // The static flag lets only the first instance persist; any later copy, such as one from
        // reloading the scene, destroys itself.
        if (!created)
        {
            DontDestroyOnLoad(this.gameObject);
            created = true;
        }
        else
        {
            Destroy(this.gameObject);
        }

    }

    // Update is called once per frame
    void Update()
    {
        
        _sofar += Time.deltaTime;

        if (_sofar > 60)
        {
            // Releases the previous interstitial before it is replaced.
            reklamObjesi?.Destroy();
            reklamObjesi = new InterstitialAd("ca-app-pub-XXXXXXXXXXXXXXXX/XXXXXXXXXX");
            reklamObjesi.AdClosed += YeniReklamAl;
            YeniReklamAl(null, null);
            // Stops any earlier wait loop, so only the coroutine for the new ad can call Show.
            StopAllCoroutines();
            StartCoroutine(ReklamiGoster());

            _sofar = 0;

        }
        
        



    }

    /// <summary>
    /// Checks once per frame; if loading never succeeds, the loop keeps waiting until the next
    /// 60-second cycle stops it.
    /// </summary>
    IEnumerator ReklamiGoster()
    {
        while (!reklamObjesi.IsLoaded())
        {
            yield return null;
        }

        reklamObjesi.Show();


    }

    public void YeniReklamAl(object sender,System.EventArgs args)
    {

        AdRequest yeniReklam = new AdRequest.Builder().Build();
        reklamObjesi.LoadAd(yeniReklam);



    }



}
