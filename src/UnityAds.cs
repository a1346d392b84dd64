using System;
using UnityEngine;
using UnityEngine.Advertisements;

public static class UnityAds
{
    public enum Result { Finished, Skipped, Failed }

    /// <summary>
    /// Shows a rewarded video; a finished one raises the saved "ads" count that the shop shows.
    /// </summary>
    public static void ShowAds(Action<Result> onResult)
    {
        Advertisement.Show("rewardedVideo", new ShowOptions
        {
            resultCallback = result =>
            {
                if (result == ShowResult.Finished) PlayerPrefs.SetInt("ads", PlayerPrefs.GetInt("ads") + 1);
                onResult(result == ShowResult.Finished ? Result.Finished : result == ShowResult.Skipped ? Result.Skipped : Result.Failed);
            }
        });
    }
}
