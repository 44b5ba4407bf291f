namespace ValneTec.Utils
{
    /// <summary>
    /// The tier the add-in runs at. RefreshButtons copies it from LicService.CurrentTier after
    /// each licence check; menus and shortcuts read it to decide what is shown and what runs.
    /// </summary>
    public static class LicenseInfo
    {
        public static Tiers CurrentTier { get; set; } = Tiers.Nothing;
    }
}
