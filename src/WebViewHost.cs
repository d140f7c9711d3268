/*
 * Keeps one web page element per string key in a single table, creating and showing it on the
 * first request and handing back the stored one afterwards. Each creating method subscribes a
 * removal handler to the element's OnClosed event, so an entry lives from creation until that
 * event fires with its key. The close methods look up a key and forward to one of five close calls
 * on the element, logging an error instead when the key is absent. The query methods only test the
 * table. All methods share one key space, so whichever method created an entry, any other method
 * given that key reaches the same element.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
public class WebViewHost
{
    /// <summary>
    /// Forwards to CloseNoInternet on the stored element. The entry stays in the table here and is
    /// dropped only when the element raises OnClosed with this key. A null key throws
    /// ArgumentNullException from ContainsKey before any lookup.
    /// </summary>
    public void CloseSlotOffline(string key)
    {
        // ContainsKey is tested first because the indexer throws KeyNotFoundException for a
        // missing key. With the test in place, an unknown key becomes a log line instead of an
        // exception.
        if (charOrder.ContainsKey(key))
        {
            charOrder[key].CloseNoInternet();
        }
        else
        {
            // A missing key is logged, not thrown, so closing a key that was never opened or was
            // already forgotten returns to the caller with only the log as a trace.
            Debug.LogError("i" + key);
        }
    }
    /// <summary>
    /// Same lookup and CloseNoInternet call as CloseSlotOffline; only the logged text differs.
    /// </summary>
    public void CloseSlotEntryOffline(string key)
    {
        if (charOrder.ContainsKey(key))
        {
            charOrder[key].CloseNoInternet();
        }
        else
        {
            Debug.LogError("Test run interrupted (crash?)" + key);
        }
    }
    /// <summary>
    /// True from the moment a creating method adds the key until an OnClosed handler removes it.
    /// For example, after GetOrCreateSlot("a", ...) this returns true for "a", and it returns false
    /// again once OnClosed fires with "a".
    /// </summary>
    public bool HasSlot(string key)
    {
        return charOrder.ContainsKey(key);
    }
    /// <summary>
    /// Forwards to CloseNoInternetKeepUi. Like every close method here, it leaves removing the
    /// entry to the OnClosed handler.
    /// </summary>
    public void StopSlot(string key)
    {
        if (charOrder.ContainsKey(key))
        {
            charOrder[key].CloseNoInternetKeepUi();
        }
        else
        {
            Debug.LogError("\\r" + key);
        }
    }
    /// <summary>
    /// OnClosed handler that removes the entry named by the string the event passes, not a key
    /// captured at creation. A key that is already gone is skipped, so a second OnClosed for the
    /// same key leaves the table as it is.
    /// </summary>
    private void ForgetSlotController(string key)
    {
        if (charOrder.ContainsKey(key))
        {
            charOrder.Remove(key);
        }
    }
    /// <summary>
    /// A pure table test that gives the same answer as HasSlot for any key.
    /// </summary>
    public bool HasSlotEntry(string key)
    {
        return charOrder.ContainsKey(key);
    }
    public bool HasSlotRecord(string key)
    {
        return charOrder.ContainsKey(key);
    }
    /// <summary>
    /// Handler attached by GetOrCreateSlotValue. It removes entries the same way as every other
    /// Forget method, so which handler an element gets makes no difference to the table.
    /// </summary>
    private void ForgetSlotValue(string key)
    {
        if (charOrder.ContainsKey(key))
        {
            charOrder.Remove(key);
        }
    }
    /// <summary>
    /// Forwards to CloseNoInternet, the same call CloseSlotOffline makes.
    /// </summary>
    public void ResetSlot(string key)
    {
        if (charOrder.ContainsKey(key))
        {
            charOrder[key].CloseNoInternet();
        }
        else
        {
            Debug.LogError("\\f" + key);
        }
    }
    /// <summary>
    /// Forwards to CloseToLobby. The entry is removed only if the element later raises OnClosed
    /// with this key.
    /// </summary>
    public void CloseSlotToLobby(string key)
    {
        if (charOrder.ContainsKey(key))
        {
            charOrder[key].CloseToLobby();
        }
        else
        {
            Debug.LogError(" matches: " + key);
        }
    }
    /// <summary>
    /// Also forwards to CloseToLobby and matches CloseSlotToLobby apart from the logged text.
    /// </summary>
    public void SkipSlot(string key)
    {
        if (charOrder.ContainsKey(key))
        {
            charOrder[key].CloseToLobby();
        }
        else
        {
            Debug.LogError("." + key);
        }
    }
    public bool HasSlotKey(string key)
    {
        return charOrder.ContainsKey(key);
    }
    /// <summary>
    /// Opens a page under key once and keeps it in the table. landscapeInsets and portraitInsets
    /// are optional insets that default to null, and hide defaults to false. All three,
    /// with url, go straight to the element's show call. A null key makes the
    /// Dictionary lookup throw ArgumentNullException before anything is created.
    /// </summary>
    public SlotView.EventElement GetOrCreateSlot(string key, string url, UniWebViewEdgeInsets landscapeInsets = null, UniWebViewEdgeInsets portraitInsets = null, bool hide = false)
    {
        // A key already in the table wins. The existing element is returned untouched, so a second
        // call with the same key but another url, other insets or another flag neither
        // reloads nor moves the page. For example, creating "a" with page one and then "a" with
        // page two leaves page one showing and returns the same element both times.
        if (charOrder.ContainsKey(key))
        {
            // The stored element is returned even if its page was closed and OnClosed has not
            // fired yet, because the table is the only record consulted.
            return charOrder[key];
        }
        // The element is built with the same key it is stored under, so its own key and its table
        // key start out equal.
        SlotView.EventElement eventElement = new SlotView.EventElement(key);
        // The handler is attached before the show call, but the entry is added only afterwards. A
        // Forget handler run during the show call therefore finds no key and removes nothing, and
        // the Add below still stores the element.
        eventElement.OnClosed += new System.Action<string>(ForgetSlot);
        // If the show call throws, the exception leaves before the Add. The key then stays absent,
        // and a later call with that key builds a fresh element.
        eventElement.ShowReferrerPage(url, landscapeInsets, portraitInsets, hide);
        // Dictionary.Add throws ArgumentException on a key that is already present. The early
        // return above prevents that for any key stored before this call.
        charOrder.Add(key, eventElement);
        return eventElement;
    }
    /// <summary>
    /// Forwards to CloseAndNotify and leaves the entry in the table for the OnClosed handler to
    /// remove.
    /// </summary>
    public void RefreshSlot(string key)
    {
        if (charOrder.ContainsKey(key))
        {
            charOrder[key].CloseAndNotify();
        }
        else
        {
            Debug.LogError("Strings cannot be longer than 255 characters when setting " + key);
        }
    }
    /// <summary>
    /// Follows the same get-or-create rule as GetOrCreateSlot, with ForgetSlotByName as the
    /// OnClosed handler and ShowReferrerPage as the show call.
    /// </summary>
    public SlotView.EventElement GetOrCreateSlotByName(string key, string url, UniWebViewEdgeInsets landscapeInsets = null, UniWebViewEdgeInsets portraitInsets = null, bool hide = false)
    {
        if (charOrder.ContainsKey(key))
        {
            return charOrder[key];
        }
        SlotView.EventElement eventElement = new SlotView.EventElement(key);
        eventElement.OnClosed += new System.Action<string>(ForgetSlotByName);
        eventElement.ShowReferrerPage(url, landscapeInsets, portraitInsets, hide);
        charOrder.Add(key, eventElement);
        return eventElement;
    }
    public bool HasSlotName(string key)
    {
        return charOrder.ContainsKey(key);
    }
    /// <summary>
    /// Forwards to CloseToLobbyKeepUi. CheckSlotValueTable is the other method that makes this
    /// call.
    /// </summary>
    public void CheckSlot(string key)
    {
        if (charOrder.ContainsKey(key))
        {
            charOrder[key].CloseToLobbyKeepUi();
        }
        else
        {
            Debug.LogError("CheckPeriodically" + key);
        }
    }
    /// <summary>
    /// Open shares the table with every GetOrCreate method. If GetOrCreateSlot already stored "a",
    /// Open("a", ...) returns that element and never calls ShowPageOrStopUi, even though a new
    /// element from Open would be shown through it.
    /// </summary>
    public SlotView.EventElement Open(string key, string url, UniWebViewEdgeInsets landscapeInsets = null, UniWebViewEdgeInsets portraitInsets = null, bool hide = false)
    {
        if (charOrder.ContainsKey(key))
        {
            return charOrder[key];
        }
        SlotView.EventElement eventElement = new SlotView.EventElement(key);
        eventElement.OnClosed += new System.Action<string>(ForgetSlotBinding);
        // New elements from Open are shown through ShowPageOrStopUi, as are those from
        // GetOrCreateSlotFrame and GetOrCreateSlotPanel.
        eventElement.ShowPageOrStopUi(url, landscapeInsets, portraitInsets, hide);
        charOrder.Add(key, eventElement);
        return eventElement;
    }
    /// <summary>
    /// Shows new elements through ShowPageOrCloseNet, like GetOrCreateSlotController and
    /// GetOrCreateSlotScreen. An existing key returns the stored element without showing anything.
    /// </summary>
    public SlotView.EventElement GetOrCreateSlotHandler(string key, string url, UniWebViewEdgeInsets landscapeInsets = null, UniWebViewEdgeInsets portraitInsets = null, bool hide = false)
    {
        if (charOrder.ContainsKey(key))
        {
            return charOrder[key];
        }
        SlotView.EventElement eventElement = new SlotView.EventElement(key);
        eventElement.OnClosed += new System.Action<string>(ForgetSlotHandler);
        eventElement.ShowPageOrCloseNet(url, landscapeInsets, portraitInsets, hide);
        charOrder.Add(key, eventElement);
        return eventElement;
    }
    public bool HasSlotHandler(string key)
    {
        return charOrder.ContainsKey(key);
    }
    /// <summary>
    /// Makes the same CloseAndNotify forward as RefreshSlot and logs the same way when the key is
    /// missing.
    /// </summary>
    public void RefreshSlotKey(string key)
    {
        if (charOrder.ContainsKey(key))
        {
            charOrder[key].CloseAndNotify();
        }
        else
        {
            Debug.LogError("\n" + key);
        }
    }
    /// <summary>
    /// Removal handler for elements from GetOrCreateSlotSetItem. A key that is not in the table is
    /// left alone.
    /// </summary>
    private void ForgetSlotSetItem(string key)
    {
        if (charOrder.ContainsKey(key))
        {
            charOrder.Remove(key);
        }
    }
    /// <summary>
    /// Shows through ShowPageAfterNetCheck, as GetOrCreateSlotTable, GetOrCreateSlotList and
    /// GetOrCreateSlotTab also do, with ForgetSlotView as the handler.
    /// </summary>
    public SlotView.EventElement GetOrCreateSlotView(string key, string url, UniWebViewEdgeInsets landscapeInsets = null, UniWebViewEdgeInsets portraitInsets = null, bool hide = false)
    {
        if (charOrder.ContainsKey(key))
        {
            return charOrder[key];
        }
        SlotView.EventElement eventElement = new SlotView.EventElement(key);
        eventElement.OnClosed += new System.Action<string>(ForgetSlotView);
        eventElement.ShowPageAfterNetCheck(url, landscapeInsets, portraitInsets, hide);
        charOrder.Add(key, eventElement);
        return eventElement;
    }
    /// <summary>
    /// Identical to GetOrCreateSlotHandler except that ForgetSlotController is the OnClosed
    /// handler. Both handlers remove the entry the same way.
    /// </summary>
    public SlotView.EventElement GetOrCreateSlotController(string key, string url, UniWebViewEdgeInsets landscapeInsets = null, UniWebViewEdgeInsets portraitInsets = null, bool hide = false)
    {
        if (charOrder.ContainsKey(key))
        {
            return charOrder[key];
        }
        SlotView.EventElement eventElement = new SlotView.EventElement(key);
        eventElement.OnClosed += new System.Action<string>(ForgetSlotController);
        eventElement.ShowPageOrCloseNet(url, landscapeInsets, portraitInsets, hide);
        charOrder.Add(key, eventElement);
        return eventElement;
    }
    /// <summary>
    /// Forwards to CloseToLobby on the stored element and leaves removal to the OnClosed handler.
    /// </summary>
    public void PauseSlotKey(string key)
    {
        if (charOrder.ContainsKey(key))
        {
            charOrder[key].CloseToLobby();
        }
        else
        {
            Debug.LogError("\"NEGINFINITY\"" + key);
        }
    }
    /// <summary>
    /// Uses ShowReferrerPage with ForgetSlotSetup. GetOrCreateSlotFrame attaches the same handler
    /// but shows through ShowPageOrStopUi.
    /// </summary>
    public SlotView.EventElement GetOrCreateSlotSetup(string key, string url, UniWebViewEdgeInsets landscapeInsets = null, UniWebViewEdgeInsets portraitInsets = null, bool hide = false)
    {
        if (charOrder.ContainsKey(key))
        {
            return charOrder[key];
        }
        SlotView.EventElement eventElement = new SlotView.EventElement(key);
        eventElement.OnClosed += new System.Action<string>(ForgetSlotSetup);
        eventElement.ShowReferrerPage(url, landscapeInsets, portraitInsets, hide);
        charOrder.Add(key, eventElement);
        return eventElement;
    }
    /// <summary>
    /// A missing key is reported through Debug.LogError and the method returns. The table is not
    /// changed on either path.
    /// </summary>
    public void RefreshSlotState(string key)
    {
        if (charOrder.ContainsKey(key))
        {
            charOrder[key].CloseAndNotify();
        }
        else
        {
            Debug.LogError("key not found = " + key);
        }
    }
    /// <summary>
    /// Removal handler for GetOrCreateSlotWindow elements; it removes whatever key the event
    /// supplies.
    /// </summary>
    private void ForgetSlotWindow(string key)
    {
        if (charOrder.ContainsKey(key))
        {
            charOrder.Remove(key);
        }
    }
    public bool HasSlotBuffer(string key)
    {
        return charOrder.ContainsKey(key);
    }
    /// <summary>
    /// Forwards to CloseAndNotify, the same call RefreshSlot makes.
    /// </summary>
    public void NotifySlotClosed(string key)
    {
        if (charOrder.ContainsKey(key))
        {
            charOrder[key].CloseAndNotify();
        }
        else
        {
            Debug.LogError("setTrackLocationEnabled" + key);
        }
    }
    /// <summary>
    /// Attaches ForgetSlotByName, the same handler GetOrCreateSlotByName uses, and shows through
    /// ShowPageAfterNetCheck.
    /// </summary>
    public SlotView.EventElement GetOrCreateSlotTable(string key, string url, UniWebViewEdgeInsets landscapeInsets = null, UniWebViewEdgeInsets portraitInsets = null, bool hide = false)
    {
        if (charOrder.ContainsKey(key))
        {
            return charOrder[key];
        }
        SlotView.EventElement eventElement = new SlotView.EventElement(key);
        eventElement.OnClosed += new System.Action<string>(ForgetSlotByName);
        eventElement.ShowPageAfterNetCheck(url, landscapeInsets, portraitInsets, hide);
        charOrder.Add(key, eventElement);
        return eventElement;
    }
    /// <summary>
    /// Forwards to CloseNoInternetKeepUi, matching StopSlot.
    /// </summary>
    public void StopSlotTable(string key)
    {
        if (charOrder.ContainsKey(key))
        {
            charOrder[key].CloseNoInternetKeepUi();
        }
        else
        {
            Debug.LogError("com.yandex.metrica.YandexMetrica" + key);
        }
    }
    /// <summary>
    /// Forwards to CloseToLobby. Like every close method, it does not change the table itself.
    /// </summary>
    public void PauseSlotTable(string key)
    {
        if (charOrder.ContainsKey(key))
        {
            charOrder[key].CloseToLobby();
        }
        else
        {
            Debug.LogError("com.yandex.metrica.PreloadInfo" + key);
        }
    }
    public bool HasSlotTable(string key)
    {
        return charOrder.ContainsKey(key);
    }
    /// <summary>
    /// Shows through ShowPageAfterNetCheck and attaches ForgetSlotList, which GetOrCreateSlotPanel
    /// also attaches.
    /// </summary>
    public SlotView.EventElement GetOrCreateSlotList(string key, string url, UniWebViewEdgeInsets landscapeInsets = null, UniWebViewEdgeInsets portraitInsets = null, bool hide = false)
    {
        if (charOrder.ContainsKey(key))
        {
            return charOrder[key];
        }
        SlotView.EventElement eventElement = new SlotView.EventElement(key);
        eventElement.OnClosed += new System.Action<string>(ForgetSlotList);
        eventElement.ShowPageAfterNetCheck(url, landscapeInsets, portraitInsets, hide);
        charOrder.Add(key, eventElement);
        return eventElement;
    }
    /// <summary>
    /// Shows through ShowPageOrStopUi, with ForgetSlotSetup removing the entry when OnClosed fires.
    /// </summary>
    public SlotView.EventElement GetOrCreateSlotFrame(string key, string url, UniWebViewEdgeInsets landscapeInsets = null, UniWebViewEdgeInsets portraitInsets = null, bool hide = false)
    {
        if (charOrder.ContainsKey(key))
        {
            return charOrder[key];
        }
        SlotView.EventElement eventElement = new SlotView.EventElement(key);
        eventElement.OnClosed += new System.Action<string>(ForgetSlotSetup);
        eventElement.ShowPageOrStopUi(url, landscapeInsets, portraitInsets, hide);
        charOrder.Add(key, eventElement);
        return eventElement;
    }
    public bool HasSlotQueue(string key)
    {
        return charOrder.ContainsKey(key);
    }
    /// <summary>
    /// Shared by GetOrCreateSlotSetup and GetOrCreateSlotFrame. If each has stored an element under
    /// its own key, each removal still touches only the key the event names.
    /// </summary>
    private void ForgetSlotSetup(string key)
    {
        if (charOrder.ContainsKey(key))
        {
            charOrder.Remove(key);
        }
    }
    /// <summary>
    /// Forwards to CloseToLobby on whatever element the key maps to, whichever method created it.
    /// </summary>
    public void PauseSlotQueue(string key)
    {
        if (charOrder.ContainsKey(key))
        {
            charOrder[key].CloseToLobby();
        }
        else
        {
            Debug.LogError("_betsPerLine" + key);
        }
    }
    public bool HasSlotCollection(string key)
    {
        return charOrder.ContainsKey(key);
    }
    /// <summary>
    /// The only creator here that shows through ShowPageOrLobby. An existing key returns the stored
    /// element without calling it.
    /// </summary>
    public SlotView.EventElement GetOrCreateSlotCollection(string key, string url, UniWebViewEdgeInsets landscapeInsets = null, UniWebViewEdgeInsets portraitInsets = null, bool hide = false)
    {
        if (charOrder.ContainsKey(key))
        {
            return charOrder[key];
        }
        SlotView.EventElement eventElement = new SlotView.EventElement(key);
        eventElement.OnClosed += new System.Action<string>(ForgetSlotCollection);
        eventElement.ShowPageOrLobby(url, landscapeInsets, portraitInsets, hide);
        charOrder.Add(key, eventElement);
        return eventElement;
    }
    /// <summary>
    /// Shows through ShowReferrerPage with ForgetSlotGroup as the OnClosed handler.
    /// </summary>
    public SlotView.EventElement GetOrCreateSlotGroup(string key, string url, UniWebViewEdgeInsets landscapeInsets = null, UniWebViewEdgeInsets portraitInsets = null, bool hide = false)
    {
        if (charOrder.ContainsKey(key))
        {
            return charOrder[key];
        }
        SlotView.EventElement eventElement = new SlotView.EventElement(key);
        eventElement.OnClosed += new System.Action<string>(ForgetSlotGroup);
        eventElement.ShowReferrerPage(url, landscapeInsets, portraitInsets, hide);
        charOrder.Add(key, eventElement);
        return eventElement;
    }
    public bool HasSlotGroup(string key)
    {
        return charOrder.ContainsKey(key);
    }
    public bool HasSlotSet(string key)
    {
        return charOrder.ContainsKey(key);
    }
    /// <summary>
    /// Shows through ShowPageOrStopUi with ForgetSlotList. A second call with the same key but
    /// another url returns the first element and leaves its page as it was.
    /// </summary>
    public SlotView.EventElement GetOrCreateSlotPanel(string key, string url, UniWebViewEdgeInsets landscapeInsets = null, UniWebViewEdgeInsets portraitInsets = null, bool hide = false)
    {
        if (charOrder.ContainsKey(key))
        {
            return charOrder[key];
        }
        SlotView.EventElement eventElement = new SlotView.EventElement(key);
        eventElement.OnClosed += new System.Action<string>(ForgetSlotList);
        eventElement.ShowPageOrStopUi(url, landscapeInsets, portraitInsets, hide);
        charOrder.Add(key, eventElement);
        return eventElement;
    }
    public bool HasSlotSetEntry(string key)
    {
        return charOrder.ContainsKey(key);
    }
    /// <summary>
    /// Removal handler for GetOrCreateSlotHandler elements; a key no longer in the table is
    /// skipped.
    /// </summary>
    private void ForgetSlotHandler(string key)
    {
        if (charOrder.ContainsKey(key))
        {
            charOrder.Remove(key);
        }
    }
    /// <summary>
    /// Removal handler for GetOrCreateSlotView elements; it behaves the same as the other Forget
    /// methods.
    /// </summary>
    private void ForgetSlotView(string key)
    {
        if (charOrder.ContainsKey(key))
        {
            charOrder.Remove(key);
        }
    }
    public bool HasSlotSetItem(string key)
    {
        return charOrder.ContainsKey(key);
    }
    /// <summary>
    /// Forwards to CloseAndNotify when the key is stored, and otherwise logs and returns.
    /// </summary>
    public void RefreshSlotSetItem(string key)
    {
        if (charOrder.ContainsKey(key))
        {
            charOrder[key].CloseAndNotify();
        }
        else
        {
            Debug.LogError("time" + key);
        }
    }
    /// <summary>
    /// Maps each key to its live element. Entries are added only by the creating methods and
    /// removed only by the Forget handlers those methods subscribe to OnClosed; the close methods
    /// read the table but never change it. Keys use the default case-sensitive string comparison,
    /// so "A" and "a" are separate entries.
    /// </summary>
    private Dictionary<string, SlotView.EventElement> charOrder = new Dictionary<string, SlotView.EventElement>();
    /// <summary>
    /// Shows new elements through ShowPage, as GetOrCreateSlotValue also does, with
    /// ForgetSlotSetItem as the handler.
    /// </summary>
    public SlotView.EventElement GetOrCreateSlotSetItem(string key, string url, UniWebViewEdgeInsets landscapeInsets = null, UniWebViewEdgeInsets portraitInsets = null, bool hide = false)
    {
        if (charOrder.ContainsKey(key))
        {
            return charOrder[key];
        }
        SlotView.EventElement eventElement = new SlotView.EventElement(key);
        eventElement.OnClosed += new System.Action<string>(ForgetSlotSetItem);
        eventElement.ShowPage(url, landscapeInsets, portraitInsets, hide);
        charOrder.Add(key, eventElement);
        return eventElement;
    }
    /// <summary>
    /// Forwards to CloseToLobby, or logs instead when the key is absent.
    /// </summary>
    public void PauseSlotSetItem(string key)
    {
        if (charOrder.ContainsKey(key))
        {
            charOrder[key].CloseToLobby();
        }
        else
        {
            Debug.LogError("app" + key);
        }
    }
    public bool HasSlotFrame(string key)
    {
        return charOrder.ContainsKey(key);
    }
    public bool HasSlotPanel(string key)
    {
        return charOrder.ContainsKey(key);
    }
    public bool HasSlotValue(string key)
    {
        return charOrder.ContainsKey(key);
    }
    /// <summary>
    /// Forwards to CloseNoInternetKeepUi on the stored element.
    /// </summary>
    public void StopSlotValue(string key)
    {
        if (charOrder.ContainsKey(key))
        {
            charOrder[key].CloseNoInternetKeepUi();
        }
        else
        {
            Debug.LogError("logout" + key);
        }
    }
    /// <summary>
    /// Uses ShowPage with ForgetSlotValue and otherwise follows the same get-or-create flow as
    /// GetOrCreateSlot.
    /// </summary>
    public SlotView.EventElement GetOrCreateSlotValue(string key, string url, UniWebViewEdgeInsets landscapeInsets = null, UniWebViewEdgeInsets portraitInsets = null, bool hide = false)
    {
        if (charOrder.ContainsKey(key))
        {
            return charOrder[key];
        }
        SlotView.EventElement eventElement = new SlotView.EventElement(key);
        eventElement.OnClosed += new System.Action<string>(ForgetSlotValue);
        eventElement.ShowPage(url, landscapeInsets, portraitInsets, hide);
        charOrder.Add(key, eventElement);
        return eventElement;
    }
    public bool HasSlotValueEntry(string key)
    {
        return charOrder.ContainsKey(key);
    }
    public bool HasSlotWindow(string key)
    {
        return charOrder.ContainsKey(key);
    }
    /// <summary>
    /// Removal handler shared by GetOrCreateSlotList and GetOrCreateSlotPanel.
    /// </summary>
    private void ForgetSlotList(string key)
    {
        if (charOrder.ContainsKey(key))
        {
            charOrder.Remove(key);
        }
    }
    public bool HasSlotValueRecord(string key)
    {
        return charOrder.ContainsKey(key);
    }
    /// <summary>
    /// Attaches ForgetSlotValueTable, which GetOrCreateSlotValueTableState also uses.
    /// </summary>
    public SlotView.EventElement GetOrCreateSlotValueTable(string key, string url, UniWebViewEdgeInsets landscapeInsets = null, UniWebViewEdgeInsets portraitInsets = null, bool hide = false)
    {
        if (charOrder.ContainsKey(key))
        {
            return charOrder[key];
        }
        SlotView.EventElement eventElement = new SlotView.EventElement(key);
        eventElement.OnClosed += new System.Action<string>(ForgetSlotValueTable);
        // Shows through ShowPageInView. The key rules are those of every other GetOrCreate
        // method.
        eventElement.ShowPageInView(url, landscapeInsets, portraitInsets, hide);
        charOrder.Add(key, eventElement);
        return eventElement;
    }
    /// <summary>
    /// Forwards to CloseToLobby. The entry remains until OnClosed reports this key.
    /// </summary>
    public void PauseSlotValueTable(string key)
    {
        if (charOrder.ContainsKey(key))
        {
            charOrder[key].CloseToLobby();
        }
        else
        {
            Debug.LogError("New Test" + key);
        }
    }
    /// <summary>
    /// Forwards to CloseNoInternetKeepUi, the same as StopSlotValueTableKey and StopSlotValueGroup
    /// apart from the logged text.
    /// </summary>
    public void StopSlotValueTable(string key)
    {
        if (charOrder.ContainsKey(key))
        {
            charOrder[key].CloseNoInternetKeepUi();
        }
        else
        {
            Debug.LogError("test-suite" + key);
        }
    }
    public void StopSlotValueGroup(string key)
    {
        if (charOrder.ContainsKey(key))
        {
            charOrder[key].CloseNoInternetKeepUi();
        }
        else
        {
            Debug.LogError("StateMachine" + key);
        }
    }
    public bool HasSlotValueGroup(string key)
    {
        return charOrder.ContainsKey(key);
    }
    /// <summary>
    /// Removal handler that GetOrCreateSlot attaches. For example, if "a" and "b" are stored and
    /// OnClosed passes "a", only "a" is removed and HasSlot("b") stays true.
    /// </summary>
    private void ForgetSlot(string key)
    {
        if (charOrder.ContainsKey(key))
        {
            charOrder.Remove(key);
        }
    }
    /// <summary>
    /// Shows through ShowPageInView, as GetOrCreateSlotValueTable does, with ForgetSlotWindow as
    /// the handler.
    /// </summary>
    public SlotView.EventElement GetOrCreateSlotWindow(string key, string url, UniWebViewEdgeInsets landscapeInsets = null, UniWebViewEdgeInsets portraitInsets = null, bool hide = false)
    {
        if (charOrder.ContainsKey(key))
        {
            return charOrder[key];
        }
        SlotView.EventElement eventElement = new SlotView.EventElement(key);
        eventElement.OnClosed += new System.Action<string>(ForgetSlotWindow);
        eventElement.ShowPageInView(url, landscapeInsets, portraitInsets, hide);
        charOrder.Add(key, eventElement);
        return eventElement;
    }
    /// <summary>
    /// Shows through ShowPageForUrl with ForgetSlotValueList. GetOrCreateSlotValueTableState also
    /// uses ShowPageForUrl.
    /// </summary>
    public SlotView.EventElement GetOrCreateSlotValueList(string key, string url, UniWebViewEdgeInsets landscapeInsets = null, UniWebViewEdgeInsets portraitInsets = null, bool hide = false)
    {
        if (charOrder.ContainsKey(key))
        {
            return charOrder[key];
        }
        SlotView.EventElement eventElement = new SlotView.EventElement(key);
        eventElement.OnClosed += new System.Action<string>(ForgetSlotValueList);
        eventElement.ShowPageForUrl(url, landscapeInsets, portraitInsets, hide);
        charOrder.Add(key, eventElement);
        return eventElement;
    }
    /// <summary>
    /// Forwards to CloseToLobby when the key is present.
    /// </summary>
    public void PauseSlotValueList(string key)
    {
        if (charOrder.ContainsKey(key))
        {
            charOrder[key].CloseToLobby();
        }
        else
        {
            Debug.LogError("OnSlotStateChangeTo " + key);
        }
    }
    public bool HasSlotValueList(string key)
    {
        return charOrder.ContainsKey(key);
    }
    /// <summary>
    /// Removal handler that Open attaches to each element it creates.
    /// </summary>
    private void ForgetSlotBinding(string key)
    {
        if (charOrder.ContainsKey(key))
        {
            charOrder.Remove(key);
        }
    }
    private void ForgetSlotValueTableSet(string key)
    {
        if (charOrder.ContainsKey(key))
        {
            charOrder.Remove(key);
        }
    }
    public bool HasSlotValueSet(string key)
    {
        return charOrder.ContainsKey(key);
    }
    /// <summary>
    /// Forwards to CloseAndNotify; a missing key is only logged.
    /// </summary>
    public void RefreshSlotValueSet(string key)
    {
        if (charOrder.ContainsKey(key))
        {
            charOrder[key].CloseAndNotify();
        }
        else
        {
            Debug.LogError("app" + key);
        }
    }
    private void ForgetSlotTab(string key)
    {
        if (charOrder.ContainsKey(key))
        {
            charOrder.Remove(key);
        }
    }
    /// <summary>
    /// Shared by GetOrCreateSlotByName and GetOrCreateSlotTable.
    /// </summary>
    private void ForgetSlotByName(string key)
    {
        if (charOrder.ContainsKey(key))
        {
            charOrder.Remove(key);
        }
    }
    private void ForgetSlotValueTable(string key)
    {
        if (charOrder.ContainsKey(key))
        {
            charOrder.Remove(key);
        }
    }
    /// <summary>
    /// The only creator that shows through ShowPageWithNetCheck. Its handler is
    /// ForgetSlotValueTableSet.
    /// </summary>
    public SlotView.EventElement GetOrCreateSlotValueTableSet(string key, string url, UniWebViewEdgeInsets landscapeInsets = null, UniWebViewEdgeInsets portraitInsets = null, bool hide = false)
    {
        if (charOrder.ContainsKey(key))
        {
            return charOrder[key];
        }
        SlotView.EventElement eventElement = new SlotView.EventElement(key);
        eventElement.OnClosed += new System.Action<string>(ForgetSlotValueTableSet);
        eventElement.ShowPageWithNetCheck(url, landscapeInsets, portraitInsets, hide);
        charOrder.Add(key, eventElement);
        return eventElement;
    }
    /// <summary>
    /// Forwards to CloseToLobby. The log for a missing key ends with the key, so the failed lookup
    /// can be traced.
    /// </summary>
    public void PauseSlotValueTableSet(string key)
    {
        if (charOrder.ContainsKey(key))
        {
            charOrder[key].CloseToLobby();
        }
        else
        {
            Debug.LogError("[WebViewManager] Manager not contain key :" + key);
        }
    }
    /// <summary>
    /// Uses ShowReferrerPage with ForgetSlotPage. It is one of five creators using
    /// ShowReferrerPage, along with GetOrCreateSlot, GetOrCreateSlotByName, GetOrCreateSlotSetup
    /// and GetOrCreateSlotGroup.
    /// </summary>
    public SlotView.EventElement GetOrCreateSlotPage(string key, string url, UniWebViewEdgeInsets landscapeInsets = null, UniWebViewEdgeInsets portraitInsets = null, bool hide = false)
    {
        if (charOrder.ContainsKey(key))
        {
            return charOrder[key];
        }
        SlotView.EventElement eventElement = new SlotView.EventElement(key);
        eventElement.OnClosed += new System.Action<string>(ForgetSlotPage);
        eventElement.ShowReferrerPage(url, landscapeInsets, portraitInsets, hide);
        charOrder.Add(key, eventElement);
        return eventElement;
    }
    public bool HasSlotPage(string key)
    {
        return charOrder.ContainsKey(key);
    }
    public bool HasSlotValueTableSet(string key)
    {
        return charOrder.ContainsKey(key);
    }
    public bool HasSlotValueTableList(string key)
    {
        return charOrder.ContainsKey(key);
    }
    public bool HasSlotScreen(string key)
    {
        return charOrder.ContainsKey(key);
    }
    /// <summary>
    /// Forwards to CloseToLobbyKeepUi, as CheckSlot does.
    /// </summary>
    public void CheckSlotValueTable(string key)
    {
        if (charOrder.ContainsKey(key))
        {
            charOrder[key].CloseToLobbyKeepUi();
        }
        else
        {
            Debug.LogError("Using custom method verifier delegate." + key);
        }
    }
    private void ForgetSlotValueList(string key)
    {
        if (charOrder.ContainsKey(key))
        {
            charOrder.Remove(key);
        }
    }
    private void ForgetSlotCollection(string key)
    {
        if (charOrder.ContainsKey(key))
        {
            charOrder.Remove(key);
        }
    }
    private void ForgetSlotPage(string key)
    {
        if (charOrder.ContainsKey(key))
        {
            charOrder.Remove(key);
        }
    }
    public bool HasSlotValueTableBuffer(string key)
    {
        return charOrder.ContainsKey(key);
    }
    /// <summary>
    /// Shows through ShowPageOrCloseNet with ForgetSlotScreen as the handler.
    /// </summary>
    public SlotView.EventElement GetOrCreateSlotScreen(string key, string url, UniWebViewEdgeInsets landscapeInsets = null, UniWebViewEdgeInsets portraitInsets = null, bool hide = false)
    {
        if (charOrder.ContainsKey(key))
        {
            return charOrder[key];
        }
        SlotView.EventElement eventElement = new SlotView.EventElement(key);
        eventElement.OnClosed += new System.Action<string>(ForgetSlotScreen);
        eventElement.ShowPageOrCloseNet(url, landscapeInsets, portraitInsets, hide);
        charOrder.Add(key, eventElement);
        return eventElement;
    }
    /// <summary>
    /// Forwards to CloseNoInternet, the same call CloseSlotOffline and ResetSlot make.
    /// </summary>
    public void ActivateSlotValueTable(string key)
    {
        if (charOrder.ContainsKey(key))
        {
            charOrder[key].CloseNoInternet();
        }
        else
        {
            Debug.LogError("Assets" + key);
        }
    }
    public bool HasSlotValueTableHandler(string key)
    {
        return charOrder.ContainsKey(key);
    }
    public bool HasSlotValueTableController(string key)
    {
        return charOrder.ContainsKey(key);
    }
    /// <summary>
    /// Forwards to CloseToLobby on the stored element.
    /// </summary>
    public void PauseSlotValueTableController(string key)
    {
        if (charOrder.ContainsKey(key))
        {
            charOrder[key].CloseToLobby();
        }
        else
        {
            Debug.LogError("Target" + key);
        }
    }
    /// <summary>
    /// Another CloseToLobby forward; it logs and returns when the key is missing.
    /// </summary>
    public void PauseSlotValueTableState(string key)
    {
        if (charOrder.ContainsKey(key))
        {
            charOrder[key].CloseToLobby();
        }
        else
        {
            Debug.LogError("OnSpinInsufficentCredits Callback" + key);
        }
    }
    /// <summary>
    /// Attaches ForgetSlotValueTable and shows through ShowPageForUrl. A stored key returns its
    /// element without either step.
    /// </summary>
    public SlotView.EventElement GetOrCreateSlotValueTableState(string key, string url, UniWebViewEdgeInsets landscapeInsets = null, UniWebViewEdgeInsets portraitInsets = null, bool hide = false)
    {
        if (charOrder.ContainsKey(key))
        {
            return charOrder[key];
        }
        SlotView.EventElement eventElement = new SlotView.EventElement(key);
        eventElement.OnClosed += new System.Action<string>(ForgetSlotValueTable);
        eventElement.ShowPageForUrl(url, landscapeInsets, portraitInsets, hide);
        charOrder.Add(key, eventElement);
        return eventElement;
    }
    /// <summary>
    /// Forwards to CloseToLobby and leaves the table unchanged.
    /// </summary>
    public void PauseSlotValueTableKey(string key)
    {
        if (charOrder.ContainsKey(key))
        {
            charOrder[key].CloseToLobby();
        }
        else
        {
            Debug.LogError("Selected method: (changes to actual method as needed)" + key);
        }
    }
    /// <summary>
    /// Forwards to CloseNoInternetKeepUi.
    /// </summary>
    public void StopSlotValueTableKey(string key)
    {
        if (charOrder.ContainsKey(key))
        {
            charOrder[key].CloseNoInternetKeepUi();
        }
        else
        {
            Debug.LogError("w" + key);
        }
    }
    /// <summary>
    /// Removal handler for GetOrCreateSlotScreen elements.
    /// </summary>
    private void ForgetSlotScreen(string key)
    {
        if (charOrder.ContainsKey(key))
        {
            charOrder.Remove(key);
        }
    }
    /// <summary>
    /// Removal handler for GetOrCreateSlotGroup elements.
    /// </summary>
    private void ForgetSlotGroup(string key)
    {
        if (charOrder.ContainsKey(key))
        {
            charOrder.Remove(key);
        }
    }
    /// <summary>
    /// Shows through ShowPageAfterNetCheck, with ForgetSlotTab removing the entry when OnClosed
    /// fires.
    /// </summary>
    public SlotView.EventElement GetOrCreateSlotTab(string key, string url, UniWebViewEdgeInsets landscapeInsets = null, UniWebViewEdgeInsets portraitInsets = null, bool hide = false)
    {
        if (charOrder.ContainsKey(key))
        {
            return charOrder[key];
        }
        SlotView.EventElement eventElement = new SlotView.EventElement(key);
        eventElement.OnClosed += new System.Action<string>(ForgetSlotTab);
        eventElement.ShowPageAfterNetCheck(url, landscapeInsets, portraitInsets, hide);
        charOrder.Add(key, eventElement);
        return eventElement;
    }
    /// <summary>
    /// Forwards to CloseAndNotify. The stored element is not replaced or removed here.
    /// </summary>
    public void RefreshSlotValueTableKeyEntry(string key)
    {
        if (charOrder.ContainsKey(key))
        {
            charOrder[key].CloseAndNotify();
        }
        else
        {
            Debug.LogError("\n" + key);
        }
    }
    /// <summary>
    /// Forwards to CloseNoInternet, like ActivateSlotValueTable.
    /// </summary>
    public void ActivateSlotValueTableKeyEntry(string key)
    {
        if (charOrder.ContainsKey(key))
        {
            charOrder[key].CloseNoInternet();
        }
        else
        {
            Debug.LogError("y" + key);
        }
    }
    /// <summary>
    /// A pure table test like HasSlot; it is true only while the key is stored.
    /// </summary>
    public bool HasSlotValueTableKeyEntry(string key)
    {
        return charOrder.ContainsKey(key);
    }
    public bool HasSlotValueTableKeyRecord(string key)
    {
        return charOrder.ContainsKey(key);
    }
    /// <summary>
    /// Same ContainsKey test as every other query method here.
    /// </summary>
    public bool HasSlotValueTableKeyItem(string key)
    {
        return charOrder.ContainsKey(key);
    }
}
