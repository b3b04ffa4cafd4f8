/*
 * Shared strings for the C# discard name and three access modifier keywords.
 */
namespace ObteLin.Constants
{
    public static class SyntaxConstants
    {
        /// <summary>
        /// Being static readonly rather than const, these values are read at run time instead of
        /// being copied into calling code.
        /// </summary>
        public static readonly string Discard = "_";
        public static readonly string Private = "private";
        public static readonly string Protected = "protected";
        public static readonly string Internal = "internal";
    }

}
