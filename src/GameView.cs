/*
 * Shows one game as a UI tile. Initialization fills the icon, cost and lock overlay from a
 * GameItem, then hooks the button and orientation events. A click either asks UserDataStore to
 * charge the cost, passing this object as the payment callback, or, once unlocked, opens the
 * game's URL in the web view. DestroyGame removes those hooks before destroying the object.
 */
using System;
using Newtonsoft.Json;
using UnityEngine;
using UnityEngine.UI;


public class GameView : MonoBehaviour, IPaymentCallback {

    [SerializeField] private Button _buttonGame;
    [SerializeField] private Image _icoGame;
    [SerializeField] private Text _costField;
    [SerializeField] private GameObject _lockerInfo;

    private GameItem _infoGame;
    
    /// <summary>
    /// Starts false and becomes true for a free item or after a successful payment; it decides
    /// whether a click pays or opens.
    /// </summary>
    private bool unlocked;
    /// <summary>
    /// Index 0 is the lock overlay scale in landscape; index 1 serves every other orientation.
    /// </summary>
    private readonly Vector2[] lockScales = {new Vector3(0.8f, 0.8f, 1f), new Vector3(1.24f, 1.24f, 1f)};

    public Button buttonGame {
        get { return _buttonGame; }
    }

    public Image icoGame {
        get { return _icoGame; }
    }

    public Text CostField {
        get { return _costField; }
    }
    
    public void ClickButton() {
        if (unlocked == false){
            UserDataStore.PayCoinsSync(_infoGame.Cost, this);
        }
        else {
            GameCore.CurrentScene = ConnectionState.Slots;
            GameCore.Instance.WebView.Open(GameModeTags.GameTag, string.Format("https://games.example/{0}", _infoGame.UrlGame), null, null, false);
        }
    }

    public void SuccessPay() {
        unlocked = true;
        _lockerInfo.SetActive(false);
        MessageBus.Publish(MessageBus.OpenGamesEvent, _infoGame.Id);
    }

    public void FailPay() {
        Debug.LogError("Popup");
    }

    /// <summary>
    /// Must run before any click, since it sets _infoGame; a null info leaves the tile with no
    /// listeners.
    /// </summary>
    public void Initialization(GameItem info, Orientation orientation) {
        if (info == null) {
            Debug.LogError("game info is null");
            return;
        }

        _infoGame = info;
        _icoGame.sprite = ResourcesManager.GetIcon(info.NameIco);
        _buttonGame.onClick.AddListener(ClickButton);
        MessageBus.Subscribe(MessageBus.OrientationChangeEvent, UpdateScale);

        _costField.text = info.Cost.ToString();

        if (!info.Locked) {
            _lockerInfo.SetActive(false);
            unlocked = true;
        }

        UpdateScale(orientation);
    }

    public void UpdateScale(object data) {
        // Unboxing to int means data must be a boxed int or Orientation; any other type throws
        // InvalidCastException.
        var orientation = (Orientation) (int) data;
        _lockerInfo.GetComponent<RectTransform>().localScale = orientation == Orientation.Landscape
            ? lockScales[0]
            : lockScales[1];
    }

    public void DestroyGame() {
        // Undoes both hooks from Initialization, so later orientation events never reach a
        // destroyed tile.
        MessageBus.Disconnect(MessageBus.OrientationChangeEvent, UpdateScale);
        _buttonGame.onClick.RemoveListener(ClickButton);
        Destroy(gameObject);
    }
}
