// Stand-in for the UnityDictionary asset script: a dictionary kept in a subclass's serializable
// list of pairs. It is not that script.
using System;
using System.Collections.Generic;

[Serializable]
public class UnityKeyValuePair<K, V>
{
    public K Key;
    public V Value;

    public UnityKeyValuePair(K key, V value)
    {
        Key = key;
        Value = value;
    }
}

public abstract class UnityDictionary<K, V>
{
    protected abstract List<UnityKeyValuePair<K, V>> KeyValuePairs { get; set; }

    protected abstract void SetKeyValuePair(K key, V value);

    public V this[K key]
    {
        get
        {
            UnityKeyValuePair<K, V> pair = KeyValuePairs.Find(p => Equals(p.Key, key));
            if (pair == null)
            {
                throw new KeyNotFoundException(key.ToString());
            }
            return pair.Value;
        }
        set
        {
            SetKeyValuePair(key, value);
        }
    }

    public int Count
    {
        get { return KeyValuePairs.Count; }
    }

    public bool ContainsKey(K key)
    {
        return KeyValuePairs.Exists(p => Equals(p.Key, key));
    }
}

public abstract class UnityDictionary<V> : UnityDictionary<string, V>
{
}
