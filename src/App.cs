/*
 * Awake stores the instance in main, and Start calls GameLoaderControl.StartGame. Every OnGUI call
 * draws DefaultLoadingMessage over the whole screen, then runs any handlers subscribed to
 * OnGUIEvent2, such as the retry button.
 */
using System;
using UnityEngine;

// 启动器的入口, 画加载状态
public class App : MonoBehaviour {

  public static App main;
  public static PlatformSDK sdk = new PlatformSDK();
  public static Config config = new Config();
  public static string DefaultLoadingMessage;
  public static event Action OnGUIEvent2;

  void Awake() {
    main = this;
  }

  void Start() {
    new GameLoaderControl().StartGame();
  }

  void OnGUI() {
    GUI.Label(new Rect(0, 0, Screen.width, Screen.height), DefaultLoadingMessage);
    if (OnGUIEvent2 != null) {
      OnGUIEvent2();
    }
  }
}
