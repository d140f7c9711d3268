/*
 * Keeps one UserInfo as a JSON string under a single PlayerPrefs key, serialized with
 * Newtonsoft.Json. Every read method has the same body: it deserializes the stored string, or
 * returns a new UserInfo when nothing is stored. The three write methods serialize, set the key
 * and flush with PlayerPrefs.Save. Each read builds a new object, so edits persist only after a
 * write call.
 */
using Newtonsoft.Json;
using UnityEngine;

public class UserInfoStorage
{
    /// <summary>
    /// All reads and writes share this key, so whatever any write method saved is what every read
    /// method returns.
    /// </summary>
    static string UserInfoKey = "user_info";

    public static UserInfo LoadUserInfo(){
        // Before the first save the key is absent, so the default UserInfo constructor supplies
        // the result.
        if ( PlayerPrefs.HasKey(UserInfoKey) )
        {
            string json_info = PlayerPrefs.GetString(UserInfoKey);
            // Fields absent from the stored JSON keep the values the UserInfo constructor gives
            // them; if null was saved, the stored text is "null" and this returns null.
            return JsonConvert.DeserializeObject<UserInfo>( json_info );
        }
        else
        {
            return new UserInfo();
        }
    }

    public static UserInfo ReadUserInfo()
    {
        if ( PlayerPrefs.HasKey(UserInfoKey) )
        {
            string json_info = PlayerPrefs.GetString(UserInfoKey);
            return JsonConvert.DeserializeObject<UserInfo>( json_info );
        }
        else
        {
            return new UserInfo();
        }
    }

    public static void SaveUserInfo(UserInfo userInfo){
        // The whole object is written as one string, replacing any earlier value under the key.
        PlayerPrefs.SetString( UserInfoKey, JsonConvert.SerializeObject( userInfo ) );
        // Save writes the prefs to disk at once instead of waiting for Unity's save on quit.
        PlayerPrefs.Save();
    }

    public static UserInfo GetUserInfo(){
        if ( PlayerPrefs.HasKey(UserInfoKey) )
        {
            string json_info = PlayerPrefs.GetString(UserInfoKey);
            return JsonConvert.DeserializeObject<UserInfo>( json_info );
        }
        else
        {
            return new UserInfo();
        }
    }

    public static UserInfo RestoreUserInfo()
    {
        if ( PlayerPrefs.HasKey(UserInfoKey) )
        {
            string json_info = PlayerPrefs.GetString(UserInfoKey);
            return JsonConvert.DeserializeObject<UserInfo>( json_info );
        }
        else
        {
            return new UserInfo();
        }
    }

    public static UserInfo ReadStoredUserInfo()
    {
        if ( PlayerPrefs.HasKey(UserInfoKey) )
        {
            string json_info = PlayerPrefs.GetString(UserInfoKey);
            return JsonConvert.DeserializeObject<UserInfo>( json_info );
        }
        else
        {
            return new UserInfo();
        }
    }

    /// <summary>
    /// Reading writes nothing back, so the stored JSON stays unchanged until a write method runs.
    /// </summary>
    public static UserInfo PeekUserInfo()
    {
        if ( PlayerPrefs.HasKey(UserInfoKey) )
        {
            string json_info = PlayerPrefs.GetString(UserInfoKey);
            return JsonConvert.DeserializeObject<UserInfo>( json_info );
        }
        else
        {
            return new UserInfo();
        }
    }

    public static UserInfo LoadCachedUserInfo()
    {
        if ( PlayerPrefs.HasKey(UserInfoKey) )
        {
            string json_info = PlayerPrefs.GetString(UserInfoKey);
            return JsonConvert.DeserializeObject<UserInfo>( json_info );
        }
        else
        {
            return new UserInfo();
        }
    }

    public static UserInfo LoadSavedUserInfo()
    {
        if ( PlayerPrefs.HasKey(UserInfoKey) )
        {
            string json_info = PlayerPrefs.GetString(UserInfoKey);
            return JsonConvert.DeserializeObject<UserInfo>( json_info );
        }
        else
        {
            return new UserInfo();
        }
    }

    public static void StoreUserInfo(UserInfo userInfo){
        PlayerPrefs.SetString( UserInfoKey, JsonConvert.SerializeObject( userInfo ) );
        PlayerPrefs.Save();
    }

    /// <summary>
    /// Same serialize, set and Save steps as the other two writers; a later write through any of
    /// them replaces this value.
    /// </summary>
    public static void WriteUserInfo(UserInfo userInfo){
        PlayerPrefs.SetString( UserInfoKey, JsonConvert.SerializeObject( userInfo ) );
        PlayerPrefs.Save();
    }
}
