/*
 * Reads an optional config.txt in the persistent data folder to override Config.res_url, and shows
 * a retry button that is drawn through App.OnGUIEvent2.
 */
using System;
using System.IO;
using UnityEngine;

public static class AppLoader {

  public static LocalIniFile local_version_info;
  public static RemoteIniFile remote_version_info;

  // config.txt 可覆盖 res_url
  public static void LoadLocalConfig() {
    var config = new LocalIniFile();
    config.Load(Path.Combine(Application.persistentDataPath, "config.txt"));
    var res_url = config.GetValue("res_url");
    if (!string.IsNullOrEmpty(res_url)) {
      Config.res_url = res_url;
    }
  }

  public static void ShowLoadError(Action retry) {
    Action draw_fn = null;
    // Declared as null first so the lambda can unsubscribe itself; a click removes the button
    // before retry runs, so one click gives one retry.
    draw_fn = () => {
      if (GUI.Button(new Rect(Screen.width / 2 - 100, Screen.height / 2, 200, 50), "重试")) {
        App.OnGUIEvent2 -= draw_fn;
        retry();
      }
    };
    App.OnGUIEvent2 += draw_fn;
  }
}
