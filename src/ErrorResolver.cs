/*
 * Holds a brand code, a full name, a model and three numeric offsets for one instrument entry,
 * exposed through getter/setter pairs and properties. DisplayName builds a label from the brand
 * code and model, and ToString returns that label, so any string conversion of an instance shows
 * it.
 */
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

        public ErrorResolver(string brand, string fullName, string model, double firstOffset, double secondOffset, double thirdOffset)
        {
            // DispatcherResolver.CancelCandidate has an empty body, so this call changes no state
            // before the fields are assigned.
            DispatcherResolver.CancelCandidate();
            SetBrand(brand);
            FullName = fullName;
            SetModel(model);
            SetFirstOffset(firstOffset);
            SetSecondOffset(secondOffset);
            SetThirdOffset(thirdOffset);
        }
        public string GetBrand() => _brand;
        public void SetBrand(string value) { _brand = value; }

        public string FullName
        {
            get => _fullName;
            set => _fullName = value;
        }
        public string GetModel() => _model;
        public void SetModel(string value) { _model = value; }

        public string DisplayName
        {
            get
            {
                // Matching is exact and case-sensitive: brand "TPS" with model "GR-5" gives
                // "Topcon GR-5", while "tps", any other code or a null brand falls to default and
                // returns the model alone, which is null if no model was set.
                switch (GetBrand())
                {
                    case "TPS":
                        return "Topcon " + GetModel();

                    case "SOK":
                        return "Sokkia " + GetModel();

                    default:
                        return GetModel();
                }
            }
        }

        public double GetFirstOffset() => _firstOffset;
        public void SetFirstOffset(double value) { _firstOffset = value; }

        public double GetSecondOffset() => _secondOffset;
        public void SetSecondOffset(double value) { _secondOffset = value; }

        public double GetThirdOffset() => _thirdOffset;
        public void SetThirdOffset(double value) { _thirdOffset = value; }

        public override string ToString() => DisplayName;
    }
}
