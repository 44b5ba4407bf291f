namespace ValneTec.Utils
{
    /// <summary>
    /// Licence tiers, lowest first, so features are gated with "CurrentTier >= tier". LicService
    /// parses the tier of a licence as 0..4; a running trial gets Developer and no licence gets
    /// Nothing. MINI is the same tier as Trial.
    /// </summary>
    public enum Tiers
    {
        Nothing = 0,
        Trial = 1,
        MINI = Trial,
        Basic = 2,
        Pro = 3,
        Developer = 4,
    }
}
