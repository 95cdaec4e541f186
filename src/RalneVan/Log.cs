namespace RalneVan {
    /// <summary>
    /// Library log, written through Unity's console.
    /// </summary>
    public static class Log {
        public static void D(string message) {
            UnityEngine.Debug.Log(message);
        }

        public static void E(string message) {
            UnityEngine.Debug.LogError(message);
        }
    }
}
