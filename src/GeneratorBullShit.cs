using UnityEngine;
using System.Collections.Generic;
using System.IO;

public class GeneratorBullShit : MonoBehaviour
{
    public List<TextAsset> bullshit = new List<TextAsset>();
    public List<string> names = new List<string>();

    public int sizeArray = 1000;

    System.Random random = new System.Random();

    public string GenerateName(int length)
    {
        string[] consonants = { "b", "c", "d", "f", "g", "h", "j", "k", "l", "m", "l", "n", "p", "q", "r", "s", "sh", "zh", "t", "v", "w", "x" };
        string[] vowels = { "a", "e", "i", "o", "u", "ae", "y" };

        string name = string.Empty;

        name += consonants[random.Next(consonants.Length)].ToUpper();
        name += vowels[random.Next(vowels.Length)];

        // i advances twice per pass, so each pass adds one consonant-vowel pair: length 10 gives the
        // first pair plus four more (i = 2, 4, 6, 8), five pairs in all.
        for (int i = 2; i < length; i++)
        {
            name += consonants[random.Next(consonants.Length)]; i++;
            name += vowels[random.Next(vowels.Length)];
        }

        return name;
    }

    [ContextMenu("GoGoRead")]
    public void GoGoRead()
    {
        // Resources paths omit the .txt extension.
        foreach (string name in names)
            bullshit.Add(Resources.Load<TextAsset>("secret/" + name));
    }

    [ContextMenu("GoGoGeneration")]
    public void GoGoGeneration()
    {
        string path = Application.dataPath + @"/Resources/secret/";

        for (int i = 0; i < sizeArray; i++)
        {
            // The integer Range excludes its upper bound, so length is 10 to 19.
            string name = GenerateName(UnityEngine.Random.Range(10, 20));
            // A repeated name overwrites its earlier file, while names still gets both entries.
            File.WriteAllText(path + name + ".txt", name);
            names.Add(name);
            Debug.LogError(name);
        }
        Debug.LogError("finish");
    }

}
