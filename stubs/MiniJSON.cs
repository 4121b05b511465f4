// MiniJSON 的替身: 交给 System.Text.Json, 返回 MiniJSON 的类型
using System.Collections;
using System.Text.Json;

public static class MiniJSON {
  public static object JsonDecode(string json) {
    try {
      using (var doc = JsonDocument.Parse(json)) {
        return Convert(doc.RootElement);
      }
    } catch (JsonException) {
      return null;
    }
  }

  static object Convert(JsonElement e) {
    switch (e.ValueKind) {
      case JsonValueKind.Object:
        var ht = new Hashtable();
        foreach (var p in e.EnumerateObject()) {
          ht[p.Name] = Convert(p.Value);
        }
        return ht;
      case JsonValueKind.Array:
        var list = new ArrayList();
        foreach (var v in e.EnumerateArray()) {
          list.Add(Convert(v));
        }
        return list;
      case JsonValueKind.String: return e.GetString();
      case JsonValueKind.Number: return e.GetDouble();
      case JsonValueKind.True: return true;
      case JsonValueKind.False: return false;
      default: return null;
    }
  }
}
