// 版本号 major.minor.patch, 缺的部分为 0
public class VersionNum {

  int[] parts = new int[3];

  public VersionNum(string version) {
    var s = version.Split('.');
    for (int i = 0; i < s.Length && i < 3; ++i) {
      // A part that doesn't parse becomes 0, and parts beyond the third are ignored, so "1.x" is
      // 1.0.0.
      int.TryParse(s[i], out parts[i]);
    }
  }

  public bool IsMajorMinorLess(VersionNum other) {
    // Patch is ignored: 1.1.9 is less than 1.2, but 1.2 is not less than 1.2.5.
    return parts[0] < other.parts[0] || parts[0] == other.parts[0] && parts[1] < other.parts[1];
  }

  public override string ToString() {
    return string.Join(".", parts);
  }
}
