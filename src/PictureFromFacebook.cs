/*
 * After login, it waits three seconds and then downloads each friend's large Graph API profile
 * picture one at a time, 0.2 s apart, into a static texture list. GetFacebookTexture picks a
 * random row, stores it in ProfileRow, and returns the texture at that row. GetFacebookProfileName
 * reads the name at that same row, so it belongs after a texture call.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class PictureFromFacebook : Singleton<PictureFromFacebook> {

    static List<Texture> texture;
    public List<string> FriendIDs;
    public List<string> FriendNames;
    private int NumberOfFriends = 3;
    static public int ProfileRow;



    void Awake()
    {
        // Keeps this object and its lists across scene loads.
        DontDestroyOnLoad(gameObject);
        // The argument is only a capacity; the lists stay empty until filled.
        texture = new List<Texture>(NumberOfFriends);
        FriendIDs = new List<string>(NumberOfFriends);
        FriendNames = new List<string>(NumberOfFriends);
    
    }

    public void EventsAfterLogin() { 
        StartCoroutine("GetPicturesFromFacebook");
    }

    IEnumerator GetPicturesFromFacebook() {

        yield return new WaitForSeconds(3f);

        foreach (string item in FriendIDs)
        {   Debug.Log(item);
            WWW url = new WWW("http://graph.facebook.com/" + item + "/picture?type=large");
            yield return url;

            texture.Add(url.texture);

            yield return new WaitForSeconds(0.2f);
        }
    }

    public Texture GetFacebookTexture() {
        // Indexes 0 to 2, so texture must already hold at least NumberOfFriends pictures or this
        // throws.
        int randN = Random.Range(0, NumberOfFriends);
        ProfileRow = randN;
        return texture[randN];
    }

    public string GetFacebookProfileName() {
        return FriendNames[ProfileRow];
    }

}
