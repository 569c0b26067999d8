// Stands in for Small Basic's runtime library, which no package registry serves:
// Primitive, its value of text or an array, with the members FinalRunning calls.
using System.Collections.Generic;
using System.Globalization;

namespace Microsoft.SmallBasic.Library
{
  /// <summary>
  /// Holds either text or a string-keyed map of nested values. Arithmetic and ordering read the
  /// text as an invariant-culture decimal, using 0 when it does not parse. + concatenates unless
  /// both sides parse. Comparisons and logic yield "True" or "False" text. Array writes copy the
  /// map and return a new value, so the array passed in is left unchanged.
  /// </summary>
  public struct Primitive
  {
    readonly string text;
    readonly Dictionary<string, Primitive> array;

    Primitive(string text, Dictionary<string, Primitive> array)
    {
      this.text = text;
      this.array = array;
    }

    public static implicit operator Primitive(string value) => new Primitive(value, null);
    public static implicit operator Primitive(int value) => (decimal)value;
    public static implicit operator Primitive(double value) => (decimal)value;
    public static implicit operator Primitive(decimal value) =>
      new Primitive(value.ToString("G29", CultureInfo.InvariantCulture), null);

    static bool IsNumber(Primitive value, out decimal number) =>
      decimal.TryParse(value.text, NumberStyles.Float, CultureInfo.InvariantCulture, out number);

    internal decimal Number => IsNumber(this, out decimal number) ? number : 0;

    static Primitive Boolean(bool value) => value ? "True" : "False";

    public static Primitive operator +(Primitive a, Primitive b) =>
      IsNumber(a, out decimal x) && IsNumber(b, out decimal y) ? x + y : (Primitive)(a.ToString() + b.ToString());
    public static Primitive operator -(Primitive a, Primitive b) => a.Number - b.Number;
    public static Primitive operator *(Primitive a, Primitive b) => a.Number * b.Number;
    public static Primitive operator /(Primitive a, Primitive b) => a.Number / b.Number;
    public static Primitive operator -(Primitive a) => -a.Number;

    public static Primitive operator ==(Primitive a, Primitive b) =>
      Boolean(IsNumber(a, out decimal x) && IsNumber(b, out decimal y) ? x == y : a.ToString() == b.ToString());
    public static Primitive operator !=(Primitive a, Primitive b) => Boolean(!ConvertToBoolean(a == b));
    public static Primitive operator <(Primitive a, Primitive b) => Boolean(a.Number < b.Number);
    public static Primitive operator >(Primitive a, Primitive b) => Boolean(a.Number > b.Number);
    public static Primitive operator <=(Primitive a, Primitive b) => Boolean(a.Number <= b.Number);
    public static Primitive operator >=(Primitive a, Primitive b) => Boolean(a.Number >= b.Number);

    public static Primitive op_And(Primitive a, Primitive b) => Boolean(ConvertToBoolean(a) && ConvertToBoolean(b));
    public static Primitive op_Or(Primitive a, Primitive b) => Boolean(ConvertToBoolean(a) || ConvertToBoolean(b));
    public static bool ConvertToBoolean(Primitive value) => value.text == "True";

    public static Primitive GetArrayValue(Primitive array, Primitive index) =>
      array.array != null && array.array.TryGetValue(index.ToString(), out Primitive value) ? value : "";

    public static Primitive SetArrayValue(Primitive value, Primitive array, Primitive index)
    {
      var entries = array.array == null ? new Dictionary<string, Primitive>() : new Dictionary<string, Primitive>(array.array);
      entries[index.ToString()] = value;
      return new Primitive(null, entries);
    }

    public override string ToString() => text ?? "";
    public override bool Equals(object other) => other is Primitive value && ConvertToBoolean(this == value);
    public override int GetHashCode() => ToString().GetHashCode();
  }
}
