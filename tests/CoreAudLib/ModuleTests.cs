/*
 * Tests the module's appdomain exit table and its load-failure path through Module1 members.
 * Callbacks are added by writing encoded entries straight into the table, and unload must run them
 * last-added first and only once. A failed start step must keep its message, and a failed undo
 * must be reported alongside the original error. The shared collection keeps these tests from
 * running alongside other classes that touch the same module state.
 */
using System;
using System.Collections.Generic;
using CrtImplementationDetails;
using Xunit;

namespace Tests.CoreAudLib
{
    [Collection("Core Audio")]
    public unsafe class ModuleTests
    {
        /// <summary>
        /// Static so that callbacks reached through function pointers can record into it. It is
        /// cleared before each use.
        /// </summary>
        static readonly List<string> calls = new List<string>();

        static void First() => calls.Add("first");
        static void Second() => calls.Add("second");
        /// <summary>
        /// Throws so that the undo path has a callback failure to report as the nested exception.
        /// </summary>
        static void Failing() => throw new InvalidOperationException("exit callback failed");

        /// <summary>
        /// Adds a callback to the appdomain's exit table, as the module's encoded entries.
        /// </summary>
        static void AddExitCallback(delegate*<void> callback)
        {
            // The end of the table is stored encoded. It is decoded to find the next free entry,
            // the callback is written there encoded, and the end is advanced by one entry and
            // encoded again. This relies on the table having room past its current end.
            void** end = (void**)Module1._decode_pointer(Module1.__onexitend_app_domain);
            *end = Module1._encode_pointer(callback);
            Module1.__onexitend_app_domain = Module1._encode_pointer(end + 1);
        }

        [Fact]
        public void StartsOnLoadAndUnloadRunsTheExitCallbacksOnce()
        {
            // A state of 1 and a live managed object show that the module started when it loaded.
            Assert.Equal(1, Module1.ExitHandlerState);
            Assert.True(Module1.HasManagedObject());
            calls.Clear();
            AddExitCallback(&First);
            AddExitCallback(&Second);

            // The second unload call checks the once-only rule, because the assertion below
            // expects each callback exactly once.
            Module1.OnAppDomainUnload(null, EventArgs.Empty);
            Module1.OnAppDomainUnload(null, EventArgs.Empty);

            // First was added before Second, so the reversed order shows the table is run from the
            // end back to the start.
            Assert.Equal(new[] { "second", "first" }, calls);
            Assert.False(Module1.HasManagedObject());
            // Clears the guard and restarts the module so that later tests in the collection find
            // it loaded again.
            Module1.ResetExitGuard();
            Module1.StartModule();
            Assert.True(Module1.HasManagedObject());
        }

        [Fact]
        public void AFailedStartKeepsTheStepMessageAndTheUndoFailure()
        {
            // The block starts uninitialised, and AllocHandleSlot prepares it before the step
            // records its message.
            LanguageSupport support;
            Module1.AllocHandleSlot(&support);
            Module1.RegisterUnloadEvents(&support);
            Assert.Equal("The C++ module failed to load during registration for the unload events.\n", Module1.GetHandleMessage((NativeBlock8*)&support));
            Module1.FreeHandleSlot(&support);

            System.Threading.Interlocked.Increment(ref Module1.AppDomainCount);
            AddExitCallback(&Failing);
            Exception original = new Exception("step failed");
            LanguageSupport* block = &support;
            // The undo runs the exit table, where Failing throws. The thrown exception keeps the
            // step's error as InnerException and the callback's error as NestedException.
            ModuleLoadException thrown = Assert.Throws<ModuleLoadException>(() => Module1.HandleUnloadFailure(block, original));
            Assert.Same(original, thrown.InnerException);
            Assert.Equal("exit callback failed", thrown.NestedException.Message);
            // The failed undo left the appdomain without its exit table and kept its lock reference.
            Module1._initatexit_app_domain();
            Module1.DecrementLockCount();
        }
    }
}
