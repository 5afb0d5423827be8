/*
 * Calls IDeviceCtrl2 and IEQCtrl on native objects whose chosen vtable slots run the given
 * delegates. This checks how the caller's arrays, counts and StringBuilder are marshalled in and
 * written back.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Text;
using VelsaRio;
using Xunit;

namespace Tests.VelsaRio
{
    public class DeviceCtrlTests
    {
        [Fact]
        public void ServiceFillsTheCallersListsAndNameBuffer()
        {
            IDeviceCtrl2 control = NativeObject.Create<IDeviceCtrl2>(new Dictionary<int, NativeObject.Method>
            {
                [3] = (self, max, list, found, unused) => Write(list, found, 11, 12, 13),
                [27] = (self, device, list, count, unused) => Write(list, count, 20, 21),
            });
            int[] devices = new int[4];
            // Only three ids are written, so the last element keeps its initial 0 and the count
            // reports 3.
            control.EnumerateDevices(4, devices, out uint found);
            Assert.Equal(new[] { 11, 12, 13, 0 }, devices);
            Assert.Equal(3u, found);
            uint[] ports = new uint[2];
            control.GetDevicePortID(1, ports, out uint count);
            Assert.Equal(new uint[] { 20, 21 }, ports);

            IEQCtrl equalizer = NativeObject.Create<IEQCtrl>(new Dictionary<int, NativeObject.Method>
            {
                [25] = (self, device, name, length, modified) =>
                {
                    // Copies seven characters plus the ending null into the StringBuilder's native
                    // buffer and reports a length of 7 through the ref capacity.
                    Marshal.Copy("Concert\0".ToCharArray(), 0, name, 8);
                    Marshal.WriteInt32(length, 7);
                    Marshal.WriteInt32(modified, 1);
                    return 0;
                },
            });
            StringBuilder preset = new StringBuilder(32);
            uint capacity = 32;
            equalizer.GetCurrentPreset(1, preset, ref capacity, out uint changed);
            Assert.Equal("Concert", preset.ToString());
            Assert.Equal(7u, capacity);
            Assert.Equal(1u, changed);
        }

        /// <summary>
        /// Writes the values into the caller's array and their count into the count pointer, then
        /// returns S_OK.
        /// </summary>
        static int Write(IntPtr list, IntPtr count, params int[] values)
        {
            Marshal.Copy(values, 0, list, values.Length);
            Marshal.WriteInt32(count, values.Length);
            return 0;
        }
    }
}
