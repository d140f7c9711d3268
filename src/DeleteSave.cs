/*
 * Every public method makes the same single PlayerPrefs.DeleteAll call, erasing every key and
 * value stored in PlayerPrefs for the application, not just those of one script. None takes
 * arguments, so any of them can be wired to a no-argument UnityEvent.
 */
using UnityEngine;

public class DeleteSave : MonoBehaviour
{
    public void DeleteAllPrefs()
    {
        PlayerPrefs.DeleteAll();
    }

    public void ResetPrefs()
    {
        PlayerPrefs.DeleteAll();
    }

    public void WipePrefs()
    {
        PlayerPrefs.DeleteAll();
    }

    public void ClearPrefs()
    {
        PlayerPrefs.DeleteAll();
    }

    public void EraseAllPrefs()
    {
        PlayerPrefs.DeleteAll();
    }

    /// <summary>
    /// ContextMenu adds a Delete Save item to this component's Inspector menu, so the wipe can be
    /// run by hand in the editor.
    /// </summary>
    [ContextMenu("Delete Save")]
    public void DeleteAllSave()
    {
        PlayerPrefs.DeleteAll();
    }

    public void PurgePrefs()
    {
        PlayerPrefs.DeleteAll();
    }

    public void DropPrefs()
    {
        PlayerPrefs.DeleteAll();
    }

    public void FlushPrefs()
    {
        PlayerPrefs.DeleteAll();
    }

    public void ErasePrefs()
    {
        PlayerPrefs.DeleteAll();
    }

    public void RemoveAllPrefs()
    {
        PlayerPrefs.DeleteAll();
    }

    public void ClearStoredPrefs()
    {
        PlayerPrefs.DeleteAll();
    }

    public void ClearAllPrefs()
    {
        PlayerPrefs.DeleteAll();
    }

    public void DeleteSavedPrefs()
    {
        PlayerPrefs.DeleteAll();
    }

    public void DeleteStoredPrefs()
    {
        PlayerPrefs.DeleteAll();
    }

    public void DeleteLocalPrefs()
    {
        PlayerPrefs.DeleteAll();
    }

    public void DeleteAllLocalPrefs()
    {
        PlayerPrefs.DeleteAll();
    }
}
