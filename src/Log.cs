/// <summary>
/// Filters Unity console output by one global threshold. A message prints only when its level (D is
/// 0, up to E at 3) is at least logLevel.
/// </summary>
public static class Log {
    public static int logLevel = 2;

    public static void D(object o) {
        if (0 >= logLevel) UnityEngine.Debug.Log(o);
    }
    public static void I(object o) {
        if (1 >= logLevel) UnityEngine.Debug.Log(o);
    }
    public static void W(object o) {
        if (2 >= logLevel) UnityEngine.Debug.LogWarning(o);
    }
    public static void E(object o) {
        if (3 >= logLevel) UnityEngine.Debug.LogError(o);
    }
}
