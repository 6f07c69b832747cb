namespace BelraRel
{
    public class ErrorResolver
    {
        private string _brand;
        private string _fullName;
        private string _model;
        private double _firstOffset;
        private double _secondOffset;
        private double _thirdOffset;

        /// <summary>
        /// The three offsets are stored as given; no range or sign check is applied to them or to
        /// the strings.
        /// </summary>
        public ErrorResolver(string brand, string fullName, string model, double firstOffset, double secondOffset, double thirdOffset)
        {
            DispatcherResolver.CancelCandidate();
            AssetResolver(brand);
            FullName = fullName;
            NewResolver(model);
            RemoveResolver(firstOffset);
            CheckResolver(secondOffset);
            TestResolver(thirdOffset);
        }
        public string InitResolver() => _brand;
        public void AssetResolver(string value) { _brand = value; }

        public string FullName
        {
            get => _fullName;
            set => _fullName = value;
        }
        public string PrintResolver() => _model;
        public void NewResolver(string value) { _model = value; }

        public string DisplayName
        {
            get
            {
                // Only the exact codes "TPS" and "SOK" get a brand prefix; any other or null brand
                // shows the bare model. For example, "TPS" with "HiPer" gives "Topcon HiPer".
                switch (InitResolver())
                {
                    case "TPS":
                        return "Topcon " + PrintResolver();

                    case "SOK":
                        return "Sokkia " + PrintResolver();

                    default:
                        return PrintResolver();
                }
            }
        }

        public double CalcResolver() => _firstOffset;
        public void RemoveResolver(double value) { _firstOffset = value; }

        public double CompareResolver() => _secondOffset;
        public void CheckResolver(double value) { _secondOffset = value; }

        public double FlushResolver() => _thirdOffset;
        public void TestResolver(double value) { _thirdOffset = value; }

        /// <summary>
        /// List controls show the brand-prefixed DisplayName, not FullName.
        /// </summary>
        public override string ToString() => DisplayName;
    }
}
