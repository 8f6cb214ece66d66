/*
 * Runs the program's entry point through Modal and answers the forms it shows. It checks how the
 * StartZenteVex registry value and a running process named mivenia decide whether the manager
 * window opens.
 */
using System.Linq;
using System.Windows.Forms;

using com.mivenia.framework.common;
using Xunit;

namespace zenteVex.Tests
{
    public class StartTests : UiTest
    {
        private static void Main(System.Action<Form> answer)
        {
            // Invoking with null arguments works only for an entry point that takes no parameters.
            Modal(() => typeof(ManagerDialog).Assembly.EntryPoint.Invoke(null, null), answer);
        }

        [Fact]
        public void Start_WithoutMivenia_WritesNoneAndOpensTheWindow()
        {
            RegistryAccessor.HKLMWrite(Mivenia, "StartZenteVex", "force");
            string[] groups = null;
            Main(form =>
            {
                Assert.IsType<ManagerDialog>(form);
                Assert.Equal("mivenia IxvoRia", form.Text);
                groups = All(form).OfType<GroupBox>().Select(g => g.Text).ToArray();
                form.Close();
            });

            // Compared after sorting, so the order of the group boxes does not matter.
            Assert.Equal(new[] { "mivenia Services", "pixin Job Control", "Status", "GFX Kernel" }.OrderBy(t => t), groups.OrderBy(t => t));
            Assert.Equal("none", RegistryAccessor.HKLMReadString(Mivenia, "StartZenteVex"));
        }

        [Fact]
        public void Start_WithMiveniaRunning_AsksUntilNoAndForceSkipsTheQuestionOnce()
        {
            StartProcess("mivenia");
            var shown = new System.Collections.Generic.List<string>();
            Main(form =>
            {
                shown.Add(form.GetType().Name);
                // Yes to the first question brings a second one; No then ends the start without
                // the manager window.
                Press(form, shown.Count == 1 ? "Yes" : "No");
            });
            Assert.Equal(new[] { "MessageBoxForm", "MessageBoxForm" }, shown);

            RegistryAccessor.HKLMWrite(Mivenia, "StartZenteVex", "force");
            shown.Clear();
            // force skips the question and is reset to none, so the next start asks again.
            Main(form =>
            {
                shown.Add(form.GetType().Name);
                form.Close();
            });
            Assert.Equal(new[] { "ManagerDialog" }, shown);
            Assert.Equal("none", RegistryAccessor.HKLMReadString(Mivenia, "StartZenteVex"));

            shown.Clear();
            Main(form =>
            {
                shown.Add(form.GetType().Name);
                Press(form, "No");
            });
            Assert.Equal(new[] { "MessageBoxForm" }, shown);
        }
    }
}
