/*
 * ImageInfo builds paths to PNG files in a folder held in static state: the folder is either
 * assigned from outside or left to a one-time lookup, and flags record whether that lookup ran and
 * whether the folder exists. SH gathers the interface text. Its localized strings come from the
 * generated Resources properties, and the technology and parameter names are fixed literals. Its
 * private helpers turn plain text into RTF through a RichTextBox with a shared font, then bold a
 * title inside it. Res hands out a LocalizedStringSource, created on first use.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
namespace DhtWmcRes
{
    /// <summary>
    /// Utility class for accessing the location of images.
    /// </summary>
    public class ImageInfo
    {

        /// <summary>
        /// Setting this back to false makes the next read of ImageFileFolder or ImageFilePathValid
        /// run the lookup again.
        /// </summary>
        public static bool AlreadyTriedLooking
        {
            get { return ImageInfo.alreadyTriedLooking; }
            set { ImageInfo.alreadyTriedLooking = value; }
        }

        static string imageFileFolder = null;

        public static string ImageFileFolder
        {
            get
            {

                // The lookup runs at most once per reset of the flag. After that the getter
                // returns whatever was last assigned, which may still be null.
                if (imageFileFolder == null && !alreadyTriedLooking)
                {
                    LookForImagePathFile();
                }

                return imageFileFolder;
            }
            set
            {
                // The folder is stored even when it does not exist. The tried flag then stays
                // false, so the next ImageFilePathValid read runs the lookup again.
                imageFilePathValid = Directory.Exists(value);
                alreadyTriedLooking = imageFilePathValid;
                imageFileFolder = value;
            }
        }

        static bool alreadyTriedLooking = false;
        static bool imageFilePathValid = false;

        public static bool ImageFilePathValid
        {
            get
            {
                // The result stays false unless the setter was given an existing directory.
                if (!alreadyTriedLooking)
                {
                    LookForImagePathFile();
                }
                return imageFilePathValid;
            }
        }

        static void LookForImagePathFile()
        {
            try
            {
            }
            finally
            {
                // Because this sits in finally, the flag is set even if the lookup throws, so
                // callers do not repeat a failing search.
                alreadyTriedLooking = true;
            }
        }


        public static string FormFullImagePathPng(string sFileNameWithoutExtension)
        {
            // With folder C:\img and name logo, this gives C:\img\logo.png on Windows. A null
            // folder concatenates as empty, giving \logo.png.
            return ImageFileFolder + sep + sFileNameWithoutExtension + ".png";
        }

        static char sep = Path.DirectorySeparatorChar;

        public static bool ImageExistsInFolderPng(string sFileNameWithoutExtension)
        {
            // File.Exists returns false rather than throwing for a path that is malformed or
            // cannot be reached.
            return File.Exists(FormFullImagePathPng(sFileNameWithoutExtension));
        }

    }

    public class SH
    {
        #region SimpleStrings
        public static string AppTitle
        { get { return @"Fentetia Control Center"; } }

        public static string Title_Speakers_7_1
        {
            get { return DhtWmcRes.Properties.Resources.TitleSpeakers_7_1; }
        }
        public static string Title_Speakers_5_1
        {
            get { return DhtWmcRes.Properties.Resources.TitleSpeakers_5_1; }
        }
        public static string Title_Speakers_4
        {
            get { return DhtWmcRes.Properties.Resources.TitleQuadraphonic; }
        }
        public static string Title_HeadPhones
        {
            get { return DhtWmcRes.Properties.Resources.TitleHP; }
        }
        public static string Title_Speakers_2
        {
            get { return DhtWmcRes.Properties.Resources.TitleSpeakers_2; }
        }
        public static string Title_SPDIF
        {
            get { return DhtWmcRes.Properties.Resources.TitleSPDIF; }
        }
        public static string Title_HDMI
        {
            get { return DhtWmcRes.Properties.Resources.TitleHDMI; }
        }

        public static string LabelMoreInfo
        { get { return DhtWmcRes.Properties.Resources.LabelMoreInfo; } }
        public static string LabelPlayTest
        { get { return DhtWmcRes.Properties.Resources.LabelPlayTest; } }
        public static string LabelExit
        { get { return DhtWmcRes.Properties.Resources.LabelExit; } }
        public static string LabelDefaults
        { get { return DhtWmcRes.Properties.Resources.LabelDefaults; } }
        public static string LabelVolume
        { get { return DhtWmcRes.Properties.Resources.LabelVolume; } }

        public static string MsgAudioDriverError
        {
            get { return DhtWmcRes.Properties.Resources.MsgAudioDriverError; }
        }
        public static string MsgExiting
        {
            get { return DhtWmcRes.Properties.Resources.MsgExiting; }
        }
        public static string MsgInternalError
        {
            get { return DhtWmcRes.Properties.Resources.MsgInternalError; }
        }
        public static string MsgAeroWarning
        {
            get { return DhtWmcRes.Properties.Resources.MsgAeroWarning; }
        }

        #endregion//simple strings

        #region Technology Titles and labels

        public static string TechPl2x { get { return "Fentetia Pro Logic IIx"; } }
        public static string TechFentetiaHP { get { return "Fentetia Headphone"; } }
        public static string TechDDL { get { return "Fentetia Digital Live"; } }
        public static string TechFentetiaSoundSpace { get { return "Sound Space Expander"; } }
        public static string TechFentetiaNatBass { get { return "Natural Bass"; } }

        public static string ParamDimension { get { return "Dimension"; } }
        public static string ParamCenterWidth { get { return "Center Width"; } }
        public static string ParamBoost { get { return "Bass Boost"; } }

        #endregion

        #region Utilities

        static string MakeRtfBold(string rtfStringExcerptToBold)
        {
            // In RTF, \b turns bold on and \b0 turns it off. The space after each control word is
            // a delimiter and is not printed.
            string sEsc = @"\b "; string sEscNorm = @"\b0 ";   // it just looks better if theres a space after
            string sResult = sEsc + rtfStringExcerptToBold + sEscNorm;
            return sResult;
        }

        static string ReplaceWithRtfBold(string strCompleteString, string strSubstringToBold)
        {
            // The title goes through the same RichTextBox conversion, so its escaped form matches
            // how it appears inside the full document. Replace then bolds every occurrence, and
            // leaves the text unchanged if there is none.
            string sSubStr = GetRtfFromStringNoHeader(strSubstringToBold);
            string sRtfSubStr = MakeRtfBold(sSubStr);

            string sRet = strCompleteString.Replace(sSubStr, sRtfSubStr);

            return sRet;
        }

        /// <summary>
        /// Both conversions use this font, so changing FontForInfo changes the size written into
        /// the RTF. The offset arithmetic in GetRtfFromStringNoHeader depends on that size.
        /// </summary>
        static Font fontForInfo = new Font(@"Microsoft Sans Serif", 16);

        public static System.Drawing.Font FontForInfo
        {
            get { return fontForInfo; }
            set { fontForInfo = value; }
        }

        static string GetRtfFromStringWithHeader(string strText)
        {
            // The control exists only to produce RTF and is disposed once the text has been read.
            using (RichTextBox t = new RichTextBox())
            {
                t.Font = FontForInfo;
                t.Text = strText;
                return t.Rtf;
            }
        }

        static string GetRtfFromStringNoHeader(string strText)
        {
            string sFull;
            using (RichTextBox t = new RichTextBox())
            {
                t.Font = FontForInfo;
                t.Text = strText;
                sFull = t.Rtf;
            }

            // The cut starts a fixed 8 characters from where the font marker begins and ends at
            // the final paragraph mark before the closing brace, keeping only the body text. If
            // both markers are absent, index is 7 and last is -1, so the count is negative and
            // Substring throws.
            int index = sFull.IndexOf(@"f0\fs") + 8;   // position right after \fs29\lang1033
            int last = sFull.LastIndexOf(@"\par" + Environment.NewLine + @"}");
            int count = last - index;
            string sRet = sFull.Substring(index, count);
            return sRet;
        }

        // take all the pieces of the info, make it so. make it sing.
        static string BuildSimpleInfo(string sDescription, string sTitle)
        {
            // The description is converted with its full header first, and the title is then
            // bolded inside that document.
            string sFull = GetRtfFromStringWithHeader(sDescription);
            sFull = ReplaceWithRtfBold(sFull, sTitle);
            return sFull;
        }
        #endregion

        public static LocalizedStringSource Res
        {
            get
            {
                // On first read this falls back to the shared DefaultSource. Because res is
                // public, another source assigned before that read is used instead.
                if (res == null)
                {
                    res = LocalizedStringSource.DefaultSource;
                }

                return res;
            }
        }
        public static LocalizedStringSource res = null;
    }
}
