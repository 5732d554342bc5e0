// Stands in for the program's hidden string table, which is not decoded: every id gives the
// placeholder "[id]" and no other text.
namespace MBOXConverterWizard
{
    public static class StringTable
    {
        public static string Get(int id)
        {
            return "[" + id + "]";
        }
    }

    /// <summary>
    /// The same hidden string table under the name the main window's code calls.
    /// </summary>
    internal static class A
    {
        internal static class c444da11d78eaad4c608b0d56e0652a03
        {
            internal static string c9c4f9ed8e0d068349aa568c938523bab(int id)
            {
                return StringTable.Get(id);
            }
        }
    }
}
