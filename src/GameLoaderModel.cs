// 维护启动时需要的数据
public class GameLoaderModel {

  #region Fields

  /// <summary>
  /// 平台信息
  /// </summary>
  public PlatformInfo platform;

  #endregion

  #region Constructor

  /// <summary>
  /// Leaves platform null until GameLoaderControl._EnterPlatform assigns the chosen entry.
  /// </summary>
  public GameLoaderModel() {
  }

  #endregion
}
