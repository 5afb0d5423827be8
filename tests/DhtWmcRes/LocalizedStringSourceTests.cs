/*
 * Tests LocalizedStringSource over the generated Resources class and over a nested class whose
 * property reports the thread's UI culture. It also checks the SH typed strings, ImageInfo's png
 * lookup, and the LocalizeTest program run as a child process under mono. The tests cover how a
 * culture is chosen for a lookup, how names pair with values, and what an unknown name or culture
 * gives.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using DhtWmcRes;
using DhtWmcRes.Properties;
using Xunit;

namespace Tests.DhtWmcRes
{
    public class LocalizedStringSourceTests
    {
        [Fact]
        public void GetStringLooksUpTheNameInTheCurrentCulture()
        {
            LocalizedStringSource source = new LocalizedStringSource(typeof(Resources));
            // Saved so the test can show that assigning null restores the culture the source
            // started with.
            CultureInfo captured = source.CurrentCulture;
            Assert.Equal("7.1", SH.Res.GetString("TitleSpeakers_7_1"));
            source.CurrentCulture = new CultureInfo("fr-FR");
            // Under fr-FR the test still expects the English text for this name.
            Assert.Equal("Exit", source.GetString("LabelExit"));
            source.CurrentCulture = null;
            Assert.Same(captured, source.CurrentCulture);
            // An unknown name throws rather than returning null.
            Assert.Throws<KeyNotFoundException>(() => source.GetString("NoSuchResource"));

            // The property of CultureNameStrings returns the current UI culture's name, so each
            // result shows that GetString reads with the thread's UI culture set to the source's
            // CurrentCulture.
            LocalizedStringSource byCulture = new LocalizedStringSource(typeof(CultureNameStrings));
            byCulture.CurrentCulture = new CultureInfo("de-DE");
            Assert.Equal("de-DE", byCulture.GetString("Culture"));
            byCulture.CurrentCulture = new CultureInfo("fr-FR");
            Assert.Equal("fr-FR", byCulture.GetString("Culture"));
        }

        /// <summary>
        /// The property is private and static, so the source must be able to read non-public static
        /// properties.
        /// </summary>
        static class CultureNameStrings
        {
            static string Culture => Thread.CurrentThread.CurrentUICulture.Name;
        }

        [Fact]
        public void NamesPairWithValuesByIndex()
        {
            LocalizedStringSource source = new LocalizedStringSource(typeof(Resources));
            string[] names = source.StringResourceNames;
            string[] values = source.StringResourceValues;
            // The source lists 45 resource names, and the LocalizeTest output check below expects
            // the same number.
            Assert.Equal(45, names.Length);
            Assert.Equal(names.Length, values.Length);
            for (int i = 0; i < names.Length; i++)
            {
                // The check holds only if the two arrays list names and values in the same order.
                Assert.Equal(Resources.ResourceManager.GetString(names[i]), values[i]);
            }
        }

        [Fact]
        public void NamedCultureIsReadInAnotherDomain()
        {
            LocalizedStringSource source = new LocalizedStringSource(typeof(Resources));
            Assert.Equal(source.StringResourceValues, source.GetLocalizedStringResourceValues("de-DE"));
            // Passing null returns the same array instance, not a fresh copy.
            Assert.Same(source.StringResourceValues, source.GetLocalizedStringResourceValues(null));
            CultureInfo before = Thread.CurrentThread.CurrentUICulture;
            // An unknown culture name throws an ArgumentException, and the thread's UI culture is
            // left as it was.
            Assert.ThrowsAny<ArgumentException>(() => source.GetLocalizedStringResourceValues("xx-bogus"));
            Assert.Same(before, Thread.CurrentThread.CurrentUICulture);
        }

        [Fact]
        public void TypedStringsComeFromResourcesOrAreFixed()
        {
            Assert.Equal("Exiting...", SH.MsgExiting);
            Assert.Equal("Headphone", SH.Title_HeadPhones);
            Assert.Equal("4.0", SH.Title_Speakers_4);
            Assert.Equal("Fentetia Control Center", SH.AppTitle);
            Assert.Equal("Fentetia Digital Live", SH.TechDDL);
            Assert.Equal("Bass Boost", SH.ParamBoost);
        }

        [Fact]
        public void ImageFolderFindsPngFiles()
        {
            // A fresh folder name that does not exist yet, so the first validity check must fail.
            string folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
            ImageInfo.ImageFileFolder = folder;
            Assert.False(ImageInfo.ImageFilePathValid);
            Directory.CreateDirectory(folder);
            File.WriteAllBytes(Path.Combine(folder, "logo.png"), new byte[] { 1 });
            // The folder is assigned again after it is created, so the validity check runs against
            // the folder as it now exists.
            ImageInfo.ImageFileFolder = folder;
            Assert.True(ImageInfo.ImageFilePathValid);
            // The name is given without an extension, and ".png" is appended to build the full
            // path.
            Assert.Equal(Path.Combine(folder, "logo.png"), ImageInfo.FormFullImagePathPng("logo"));
            Assert.True(ImageInfo.ImageExistsInFolderPng("logo"));
            Assert.False(ImageInfo.ImageExistsInFolderPng("other"));
            Directory.Delete(folder, true);
        }

        [Fact]
        public void LocalizeTestPrintsEveryNameWithItsValue()
        {
            // Run with en-US, the program exits 0 and prints one "name = value" line per resource.
            string output = RunLocalizeTest("en-US", out int exitCode);
            Assert.Equal(0, exitCode);
            string[] lines = output.Split(new[] { '\n' }, StringSplitOptions.RemoveEmptyEntries);
            Assert.Contains("TitleSpeakers_7_1 = 7.1", lines);
            Assert.Equal(45, lines.Count(line => line.Contains(" = ")));
            // An unknown culture makes the program exit with 1.
            RunLocalizeTest("xx-bogus", out exitCode);
            Assert.Equal(1, exitCode);
        }

        static string RunLocalizeTest(string culture, out int exitCode)
        {
            string exe = Path.Combine(Path.GetDirectoryName(typeof(LocalizedStringSourceTests).Assembly.Location), "LocalizeTest.exe");
            ProcessStartInfo start = new ProcessStartInfo("mono", "\"" + exe + "\" " + culture)
            {
                UseShellExecute = false,
                RedirectStandardOutput = true,
                RedirectStandardError = true,
            };
            using (Process process = Process.Start(start))
            {
                // Standard output is read to the end before waiting, so the child cannot block on
                // a full output pipe.
                string output = process.StandardOutput.ReadToEnd();
                process.WaitForExit();
                exitCode = process.ExitCode;
                return output;
            }
        }
    }
}
