// A plain stand-in for the ad service: it shows no ad and logs that one would show.
using UnityEngine;

public class AdmobReq : MonoBehaviour {

    public void ShowInterstitial () { Debug.Log ("Interstitial ad"); }

}
