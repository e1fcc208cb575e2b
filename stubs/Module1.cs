// Stand-in for the program's string-hiding routine: it decodes nothing and returns its text unchanged.
namespace Obsalin
{
    public static class Module1
    {
        public static string SERT(string text, int key)
        {
            return text;
        }
    }
}
