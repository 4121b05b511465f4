// 打包时由构建工具按渠道写入
public static class BuilderConfig {
  public static string ly_name = "downjoy";
  public static string lang_id = "cn";
  /// <summary>
  /// Tests set this to 0.9.5 and expect the update-required message.
  /// </summary>
  public static string local_version = "1.0.0";
}
