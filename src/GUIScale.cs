/*
 * Scales sizes laid out for a 640-high screen; Scale(100) on a 720-high screen gives 72000/640 =
 * 112, truncated.
 */
using UnityEngine;

public static class GUIScale {
  // 按 640 高的屏幕布局的尺寸缩放到当前屏幕
  public static int Scale(int size) {
    return size * Screen.height / 640;
  }
}
