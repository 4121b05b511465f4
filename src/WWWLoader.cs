/*
 * Wraps a WWW request and restarts it on failure. Polling IsDone is what triggers each retry, so
 * callers keep polling until it is true, then read Error or Text and call Dispose.
 */
using System;
using UnityEngine;

// WWW 的包装, 失败时重试
public class WWWLoader {

  public int MaxRetry = 3;
  string url;
  int tries = 1;
  WWW www;

  public WWWLoader(string url) {
    this.url = url;
    www = new WWW(url);
  }

  public bool IsDone {
    get {
      if (!www.isDone) {
        return false;
      }
      // With MaxRetry 3, a failing URL is requested three times (tries 1, 2, 3), then IsDone
      // reports true with the last error.
      if (www.error == null || tries >= MaxRetry) {
        return true;
      }
      tries++;
      www = new WWW(url);
      return false;
    }
  }

  public bool HasError { get { return www.error != null; } }
  public string Error { get { return www.error; } }
  public string Text { get { return www.text; } }
  public byte[] Bytes { get { return www.bytes; } }

  public void Dispose() {
    www.Dispose();
  }

  public static string GetVersionedUrl(string path, string rel_pathname, string version) {
    return path + "/" + rel_pathname + "?v=" + version;
  }

  // 用当前时间作版本, 不走缓存
  public static string GetVersionedUrl(string path, string rel_pathname) {
    return GetVersionedUrl(path, rel_pathname, DateTime.Now.Ticks.ToString());
  }
}
