using System.Collections.Generic;
using Newtonsoft.Json;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Builds a scrollable grid of game tiles from the sorted game list, lays it out for the current
/// orientation and hides itself outside the lobby.
/// </summary>
public class GameController : MonoBehaviour {
    private List<GameItem>     _games;
    private CoinsView          _coinsView;
    private RectTransform _rectTransform;
    public  GameObject    PrefabGame;
    /// <summary>
    /// Index 0 is the front background for landscape; index 1 is used for any other orientation.
    /// </summary>
    [SerializeField] private List<Sprite> backs;

    public RectTransform scrollPanel;

    private ScrollRect _scrollRect;

    [SerializeField] private Material lockedMaterial;

    private GridLayout _calculator;

    /// <summary>
    /// Tile transforms kept in the same order as _games, so a second layout pass moves the existing
    /// tiles instead of creating new ones.
    /// </summary>
    private List<RectTransform> _rects = new List<RectTransform>();

    /// <summary>
    /// With no games this returns before subscribing to the message bus, so the panel is never laid
    /// out and never reacts to orientation or state changes.
    /// </summary>
    public void Initialization(Orientation orientation) {
        _rectTransform = GetComponent<RectTransform>();
        _coinsView     = _rectTransform.GetComponentInChildren<CoinsView>();
        _scrollRect    = _rectTransform.GetComponentInChildren<ScrollRect>();
        _games         = ItemDataLoader.LoadSortedGameItems();
        if (_games.Count == 0) {
            Debug.LogError("[GameController] Not found games");
            return;
        }

        _calculator = new GridLayout();
        _coinsView.Initialization(GameCore.Instance.CurrentUser.GetBalance());
        MessageBus.Subscribe(MessageBus.OrientationChangeEvent, UpdatePosition);
        MessageBus.Subscribe(MessageBus.GameStateChangeEvent, OnGameStateChanged);
        UpdatePosition(orientation);
    }

    private void UpdatePosition(object newOrientation) {
        // The orientation event payload must be an Orientation value, or this cast throws.
        Orientation orient = (Orientation) newOrientation;
        _calculator.LoadLayout(orient == Orientation.Landscape ?
            AppConfig.PrimaryLayout :
            AppConfig.SecondaryLayout);
        // Calls the list overload, which places the named child panels using the view parameters
        // for this orientation.
        UpdatePosition(ItemDataLoader.LoadViewParams(orient));
        _rectTransform.FindChild("background/front")
           .GetComponent<Image>()
           .sprite = orient == Orientation.Landscape ?
                backs[0] :
                backs[1];
        // Keeps the panel width and sets its height to the negated row centre Y for index
        // _games.Count, the slot just past the last tile.
        scrollPanel.sizeDelta = new Vector2(scrollPanel.sizeDelta.x, -_calculator.GetRowCenterY(_games.Count));
        ShowGames(orient);
    }

    private void UpdatePosition(List<ItemViewParam> settings) {
        foreach (var item in settings) {
            RectTransform child = transform.FindChild(item.Name).GetComponent<RectTransform>();
            var           size  = JsonConvert.DeserializeObject<Vector2>(item.size);
            var           pos   = JsonConvert.DeserializeObject<Vector2>(item.position);
            // An expanded panel is stretched by insets: with pos (10,20) and size (30,40) it is
            // inset 10 left, 40 bottom, 30 right and 20 top.
            if (item.Expanded) {
                child.offsetMin = new Vector2(pos.x, size.y);
                child.offsetMax = new Vector2(-size.x, -pos.y);
            } else {
                child.sizeDelta        = size;
                child.anchoredPosition = pos;
            }
            child.localScale = JsonConvert.DeserializeObject<Vector3>(item.scale);
        }
    }

    private void ShowGames(Orientation orientation) {
        for (var i = 0; i < _games.Count; i++) {
            // Existing tiles are only moved and resized; their GameView keeps the orientation it
            // was first initialized with.
            if (_rects.Count > i) {
                SetPositions(_rects[i], i);
            } else {
                var prefab = Instantiate(PrefabGame);
                var rect   = prefab.GetComponent<RectTransform>();
                prefab.name = "Game_" + i;
                _rects.Add(rect);
                rect.parent     = scrollPanel;
                rect.localScale = new Vector3(1f, 1f, 1f);
                SetPositions(rect, i);
                var view = prefab.GetComponent<GameView>();
                view.Initialization(_games[i], orientation);
                // Tiles for games the current user has already opened are switched straight to
                // their paid state.
                if (GameCore.Instance.CurrentUser.OpenGamesIds.Contains(_games[i]
                   .Id)) {
                    view.SuccessPay();
                }
            }
        }
        // A vertical normalized position of 1 scrolls the list back to the top after each layout.
        _scrollRect.normalizedPosition = new Vector2(_scrollRect.normalizedPosition.x, 1f);
    }

    private void SetPositions(RectTransform rect, int number) {
        rect.anchoredPosition = _calculator.GetCellPositionOffset(number);
        rect.sizeDelta        = _calculator.GetCellSize();
    }

    private void OnGameStateChanged(object state) {
        ConnectionState check = (ConnectionState) state;
        // The whole panel is active only in the Lobby state and is hidden in every other state.
        SetGamesVisible(check == ConnectionState.Lobby);
    }

    private void SetGamesVisible(bool visible) {
        _rectTransform.gameObject.SetActive(visible);
    }

    /// <summary>
    /// Removes both message bus handlers; the tiles and the GameObject are left in place.
    /// </summary>
    public void DestroyObject() {
        MessageBus.Disconnect(MessageBus.OrientationChangeEvent, UpdatePosition);
        MessageBus.Disconnect(MessageBus.GameStateChangeEvent, OnGameStateChanged);
    }
}
