/// <summary>
/// Short display of coin amounts: below 1000 the whole number ("950"), above it three digits
/// less per unit with one decimal: K, M, B, T, then aa, ab, … (12345 → "12.3K", 1e15 → "1aa").
/// Fractions of a coin are not shown. The _integer variant (the top bar's coin total) shows the
/// whole number up to six digits ("3522"), so that small gains stay visible.
/// </summary>
public static class UnitConversion
{
    private static readonly string[] s_units = { "", "K", "M", "B", "T" };

    public static string ConvertString(string value)
    {
        return StringDisplay(value);
    }

    public static string ConvertString_integer(string value)
    {
        string whole = new BigDecimal(value).GetValue().Split('.')[0];
        return whole.TrimStart('-').Length <= 6 ? whole : StringDisplay(value);
    }

    public static string StringDisplay(string value)
    {
        string whole = new BigDecimal(value).GetValue().Split('.')[0];
        string sign = whole.StartsWith("-") ? "-" : "";
        whole = whole.TrimStart('-');
        int group = (whole.Length - 1) / 3;
        if (group == 0)
            return sign + whole;
        int head = whole.Length - group * 3;
        string ret = whole.Substring(0, head);
        if (whole[head] != '0')
            ret += "." + whole[head];
        return sign + ret + UnitName(group);
    }

    private static string UnitName(int group)
    {
        if (group < s_units.Length)
            return s_units[group];
        int i = group - s_units.Length;
        return ((char)('a' + i / 26 % 26)).ToString() + (char)('a' + i % 26);
    }
}
