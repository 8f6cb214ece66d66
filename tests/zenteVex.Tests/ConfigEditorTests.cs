/*
 * xUnit UI tests that drive the ConfigEditor through the dialog ShowManager returns, then check
 * the files on disk. Each test writes its config files under Temp. Modal is given the action that
 * opens a form and a callback for that form. Edit checks the seeded text, replaces it and presses
 * a button. ChooseThenEdit first fills a path into a form that is not the editor and presses Open,
 * and then saves once the editor appears.
 */
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

using Microsoft.Win32;
using Xunit;

namespace zenteVex.Tests
{
    public class ConfigEditorTests : UiTest
    {
        private static string WriteConfig(string folder, string name)
        {
            // Creates the folder if needed and seeds the file with the text that Edit later
            // asserts is shown.
            var file = Path.Combine(Directory.CreateDirectory(Path.Combine(Temp, folder)).FullName, name);
            File.WriteAllText(file, "<configuration />");
            return file;
        }

        private static System.Action<Form> Edit(string text, string button)
        {
            return editor =>
            {
                Assert.IsType<ConfigEditor>(editor);
                Assert.Contains("<configuration />", Field<TextBox>(editor, "_txtConfig").Text);
                Field<TextBox>(editor, "_txtConfig").Text = text;
                Press(editor, button);
            };
        }

        private static void MouseDown(Control button, MouseButtons which)
        {
            // OnMouseDown is protected, so it is reached by reflection. This raises MouseDown with
            // the chosen mouse button, which PerformClick cannot do, since it raises only Click.
            typeof(Control).GetMethod("OnMouseDown", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(button, new object[] { new MouseEventArgs(which, 1, 0, 0, 0) });
        }

        private static System.Action<Form> ChooseThenEdit(string file, string text)
        {
            return form =>
            {
                if (form is ConfigEditor)
                {
                    Assert.Equal("zenteVex - " + file, form.Text);
                    Edit(text, "Speichern")(form);
                    return;
                }

                // The exact-type match skips ComboBox subclasses, and ElementAt(1) takes the
                // second plain one. It throws if there are fewer than two.
                All(form).OfType<ComboBox>().Where(c => c.GetType() == typeof(ComboBox)).ElementAt(1).Text = file;
                Press(form, "Open");
            };
        }

        [Fact]
        public void ConfigureStoppedService_SavesTheEdit_AndCancelLeavesTheFile()
        {
            var config = WriteConfig("service", "miveniaWebService.exe.config");
            var exe = Path.Combine(Temp, "service", "miveniaWebService.exe");
            File.Copy(Path.Combine(ServiceFolder, "miveniaWebService.exe"), exe);
            // Only the first service name gets an ImagePath, pointing at the copied exe that sits
            // beside its .config file, so only the first configure button is expected to be
            // enabled.
            using (var key = Registry.LocalMachine.CreateSubKey(Services + ServiceNames[0]))
                key.SetValue("ImagePath", exe);

            var dialog = ShowManager();
            var configure = Field<Button>(dialog, "_btnConfigure1");
            Assert.True(configure.Enabled);
            Assert.False(Field<Button>(dialog, "_btnConfigure2").Enabled);

            Modal(configure.PerformClick, Edit("<configuration><a /></configuration>", "Speichern"));
            Assert.Equal("<configuration><a /></configuration>", File.ReadAllText(config));

            // This reset is needed because Edit asserts that the seed text is shown, and the saved
            // text above does not contain it.
            File.WriteAllText(config, "<configuration />");
            // Abbrechen closes without writing, so the file must still hold the seed text.
            Modal(configure.PerformClick, Edit("verworfen", "Abbrechen"));
            Assert.Equal("<configuration />", File.ReadAllText(config));
        }

        [Fact]
        public void WebConfigButton_LeftEditsAChosenWebConfig_RightAnyChosenConfigFile()
        {
            var web = WriteConfig("web", "web.config");
            var other = WriteConfig("other", "any.exe.config");
            var dialog = ShowManager();
            var button = Field<Button>(dialog, "_btnWebConfig");

            Modal(() => MouseDown(button, MouseButtons.Left), ChooseThenEdit(web, "<configuration>web</configuration>"));
            Assert.Equal("<configuration>web</configuration>", File.ReadAllText(web));

            Modal(() => MouseDown(button, MouseButtons.Right), ChooseThenEdit(other, "<configuration>any</configuration>"));
            Assert.Equal("<configuration>any</configuration>", File.ReadAllText(other));
        }
    }
}
