public static class Log {
    public static int logLevel = 2;

    /// <summary>
    /// Each method here drops its argument, so calls produce no output.
    /// </summary>
    public static void D(object o) {
    }
    public static void I(object o) {
    }
    public static void W(object o) {
    }
    public static void E(object o) {
    }
}
