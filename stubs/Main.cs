// 启动场景的替身: 创建 App 交给 Player
UnityEngine.Player.Run(new App());
