// Stand-in for the slot machine asset (Slot, SlotSimpleGUI, GUIMgr), a game module of its own. It
// is not that asset: the machine only counts and logs its spins, and draws nothing.
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public class Slot : MonoBehaviour
{
    public int Spins { get; private set; }

    public void spin(bool fromGui)
    {
        Spins++;
        Debug.Log("[Slot stand-in] spin " + Spins);
    }
}

/// <summary>
/// The machine's own GUI; turned off, it draws nothing.
/// </summary>
public class SlotSimpleGUI : MonoBehaviour
{
}

public class GUIMgr : MonoBehaviour
{
    private static GUIMgr instance;

    public static GUIMgr Instance
    {
        get
        {
            if (instance == null)
            {
                instance = FindObjectOfType<GUIMgr>() ?? new GameObject("GUIMgr").AddComponent<GUIMgr>();
            }
            return instance;
        }
    }

    /// <summary>
    /// The scene's button of that name.
    /// </summary>
    public Button getButton(string buttonName)
    {
        return FindObjectsOfType<Button>().FirstOrDefault(b => b.name == buttonName);
    }
}
