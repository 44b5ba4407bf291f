namespace ValneTec.Utils
{
    // The comparisons a loop criterion offers, each in the order of its Enum_Definition table.

    public enum Enum_Comparison_Value
    {
        Equals,
        DoesNotEqual,
        Large,
        LargeOrEqual,
        Small,
        SmallOrEqual,
        IsText,
        BeginsWith,
        DoesNotBeginWith,
        EndsWith,
        DoesNotEndWith,
        Contains,
        DoesNotContain,
    }

    public enum Enum_Comparison_Name
    {
        Equals,
        DoesNotEqual,
        BeginsWith,
        DoesNotBeginWith,
        EndsWith,
        DoesNotEndWith,
        Contains,
        DoesNotContain,
    }

    /// <summary>
    /// Shape types; FrmLoops turns each into its mso constant.
    /// </summary>
    public enum Enum_Comparison_Type
    {
        AutoShape,
        Callout,
        Canvas,
        Chart,
        Comment,
        ContentOfficeAddin,
        Diagram,
        EmbeddedOLEobject,
        FormControl,
        Freeform,
        Graphic,
        Group,
        SmartArtGraphic,
        Ink,
        InkComment,
        Line,
        LinkedGraphic,
        LinkedOLEobject,
        LinkedPicture,
        Media,
        OLEControlObject,
        Picture,
        Placeholder,
        ScriptAnchor,
        MixedShapeType,
        Table,
        TextBox,
        TextEffect,
        WebVideo,
    }
}
