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

        public void AddField(string fieldName, string value)
        {
            _aFields.Add(new KeyValuePair<string, string>(fieldName, value ?? ""));
        }
    }

    // A request that is never sent: there is no network. The last one is kept in WWW.LastForTests.
    public class WWW
    {
        public WWW(string url, WWWForm form)
        {
            this.url = url;
            this.form = form;
            LastForTests = this;
        }

        public static WWW LastForTests { get; private set; }

        public string url { get; private set; }
        public WWWForm form { get; private set; }
    }
}
