/// <summary>
/// Status and error strings for the launcher; err_version_imcompare is a format string taking the
/// current version and then the minimum.
/// </summary>
public static class LocalLang {
  public static string stat_get_platform_info = "正在获取平台信息...";
  public static string stat_get_platform_info_failed = "获取平台信息失败";
  public static string stat_select_platform = "请选择平台";
  public static string stat_load_gamebase = "正在加载游戏...";
  public static string stat_run_gamebase = "正在启动游戏...";
  public static string err_version_imcompare = "当前版本 {0} 低于最低版本 {1}, 请更新";
}
