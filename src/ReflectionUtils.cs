/*
 * Copies entries onto same-named public fields with Convert.ChangeType; a double 10203.0 into a
 * string field becomes "10203".
 */
using System;
using System.Collections;

public static class ReflectionUtils {
  // 按键名设公有字段, 转成字段的类型
  public static void FromHashtable(Hashtable ht, object obj) {
    foreach (var f in obj.GetType().GetFields()) {
      if (ht.ContainsKey(f.Name)) {
        f.SetValue(obj, Convert.ChangeType(ht[f.Name], f.FieldType));
      }
    }
  }
}
