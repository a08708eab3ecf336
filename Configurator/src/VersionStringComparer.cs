/*
 * Orders dot-separated version strings by comparing their parts as integers from left to right.
 * Compare walks both strings in step, calling GetPart to read each part and advance that string's
 * index and next-dot position; the first unequal pair decides. Once one string runs out, the
 * other's leftover parts are compared with zero, so "1.0" equals "1".
 */
using System.Collections.Generic;

namespace Configurator {
  public class VersionStringComparer : IComparer<string> {
    /// <summary>
    /// Reads the part from currentIndex up to the next dot, or to the end when no dot remains; a
    /// part that does not parse counts as 0.
    /// </summary>
    private static int GetPart(string version, ref int currentIndex, ref int indexOfDot) {
      int part;
      if (indexOfDot < 0) {
        if (!StringExtensions.TryParseSubstringInt32(version,
                                                     currentIndex,
                                                     version.Length
                                                     - currentIndex,
                                                     out part)) {
          part = 0;
        }
        currentIndex = version.Length;
      }
      else {
        if (!StringExtensions.TryParseSubstringInt32(version,
                                                     currentIndex,
                                                     indexOfDot
                                                     - currentIndex,
                                                     out part)) {
          part = 0;
        }
        currentIndex = indexOfDot + 1;
        indexOfDot = version.IndexOf('.', currentIndex);
      }
      return part;
    }

    public int Compare(string x, string y) {
      // Equal strings, including two nulls, return 0 here; a single null throws below.
      if (x == y) return 0;

      int x_current_index = 0;
      int y_current_index = 0;
      int x_next_index = x.IndexOf('.', x_current_index);
      int y_next_index = y.IndexOf('.', y_current_index);

      while (x_current_index < x.Length && y_current_index < y.Length) {
        int parsedX = GetPart(x, ref x_current_index, ref x_next_index);
        int parsedY = GetPart(y, ref y_current_index, ref y_next_index);

        // Parts compare as numbers, so "1.10" ranks above "1.9" because 10 > 9.
        if (parsedX > parsedY) return 1;
        if (parsedX < parsedY) return -1;
      }

      if (x_current_index < x.Length) {
        do {
          int parsedX = GetPart(x, ref x_current_index, ref x_next_index);
          if (parsedX > 0) return 1;
          if (parsedX < 0) return -1;
        } while (x_current_index < x.Length);
      }
      else if (y_current_index < y.Length) {
        do {
          int parsedY = GetPart(y, ref y_current_index, ref y_next_index);
          if (parsedY > 0) return -1;
          if (parsedY < 0) return 1;
        } while (y_current_index < y.Length);
      }
      return 0;
    }
  }
}
