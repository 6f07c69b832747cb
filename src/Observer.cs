/*
 * Fetches an update description as JSON from a configurable URL and offers it to the user. The URL
 * and the running version sit in static fields that are set in the static constructor, can be
 * replaced through the setters, and are read each time a download starts. DownloadUpdateInfoAsync
 * turns the JSON into an Algo carrying both versions, which is then passed to OfferUpdate.
 */
using System;
using System.Windows.Forms;
using System.Net;
using System.Text;
using System.Threading.Tasks;
using Newtonsoft.Json;

namespace BelraRel
{
    public static class Observer
    {
        private static string m_UpdateUrl;

        private static System.Version m_ApplicationVersion;

        static Observer()
        {
            DispatcherResolver.CancelCandidate();
            // The config file's UpdateUrl setting, when given, points the check at another server.
            Observer.m_UpdateUrl = System.Configuration.ConfigurationManager.AppSettings["UpdateUrl"] ?? Expression.DefaultUpdateUrl;
            Observer.m_ApplicationVersion = Expression.ApplicationVersion;
        }

        public static string GetUpdateUrl()
        {
            return Observer.m_UpdateUrl;
        }

        public static void SetUpdateUrl(string value)
        {
            Observer.m_UpdateUrl = value;
        }

        public static System.Version GetApplicationVersion()
        {
            return Observer.m_ApplicationVersion;
        }

        public static void SetApplicationVersion(System.Version version)
        {
            Observer.m_ApplicationVersion = version;
        }

        private static async Task<Algo> ParseUpdateInfo(string json, System.Version currentVersion)
        {
            Algo updateInfo = null;
            await Task.Run(() =>
            {
                updateInfo = JsonConvert.DeserializeObject<Algo>(json);
                updateInfo.CurrentVersion = currentVersion;
                // The serializer ignores LatestVersion, so it is built here from the four parts;
                // for example, 1, 2, 3 and 4 give 1.2.3.4. A negative part makes the Version
                // constructor throw ArgumentOutOfRangeException.
                updateInfo.LatestVersion = new System.Version(updateInfo.MajorVersion, updateInfo.MinorVersion, updateInfo.BuildVersion, updateInfo.RevisionVersion);
            });
            return updateInfo;
        }

        public static async Task<Algo> DownloadUpdateInfoAsync()
        {
            using var client = new WebClient
            {
                Encoding = Encoding.UTF8
            };
            // Because the URL is read when this runs, a SetUpdateUrl call made beforehand changes
            // which server is queried.
            string json = await client.DownloadStringTaskAsync(Observer.GetUpdateUrl());
            return await Observer.ParseUpdateInfo(json, Observer.GetApplicationVersion());
        }

        public static void OfferUpdate(IWin32Window owner, Algo updateInfo, bool showIfUpToDate = false)
        {
            if (updateInfo.IsNewerVersion())
            {
                if (Server.AskYesNo(owner, updateInfo.UpdateInfo, "Bilgi") == System.Windows.Forms.DialogResult.Yes)
                {
                    Uri downloadUri;
                    // Only absolute http or https addresses are opened; any other scheme or a
                    // relative string is ignored without telling the user.
                    if (Uri.TryCreate(updateInfo.UpdateUrl, UriKind.Absolute, out downloadUri)
                        && (downloadUri.Scheme == Uri.UriSchemeHttp || downloadUri.Scheme == Uri.UriSchemeHttps))
                    {
                        System.Diagnostics.Process.Start(downloadUri.AbsoluteUri);
                    }
                }
            }
            else if (showIfUpToDate)
            {
                Server.ShowInfo(owner, "Güncel sürümü kullanıyorsunuz!");
            }
        }
    }
}
