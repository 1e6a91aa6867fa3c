/*
 * Static helpers that read typed values out of JSONObject trees. Each field getter looks up the
 * name and returns the caller's default when IsAbsent says the field is missing or JSON null.
 * Integers go through ToInt, which parses the field's text instead of its float value.
 * Dictionaries are built from an object's parallel keys and list.
 */
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Assets.Scripts.Models.Base;
using UnityEngine;

namespace Assets.Scripts.Tools.WorkWithFiles
{
    /// <summary>
    /// Reads typed fields from JSON; an absent or null field gives the default.
    /// </summary>
    public static class MyJsonHelper
    {
        public static int GetIntField(JSONObject json, string name, int defaultValue = 0)
        {
            var field = json[name];
            return IsAbsent(field) ? defaultValue : ToInt(field);
        }

        public static float GetFloatField(JSONObject json, string name, float defaultValue = 0f)
        {
            var field = json[name];
            return IsAbsent(field) ? defaultValue : field.f;
        }

        public static string GetStringField(JSONObject json, string name, string defaultValue = null)
        {
            var field = json[name];
            return IsAbsent(field) ? defaultValue : field.str;
        }

        public static bool GetBoolField(JSONObject json, string name, bool defaultValue = false)
        {
            var field = json[name];
            return IsAbsent(field) ? defaultValue : field.b;
        }

        public static List<string> GetListStringField(JSONObject json, string name)
        {
            var field = json[name];
            // An absent field gives a new empty list, never null.
            return IsAbsent(field) ? new List<string>() : field.list.Select(item => item.str).ToList();
        }

        public static Dictionary<string, int> GetDictStringInt(JSONObject json, string name)
        {
            // Every value goes through ToInt, so one value that is not an integer makes the whole
            // call throw.
            return GetDictStringObject(json, name).ToDictionary(pair => pair.Key, pair => ToInt(pair.Value));
        }

        public static Dictionary<string, JSONObject> GetDictStringObject(JSONObject json, string name)
        {
            var field = json[name];
            // An absent field gives a new empty dictionary, never null.
            return IsAbsent(field) ? new Dictionary<string, JSONObject>() : GetDictStringObject(field);
        }

        /// <summary>
        /// The object's own fields by name.
        /// </summary>
        public static Dictionary<string, JSONObject> GetDictStringObject(JSONObject objectJson)
        {
            var result = new Dictionary<string, JSONObject>();
            // keys[i] names list[i]; if a key repeats, the later value overwrites the earlier one.
            for (int i = 0; i < objectJson.keys.Count; i++)
            {
                result[objectJson.keys[i]] = objectJson.list[i];
            }

            return result;
        }

        /// <summary>
        /// Reads [r, g, b] or [r, g, b, a] in 0..1; white when absent.
        /// </summary>
        public static Color GetColorField(JSONObject json, string name)
        {
            var field = json[name];
            if (IsAbsent(field))
            {
                return Color.white;
            }

            // Alpha is 1 when only three components are given; for example, [1, 0.5, 0] gives
            // Color(1, 0.5, 0, 1).
            return new Color(field[0].f, field[1].f, field[2].f, field.list.Count > 3 ? field[3].f : 1f);
        }

        /// <summary>
        /// Reads [min, max]; a null object gives the defaults.
        /// </summary>
        public static Range GetRange(JSONObject json, int min, int max)
        {
            // Unlike the field getters, json here is the array itself, not its parent object.
            if (IsAbsent(json))
            {
                return new Range(min, max);
            }

            // For example, [2, 5] gives Range(2, 5); only an absent value falls back to min and
            // max.
            return new Range(ToInt(json[0]), ToInt(json[1]));
        }

        private static bool IsAbsent(JSONObject field)
        {
            // A missing field and an explicit JSON null both count as absent.
            return field == null || field.IsNull;
        }

        // The number is read as an integer, so a fractional one throws a FormatException.
        private static int ToInt(JSONObject field)
        {
            // The text is parsed with the invariant culture, so the result does not depend on the
            // device's locale; for example, 42 reads as 42.
            return int.Parse(field.ToString(), NumberStyles.Integer, CultureInfo.InvariantCulture);
        }
    }
}
