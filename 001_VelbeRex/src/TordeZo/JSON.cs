using System;
using System.Collections;

namespace TordeZo
{
    /// <summary>
    /// Parses JSON text into Data with the parser the game sets in asyncParser at start-up, run in
    /// a coroutine.
    /// </summary>
    public static class JSON
    {
        public static Func<string, Action<Data>, IEnumerator> asyncParser;

        public static void Parse(string json, Action<Data> callback)
        {
            CoroutineProvider.Instance.StartCoroutine(asyncParser(json, callback));
        }
    }
}
