// Stand-in for the program's hidden strings: the original build read them from an encoded table
// that is not part of this code. No table and no decoder stand here: every id gives an empty string.
public static class StringTable
{
    public static string qb(int id)
    {
        return string.Empty;
    }

    public static string Get(int id) => qb(id);
}

// Stand-in for hidden strings, read under a second name: hands on to StringTable.
public static class StringDecoder
{
    public static string qb(int id) => StringTable.qb(id);
}

// Stand-in for the hidden resource string of the about box: empty, like StringTable.
public static class ResourceStrings
{
    public static string GetLocalizedString() => string.Empty;
}
