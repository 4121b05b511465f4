// Unity 的替身: 只有本项目调用的成员, 加一个在控制台里跑的 Player
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Net.Http;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Threading.Tasks;

namespace UnityEngine {
  public enum SystemLanguage { English, Indonesian }

  public static class Application {
    /// <summary>
    /// A settable field here; Unity's persistentDataPath is a read-only property.
    /// </summary>
    public static string persistentDataPath = Directory.CreateDirectory("PersistentData").FullName;
    public static SystemLanguage systemLanguage = System.Globalization.CultureInfo.CurrentUICulture.TwoLetterISOLanguageName == "id" ? SystemLanguage.Indonesian : SystemLanguage.English;
  }

  public static class Screen {
    /// <summary>
    /// Fixed at 1280x720 here, while Unity reports the real screen size.
    /// </summary>
    public static int width = 1280, height = 720;
  }

  public struct Rect {
    public float x, y, width, height;
    public Rect(float x, float y, float width, float height) {
      this.x = x; this.y = y; this.width = width; this.height = height;
    }
    public float yMax { get { return y + height; } }
  }

  public static class Debug {
    public static void Log(object msg) { Console.WriteLine(msg); }
  }

  public static class GUI {
    internal static string typed, last;
    internal static bool used;
    internal static List<string> controls = new List<string>();

    public static void Label(Rect rc, string text) {
      if (text != last) {
        // Prints only when the text changes, while Unity draws the label on every OnGUI call.
        Console.WriteLine(last = text);
      }
    }

    static bool Hit(string shown, string text) {
      controls.Add(shown);
      // A click here is a console line equal to the control's text, not a mouse press.
      return text == typed && (used = true);
    }

    public static bool Button(Rect rc, string text) {
      return Hit("[" + text + "]", text);
    }

    public static bool Toggle(Rect rc, bool value, string text) {
      return Hit((value ? "[x] " : "[ ] ") + text, text) != value;
    }
  }

  public class WWW {
    static HttpClient http = new HttpClient();
    Task<byte[]> task;

    public WWW(string url) {
      task = Task.Run(async () => {
        var uri = new Uri(url);
        return uri.IsFile ? File.ReadAllBytes(uri.LocalPath) : await http.GetByteArrayAsync(uri);
      });
    }

    public bool isDone { get { return task.IsCompleted; } }
    public string error { get { return task.IsFaulted ? task.Exception.InnerException.Message : null; } }
    public byte[] bytes { get { return task.IsCompletedSuccessfully ? task.Result : null; } }
    public string text { get { return bytes == null ? null : Encoding.UTF8.GetString(bytes); } }
    public void Dispose() { task = Task.FromResult<byte[]>(null); }
  }

  public class Coroutine {
    internal IEnumerator routine;
    internal object wait;
    internal bool done;

    internal void Step() {
      // Only a yielded Coroutine is waited on; any other yield, such as a WWW, resumes next frame,
      // unlike Unity.
      if (done || wait is Coroutine c && !c.done) {
        return;
      }
      try {
        done = !routine.MoveNext();
        wait = routine.Current;
      } catch (Exception e) {
        Console.WriteLine(e);
        done = true;
      }
    }
  }

  public class MonoBehaviour {
    public Coroutine StartCoroutine(IEnumerator routine) {
      var c = new Coroutine { routine = routine };
      Player.running.Add(c);
      c.Step();
      return c;
    }
  }

  // 宿主: 调 Awake、Start, 每帧推进协程并调 OnGUI, 有控件时读一行输入
  public static class Player {
    internal static List<Coroutine> running;

    public static void Run(MonoBehaviour mb) {
      running = new List<Coroutine>();
      GUI.typed = GUI.last = null;
      Call(mb, "Awake");
      Call(mb, "Start");
      while (true) {
        foreach (var c in running.ToArray()) {
          c.Step();
        }
        running.RemoveAll(c => c.done);
        GUI.controls.Clear();
        GUI.used = false;
        Call(mb, "OnGUI");
        GUI.typed = null;
        if (GUI.used) {
          continue;
        }
        if (GUI.controls.Count > 0) {
          Console.WriteLine(string.Join("  ", GUI.controls));
          if ((GUI.typed = Console.ReadLine()) == null) {
            return;
          }
        } else if (running.Count == 0) {
          return;
        } else {
          Thread.Sleep(10);
        }
      }
    }

    static void Call(object o, string name) {
      var m = o.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
      if (m != null) {
        m.Invoke(o, null);
      }
    }
  }
}
