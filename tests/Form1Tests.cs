/*
 * Tests that drive Form1 through its constructor and its private click handlers, which the set and
 * click helpers reach by reflection. The first test checks that the constructor copies the
 * registry's Location Path value into the saved setting only when that value exists. It then puts
 * the registry and the setting back as they were. The second test imports prepared registrations
 * into a fresh match database and checks the progress bar and the state of each control before and
 * after the completion button. The third test closes the target chooser with a timer and checks
 * that nothing changed.
 */
using System;
using System.Reflection;
using System.Windows.Forms;
using Microsoft.Win32;
using ImportToEZWS.Properties;
using Xunit;

namespace ImportToEZWS.Tests
{
    /// <summary>
    /// Form1 as Program.Main starts it; its private handlers and fields are reached by name.
    /// </summary>
    public class Form1Tests
    {
        /// <summary>
        /// GetValue and SetValue take this full path with the hive prefix, while DeleteSubKeyTree
        /// on LocalMachine takes the same path without it.
        /// </summary>
        const string locationKey = @"HKEY_LOCAL_MACHINE\SOFTWARE\USPSA\EzWinScore\Location";

        [Fact]
        public void startSavesTheEngineFolderFromTheRegistryOnlyWhenItIsRecorded()
        {
            // Null if the key or the value is missing, because null is the default passed here;
            // the finally block uses this to decide whether to restore or remove.
            object recorded = Registry.GetValue(locationKey, "Path", null);
            try
            {
                // Passing false means no exception when the key is already absent.
                Registry.LocalMachine.DeleteSubKeyTree(@"SOFTWARE\USPSA\EzWinScore\Location", false);
                // Cleared first so that an empty result can only mean the constructor wrote
                // nothing.
                Settings.Default.baseEZWSPath = "";
                new Form1().Dispose();
                Assert.True(string.IsNullOrEmpty(Settings.Default.baseEZWSPath));

                Registry.SetValue(locationKey, "Path", "/opt/engine");
                new Form1().Dispose();
                Assert.Equal("/opt/engine", Settings.Default.baseEZWSPath);
            }
            finally
            {
                // Save persists the cleared value, so the test path does not outlive the run.
                Settings.Default.baseEZWSPath = "";
                Settings.Default.Save();
                if (recorded == null)
                {
                    // Nothing was recorded before the test, so the tree that SetValue created is
                    // removed again.
                    Registry.LocalMachine.DeleteSubKeyTree(@"SOFTWARE\USPSA", false);
                }
                else
                {
                    Registry.SetValue(locationKey, "Path", recorded);
                }
            }
        }

        [Fact]
        public void goImportsIntoTheChosenTargetAndOkBringsTheControlsBack()
        {
            string dbFileName = Registrations.newMatchDatabase();
            using (Form1 form = new Form1())
            {
                // The form is shown so that the Visible checks below reflect real visibility.
                form.Show();
                set(form, "registrations", Registrations.read("competitor,first", Registrations.good, "9,Cy,Dunn"));
                // The target is given through the label's text, as the chooser would leave it.
                form.Controls["chooseImportTargetLabel"].Text = dbFileName;

                click(form, "goButton_Click");

                Assert.Equal(new[] { Registrations.good }, Registrations.rows(dbFileName));
                ProgressBar progressBar = (ProgressBar)form.Controls["progressBar1"];
                // One step per registration, incomplete ones included: three lines give a maximum
                // of 3.
                Assert.Equal(3, progressBar.Maximum);
                Assert.Equal(progressBar.Maximum, progressBar.Value);
                Assert.Equal("Done!", form.Controls["progressLabel"].Text);
                Assert.True(form.Controls["completionButton"].Visible);
                Assert.False(form.Controls["openFileButton"].Enabled);

                click(form, "completionButton_Click");

                Assert.False(form.Controls["completionButton"].Visible);
                Assert.False(form.Controls["progressBar1"].Visible);
                Assert.False(form.Controls["progressLabel"].Visible);
                Assert.True(form.Controls["openFileButton"].Enabled);
                Assert.True(form.Controls["chooseImportTargetButton"].Enabled);
                Assert.True(form.Controls["goButton"].Enabled);
            }
        }

        [Fact]
        public void cancellingChooseImportTargetKeepsTheLabelAndGo()
        {
            using (Form1 form = new Form1())
            using (Timer cancel = new Timer { Interval = 500 })
            {
                form.Show();
                // The dialog runs its own modal loop, in which this timer closes it: Cancel.
                cancel.Tick += (sender, e) =>
                {
                    cancel.Stop();
                    // The most recently opened form is closed, ending the modal loop as a Cancel.
                    Application.OpenForms[Application.OpenForms.Count - 1].Close();
                };
                cancel.Start();

                click(form, "chooseImportTargetButton_Click");

                Assert.Equal("(no import target selected)", form.Controls["chooseImportTargetLabel"].Text);
                Assert.False(form.Controls["goButton"].Enabled);
            }
        }

        static void set(Form1 form, string field, object value)
        {
            // GetField returns null if the field is renamed, and SetValue then throws.
            typeof(Form1).GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).SetValue(form, value);
        }

        static void click(Form1 form, string handler)
        {
            // The handler gets the form as its sender and empty event args, as a real click would.
            typeof(Form1).GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { form, EventArgs.Empty });
        }
    }
}
