namespace App
{
    /// <summary>
    /// Stand-in for the program's hidden strings, which stay hidden: each slot reads as a
    /// placeholder that names it ("#" and the slot), so distinct slots stay distinct and equal
    /// slots equal. It holds no texts and decodes nothing.
    /// </summary>
    public static class ResourceStrings
    {
        public static string Get(int slot) => "#" + slot;

        public static string GetString(int slot) => Get(slot);
    }
}
