// Stand-in for the UI kit's localization: texts by key in the current language, read from the shipped
// Resources/Localization.csv (a header "KEY,<language>,..." and a row a key).
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public static class Localization
{
    private static Dictionary<string, string[]> _rows;
    private static string[] _languages;

    public static string language { get; set; } = "English";

    /// <summary>The key's text in the current language, or the key itself where there is none.</summary>
    public static string Get(string key)
    {
        if (_rows == null)
        {
            var lines = Resources.Load<TextAsset>("Localization").text.Split(new[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries);
            _languages = lines[0].Split(',');
            _rows = lines.Skip(1).Select(line => line.Split(',')).ToDictionary(cells => cells[0]);
        }

        var column = Array.IndexOf(_languages, language);
        return _rows.TryGetValue(key, out var row) && column > 0 && column < row.Length ? row[column] : key;
    }
}
