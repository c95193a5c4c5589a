/// <summary>
/// Display text for StringTemplate keys, in Chinese.
/// </summary>
public static class Localization
{
    /// <summary>The text of the key; a key with no row gives the key itself, so gaps show.</summary>
    public static string Get(string key)
    {
        StringTemplate temp = StringTemplate.Tem(key);
        return temp != null ? temp.chinese : key;
    }
}
