/*
 * Supplies Turkish text for the OK, Yes and No message box buttons and falls back to the base
 * provider for every other id.
 */
namespace BelraRel
{
	using Telerik.WinControls;

	public class TurkishMessageLocalizationProvider : RadMessageLocalizationProvider
    {
        public override string GetLocalizedString(string id)
        {
            switch (id)
            {
                case "OK": return "Tamam";
                case "Yes": return "Evet";
                case "No": return "Hayır";
                default: return base.GetLocalizedString(id);
            }
        }
    }
}
