/*
 * Shuffles a string array by tagging each element with a random int from one shared generator,
 * sorting on that key, and copying the values into a new array; the input array is left unchanged.
 */
using System.Collections.Generic;
using System.Linq;

static class RenlaTiaUtils {
	public static string[] RandomizeStrings(string[] arr) {
    List<KeyValuePair<int, string>> list = new List<KeyValuePair<int, string>>();
    // Add all strings from array
    // Add new random int each time
    foreach (string s in arr)
    {
      list.Add(new KeyValuePair<int, string>(_random.Next(), s));
    }
    // LINQ orderby is stable, so elements drawing equal keys keep their input order; empty input
    // yields an empty array.
    var sorted = from item in list
                 orderby item.Key
                 select item;
    // Allocate new array
    string[] values = new string[arr.Length];
    int index = 0;
    foreach (KeyValuePair<int, string> pair in sorted)
    {
      values[index] = pair.Value;
      index++;
    }
    return values;
  }

  private static System.Random _random = new System.Random();
}
