// Stand-in for Unity's PlayerPrefs: kept in the file "playerprefs.txt" in the working folder,
// one "key=value" a line, so saved data lasts between runs. Not the real engine.
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
    public static class PlayerPrefs
    {
        public static string s_szPath = "playerprefs.txt";
        private static Dictionary<string, string> s_aValues;

        private static Dictionary<string, string> values()
        {
            if (s_aValues != null) return s_aValues;
            s_aValues = new Dictionary<string, string>();
            if (File.Exists(s_szPath))
            {
                foreach (string szLine in File.ReadAllLines(s_szPath))
                {
                    int iSplit = szLine.IndexOf('=');
                    if (iSplit > 0) s_aValues[szLine.Substring(0, iSplit)] = szLine.Substring(iSplit + 1);
                }
            }
            return s_aValues;
        }

        public static bool HasKey(string szKey) { return values().ContainsKey(szKey); }

        public static int GetInt(string szKey, int iDefault = 0)
        {
            int iValue;
            return HasKey(szKey) && int.TryParse(values()[szKey], out iValue) ? iValue : iDefault;
        }

        public static void SetInt(string szKey, int iValue) { values()[szKey] = iValue.ToString(); }

        public static void DeleteAll()
        {
            values().Clear();
            Save();
        }

        public static void Save()
        {
            List<string> aLines = new List<string>();
            foreach (KeyValuePair<string, string> oPair in values()) aLines.Add(oPair.Key + "=" + oPair.Value);
            File.WriteAllLines(s_szPath, aLines);
        }

        // Forgets what is in memory, so the next read comes from the file (as a new run would).
        public static void Reload() { s_aValues = null; }
    }
}
