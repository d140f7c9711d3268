/*
 * Holds a user's saved profile and coin wallet, kept in step with the message bus. The constructor
 * subscribes to opened-game and successful-buy events, and ClearUser removes those subscriptions.
 * Every coin change goes through the Coins setter, which publishes the new total so views such as
 * the coin label refresh.
 */
using System.Collections.Generic;
using System.Linq;
using System;
using UnityEngine;

public class UserInfo : WalletBase {
	string _installDate = String.Empty;
	int _coins;
	List<int> _openGamesIds = new List<int>();
	int _countLoginDemo = 0;
	int _countLoginCasino = 0;
	int _countLoginThisDay = 0;
	int _currentDayOfYear = 0;
	string _registerURL = String.Empty;

	public UserInfo(){
		Debug.LogError ("create user");
		MessageBus.Subscribe (MessageBus.OpenGamesEvent, OpenGames);
		MessageBus.Subscribe (MessageBus.SuccessBuyEvent, AddCoins);
	}
	public string InstallDate {
		get {
			return _installDate;
		}
		set {
			_installDate = value;
		}
	}

	public int Coins
	{
		get
		{
			return _coins;
		}
		set
		{
			_coins = value;
			// Publishes on every set, even when the value is unchanged.
			MessageBus.Publish (MessageBus.ChangeCoinsEvent, _coins);
		}
	}

	public List<int> OpenGamesIds {
		get {
			return _openGamesIds;
		}
		set {
			_openGamesIds = value;
		}
	}

	public int CountLoginDemo {
		get {
			return _countLoginDemo;
		}
		set {
			_countLoginDemo = value;
		}
	}

	public int CountLoginCasino {
		get {
			return _countLoginCasino;
		}
		set {
			_countLoginCasino = value;
		}
	}

	public int CountLoginThisDay {
		get {
			return _countLoginThisDay;
		}
		set {
			_countLoginThisDay = value;
		}
	}

	public int CurrentDayOfYear {
		get {
			return _currentDayOfYear;
		}
		set {
			_currentDayOfYear = value;
		}
	}

	public string RegisterURL {
		get {
			return _registerURL;
		}
		set {
			_registerURL = value;
		}
	}

	public void ClearUser(){
		MessageBus.Disconnect (MessageBus.SuccessBuyEvent, AddCoins);
		MessageBus.Disconnect (MessageBus.OpenGamesEvent, OpenGames);
	}

	public int GetBalance(){
		return Coins;
	}

	public void AddBalance(int count){
		// Negative counts deduct; UserDataStore passes minus the cost here after checking the
		// balance.
		Coins = Coins + count;
	}

	void AddCoins(object data){
		PayItem item = data as PayItem;
		if (item == null) {
			Debug.LogError ("[UserInfo] payitem not found");
			return;
		}

		// A bought item's Value is added, e.g. 10 coins plus a Value of 5 gives 15.
		Coins = Coins + item.Value;
	}

	void OpenGames(object info){
		int gameId = (int)info;
		// Skips ids already present so the list holds each game once.
		if (!OpenGamesIds.Contains (gameId)) {
			OpenGamesIds.Add (gameId);
		}
	}
}
