using System;

namespace ValneTec.Utils
{
    /// <summary>
    /// A decoded licence ("email;start;until;tier"). A part that is missing or does not parse
    /// keeps its default: no dates and Tiers.Nothing.
    /// </summary>
    public class LicInfo
    {
        public string EmailAddress { get; set; } = "";
        public DateTime StartDate { get; set; }
        public DateTime EndDate { get; set; }
        public Tiers Tier { get; set; } = Tiers.Nothing;
    }
}
