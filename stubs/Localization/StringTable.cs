// Stand-in for the program's string table: it decodes nothing and hands back each id as its own
// key and text, "[" + id + "]".
namespace Localization
{
    public static class StringTable
    {
        public static string Get(int id)
        {
            return "[" + id + "]";
        }
    }
}
