namespace TordeZo
{
    public static class StringExtension
    {
        /// <summary>
        /// string.Format on the string itself: "{0}/{1}".Fmt(a, b).
        /// </summary>
        public static string Fmt(this string format, params object[] args)
        {
            return string.Format(format, args);
        }
    }
}
