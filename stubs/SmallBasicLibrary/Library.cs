// Stands in for Small Basic's runtime library, which no package registry serves:
// the parts of Math, Text, TextWindow and SmallBasicApplication that FinalRunning calls.
namespace Microsoft.SmallBasic.Library
{
  public static class Math
  {
    public static Primitive Ceiling(Primitive number) => decimal.Ceiling(number.Number);
    public static Primitive Power(Primitive baseNumber, Primitive exponent) =>
      System.Math.Pow((double)baseNumber.Number, (double)exponent.Number);
    public static Primitive Remainder(Primitive dividend, Primitive divisor) => dividend.Number % divisor.Number;
  }

  public static class Text
  {
    public static Primitive Append(Primitive text1, Primitive text2) => text1.ToString() + text2.ToString();

    public static Primitive GetSubText(Primitive text, Primitive start, Primitive length)
    {
      string value = text.ToString();
      int first = System.Math.Max((int)start.Number, 1);
      int last = System.Math.Min((int)(start.Number + length.Number) - 1, value.Length);
      return last < first ? "" : value.Substring(first - 1, last - first + 1);
    }
  }

  public static class TextWindow
  {
    // This program never shows the text window, so there is nothing to wait for.
    public static void PauseIfVisible()
    {
    }
  }
}

namespace Microsoft.SmallBasic.Library.Internal
{
  public static class SmallBasicApplication
  {
    public static void BeginProgram()
    {
    }

    public static void EndProgram()
    {
    }
  }
}
