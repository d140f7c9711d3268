using System;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The close-button overlay shown over a web view.
/// </summary>
public class WebUI : MonoBehaviour
{
	[SerializeField]
	private Button closeButton;

	public static WebUI CreateUI()
	{
		GameObject root = new GameObject("WebUI", typeof(RectTransform));
		GameObject button = new GameObject("Close", typeof(RectTransform));
		button.transform.parent = root.transform;
		WebUI ui = root.AddComponent<WebUI>();
		ui.closeButton = button.AddComponent<Button>();
		root.SetActive(false);
		return ui;
	}

	public void Init(Action onClose)
	{
		closeButton.onClick.AddListener(() => onClose());
	}

	public void Show()
	{
		gameObject.SetActive(true);
	}

	public void Hide()
	{
		gameObject.SetActive(false);
	}

	/// <summary>
	/// The overlay covers rect; the button sits at the anchor's point of it.
	/// </summary>
	public void UpdateRect(Rect rect, TextAnchor anchor)
	{
		RectTransform area = GetComponent<RectTransform>();
		area.anchoredPosition = new Vector2(rect.x, rect.y);
		area.sizeDelta = new Vector2(rect.width, rect.height);
		int column = (int)anchor % 3;
		int row = (int)anchor / 3;
		closeButton.GetComponent<RectTransform>().anchoredPosition = new Vector2(rect.width * column / 2f, rect.height * row / 2f);
	}
}
