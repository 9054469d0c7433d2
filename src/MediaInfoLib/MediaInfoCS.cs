using System;
using System.Runtime.InteropServices;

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

    /// <summary>
    /// Reads a media file's properties through the native MediaInfo library; App.config maps the
    /// name "MediaInfo" to the library file for Mono. Strings go through its MediaInfoA_*
    /// entry points, which take and return UTF-8 text.
    /// </summary>
    public class MediaInfo
    {
        [DllImport("MediaInfo")]
        private static extern IntPtr MediaInfoA_New();
        [DllImport("MediaInfo")]
        private static extern void MediaInfoA_Delete(IntPtr Handle);
        [DllImport("MediaInfo", CharSet = CharSet.Ansi)]
        private static extern IntPtr MediaInfoA_Open(IntPtr Handle, string FileName);
        [DllImport("MediaInfo")]
        private static extern void MediaInfoA_Close(IntPtr Handle);
        [DllImport("MediaInfo")]
        private static extern IntPtr MediaInfoA_Inform(IntPtr Handle, IntPtr Reserved);
        [DllImport("MediaInfo", CharSet = CharSet.Ansi)]
        private static extern IntPtr MediaInfoA_Get(IntPtr Handle, IntPtr StreamKind, IntPtr StreamNumber, string Parameter, IntPtr KindOfInfo, IntPtr KindOfSearch);
        [DllImport("MediaInfo", CharSet = CharSet.Ansi)]
        private static extern IntPtr MediaInfoA_Option(IntPtr Handle, string Option, string Value);

        // Zero when the native library could not be loaded; every call then does nothing.
        private IntPtr Handle;

        public MediaInfo()
        {
            try
            {
                Handle = MediaInfoA_New();
            }
            catch (Exception)
            {
                Handle = IntPtr.Zero;
            }
        }

        ~MediaInfo()
        {
            if (Handle != IntPtr.Zero)
                MediaInfoA_Delete(Handle);
        }

        public int Open(string FileName)
        {
            if (Handle == IntPtr.Zero)
                return 0;
            return (int)MediaInfoA_Open(Handle, FileName);
        }

        public void Close()
        {
            if (Handle != IntPtr.Zero)
                MediaInfoA_Close(Handle);
        }

        public string Inform()
        {
            if (Handle == IntPtr.Zero)
                return "";
            return Marshal.PtrToStringAnsi(MediaInfoA_Inform(Handle, IntPtr.Zero));
        }

        public string Get(StreamKind StreamKind, int StreamNumber, string Parameter)
        {
            if (Handle == IntPtr.Zero)
                return "";
            return Marshal.PtrToStringAnsi(MediaInfoA_Get(Handle, (IntPtr)StreamKind, (IntPtr)StreamNumber, Parameter, (IntPtr)InfoKind.Text, (IntPtr)InfoKind.Name));
        }

        public string Option(string Option, string Value)
        {
            if (Handle == IntPtr.Zero)
                return "Unable to load MediaInfo library";
            return Marshal.PtrToStringAnsi(MediaInfoA_Option(Handle, Option, Value));
        }
    }
};
