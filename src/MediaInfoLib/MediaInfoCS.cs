namespace MediaInfoLib
{
    /// <summary>
    /// Flag values, powers of two so they can be combined.
    /// </summary>
    public enum InfoFileOptions
    {
        FileOption_Nothing          = 0x00,
        FileOption_NoRecursive      = 0x01,
        FileOption_CloseAll         = 0x02,
        FileOption_Max              = 0x04
    };

    public enum InfoKind
    {
        Name,
        Text,
        Measure,
        Options,
        NameText,
        MeasureText,
        Info,
        HowTo
    };

    public enum InfoOptions
    {
        ShowInInform,
        Support,
        ShowInSupported,
        TypeOfValue
    };

    /// <summary>
    /// Bit flags that build up as parsing goes further; a state can have several set together.
    /// </summary>
    public enum Status
    {
        None            = 0x00, // Nothing is done
        Accepted        = 0x01, // Handler that can treat this file
        Filled          = 0x02, // Base information are OK (duration, codec, ...)
        Updated         = 0x04, // Stream information are OK (bit rate, fps, ...)
        Finalized       = 0x08  // All information are OK
    };

    /// <summary>
    /// Order sets the numeric values passed on, so members must not be reordered.
    /// </summary>
    public enum StreamKind
    {
        General,
        Video,
        Audio,
        Text,
        Other,
        Image,
        Menu
    }
};
