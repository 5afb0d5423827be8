/*
 * Declares two dual COM interfaces. One initializes a logic IO device. The other sets up a single
 * pin from a device handle, IO type and pin id, then arms an input trigger or sets the pin's
 * output level and mode.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace VelsaRio
{
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    [Guid("24222513-200E-44D5-AF37-92B40478DA9F")]
    [ComImport]
    public interface ILogicIoDevice
    {
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1)]
        void Initialize();
    }
    /// <summary>
    /// With no InterfaceType attribute both interfaces default to dual, so their members follow the
    /// IDispatch slots in declared order.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    [Guid("E10233B9-C8D5-43CA-AC9D-BE7388A94618")]
    [ComImport]
    public interface ILogicIoPin
    {
        [MethodImpl(MethodImplOptions.InternalCall), DispId(3)]
        void Initialize(int DeviceHandle, _TORLERIA_LOGIC_IO_TYPE_ENUM IoType, int pinid);

        [DispId(4)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void EnableInputTrigger(int EventHandle, int TriggerWhenOnElseTriggerWhenOff);

        [DispId(5)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void SetOutputLevel(_TORLERIA_LOGIC_IO_OUTPUT_LEVEL Level);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(6)]
        void SetMode(_TORLERIA_LOGIC_IO_PIN_MODE Mode);
    }
}
