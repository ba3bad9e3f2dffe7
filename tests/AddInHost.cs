using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using RootPro.RootProCAD;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace RCAddInSelectLayerGroupCS.Tests
{
    /// <summary>
    /// Plays the host's part for one test: loads AppAddIn through the stand-in's loader, runs the
    /// add-in's command so its docking bar shows RootProCADUserControl, and closes both at the end.
    /// </summary>
    public sealed class AddInHost : IDisposable
    {
        public static readonly string AddInPath = typeof(AppAddIn).Assembly.Location;
        public static readonly string SettingsPath = Path.Combine(Path.GetDirectoryName(AddInPath), "RCAddInSelectLayerGroupAddInSettings.xml");

        public readonly RootPro.RootProCAD.Application Host = new RootPro.RootProCAD.Application();
        public readonly AppAddIn AddIn;

        public AddInHost(string settingsXml = null)
        {
            File.Delete(SettingsPath);
            if (settingsXml != null)
                File.WriteAllText(SettingsPath, settingsXml);
            AddIn = (AppAddIn)Host.LoadAddIn(AddInPath);
            Assert.True(Host.CommandManager.RunMacroCommand(Bar.Text));
        }

        public RootPro.RootProCAD.UI.CustomDockingBar Bar => Host.DockingBars.Find(AddIn.myAddInUniqueName);
        public RootProCADUserControl Panel => (RootProCADUserControl)Bar.UserCtrl;
        public Document Doc => Host.ActiveDocument;
        public TabControl Tabs => Get<TabControl>(Panel, "layerGroupTabControl");
        public LayerGroupsLayerControl Tab(int index) => Panel.layerGroupsLayerControls[index];
        public Layer Group(int index) => Doc.LayerTable.RootLayer.ChildLayers.ElementAt(index);
        public Layout Layout(string name) => Doc.Drawings.SelectMany(d => d.Layouts).Single(l => l.Name == name);

        /// <summary>The add-in's own new document: "Group 0" with its part drawing.</summary>
        public Document NewDocument(int groups = 1)
        {
            Click("newDocumentToolStripMenuItem");
            for (int i = 1; i < groups; i++)
                Click("addLayerGroupToolStripMenuItem");
            return Doc;
        }

        /// <summary>Clicks a menu item of the panel, or of the given control.</summary>
        public void Click(string item, object owner = null) => Get<ToolStripItem>(owner ?? Panel, item).PerformClick();

        /// <summary>Clicks an item of the group context menu as if it had opened over the tab.</summary>
        public void ClickGroupMenu(int tabIndex, string item)
        {
            Set(Panel, "contextMenuSelectTabIndex", tabIndex);
            Click(item);
        }

        /// <summary>Clicks an item of the layer row menu as if it had opened over the row.</summary>
        public void ClickRowMenu(int tabIndex, int row, string item)
        {
            Set(Tab(tabIndex), "lastContextMenuSelectLayerIndex", row);
            Click(item, Tab(tabIndex));
        }

        /// <summary>
        /// Opens and closes a context menu over a control as a right-click does; Mono's Show
        /// alone leaves SourceControl unset.
        /// </summary>
        public static void OpenMenu(ContextMenuStrip menu, Control source, System.Drawing.Point at)
        {
            typeof(ContextMenuStrip).GetMethod("SetSourceControl", BindingFlags.Instance | BindingFlags.NonPublic)?.Invoke(menu, new object[] { source });
            menu.Show(source, at);
            menu.Close();
        }

        public static T Get<T>(object owner, string name) =>
            (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).GetValue(owner);

        public static void Set(object owner, string name, object value) =>
            owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).SetValue(owner, value);

        /// <summary>Calls a private handler that the designer or the constructor wired.</summary>
        public static void Invoke(object owner, string handler, object sender, EventArgs e) =>
            owner.GetType().GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(owner, new[] { sender, e });

        /// <summary>A string of the add-in's resources.</summary>
        public static string Res(string name) =>
            new System.Resources.ResourceManager("RCAddInSelectLayerGroupCS.Properties.Resources", typeof(AppAddIn).Assembly).GetString(name);

        public static readonly Action<Form> Yes = f => f.DialogResult = DialogResult.Yes;
        public static readonly Action<Form> No = f => f.DialogResult = DialogResult.No;
        public static readonly Action<Form> OK = f => f.DialogResult = DialogResult.OK;

        /// <summary>Fills a dialog's controls by name, then presses its OK button.</summary>
        public static Action<Form> Fill(params (string control, string text)[] values) => f =>
        {
            foreach ((string control, string text) in values)
                f.Controls.Find(control, true)[0].Text = text;
            ((Button)f.Controls.Find("okButton", true)[0]).PerformClick();
        };

        /// <summary>
        /// Runs the action, answering each modal form it opens in turn; returns the text of each
        /// message box (or the dialog's title). Every answer must be used.
        /// </summary>
        public static List<string> Answering(Action action, params Action<Form>[] answers)
        {
            List<string> seen = new List<string>();
            HashSet<Form> answered = new HashSet<Form>();
            using (Timer timer = new Timer { Interval = 20 })
            {
                timer.Tick += (s, e) =>
                {
                    Form form = System.Windows.Forms.Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal && f.Visible && !answered.Contains(f));
                    if (form == null)
                        return;
                    answered.Add(form);
                    seen.Add(form.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic)?.GetValue(form) as string ?? form.Text);
                    if (seen.Count <= answers.Length)
                        answers[seen.Count - 1](form);
                    else
                        form.DialogResult = DialogResult.Cancel;
                };
                timer.Start();
                action();
            }
            Assert.Equal(answers.Length, seen.Count);
            return seen;
        }

        public void Dispose()
        {
            Bar.UserCtrl.FindForm()?.Dispose();
            Host.UnloadAddIn(AddIn);
        }
    }
}
