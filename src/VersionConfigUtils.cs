/// <summary>
/// Turns an integer version into dotted form, and other text passes through; 10203 gives 1, 102%100
/// = 2 and 3.
/// </summary>
public static class VersionConfigUtils {
  // 整数版本 10203 转成 "1.2.3"
  public static string ConvertVersion(string version) {
    int n;
    if (!int.TryParse(version, out n)) {
      return version;
    }
    return string.Format("{0}.{1}.{2}", n / 10000, n / 100 % 100, n % 100);
  }
}
