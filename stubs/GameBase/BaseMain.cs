// 游戏本体 GameBase.dll 的替身: 由游戏服务器发送, 不属于本项目
public class BaseMain : IGamePlugin {
  public void Start() {
    App.DefaultLoadingMessage = string.Format("GameBase started, quality {0}, lang {1}", App.config.tex_quality2, BuilderConfig.lang_id);
  }
}
