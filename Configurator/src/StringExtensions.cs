/*
 * Parses an int from a substring; bad digits give false, bad ranges throw.
 */
namespace Configurator {
  public static class StringExtensions {
    public static bool TryParseSubstringInt32(string input,
      int startIndex, int length, out int value) {
      return int.TryParse(input.Substring(startIndex, length), out value);
    }
  }
}
