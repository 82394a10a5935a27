/*
 * Returns display text for a key. On the first call it loads Localization/en from Resources and
 * splits each line at its first '=' into a trimmed key and value. Lines without '=' are skipped,
 * and a repeated key keeps its last value. A key with no entry returns the key itself.
 */
using System.Collections.Generic;
using UnityEngine;

public class Localizer : MonoBehaviour
{
    Dictionary<string, string> texts;

    public string GetText(string key)
    {
        if (texts == null)
        {
            texts = new Dictionary<string, string>();
            foreach (string line in Resources.Load<TextAsset>("Localization/en").text.Split('\n'))
            {
                string[] pair = line.Split('=', 2);
                if (pair.Length == 2)
                {
                    texts[pair[0].Trim()] = pair[1].Trim();
                }
            }
        }
        string text;
        return texts.TryGetValue(key, out text) ? text : key;
    }
}
