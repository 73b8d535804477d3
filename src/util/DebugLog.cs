/*
 * Writes a value to the console, but only when App.DEBUGMODE is set.
 */
using System;

namespace SecretInput.util
{
  class DebugLog
  {
    public static void WriteDebug(Object s)
    {
      if (App.DEBUGMODE)
      {
        Console.WriteLine(s);
      }

    }

  }
}
