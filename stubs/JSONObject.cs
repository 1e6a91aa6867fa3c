// Stand-in for the scripts' JSON library: a tree of values with the members the scripts call.
// Parsing is handed to System.Text.Json.
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text.Json;

public class JSONObject
{
    public enum Type { NULL, STRING, NUMBER, OBJECT, ARRAY, BOOL }

    public Type type = Type.NULL;
    public List<JSONObject> list = new List<JSONObject>();
    public List<string> keys = new List<string>();
    public string str;
    public float n;
    public bool b;

    public JSONObject()
    {
    }

    public JSONObject(string text) : this(JsonDocument.Parse(text).RootElement)
    {
    }

    private JSONObject(JsonElement element)
    {
        switch (element.ValueKind)
        {
            case JsonValueKind.Object:
                this.type = Type.OBJECT;
                foreach (var property in element.EnumerateObject())
                {
                    this.AddField(property.Name, new JSONObject(property.Value));
                }
                break;
            case JsonValueKind.Array:
                this.type = Type.ARRAY;
                this.list = element.EnumerateArray().Select(item => new JSONObject(item)).ToList();
                break;
            case JsonValueKind.String:
                this.type = Type.STRING;
                this.str = element.GetString();
                break;
            case JsonValueKind.Number:
                this.type = Type.NUMBER;
                this.n = element.GetSingle();
                break;
            case JsonValueKind.True:
            case JsonValueKind.False:
                this.type = Type.BOOL;
                this.b = element.GetBoolean();
                break;
        }
    }

    public float f
    {
        get { return this.n; }
    }

    public bool IsNull
    {
        get { return this.type == Type.NULL; }
    }

    public JSONObject this[int index]
    {
        get { return this.list[index]; }
    }

    /// <summary>The field's value, or null when there is no such field.</summary>
    public JSONObject this[string name]
    {
        get
        {
            var index = this.keys.IndexOf(name);
            return index < 0 ? null : this.list[index];
        }
    }

    public bool HasField(string name)
    {
        return this.keys.Contains(name);
    }

    public void AddField(string name, JSONObject value)
    {
        this.type = Type.OBJECT;
        this.keys.Add(name);
        this.list.Add(value);
    }

    public void AddField(string name, string value)
    {
        this.AddField(name, value == null ? new JSONObject() : new JSONObject { type = Type.STRING, str = value });
    }

    public void AddField(string name, float value)
    {
        this.AddField(name, new JSONObject { type = Type.NUMBER, n = value });
    }

    public void AddField(string name, bool value)
    {
        this.AddField(name, new JSONObject { type = Type.BOOL, b = value });
    }

    public override string ToString()
    {
        switch (this.type)
        {
            case Type.OBJECT:
                return "{" + string.Join(",", this.keys.Select((key, i) => JsonSerializer.Serialize(key) + ":" + this.list[i])) + "}";
            case Type.ARRAY:
                return "[" + string.Join(",", this.list) + "]";
            case Type.STRING:
                return JsonSerializer.Serialize(this.str);
            case Type.NUMBER:
                return this.n.ToString(CultureInfo.InvariantCulture);
            case Type.BOOL:
                return this.b ? "true" : "false";
            default:
                return "null";
        }
    }
}
