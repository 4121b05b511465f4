// 原生插件、ewan SDK 和崩溃上报的替身: 只记下调用
public static class PluginUtils {
  public static void InitEwan() {
    Log.LogGameState("InitEwan");
  }

  public static void InitCrashReport(string url) {
    Log.LogGameState("InitCrashReport:{0}", url);
  }
}
