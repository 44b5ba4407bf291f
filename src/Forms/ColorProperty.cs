namespace ValneTec.Forms
{
    /// <summary>
    /// Which colour of the selected controls a colour picker of the UserForm builder edits.
    /// </summary>
    public enum ColorProperty
    {
        BackColor,
        BorderColor,
        ForeColor,
        HoverColor,
    }
}
