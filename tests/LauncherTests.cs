/*
 * Runs the whole launcher in the console host against a temp folder that holds a platform list, a
 * resource version file and GameBase.dll, all read through file URLs. Typed lines act as GUI
 * clicks, and the tests check the printed output and the saved files.
 */
using System;
using System.Collections;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

public class LauncherTests {

  string dir = Directory.CreateTempSubdirectory().FullName;

  string Url(string name) {
    return new Uri(Path.Combine(dir, name)).AbsoluteUri;
  }

  string Data(string name) {
    return Path.Combine(dir, "data", name);
  }

  // 写服务器数据, 清掉上次运行留下的静态状态, 从 App 运行启动器
  string Run(string input, string names = "一服,二服", byte[] dll = null, Action setup = null) {
    var share = Path.Combine(dir, "res/share_assetbundles");
    Directory.CreateDirectory(share + "/share_data/plugins");
    File.WriteAllText(share + "/version.txt", "GameBase.dll=1");
    File.WriteAllBytes(share + "/share_data/plugins/GameBase.dll", dll ?? File.ReadAllBytes(typeof(BaseMain).Assembly.Location));
    // Each comma-separated name becomes an entry with the same res_url and oldest_version 10000,
    // which is 1.0.0 by ConvertVersion.
    File.WriteAllText(Path.Combine(dir, "platforms.json"), "[" + string.Join(",", names.Split(',').Select(n => "{\"name\":\"" + n + "\",\"res_url\":\"" + Url("res") + "\",\"oldest_version\":10000}")) + "]");
    Application.persistentDataPath = Directory.CreateDirectory(Path.Combine(dir, "data")).FullName;
    // Clears the event through its private static field of the same name, so handlers left from an
    // earlier run are not drawn again.
    typeof(App).GetField("OnGUIEvent2", BindingFlags.Static | BindingFlags.NonPublic).SetValue(null, null);
    App.config = new Config();
    App.sdk = new PlatformSDK { url = Url("platforms.json") };
    BuilderConfig.ly_name = "downjoy";
    BuilderConfig.lang_id = "cn";
    BuilderConfig.local_version = "1.0.0";
    setup?.Invoke();
    var output = new StringWriter();
    // Once a frame offers controls, each input line is matched against button and toggle labels;
    // at the end of input ReadLine gives null and Player.Run returns.
    Console.SetIn(new StringReader(input));
    Console.SetOut(output);
    Player.Run(new App());
    return output.ToString();
  }

  [Fact]
  public void PicksQualityLanguageAndPlatformThenStartsGameBase() {
    // The first run types low quality, English and the second server and expects a remote dll
    // load; the second run types only a server and expects English checked and a local load.
    var first = Run("低画质\n英语\n二服\n");
    Assert.Contains("NdLogin", first);
    Assert.Contains("load remote dll", first);
    Assert.EndsWith("GameBase started, quality 2, lang en\n", first);
    Assert.Contains("lang_id=en", File.ReadAllText(Data("prefs.txt")));

    var second = Run("一服\n");
    Assert.Contains("[x] 英语", second);
    Assert.Contains("load local dll", second);
    Assert.EndsWith("GameBase started, quality 1, lang en\n", second);
  }

  [Fact]
  public void PlatformListFallsBackToUrl2ThenOffersRetry() {
    // With empty input, the run ends at the first prompt, so the output ends with the controls
    // last printed; a bad url must fall back to url2.
    Assert.Contains("[一服]  [二服]", Run("", setup: () => { App.sdk.url = Url("none.json"); App.sdk.url2 = Url("platforms.json"); }));

    var failed = Run("", setup: () => { App.sdk.url = Url("none.json"); App.sdk.url2 = Url("none2.json"); });
    Assert.Contains("获取平台信息失败", failed);
    Assert.EndsWith("[重试]\n", failed);

    var bad = Run("", setup: () => File.WriteAllText(Path.Combine(dir, "platforms.json"), "<html>"));
    Assert.EndsWith("[重试]\n", bad);
  }

  [Fact]
  public void IdBuildUsesSavedLanguageAndSkipsLogin() {
    // A saved language=id with ly_name wxwz_id must show Indonesian checked and never log NdLogin.
    Directory.CreateDirectory(Path.Combine(dir, "data"));
    File.WriteAllText(Data("prefs.txt"), "language=id\nlang_id=en");
    var output = Run("", setup: () => BuilderConfig.ly_name = "wxwz_id");
    Assert.Contains("lang=id", output);
    Assert.Contains("[x] 印尼", output);
    Assert.DoesNotContain("NdLogin", output);
  }

  [Fact]
  public void OldClientStopsAtVersionCheck() {
    // Client version 0.9.5 against oldest_version 10000 must stop at the update message before any
    // remote load.
    var output = Run("", "一服", setup: () => BuilderConfig.local_version = "0.9.5");
    Assert.EndsWith("当前版本 0.9.5 低于最低版本 1.0.0, 请更新\n", output);
    Assert.DoesNotContain("load remote", output);
  }

  [Fact]
  public void ServedFileThatIsNoAssemblyResetsSavedVersion() {
    // Three junk bytes served as GameBase.dll must fail the type load and save GameBase.dll=0.
    var output = Run("", "一服", new byte[] { 1, 2, 3 });
    Assert.EndsWith("Cant load type:BaseMain\n", output);
    Assert.Contains("GameBase.dll=0", File.ReadAllText(Data("version.txt")));
  }

  [Fact]
  public void VersionRules() {
    Assert.Equal("1.2.3", VersionConfigUtils.ConvertVersion("10203"));
    Assert.Equal("1.2.3", VersionConfigUtils.ConvertVersion("1.2.3"));
    var info = new PlatformInfo();
    ReflectionUtils.FromHashtable(new Hashtable { { "oldest_version", 10203.0 } }, info);
    Assert.Equal("10203", info.oldest_version);

    Assert.True(new VersionNum("1.1.9").IsMajorMinorLess(new VersionNum("1.2")));
    Assert.True(new VersionNum("0.9").IsMajorMinorLess(new VersionNum("1.0.0")));
    Assert.False(new VersionNum("1.2").IsMajorMinorLess(new VersionNum("1.2.5")));
    Assert.Equal("1.2.0", new VersionNum("1.2").ToString());
  }
}
