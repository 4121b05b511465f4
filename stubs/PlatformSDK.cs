// 渠道原生 SDK 的替身: 登录只记日志, 平台列表地址指向本机的服务器替身
public class PlatformSDK {
  public string url = "http://127.0.0.1:8642/platforms.json", url2 = "";

  public bool IsSupported { get { return true; } }

  public void NdLogin() {
    Log.LogGameState("NdLogin, ly_name:" + BuilderConfig.ly_name);
  }

  public PlatformSimpleInfo GetPlatformInfo() {
    return new PlatformSimpleInfo { url = url, url2 = url2 };
  }
}
