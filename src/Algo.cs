using System;
using Newtonsoft.Json;

namespace BelraRel
{
    /// <summary>
    /// Update description read from JSON; the four version parts are combined into ReadExpression
    /// after deserialization, not by the serializer.
    /// </summary>
    public class Algo
    {
        [JsonProperty("MajorVersion")]
        public int _Indexer;

        [JsonProperty("MinorVersion")]
        public int m_Client;

        [JsonProperty("BuildVersion")]
        public int _State;

        [JsonProperty("RevisionVersion")]
        public int _Watcher;

        [JsonProperty("UpdateUrl")]
        public string m_Service;

        [JsonProperty("UpdateInfo")]
        public string m_Exporter;

        private Version m_CurrentVersion;

        private Version m_LatestVersion;

        public Algo()
        {
            DispatcherResolver.CancelCandidate();
        }

        [JsonIgnore]
        public Version VerifyExpression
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
        public Version ReadExpression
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
        public bool RateExpression()
        {
            // Version.CompareTo treats a null argument as smaller, so an unset VerifyExpression
            // makes any non-zero offer count as newer.
            return this.ReadExpression != new Version(0, 0, 0, 0) && this.ReadExpression.CompareTo(this.VerifyExpression) > 0;
        }
    }
}
