/*
 * Parses key=value text into a dictionary, where a later duplicate key overrides an earlier one.
 * LocalIniFile loads and rewrites a disk file, and RemoteIniFile downloads through WWWLoader as a
 * coroutine and records any error.
 */
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;

// key=value 文本, 一行一个
public class IniFile {

  protected Dictionary<string, string> values = new Dictionary<string, string>();

  protected void Parse(string text) {
    foreach (var line in text.Split('\n')) {
      int i = line.IndexOf('=');
      // Lines with no '=' or an empty key are skipped; only the first '=' splits, so "a=b=c" gives
      // value "b=c", and Trim drops a trailing \r.
      if (i > 0) {
        values[line.Substring(0, i).Trim()] = line.Substring(i + 1).Trim();
      }
    }
  }

  public string GetValue(string key) {
    string value;
    values.TryGetValue(key, out value);
    return value;
  }
}

public class LocalIniFile : IniFile {

  string fname;

  public void Load(string fname) {
    this.fname = fname;
    if (File.Exists(fname)) {
      Parse(File.ReadAllText(fname));
    }
  }

  public void SetValue(string key, string value, bool save) {
    values[key] = value;
    if (save) {
      // Rewrites the whole file from the dictionary, so lines without '=' in the original are
      // dropped.
      File.WriteAllLines(fname, values.Select(kv => kv.Key + "=" + kv.Value));
    }
  }
}

public class RemoteIniFile : IniFile {

  public string Error;

  public bool HasError { get { return Error != null; } }

  public IEnumerator Load(string url) {
    var loader = new WWWLoader(url);
    while (!loader.IsDone) {
      yield return null;
    }
    Error = loader.Error;
    if (Error == null) {
      Parse(loader.Text);
    }
    loader.Dispose();
  }
}
