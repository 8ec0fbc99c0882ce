// Stand-in for the Facebook SDK for Unity (Facebook.Unity: FB, AccessToken, result interfaces):
// one local test profile, login grants the read permissions asked for, shares and app requests
// are kept in memory and printed; nothing leaves the machine; not the real SDK.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.Json;

namespace Facebook.Unity
{
    public delegate void InitDelegate();
    public delegate void HideUnityDelegate(bool isUnityShown);
    public delegate void FacebookDelegate<T>(T result) where T : IResult;

    public enum HttpMethod { GET, POST, DELETE }

    public interface IResult
    {
        string Error { get; }
        bool Cancelled { get; }
        string RawResult { get; }
        IDictionary<string, object> ResultDictionary { get; }
    }

    public interface ILoginResult : IResult { }
    public interface IGraphResult : IResult { }
    public interface IShareResult : IResult { }
    public interface IAppRequestResult : IResult { }

    public class AccessToken
    {
        // The token of the signed-in user; null when logged out.
        public static AccessToken CurrentAccessToken { get; internal set; }

        internal AccessToken(string tokenString, string userId, IEnumerable<string> permissions)
        {
            TokenString = tokenString;
            UserId = userId;
            Permissions = permissions.ToArray();
        }

        public string TokenString { get; private set; }
        public string UserId { get; private set; }
        public IEnumerable<string> Permissions { get; private set; }
    }

    // What a ShareLink call shared (kept in FB.SharesForTests).
    public class FBSharedLink
    {
        public Uri ContentUrl;
        public string Title;
        public string Description;
        public Uri PhotoUrl;
        public string PostId;
    }

    // What an AppRequest call sent (kept in FB.AppRequestsForTests).
    public class FBAppRequest
    {
        public string Message;
        public string[] To;
        public string Data;
        public string Title;
        public string RequestId;
    }

    public static class FB
    {
        // The one local test profile that logs in; "/me?fields=…" answers from it.
        public static readonly IReadOnlyDictionary<string, string> LocalTestProfile = new Dictionary<string, string>
        {
            { "id", "100000000000001" },
            { "name", "Local Tester" },
            { "email", "local.tester@example.com" },
        };

        private static readonly List<FBSharedLink> s_aShares = new List<FBSharedLink>();
        private static readonly List<FBAppRequest> s_aAppRequests = new List<FBAppRequest>();
        private static int s_iNextId = 1;

        public static bool IsInitialized { get; private set; }
        public static bool IsLoggedIn { get { return AccessToken.CurrentAccessToken != null; } }

        // Test hooks: every link shared and every app request sent, in order.
        public static IReadOnlyList<FBSharedLink> SharesForTests { get { return s_aShares; } }
        public static IReadOnlyList<FBAppRequest> AppRequestsForTests { get { return s_aAppRequests; } }

        // Test hook: back to the start (not initialized, logged out, nothing shared or sent).
        public static void ResetForTests()
        {
            IsInitialized = false;
            AccessToken.CurrentAccessToken = null;
            s_aShares.Clear();
            s_aAppRequests.Clear();
        }

        public static void Init(InitDelegate onInitComplete, HideUnityDelegate onHideUnity)
        {
            IsInitialized = true;
            if (onInitComplete != null) onInitComplete();
        }

        public static void ActivateApp()
        {
            // The real ActivateApp logs an app activation event; this stub only checks that Init
            // ran and records nothing.
            RequireInit();
        }

        // The local test user accepts: every permission asked for is granted (public_profile if none).
        public static void LogInWithReadPermissions(IEnumerable<string> permissions, FacebookDelegate<ILoginResult> callback)
        {
            RequireInit();
            string[] granted = (permissions ?? new string[0]).Where(p => !string.IsNullOrEmpty(p)).Distinct().ToArray();
            if (granted.Length == 0) granted = new[] { "public_profile" };
            AccessToken token = new AccessToken("local-token-" + s_iNextId++, LocalTestProfile["id"], granted);
            AccessToken.CurrentAccessToken = token;
            Dictionary<string, object> answer = new Dictionary<string, object>
            {
                { "access_token", token.TokenString },
                { "user_id", token.UserId },
                { "granted_permissions", string.Join(",", granted) },
            };
            // The callback runs at once, before LogInWithReadPermissions returns, and no login
            // dialog opens. The real SDK answers later, after the user acts, and its result can be
            // a cancel or an error.
            if (callback != null) callback(new Result(answer, null));
        }

        public static void LogOut()
        {
            AccessToken.CurrentAccessToken = null;
        }

        // Graph API: only GET "/me" (optionally "?fields=a,b"), answered from LocalTestProfile
        // ("id" always; "email" only with the email permission). As with the real network call,
        // the answer arrives later: the callback runs at the end of the frame.
        public static void API(string query, HttpMethod method, FacebookDelegate<IGraphResult> callback, IDictionary<string, string> formData)
        {
            RequireInit();
            Result result = AnswerGraph(query ?? "", method);
            // formData is ignored here, while the real SDK sends it with the request. Only the
            // path, the query and the method decide the answer.
            if (callback != null) UnityEngine.StandIn.Engine.Defer(() => callback(result));
        }

        public static void AppRequest(string message, IEnumerable<string> to, IEnumerable<object> filters, IEnumerable<string> excludeIds,
                                      int? maxRecipients, string data, string title, FacebookDelegate<IAppRequestResult> callback)
        {
            // filters, excludeIds and maxRecipients are ignored and no dialog opens. The real SDK
            // shows a request dialog shaped by them, and the user can cancel it.
            RequireInit();
            FBAppRequest sent = new FBAppRequest
            {
                Message = message, To = (to ?? new string[0]).ToArray(), Data = data, Title = title,
                RequestId = (s_iNextId++).ToString(),
            };
            s_aAppRequests.Add(sent);
            Console.WriteLine("facebook app request: \"" + message + "\"");
            if (callback != null)
                callback(new Result(new Dictionary<string, object> { { "request", sent.RequestId }, { "to", string.Join(",", sent.To) } }, null));
        }

        public static void ShareLink(Uri contentURL, string contentTitle, string contentDescription, Uri photoURL, FacebookDelegate<IShareResult> callback)
        {
            RequireInit();
            FBSharedLink shared = new FBSharedLink
            {
                ContentUrl = contentURL, Title = contentTitle, Description = contentDescription, PhotoUrl = photoURL,
                PostId = LocalTestProfile["id"] + "_" + s_iNextId++,
            };
            s_aShares.Add(shared);
            Console.WriteLine("facebook share: " + contentURL + " \"" + contentTitle + "\" \"" + contentDescription + "\"");
            // No share dialog opens, and the callback runs synchronously with a post id built from
            // the profile id and s_iNextId. The real SDK answers only after the user closes its
            // dialog.
            if (callback != null) callback(new Result(new Dictionary<string, object> { { "postId", shared.PostId } }, null));
        }

        private static void RequireInit()
        {
            if (!IsInitialized) throw new InvalidOperationException("Facebook object is not yet loaded. Did you call FB.Init()?");
        }

        private static Result AnswerGraph(string query, HttpMethod method)
        {
            int q = query.IndexOf('?');
            string path = (q < 0 ? query : query.Substring(0, q)).Trim('/');
            string[] fields = new[] { "id", "name" };
            if (q >= 0)
            {
                foreach (string pair in query.Substring(q + 1).Split('&'))
                    if (pair.StartsWith("fields=", StringComparison.Ordinal))
                        fields = Uri.UnescapeDataString(pair.Substring(7)).Split(',').Select(f => f.Trim()).Where(f => f.Length > 0).ToArray();
            }

            if (!IsLoggedIn) return Result.Failed("An active access token must be used to query information about the current user.", 2500);
            if (path != "me" || method != HttpMethod.GET) return Result.Failed("Unsupported " + method + " request: " + query, 100);

            Dictionary<string, object> answer = new Dictionary<string, object>();
            foreach (string field in fields)
            {
                string value;
                if (!LocalTestProfile.TryGetValue(field, out value))
                    return Result.Failed("(#100) Tried accessing nonexisting field (" + field + ") on node type (User)", 100);
                if (field == "email" && !AccessToken.CurrentAccessToken.Permissions.Contains("email")) continue;
                answer[field] = value;
            }
            answer["id"] = LocalTestProfile["id"];
            return new Result(answer, null);
        }

        private class Result : ILoginResult, IGraphResult, IShareResult, IAppRequestResult
        {
            public Result(IDictionary<string, object> answer, string error)
            {
                ResultDictionary = answer;
                Error = error;
                RawResult = JsonSerializer.Serialize(answer);
            }

            public static Result Failed(string message, int code)
            {
                Dictionary<string, object> body = new Dictionary<string, object> { { "message", message }, { "code", code } };
                return new Result(new Dictionary<string, object> { { "error", body } }, message);
            }

            public string Error { get; private set; }
            /// <summary>
            /// Always false in this stub, because no dialog can be dismissed. The real SDK sets it
            /// when the user cancels a login, share or request.
            /// </summary>
            public bool Cancelled { get { return false; } }
            public string RawResult { get; private set; }
            public IDictionary<string, object> ResultDictionary { get; private set; }
        }
    }
}
