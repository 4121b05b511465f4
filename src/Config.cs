/// <summary>
/// Holds the static resource base URL and a per-instance texture quality setting.
/// </summary>
public class Config {

  public static string res_url;

  public static string ShareAssetbundlesUrl { get { return res_url + "/share_assetbundles"; } }

  // 贴图质量: 1 高, 2 低
  public int tex_quality2 = 1;
}
