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
}
