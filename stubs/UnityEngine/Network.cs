// Stand-in for UnityEngine.Network, SystemInfo, WWWForm and WWW: no network, the player's
// address is loopback and a WWW request is kept but never sent; not the real SDK.
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace UnityEngine
{
    public struct NetworkPlayer
    {
        public string externalIP { get { return "127.0.0.1"; } }
    }

    public static class Network
    {
        public static NetworkPlayer player { get { return new NetworkPlayer(); } }
    }

    public static class SystemInfo
    {
        public static string operatingSystem { get { return RuntimeInformation.OSDescription; } }
    }

    public class WWWForm
    {
        private readonly List<KeyValuePair<string, string>> _aFields = new List<KeyValuePair<string, string>>();

        // The fields added so far, in order (a name may repeat, as in a real form).
        public IReadOnlyList<KeyValuePair<string, string>> fields { get { return _aFields; } }

        public void AddField(string fieldName, string value)
        {
            _aFields.Add(new KeyValuePair<string, string>(fieldName, value ?? ""));
        }
    }

    // A request that is never sent: it is done at once with an empty answer and the error "no network".
    public class WWW
    {
        private static readonly List<WWW> s_aRequests = new List<WWW>();

        // Test hook: every WWW made in this process, in order (nothing was sent for any of them).
        public static IReadOnlyList<WWW> RequestsMadeForTests { get { return s_aRequests; } }

        public WWW(string url, WWWForm form)
        {
            this.url = url;
            this.form = form;
            s_aRequests.Add(this);
        }

        public string url { get; private set; }
        public WWWForm form { get; private set; }
        public bool isDone { get { return true; } }
        public string text { get { return ""; } }
        public string error { get { return "no network"; } }
    }
}
