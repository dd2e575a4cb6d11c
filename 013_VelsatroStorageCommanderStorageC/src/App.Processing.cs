using System.Text.RegularExpressions;

namespace Velsatro.StorageCommander.StorageCommanderV5
{
    /// <summary>
    /// The App members that use the payment processors (008).
    /// </summary>
    public partial class App
    {
        /// <summary>
        /// The FirstAmerican terminal connection the card controls open; closed at logout.
        /// </summary>
        public static Velsatro.Financial.Processing.FirstAmerican fa;

        /// <summary>
        /// A complete track II: ";" account (12 to 19 digits) "=" expiry (YYMM) ... "?".
        /// ParseTrackII relies on this shape.
        /// </summary>
        private static readonly Regex TrackIIPattern = new Regex(@"^;\d{12,19}=\d{4}[^?]*\?$");

        public static bool VerifyTrackII(Velsatro.Financial.Processing.CreditCard card)
        {
            return card != null && !string.IsNullOrEmpty(card.TrackII) && TrackIIPattern.IsMatch(card.TrackII.Trim());
        }

        public static bool VerifyTrackII(Velsatro.Financial.Processing.DebitCard card)
        {
            return card != null && !string.IsNullOrEmpty(card.TrackII) && TrackIIPattern.IsMatch(card.TrackII.Trim());
        }
    }
}
