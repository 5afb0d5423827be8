/*
 * Tests a CoreAudUm built the same way the module builds one, using endpoints registered through
 * the native library's AddEndpoint export. Only playback endpoints are counted and named, and
 * unplugged ones count too. Ids that match no playback endpoint give empty text, zero and no
 * change. Text outputs are cut to the caller's length and ended with a null. Endpoint
 * notifications reach the CoreAudEvents subscribers only while the player exists.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using CoreAudLib;
using Xunit;

namespace Tests.CoreAudLib
{
    /// <summary>
    /// Playback devices and their notifications through a CoreAudUm made the way the module makes
    /// it, over endpoints added to the audio endpoint service's stand-in.
    /// </summary>
    [Collection("Core Audio")]
    public unsafe class PlaybackDeviceTests
    {
        /// <summary>
        /// The flow and state values passed to AddEndpoint. GetDeviceState returns the state value
        /// unchanged.
        /// </summary>
        const int Playback = 0, Recording = 1, Active = 1, Unplugged = 8;

        /// <summary>
        /// With Unicode set, the id, name and description are marshalled as UTF-16 strings.
        /// </summary>
        [DllImport("libmmdevapi.so", CharSet = CharSet.Unicode)]
        static extern int AddEndpoint(int flow, string id, string name, string description, uint state, WAVEFORMATEXTENSIBLE* format, uint formatSize);

        [DllImport("libmmdevapi.so")]
        static extern void RemoveEndpoints();

        /// <summary>
        /// Allocates raw memory of CoreAudUm's size and constructs the object in it. Each test
        /// disposes the object with DisposeCoreAudioNative(audio, 1).
        /// </summary>
        static CoreAudUm* Create()
        {
            return Module1.ConstructCoreAudioNative((CoreAudUm*)Module1.@new((ulong)sizeof(CoreAudUm)));
        }

        static CoreAudUm* CreateWithEndpoints()
        {
            // Clears endpoints left over from earlier tests so that device indexes and counts
            // start from a known set.
            RemoveEndpoints();
            WAVEFORMATEXTENSIBLE format = new WAVEFORMATEXTENSIBLE { wFormatTag = 1, nChannels = 2, nSamplesPerSec = 48000, wBitsPerSample = 16 };
            AddEndpoint(Playback, "{0.0.0}.{speakers}", "Speakers", "High Definition Audio Device", Active, &format, 18);
            AddEndpoint(Recording, "{0.0.1}.{microphone}", "Microphone", "High Definition Audio Device", Active, &format, 18);
            // The HDMI endpoint is given 8 channels so that a format read back can be told apart
            // from the stereo endpoints.
            format.nChannels = 8;
            AddEndpoint(Playback, "{0.0.0}.{hdmi}", "Digital Output", "HDMI Audio", Unplugged, &format, 18);
            return Create();
        }

        [Fact]
        public void ReportsTheAddedPlaybackEndpointsAndKeepsWhatIsSetOnThem()
        {
            CoreAudUm* audio = CreateWithEndpoints();
            char* text = stackalloc char[64];
            // Three endpoints were added, but the recording one is excluded and the unplugged HDMI
            // endpoint still counts, which gives 2.
            Assert.Equal(2, Module1.GetDeviceCount(audio));
            // Index 1 is HDMI because indexes follow the order in which the playback endpoints
            // were added.
            Module1.GetDeviceId(audio, 1, text, 64);
            Assert.Equal("{0.0.0}.{hdmi}", new string(text));
            fixed (char* hdmi = "{0.0.0}.{hdmi}", speakers = "{0.0.0}.{speakers}")
            {
                Module1.GetDeviceName(audio, hdmi, text, 64);
                Assert.Equal("Digital Output", new string(text));
                Module1.GetDeviceDescription(audio, hdmi, text, 64);
                Assert.Equal("HDMI Audio", new string(text));
                Assert.Equal((uint)Unplugged, Module1.GetDeviceState(audio, hdmi));
                WAVEFORMATEXTENSIBLE format;
                Module1.GetDeviceFormat(audio, &format, hdmi);
                Assert.Equal(8, format.nChannels);
                Assert.Equal(48000u, format.nSamplesPerSec);

                // Volume and mute are kept per device: HDMI gets 0.25 while speakers keep the
                // default volume of 1, and speakers get mute 1 while HDMI stays at 0.
                Module1.SetDeviceVolume(audio, hdmi, 0.25f);
                Module1.SetDeviceMute(audio, speakers, 1);
                Module1.SelectDevice(audio, hdmi);
                Assert.Equal(0.25f, Module1.GetDeviceVolume(audio, hdmi));
                Assert.Equal(1f, Module1.GetDeviceVolume(audio, speakers));
                Assert.Equal(1, Module1.GetDeviceMute(audio, speakers));
                Assert.Equal(0, Module1.GetDeviceMute(audio, hdmi));
                // QueryDeviceId returns the id that was last selected successfully.
                Module1.QueryDeviceId(audio, text, 64);
                Assert.Equal("{0.0.0}.{hdmi}", new string(text));
            }
            Module1.DisposeCoreAudioNative(audio, 1);
            // Disposing with a flag of 1 also clears the module's active player.
            Assert.True(Module1.ActivePlayer == null);
        }

        [Fact]
        public void AnUnknownIdFindsNoEndpointAndChangesNothing()
        {
            CoreAudUm* audio = CreateWithEndpoints();
            char* text = stackalloc char[64];
            fixed (char* unknown = "{0.0.1}.{microphone}", speakers = "{0.0.0}.{speakers}")
            {
                Module1.SelectDevice(audio, speakers);
                // The microphone is a recording endpoint, so it counts as unknown here. Selecting
                // it leaves speakers selected, as the check at the end shows.
                Module1.SelectDevice(audio, unknown);
                Module1.SetDeviceVolume(audio, unknown, 0.5f);
                // Pre-filling the buffer shows that an unknown id still writes an empty,
                // null-ended string.
                text[0] = 'x';
                Module1.GetDeviceName(audio, unknown, text, 64);
                Assert.Equal("", new string(text));
                Assert.Equal(0u, Module1.GetDeviceState(audio, unknown));
                // An unknown id reads 0, while a known endpoint that was never set reads the
                // default of 1.
                Assert.Equal(0f, Module1.GetDeviceVolume(audio, unknown));
                Assert.Equal(1f, Module1.GetDeviceVolume(audio, speakers));
                Module1.QueryDeviceId(audio, text, 64);
                Assert.Equal("{0.0.0}.{speakers}", new string(text));
            }
            Module1.DisposeCoreAudioNative(audio, 1);
        }

        [Fact]
        public void ANameLongerThanTheBufferIsCutAndEnded()
        {
            CoreAudUm* audio = CreateWithEndpoints();
            // Eight chars are allocated, but only 5 are offered. text[5] is set beforehand so the
            // test can detect any write past that length.
            char* text = stackalloc char[8];
            text[5] = 'x';
            fixed (char* speakers = "{0.0.0}.{speakers}")
            {
                Module1.GetDeviceName(audio, speakers, text, 5);
            }
            // A length of 5 holds 4 characters plus the ending null, so "Speakers" becomes "Spea"
            // and text[5] is left unchanged.
            Assert.Equal("Spea", new string(text));
            Assert.Equal('x', text[5]);
            Module1.DisposeCoreAudioNative(audio, 1);
        }
    
        [Fact]
        public void NotificationsReachTheSubscribersUntilThePlayerIsGone()
        {
            // Config events are recorded as "added id" and default changes as "default id", in the
            // order they arrive.
            List<string> seen = new List<string>();
            Action<bool, string> configChanged = (added, id) => seen.Add(added + " " + id);
            Action<string> defaultChanged = id => seen.Add("default " + id);
            WAVEFORMATEXTENSIBLE format = default;
            RemoveEndpoints();
            CoreAudUm* audio = Create();
            CoreAudEvents.DeviceConfigChanged += configChanged;
            CoreAudEvents.DefaultDeviceChanged += defaultChanged;
            // Adding an endpoint after subscribing produces the "True" entry.
            AddEndpoint(Playback, "{0.0.0}.{speakers}", "Speakers", "", Active, &format, 18);
            // Removing the endpoint and then reporting it unplugged produce the two "False"
            // entries.
            RemoveEndpoints();
            fixed (char* id = "{0.0.0}.{speakers}")
            {
                Module1.OnDeviceStateChanged(null, id, Unplugged);
                // The recording default change adds nothing, and only the playback one is
                // reported.
                Module1.OnDefaultDeviceChanged(null, Recording, 0, id);
                Module1.OnDefaultDeviceChanged(null, Playback, 0, id);
            }
            Module1.DisposeCoreAudioNative(audio, 1);
            // This endpoint is added after disposal, and the expected list has no entry for it, so
            // events stop once the player is gone.
            AddEndpoint(Playback, "{0.0.0}.{hdmi}", "Digital Output", "", Active, &format, 18);
            CoreAudEvents.DeviceConfigChanged -= configChanged;
            CoreAudEvents.DefaultDeviceChanged -= defaultChanged;
            Assert.Equal(new[] { "True {0.0.0}.{speakers}", "False {0.0.0}.{speakers}", "False {0.0.0}.{speakers}", "default {0.0.0}.{speakers}" }, seen);
        }
    }
}
