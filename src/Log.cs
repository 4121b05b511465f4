/*
 * Formats only when arguments are given, so braces in a plain message don't throw.
 */
using UnityEngine;

public static class Log {
  public static void LogGameState(string fmt, params object[] args) {
    Debug.Log(args.Length > 0 ? string.Format(fmt, args) : fmt);
  }
}
