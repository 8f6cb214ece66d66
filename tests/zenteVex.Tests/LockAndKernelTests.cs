/*
 * Checks the manager window's pixin lock and graphics kernel indicators, whose colours are read
 * from one pixel of their status images. Update calls the status refresh handler directly, so each
 * check sees the registry and the process list exactly as the test just left them. The reset and
 * kill buttons are answered through Modal with No, Cancel or Yes.
 */
using System.Drawing;
using System.Windows.Forms;

using com.mivenia.framework.common;
using Xunit;

namespace zenteVex.Tests
{
    public class LockAndKernelTests : UiTest
    {
        private static void Update(ManagerDialog dialog)
        {
            Call(dialog, "UpdateStatusRunningServices", dialog, System.EventArgs.Empty);
        }

        [Fact]
        public void PixinLock_HeldTurnsRed_ResetAsksEndsPixinAndWritesFree()
        {
            RegistryAccessor.HKLMWrite(Mivenia, "pixinSemaphore", "import");
            var pixin = StartProcess("pixin");
            var dialog = ShowManager();
            Update(dialog);
            var reset = Field<Button>(dialog, "_btnClearSemaphore");
            Assert.Equal(Color.FromArgb(255, 0, 0), Light(dialog, "_statusSemaphore"));
            Assert.True(reset.Enabled);

            // No must leave both the process named pixin and the held value untouched.
            Modal(reset.PerformClick, box => Press(box, "No"));
            Assert.False(pixin.HasExited);
            Assert.Equal("import", RegistryAccessor.HKLMReadString(Mivenia, "pixinSemaphore"));

            Modal(reset.PerformClick, box => Press(box, "Yes"));
            // Yes ends the pixin process, here within five seconds, and writes free to the lock.
            Assert.True(pixin.WaitForExit(5000));
            Assert.Equal("free", RegistryAccessor.HKLMReadString(Mivenia, "pixinSemaphore"));
            Update(dialog);
            Assert.Equal(Color.FromArgb(0, 160, 0), Light(dialog, "_statusSemaphore"));
            Assert.False(reset.Enabled);
        }

        [Fact]
        public void PixinLock_WithoutTheMiveniaKey_IsReadAndResetInTheWow6432NodeTwin()
        {
            const string Wow64 = @"SOFTWARE\Wow6432Node\mivenia";
            RegistryAccessor.HKLMWrite(Wow64, "pixinSemaphore", "held");
            var dialog = ShowManager();
            Update(dialog);
            Assert.Equal(Color.FromArgb(255, 0, 0), Light(dialog, "_statusSemaphore"));

            // No Modal wraps this click. With only the Wow6432Node value held, the reset runs
            // without a question; a modal dialog would block here.
            Field<Button>(dialog, "_btnClearSemaphore").PerformClick();
            Assert.Equal("free", RegistryAccessor.HKLMReadString(Wow64, "pixinSemaphore"));
            // The reset must write to the key it read from and must not create the Mivenia key.
            Assert.False(RegistryAccessor.HKLMCheckSection(Mivenia));
        }

        [Fact]
        public void GfxKernel_RunningTurnsGreen_AndItsButtonEndsItAfterYes()
        {
            var kernel = StartProcess("pixafegs");
            var dialog = ShowManager();
            Update(dialog);
            var kill = Field<Button>(dialog, "_btnKillGfx");
            Assert.Equal(Color.FromArgb(0, 160, 0), Light(dialog, "_statusGfxKernel"));

            Modal(kill.PerformClick, box => Press(box, "Cancel"));
            Assert.False(kernel.HasExited);

            Modal(kill.PerformClick, box => Press(box, "Yes"));
            Assert.True(kernel.WaitForExit(5000));
            Update(dialog);
            // Grey, not red, marks a kernel that is not running.
            Assert.Equal(Color.FromArgb(128, 128, 128), Light(dialog, "_statusGfxKernel"));
            Assert.False(kill.Enabled);
        }
    }
}
