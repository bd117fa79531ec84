/*
 * Activates the Google Play Games platform and signs the local user in when the scene starts. On
 * success it writes the user name into both Text labels and saves it under the PlayerPrefs key
 * "isim". It then polls until the user's avatar texture exists and shows it on the first
 * transform's RawImage. Public methods open the leaderboard UI and sign out.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using GooglePlayGames;

public class Multi1 : MonoBehaviour
{
    public Transform kullanici;
    public Transform kullanici2;

    public int incrementalCount = 5;
    string achievement = "Your unique achievement id";
    string incremental = "Your unique achievement id";


    void Start()
    {
        PlayGamesPlatform.Activate();
        Login();
    }


    public void Leaderboard()
    {
        Social.ShowLeaderboardUI();
    }

    public void Login()
    {
        Social.localUser.Authenticate(success =>
        {
            if (success)
            {
                kullanici.GetComponent<Text>().text = Social.localUser.userName;
                kullanici2.GetComponent<Text>().text = Social.localUser.userName;

                PlayerPrefs.SetString("isim", Social.localUser.userName);

                Debug.Log("You've successfully logged in");
                StartCoroutine(Asycron());
            }
            else
            {
                // On failure only the first label is cleared; the second keeps whatever text it
                // already had.
                kullanici.GetComponent<Text>().text = string.Empty;
                Debug.Log("Login failed for some reason");
            }
        });
    }

    IEnumerator Asycron()
    {

        yield return new WaitForSeconds(0.1f);
        // The avatar may still be null right after authentication, so the coroutine starts a fresh
        // copy of itself and checks again 0.1 seconds later.
        if (Social.localUser.image != null)
        {
            kullanici.GetComponent<RawImage>().texture = Social.localUser.image;
        }
        else
        {
            StartCoroutine(Asycron());
        }
    }


    /// <summary>
    /// The cast relies on Social.Active being the PlayGamesPlatform that Start activated.
    /// </summary>
    public void cikis()
    {
        ((PlayGamesPlatform)Social.Active).SignOut();
    }


}
