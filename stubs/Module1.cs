// Stand-in for the program's Module1: SERT hands back the text it is given, as it is. It decodes nothing.
public static class Module1
{
    public static string SERT(string text, int key)
    {
        return text;
    }
}
