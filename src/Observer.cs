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
            Observer.m_UpdateUrl = System.Configuration.ConfigurationManager.AppSettings["UpdateUrl"] ?? Expression._Identifier;
            Observer.m_ApplicationVersion = Expression._Status;
        }

        public static string ExcludeExpression()
        {
            return Observer.m_UpdateUrl;
        }

        public static void ForgotExpression(string value)
        {
            Observer.m_UpdateUrl = value;
        }

        public static System.Version NewExpression()
        {
            return Observer.m_ApplicationVersion;
        }

        public static void CalculateExpression(System.Version info)
        {
            Observer.m_ApplicationVersion = info;
        }

        /// <summary>
        /// Runs deserialization off the calling thread and stamps both versions onto the result
        /// before returning it.
        /// </summary>
        private static async Task<Algo> ParseUpdateInfo(string json, System.Version currentVersion)
        {
            Algo updateInfo = null;
            await Task.Run(() =>
            {
                updateInfo = JsonConvert.DeserializeObject<Algo>(json);
                // A JSON missing any version field leaves it 0, so e.g. 2.1 with no build or
                // revision becomes 2.1.0.0.
                updateInfo.VerifyExpression = currentVersion;
                // The Version constructor throws ArgumentOutOfRangeException if any part is
                // negative, and this fault surfaces from the awaited task.
                updateInfo.ReadExpression = new System.Version(updateInfo._Indexer, updateInfo.m_Client, updateInfo._State, updateInfo._Watcher);
            });
            return updateInfo;
        }

        /// <summary>
        /// Network and JSON errors propagate to the caller; nothing is caught here.
        /// </summary>
        public static async Task<Algo> AssetExpression()
        {
            using var client = new WebClient
            {
                Encoding = Encoding.UTF8
            };
            string json = await client.DownloadStringTaskAsync(Observer.ExcludeExpression());
            return await Observer.ParseUpdateInfo(json, Observer.NewExpression());
        }

        public static void PatchExpression(IWin32Window owner, Algo updateInfo, bool showIfUpToDate = false)
        {
            if (updateInfo.RateExpression())
            {
                if (Server.CallExpression(owner, updateInfo.m_Exporter, "Bilgi") == System.Windows.Forms.DialogResult.Yes)
                {
                    Uri downloadUri;
                    // Only absolute http or https addresses are opened, so a description cannot
                    // make Process.Start launch a local file or other scheme.
                    if (Uri.TryCreate(updateInfo.m_Service, UriKind.Absolute, out downloadUri)
                        && (downloadUri.Scheme == Uri.UriSchemeHttp || downloadUri.Scheme == Uri.UriSchemeHttps))
                    {
                        System.Diagnostics.Process.Start(downloadUri.AbsoluteUri);
                    }
                }
            }
            else if (showIfUpToDate)
            {
                Server.CloneExpression(owner, "Güncel sürümü kullanıyorsunuz!");
            }
        }
    }
}
