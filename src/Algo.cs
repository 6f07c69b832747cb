using System;
using Newtonsoft.Json;

namespace BelraRel
{
    /// <summary>
    /// Update description read from JSON; the four version parts are combined into LatestVersion
    /// after deserialization, not by the serializer.
    /// </summary>
    public class Algo
    {
        [JsonProperty("MajorVersion")]
        public int MajorVersion;

        [JsonProperty("MinorVersion")]
        public int MinorVersion;

        [JsonProperty("BuildVersion")]
        public int BuildVersion;

        [JsonProperty("RevisionVersion")]
        public int RevisionVersion;

        [JsonProperty("UpdateUrl")]
        public string UpdateUrl;

        [JsonProperty("UpdateInfo")]
        public string UpdateInfo;

        private Version m_CurrentVersion;

        private Version m_LatestVersion;

        public Algo()
        {
            DispatcherResolver.CancelCandidate();
        }

        [JsonIgnore]
        public Version CurrentVersion
        {
            get
            {
                return this.m_CurrentVersion;
            }
            set
            {
                this.m_CurrentVersion = value;
            }
        }

        [JsonIgnore]
        public Version LatestVersion
        {
            get
            {
                return this.m_LatestVersion;
            }
            set
            {
                this.m_LatestVersion = value;
            }
        }

        /// <summary>
        /// True only when a non-zero offered version is strictly greater than the running one, so
        /// an all-zero description never prompts an update.
        /// </summary>
        public bool IsNewerVersion()
        {
            // Version.CompareTo treats a null argument as smaller, so an unset CurrentVersion
            // makes any non-zero offer count as newer.
            return this.LatestVersion != new Version(0, 0, 0, 0) && this.LatestVersion.CompareTo(this.CurrentVersion) > 0;
        }
    }
}
