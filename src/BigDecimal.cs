using System.Globalization;
using System.Numerics;

/// <summary>
/// A coin amount of any size. It is held as a whole number of millionths, so sums stay exact far
/// beyond what float or double can hold (e.g. 1e20 + 1).
/// </summary>
public class BigDecimal
{
    /// <summary>Decimal places kept; digits beyond this are dropped when parsing.</summary>
    private const int Scale = 6;
    private static readonly BigInteger One = BigInteger.Pow(10, Scale);

    /// <summary>The value times 10^Scale.</summary>
    private readonly BigInteger m_units;

    private BigDecimal(BigInteger units)
    {
        m_units = units;
    }

    /// <summary>
    /// Reads plain digits with an optional sign and fraction ("12", "12.5", "-3"), also the
    /// exponent form that float.ToString gives ("1E+07"). A ',' is read as the decimal point.
    /// </summary>
    public BigDecimal(string value)
    {
        string s = value.Trim().Replace(',', '.');
        int exponent = 0;
        int e = s.IndexOfAny(new[] { 'e', 'E' });
        if (e >= 0)
        {
            exponent = int.Parse(s.Substring(e + 1), NumberStyles.AllowLeadingSign, CultureInfo.InvariantCulture);
            s = s.Substring(0, e);
        }
        bool negative = s.StartsWith("-");
        s = s.TrimStart('+', '-');
        int dot = s.IndexOf('.');
        string digits = dot < 0 ? s : s.Remove(dot, 1);
        int shift = Scale + exponent - (dot < 0 ? 0 : s.Length - dot - 1);
        BigInteger n = digits.Length == 0 ? BigInteger.Zero : BigInteger.Parse(digits, NumberStyles.None, CultureInfo.InvariantCulture);
        n = shift >= 0 ? n * BigInteger.Pow(10, shift) : n / BigInteger.Pow(10, -shift);
        m_units = negative ? -n : n;
    }

    /// <summary>
    /// Plain digits, never an exponent: "3500", or "80.5" when there is a fraction (trailing zeros
    /// dropped).
    /// </summary>
    public string GetValue()
    {
        BigInteger rest;
        BigInteger whole = BigInteger.DivRem(BigInteger.Abs(m_units), One, out rest);
        string ret = whole.ToString(CultureInfo.InvariantCulture);
        if (!rest.IsZero)
        {
            ret += "." + rest.ToString(CultureInfo.InvariantCulture).PadLeft(Scale, '0').TrimEnd('0');
        }
        return m_units.Sign < 0 ? "-" + ret : ret;
    }

    public static BigDecimal operator +(BigDecimal a, BigDecimal b)
    {
        return new BigDecimal(a.m_units + b.m_units);
    }

    public static BigDecimal operator -(BigDecimal a, BigDecimal b)
    {
        return new BigDecimal(a.m_units - b.m_units);
    }

    public static bool operator >(BigDecimal a, BigDecimal b)
    {
        return a.m_units > b.m_units;
    }

    public static bool operator <(BigDecimal a, BigDecimal b)
    {
        return a.m_units < b.m_units;
    }

    public static bool operator ==(BigDecimal a, BigDecimal b)
    {
        if (ReferenceEquals(a, null) || ReferenceEquals(b, null))
            return ReferenceEquals(a, b);
        return a.m_units == b.m_units;
    }

    public static bool operator !=(BigDecimal a, BigDecimal b)
    {
        return !(a == b);
    }

    public override bool Equals(object obj)
    {
        BigDecimal other = obj as BigDecimal;
        return !ReferenceEquals(other, null) && m_units == other.m_units;
    }

    public override int GetHashCode()
    {
        return m_units.GetHashCode();
    }
}
