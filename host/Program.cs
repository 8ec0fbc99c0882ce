/*
 * Boots the game through Player, then reads standard input line by line until it ends or a quit
 * arrives, handing each line's words to run; a malformed command prints the usage text and the
 * loop goes on.
 */
using System;
using System.Globalization;
using UnityEngine;
using UnityEngine.StandIn;

// The host example: loads the menu and plays the commands read from standard input, one a line:
// click PATH | wait SECONDS | drag X0 Y0 X1 Y1 | pinch D0 D1 | show | quit
public static class Program
{
    public static void Main()
    {
        Player.Boot();
        string szLine;
        while ((szLine = Console.ReadLine()) != null)
        {
            // Outer spaces are dropped and runs of spaces collapse, so "  wait   0.5 " gives two
            // words; a blank line gives none and is skipped.
            string[] aWords = szLine.Trim().Split(' ', StringSplitOptions.RemoveEmptyEntries);
            if (aWords.Length == 0) continue;
            try
            {
                if (!run(aWords)) return;
            }
            catch (Exception oError) when (oError is FormatException || oError is IndexOutOfRangeException)
            {
                // A missing word, as in a bare "click", raises IndexOutOfRangeException, and an
                // unparsable number raises FormatException; both land here, while any other
                // exception ends Main.
                Console.Error.WriteLine("usage: click PATH | wait SECONDS | drag X0 Y0 X1 Y1 | pinch D0 D1 | show | quit");
            }
        }
    }

    private static bool run(string[] aWords)
    {
        switch (aWords[0])
        {
            case "click":
                if (!Player.Click(aWords[1])) Console.Error.WriteLine(refused(aWords[1]));
                break;
            case "wait":
                // Seconds become frames rounded at 60 per second, so "wait 0.5" runs 30 frames.
                Player.Wait(number(aWords[1]));
                break;
            case "drag":
                Player.Drag(number(aWords[1]), number(aWords[2]), number(aWords[3]), number(aWords[4]));
                break;
            case "pinch":
                Player.Pinch(number(aWords[1]), number(aWords[2]));
                break;
            case "show":
                foreach (string szObject in Player.Show()) Console.WriteLine(szObject);
                Console.WriteLine();
                break;
            case "quit":
                return false;
            default:
                Console.Error.WriteLine("unknown command: " + aWords[0]);
                break;
        }
        return true;
    }

    private static string refused(string szPath)
    {
        GameObject oTarget = Player.Find(szPath);
        if (oTarget == null) return "no active object at " + szPath;
        // No frame has run since Click refused, so an object found here is one Cover still
        // reports, and PathOf never gets null.
        return szPath + " is covered by " + Player.PathOf(Player.Cover(oTarget));
    }

    private static float number(string szWord)
    {
        // The invariant culture keeps the dot as decimal point whatever the locale; "0,5" throws
        // FormatException and prints the usage.
        return float.Parse(szWord, CultureInfo.InvariantCulture);
    }
}
