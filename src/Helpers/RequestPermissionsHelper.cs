using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content.PM;
using Android.OS;
using Android.Runtime;
using AndroidX.Core.App;
using Velrivel.App.Droid;

namespace Velrivel.App.Droid.Helpers
{
    public static class RequestPermissionsHelper
    {
        /// <summary>
        /// Must be assigned before any request is made.
        /// </summary>
        public static Android.App.Activity Activity;
        static Dictionary<int, Action<bool>> _requests = new Dictionary<int, Action<bool>>();

        public static void RequestPermission(string permission, Action<bool> callback)
        {
            RequestPermissions(new string[] { permission }, callback);
        }

        public static void RequestPermissions(string[] permissions, Action<bool> callback)
        {
            // The request code is one above the highest pending code. Results are routed
            // by matching the code Android passes back against these keys.
            var requestCode = _requests.Keys.DefaultIfEmpty(-1).Max() + 1;
            _requests.Add(requestCode, callback);
            Activity.RequestPermissions(permissions, requestCode);
        }

        public static void RequestPermissionsResult(int requestCode, string[] permissions, [GeneratedEnum] Permission[] grantResults)
        {
            // Unknown codes are ignored. Each entry is removed before its callback runs, so a
            // callback fires at most once.
            if (_requests.ContainsKey(requestCode))
            {
                var callback = _requests[requestCode];
                _requests.Remove(requestCode);
                // The callback gets true only when every entry is Granted. An empty result array
                // (a cancelled request) gives false.
                callback?.Invoke(grantResults.Length > 0 && grantResults.All(x => x == Permission.Granted));
            }
        }
    }
}
