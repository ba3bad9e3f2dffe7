/*
 * Tests for the add-in's start and shutdown, its tools menu, and its layout, all driven through
 * AddInHost. The host can start the add-in with given settings XML, click menu items by name and
 * read private fields. Answering runs a click while a callback answers the form it opens. Several
 * tests also check the settings file and the bar's floating window, which the add-in updates as
 * its settings or the host's display font change.
 */
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using RootPro.RootProCAD;
using Xunit;
using static RCAddInSelectLayerGroupCS.Tests.AddInHost;

namespace RCAddInSelectLayerGroupCS.Tests
{
    /// <summary>Jobs 1, 6, 7, 8, 24 and 25: the start, the tools menu and what the panel shows on its own.</summary>
    public class StartAndToolsTests
    {
        [Fact]
        public void Start_ShowsBarByCommand_WritesSettingsBack_ShutdownRemovesCommand()
        {
            using (AddInHost h = new AddInHost("<AddInSettings><compactFormMode>true</compactFormMode></AddInSettings>"))
            {
                Assert.Equal("RC Select Layer Group", h.Bar.Text);
                Assert.True(h.Bar.Visible);
                Assert.True(h.AddIn.addInSettings.compactFormMode);

                h.Bar.UserCtrl.FindForm().Hide();
                // The macro command is named after the bar text, and running it shows the hidden
                // bar again.
                Assert.True(h.Host.CommandManager.RunMacroCommand(h.Bar.Text));
                Assert.True(h.Bar.Visible);

                h.AddIn.addInSettings.rootProCADDisplayFont = false;
                // Disposing the bar's form writes the current settings, including the change made
                // just before, to the settings file.
                h.Bar.UserCtrl.FindForm().Dispose();
                Assert.Contains("<rootProCADDisplayFont>false</rootProCADDisplayFont>", File.ReadAllText(SettingsPath));

                h.Host.UnloadAddIn(h.AddIn);
                // Once the add-in is unloaded, its command no longer runs.
                Assert.False(h.Host.CommandManager.RunMacroCommand("RC Select Layer Group"));
            }
        }

        [Theory]
        [InlineData(null)]
        [InlineData("not xml")]
        public void Start_MissingOrMalformedSettings_TakesDefaults(string settingsXml)
        {
            using (AddInHost h = new AddInHost(settingsXml))
            {
                Assert.False(h.AddIn.addInSettings.compactFormMode);
                Assert.True(h.AddIn.addInSettings.rootProCADVisualStyle);
            }
        }

        [Fact]
        public void CompactMode_ShowsNumberLabelsAndNarrowsPanel()
        {
            using (AddInHost h = new AddInHost())
            {
                h.NewDocument();
                // The width is taken before switching modes so the narrower compact panel can be
                // compared against it.
                int normalWidth = h.Tab(0).Width;
                h.Click("compactModeToolStripMenuItem");

                Assert.True(h.AddIn.addInSettings.compactFormMode);
                Assert.True(Get<Label[]>(h.Tab(0), "layerNumberLabels")[5].Visible);
                Assert.False(Get<Label[]>(h.Tab(0), "layerNameLabels")[5].Visible);
                Assert.True(h.Tab(0).Width < normalWidth);
            }
        }

        [Fact]
        public void FormStyleItems_ChangeSettingsOnlyAfterTheQuestion()
        {
            using (AddInHost h = new AddInHost())
            {
                // The menu's opening handler is raised by hand before the clicks, as opening the
                // menu would do.
                Invoke(h.Panel, "toolsStripMenuItem_DropDownOpening", null, System.EventArgs.Empty);
                // Cancelling the question must leave the visual style setting unchanged.
                Answering(() => h.Click("rootProCADVisualStyleToolStripMenuItem"), f => f.DialogResult = DialogResult.Cancel);
                Assert.True(h.AddIn.addInSettings.rootProCADVisualStyle);

                // Answering OK flips the display font setting from its default of true to false.
                Answering(() => h.Click("rootProCADDisplayFontToolStripMenuItem"), OK);
                Assert.False(h.AddIn.addInSettings.rootProCADDisplayFont);
            }
        }

        [Theory]
        [InlineData("ja-JP", "Japanese")]
        [InlineData("en-US", "English")]
        public void Manual_OpensBesideDllWithLanguageLayerCurrent(string culture, string layerName)
        {
            CultureInfo old = Thread.CurrentThread.CurrentUICulture;
            // The manual's current layer follows the UI culture. The old culture is restored in
            // finally so other tests are not affected.
            Thread.CurrentThread.CurrentUICulture = new CultureInfo(culture);
            try
            {
                using (AddInHost h = new AddInHost())
                {
                    h.Click("manualToolStripMenuItem");
                    Assert.Equal("RcAddInSelectLayerGroupManual.rpcd", h.Doc.Name);
                    Assert.Equal(layerName, h.Doc.LayerTable.CurrentLayer.Name);
                }
            }
            finally
            {
                Thread.CurrentThread.CurrentUICulture = old;
            }
        }

        [Fact]
        public void About_ShowsNameAndVersion()
        {
            using (AddInHost h = new AddInHost())
            {
                string text = "";
                Answering(() => h.Click("aboutThisStripMenuItem"), f =>
                {
                    // The about text is gathered from every top-level control on the dialog.
                    text = string.Join(" ", f.Controls.Cast<Control>().Select(c => c.Text));
                    OK(f);
                });
                Assert.Contains("RC Select Layer Group", text);
                Assert.Contains(typeof(AppAddIn).Assembly.GetName().Version.ToString(), text);
            }
        }

        [Fact]
        public void SettingsChangedOrFloated_ResizesPanelAndFitsFloatingBar()
        {
            using (AddInHost h = new AddInHost())
            {
                h.NewDocument();
                Form window = h.Bar.UserCtrl.FindForm();
                h.Bar.Float();
                GroupBox box = Get<GroupBox>(h.Panel, "layerGroup_GroupBox");
                // Once the bar floats, its window is sized so the space below the group box equals
                // the box's left margin.
                Assert.Equal(box.Bottom + box.Left, window.ClientSize.Height);

                h.AddIn.addInSettings.compactFormMode = true;
                // Changing the host's display font ratio must cause a relayout that also picks up
                // compact mode. The box then shows its compact title, and the window is refitted
                // to both margins.
                h.Host.Settings.DisplayFontRatio = 1.5;
                Assert.Equal(Res("layerGroup_GroupBox_Text_Compact"), box.Text);
                Assert.Equal(box.Bottom + box.Left, window.ClientSize.Height);
                Assert.Equal(box.Width + box.Left * 2, window.ClientSize.Width);
            }
        }
    }
}
