namespace IxtaVel.Common
{
    /// <summary>
    /// Separators and switch values of the "tag=value|tag=value" requests sent to the back end.
    /// </summary>
    public static class ConstantUtil
    {
        public const string EQUAL = "=";
        public const string PIPE = "|";
        public const string ON = "ON";
    }
}
