/*
 * On start, loads and spawns the slot machine prefab, disables its SlotSimpleGUI, and makes the UI
 * button "Spin" call its spin on click.
 */
using UnityEngine;
using UnityEngine.UI;

public class PrefabUGIUSpin : MonoBehaviour {
	void Start () {
		var machine = Instantiate(Resources.Load("5ReelSlot2D")) as GameObject;
		machine.GetComponent<SlotSimpleGUI>().enabled = false;
		var button = GUIMgr.Instance.getButton("Spin");
		button.onClick.AddListener(() => {
			Debug.Log("Spinning");
			machine.GetComponent<Slot>().spin(true);
		});
	}
}
