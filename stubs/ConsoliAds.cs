// Stand-in for the ConsoliAds ad service: it shows no ad, and records each interstitial asked for.
using System.Collections.Generic;

public class ConsoliAds
{
    public static ConsoliAds Instance = new ConsoliAds();
    public readonly List<int> interstitialsAsked = new List<int>();

    public void ShowInterstitial(int sceneIndex)
    {
        interstitialsAsked.Add(sceneIndex);
    }
}
