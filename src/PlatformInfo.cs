/// <summary>
/// Platform-list addresses from the SDK, and one platform's entry, filled by field name.
/// </summary>
public class PlatformSimpleInfo {
  public string url, url2;
}

public class PlatformInfo {
  public string name, res_url, report_url, oldest_version, default_version;
}
