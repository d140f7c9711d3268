/*
 * Holds string key/value entries in a serializable list of ObjectKvp and hands them to the
 * UnityDictionary base as UnityKeyValuePair items, converting each way through the two mapping
 * methods.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

[Serializable]
public class ObjectDictionary : UnityDictionary<string>
{
    public List<ObjectKvp> values;
    protected override List<UnityKeyValuePair<string, string>> KeyValuePairs
    {
        get
        {
            if (values == null)
                values = new List<ObjectKvp>();
            // A fresh list is built on every read, so changes made to the returned list do not
            // reach values.
            List<UnityKeyValuePair<string, string>> pairs = new List<UnityKeyValuePair<string, string>>();
            foreach (ObjectKvp kvp in values)
                pairs.Add(ProjectEntryToPair(kvp));
            return pairs;
        }
        set
        {
            // The entries are replaced by the list's; a null list leaves none.
            values = new List<ObjectKvp>();
            if (value != null) foreach (UnityKeyValuePair<string, string> kvp in value)
                    values.Add(CreateEntryFromPair(kvp));
        }
    }
    public ObjectKvp CreateEntryFromPair(UnityKeyValuePair<string, string> pair) { return new ObjectKvp(pair.Key, pair.Value); }
    public UnityKeyValuePair<string, string> ProjectEntryToPair(ObjectKvp entry) { return new UnityKeyValuePair<string, string>(entry.Key, entry.Value); }
    protected override void SetKeyValuePair(string key, string value)
    {
        // Keys are compared with string equality, and only the first match is used.
        var i = values.FindIndex(entry => entry.Key == key);
        // A found key is removed when the value is null and replaced otherwise; a missing key is
        // appended with the given value.
        if (i != -1) if (value == null) values.RemoveAt(i); else values[i] = new ObjectKvp(key, value); else values.Add(new ObjectKvp(key, value));
    }
}
