/*
 * Preferences kept in prefs.txt under persistent data; each get and each set reloads the file, and
 * each set rewrites it, so nothing is cached between calls.
 */
using System.IO;
using UnityEngine;

// 玩家设置, 存在 prefs.txt
public static class MyPlayerPrefs {

  static LocalIniFile Load() {
    var prefs = new LocalIniFile();
    prefs.Load(Path.Combine(Application.persistentDataPath, "prefs.txt"));
    return prefs;
  }

  public static string GetString(string key, string default_value) {
    return Load().GetValue(key) ?? default_value;
  }

  public static void SetString(string key, string value) {
    Load().SetValue(key, value, true);
  }
}
