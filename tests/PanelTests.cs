/*
 * These tests check that the layer-group panel shows the open document and sets layers from its
 * rows and tabs. Each test builds documents through an AddInHost and changes layers, layouts and
 * tabs through the host object model. It then reads the panel's labels, radio buttons and state
 * buttons by member name to see what the panel shows. Some tests call panel event handlers by name
 * with hand-built event arguments, and Answering supplies one responder for each message box or
 * dialog a handler opens. Paint-related tests pump the message loop with Application.DoEvents
 * before they assert.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using RootPro.RootProCAD;
using Xunit;
using static RCAddInSelectLayerGroupCS.Tests.AddInHost;

namespace RCAddInSelectLayerGroupCS.Tests
{
    /// <summary>Jobs 2, 9, 15, 16, 22, 23 and 25: the panel follows the document and sets layers from its rows and tabs.</summary>
    public class PanelTests
    {
        /// <summary>
        /// Reads each row's name label in row order; the tab has sixteen rows, and a row with no
        /// layer shows an empty string.
        /// </summary>
        private static string[] RowNames(LayerGroupsLayerControl tab) => Get<Label[]>(tab, "layerNameLabels").Select(l => l.Text).ToArray();
        private static RadioButton[] Radios(LayerGroupsLayerControl tab) => Get<RadioButton[]>(tab, "currentLayerButtons");
        private static LayerStateButton[] StateButtons(LayerGroupsLayerControl tab) => Get<LayerStateButton[]>(tab, "layerStateButtons");

        [Fact]
        public void Panel_ShowsGroupsAndFollowsHostEvents()
        {
            using (AddInHost h = new AddInHost())
            {
                // With no argument NewDocument gives one group whose sixteen layers are named 0 to
                // F, linked to "Layout (Part 0)"; the second tab has no group, so it is disabled.
                Document doc = h.NewDocument();
                LayerGroupsLayerControl tab = h.Tab(0);
                Assert.True(tab.Enabled);
                Assert.Equal("Group 0", Get<Label>(tab, "layerGroupNameLabel").Text);
                Assert.Equal("Layout (Part 0)", tab.GetInterlockingDrawingLayoutName());
                Assert.Equal("Scale: 1 / 1", Get<Label>(tab, "scaleLabel").Text);
                Assert.Equal("0123456789ABCDEF".Select(c => c.ToString()), RowNames(tab));
                Assert.True(Radios(tab)[0].Checked);
                Assert.False(h.Tab(1).Enabled);

                Layer group = h.Group(0);
                // The rename goes through the object model only, so the label can change only if
                // the panel listens to host layer events.
                group.ChildLayers.ElementAt(3).Name = "Walls";
                Assert.Equal("Walls", RowNames(tab)[3]);
                // Removing layer "1" shifts later rows up by one, giving "0", "2", "Walls". Only
                // fifteen layers remain, so row 15 goes blank.
                group.ChildLayers.RemoveByID(group.ChildLayers.ElementAt(1).ID);
                Assert.Equal(new[] { "0", "2", "Walls" }, RowNames(tab).Take(3));
                Assert.Equal("", RowNames(tab)[15]);
                // Before the move the order is 0, 2, Walls, 4; moving element 2 ("Walls") to index
                // 0 gives Walls, 0, 2, 4.
                group.ChildLayers.Move(group.ChildLayers.ElementAt(2), 0);
                Assert.Equal(new[] { "Walls", "0", "2", "4" }, RowNames(tab).Take(4));
                // Element 2 is now layer "2", shown in row 2, so that row's radio button must
                // become checked.
                doc.LayerTable.CurrentLayer = group.ChildLayers.ElementAt(2);
                Assert.True(Radios(tab)[2].Checked);
                // The scale label follows the linked layout's X denominator, so setting it to 100
                // turns "1 / 1" into "1 / 100".
                h.Layout("Layout (Part 0)").ScaleXDenominator = 100;
                Assert.Equal("Scale: 1 / 100", Get<Label>(tab, "scaleLabel").Text);

                // A layer placed directly under the root, outside any group, disables the whole
                // tab control, and the tab then reports group ID -1. Removing that layer enables
                // the tabs again.
                Layer plain = doc.LayerTable.RootLayer.ChildLayers.AddLayer("plain");
                Assert.False(h.Tabs.Enabled);
                Assert.Equal(-1, tab.GetLayerGroupID());
                doc.LayerTable.RootLayer.ChildLayers.RemoveByID(plain.ID);
                Assert.True(h.Tabs.Enabled);

                // The panel follows the new blank document, with tabs disabled and rows empty;
                // activating the first document again brings back its rows, with "Walls" still
                // first.
                h.Host.Documents.Add("");
                Assert.False(h.Tabs.Enabled);
                Assert.Equal("", RowNames(h.Tab(0))[0]);
                doc.Activate();
                Assert.True(h.Tabs.Enabled);
                Assert.Equal("Walls", RowNames(h.Tab(0))[0]);
            }
        }

        [Fact]
        public void HostCurrentLayerInAnotherGroup_IsKept_TabAndLayoutFollow()
        {
            using (AddInHost h = new AddInHost())
            {
                // Two groups, each linked to its own layout "Layout (Part n)". Selecting tab 0
                // records group 1's current layer in group 1's description under an RC_LayerID(
                // marker.
                Document doc = h.NewDocument(2);
                h.Tabs.SelectedIndex = 0;
                Assert.Contains("RC_LayerID(", h.Group(1).Description);
                Layer layer5 = h.Group(1).ChildLayers.ElementAt(5);
                // Making a layer of group 1 current while tab 0 is selected must keep that layer;
                // the selected tab and the current layout move to group 1.
                doc.LayerTable.CurrentLayer = layer5;
                Assert.Equal(layer5, doc.LayerTable.CurrentLayer);
                Assert.Equal(1, h.Tabs.SelectedIndex);
                Assert.Equal("Layout (Part 1)", doc.CurrentLayout.Name);
            }
        }

        [Fact]
        public void NewDocument_RepaintsStateButtonsAndTabsOfPaintedPanel()
        {
            using (AddInHost h = new AddInHost())
            {
                // The panel is first painted with an empty document, so the later paints must come
                // from the switch to a document that has a group.
                h.Host.Documents.Add("");
                System.Windows.Forms.Application.DoEvents();
                LayerStateButton[] buttons = StateButtons(h.Tab(0));
                bool[] buttonShowsLayer = new bool[16], tabShowsEnabled = new bool[16];
                for (int i = 0; i < 16; i++)
                {
                    // Each handler needs its own copy of the row index, because every closure
                    // shares the one for-loop variable i.
                    int row = i;
                    buttons[i].Paint += (s, e) => buttonShowsLayer[row] = buttons[row].layer != null;
                }
                h.Tabs.DrawItem += (s, e) => tabShowsEnabled[e.Index] = h.Tab(e.Index).Enabled;

                // The new document must repaint every state button with its layer, and redraw the
                // tabs with only tab 0 enabled.
                h.NewDocument();
                System.Windows.Forms.Application.DoEvents();
                Assert.All(buttonShowsLayer, Assert.True);
                Assert.Equal(new[] { true, false, false }, tabShowsEnabled.Take(3));
            }
        }

        [Fact]
        public void Panel_IsDisabledWithTwoPapers()
        {
            using (AddInHost h = new AddInHost())
            {
                // A document with two papers disables the panel; creating an ordinary document
                // afterwards enables it again.
                Document doc = h.Host.Documents.Open(DocumentFiles.Write("twopapers.rpcd", DocumentFiles.TwoPapers), false);
                Assert.False(h.Tabs.Enabled);
                h.NewDocument();
                Assert.True(h.Tabs.Enabled);
            }
        }

        [Fact]
        public void SwitchingTabsOnPaper_RecordsLeftGroupAndRestoresChosenGroup()
        {
            using (AddInHost h = new AddInHost())
            {
                Document doc = h.NewDocument(2);
                Assert.Equal(1, h.Tabs.SelectedIndex);
                // Calling the radio button's mouse-up handler on row 3 makes that row's layer
                // current, as a left click would.
                Invoke(h.Tab(1), "currentLayerRadioButton_MouseUp", Radios(h.Tab(1))[3], new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));
                Layer layer3 = h.Group(1).ChildLayers.ElementAt(3);
                Assert.True(layer3.IsCurrent);

                // Leaving tab 1 writes RC_LayerID(id) for layer 3 into group 1's description. Tab
                // 0 then makes its first layer and its linked layout current.
                h.Tabs.SelectedIndex = 0;
                Assert.Contains("RC_LayerID(" + layer3.ID + ")", h.Group(1).Description);
                Assert.Equal(h.Group(0).ChildLayers.First(), doc.LayerTable.CurrentLayer);
                Assert.Equal("Layout (Part 0)", doc.CurrentLayout.Name);

                // Returning to tab 1 restores layer 3 from the recorded ID rather than falling
                // back to the group's first layer.
                h.Tabs.SelectedIndex = 1;
                Assert.Equal(layer3, doc.LayerTable.CurrentLayer);
                Assert.Equal("Layout (Part 1)", doc.CurrentLayout.Name);

                // The tab control has no tab at index 5, so this selection is refused and the
                // selection stays on tab 1.
                h.Tabs.SelectedIndex = 5;
                Assert.Equal(1, h.Tabs.SelectedIndex);
            }
        }

        [Fact]
        public void SwitchingTabsOnPartTab_OnlyShowsTheMessage()
        {
            using (AddInHost h = new AddInHost())
            {
                Document doc = h.NewDocument(2);
                // With a part tab view active, tab changes are blocked. A mouse-down on tab 0 and
                // an Up key each show one message, answered with OK in that order, and the
                // selection stays on tab 1.
                h.Host.ActiveWindow.TabViews.Open(doc.Drawings.First(d => d.Name == "Part 1")).Activate();
                Rectangle tab0 = h.Tabs.GetTabRect(0);
                var messages = Answering(() =>
                {
                    Invoke(h.Panel, "layerGroupTabControl_MouseDown", h.Tabs, new MouseEventArgs(MouseButtons.Left, 1, tab0.X + 2, tab0.Y + 2, 0));
                    Invoke(h.Panel, "layerGroupTabControl_KeyUp", h.Tabs, new KeyEventArgs(Keys.Up));
                }, OK, OK);
                Assert.Equal(new[] { Res("layerGroupTabControl_MouseDown"), Res("layerGroupTabControl_KeyUp_Msg") }, messages);
                h.Tabs.SelectedIndex = 0;
                Assert.Equal(1, h.Tabs.SelectedIndex);
            }
        }

        [Fact]
        public void Rows_RadioSpaceAndDoubleClickMakeRowLayerCurrent()
        {
            using (AddInHost h = new AddInHost())
            {
                Document doc = h.NewDocument();
                LayerGroupsLayerControl tab = h.Tab(0);
                // Four inputs make a row current: mouse-up on the radio button, Space on the radio
                // button, and a double-click on the name label or on the number label. Both labels
                // use the same handler.
                Invoke(tab, "currentLayerRadioButton_MouseUp", Radios(tab)[4], new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));
                Assert.Equal("4", doc.LayerTable.CurrentLayer.Name);
                Invoke(tab, "currentLayerRadioButton_KeyUp", Radios(tab)[5], new KeyEventArgs(Keys.Space));
                Assert.Equal("5", doc.LayerTable.CurrentLayer.Name);
                Invoke(tab, "layerNameLabel_DoubleClick", Get<Label[]>(tab, "layerNameLabels")[6], EventArgs.Empty);
                Assert.Equal("6", doc.LayerTable.CurrentLayer.Name);
                Invoke(tab, "layerNameLabel_DoubleClick", Get<Label[]>(tab, "layerNumberLabels")[7], EventArgs.Empty);
                Assert.Equal("7", doc.LayerTable.CurrentLayer.Name);
                Assert.True(Radios(tab)[7].Checked);
            }
        }

        [Fact]
        public void StateButton_CyclesStatesButNotForCurrentLayer()
        {
            using (AddInHost h = new AddInHost())
            {
                h.NewDocument();
                LayerStateButton[] buttons = StateButtons(h.Tab(0));
                // Each click moves row 2's layer through the states in a cycle: edit, then lock,
                // then undisplay, then edit again.
                Layer layer = buttons[2].layer;
                buttons[2].PerformClick();
                Assert.Equal(ShapeState.@lock, layer.State);
                buttons[2].PerformClick();
                Assert.Equal(ShapeState.undisplay, layer.State);
                buttons[2].PerformClick();
                Assert.Equal(ShapeState.edit, layer.State);

                // Row 0 holds the current layer, so clicking its button leaves it in edit.
                buttons[0].PerformClick();
                Assert.Equal(ShapeState.edit, buttons[0].layer.State);
            }
        }

        [Fact]
        public void CurrentDrawingChangedOrPartTabActivated_SelectsLinkedTab()
        {
            using (AddInHost h = new AddInHost())
            {
                Document doc = h.NewDocument(2);
                // Choosing a group's linked layout selects that group's tab and makes a layer of
                // that group current.
                doc.CurrentLayout = h.Layout("Layout (Part 0)");
                Assert.Equal(0, h.Tabs.SelectedIndex);
                Assert.Equal(h.Group(0), doc.LayerTable.CurrentLayer.ParentLayer);

                // Activating a part tab view for Part 1's drawing selects tab 1 in the same way.
                h.Host.ActiveWindow.TabViews.Open(h.Layout("Layout (Part 1)").Drawing).Activate();
                Assert.Equal(1, h.Tabs.SelectedIndex);
                Assert.Equal(h.Group(1), doc.LayerTable.CurrentLayer.ParentLayer);

                // After saving and reopening with the part tab active, the panel still selects tab
                // 1.
                string path = Path.Combine(Path.GetTempPath(), "parttab.rpcd");
                doc.Save(path);
                Document reopened = h.Host.Documents.Open(path, false);
                Assert.Equal(RootPro.RootProCAD.UI.TabViewType.Part, h.Host.ActiveTabView.TabViewType);
                Assert.Equal("Part 1", reopened.CurrentDrawing.Name);
                Assert.Equal(1, h.Tabs.SelectedIndex);
            }
        }

        [Fact]
        public void Shapes_RepaintTabAndStateButtonsOfTheirLayers()
        {
            using (AddInHost h = new AddInHost())
            {
                Document doc = h.NewDocument();
                LayerStateButton[] buttons = StateButtons(h.Tab(0));
                int[] paints = new int[16];
                for (int i = 0; i < 16; i++)
                {
                    int row = i;
                    buttons[i].Paint += (s, e) => paints[row]++;
                }
                int tabPaints = 0;
                h.Tabs.DrawItem += (s, e) => tabPaints += e.Index == 0 ? 1 : 0;
                // Pending paints are flushed before the counters are reset, so only paints caused
                // by the shape changes are counted.
                System.Windows.Forms.Application.DoEvents();
                Array.Clear(paints, 0, 16);
                tabPaints = 0;

                // Putting a shape on row 3's layer marks that layer in use. Among rows 2 to 4 it
                // repaints only row 3, and it also redraws tab 0.
                Shape shape = doc.CurrentDrawing.Shapes.Add(new Shape { LayerID = buttons[3].layer.ID });
                System.Windows.Forms.Application.DoEvents();
                Assert.True(buttons[3].layer.IsInUse);
                // Math.Min caps each count at 1, because a button may paint more than once for one
                // change.
                Assert.Equal(new[] { 0, 1, 0 }, paints.Skip(2).Take(3).Select(p => Math.Min(p, 1)));
                Assert.True(tabPaints > 0);

                Array.Clear(paints, 0, 16);
                // Moving the shape repaints both the old row 3 and the new row 4, but not row 2.
                shape.LayerID = buttons[4].layer.ID;
                System.Windows.Forms.Application.DoEvents();
                Assert.Equal(new[] { 0, 1, 1 }, paints.Skip(2).Take(3).Select(p => Math.Min(p, 1)));
            }
        }

        /// <summary>What a tooltip's Draw handler paints when its event carries the text given.</summary>
        private static byte[] DrawnToolTip(object owner, string handler, ToolTip toolTip, Control control, string eventText)
        {
            // Paints into a 300 by 100 bitmap and returns the PNG bytes, so two results can be
            // compared as byte arrays. Equal arrays mean the handler drew the same picture
            // whatever text its event carried.
            using (Bitmap bitmap = new Bitmap(300, 100))
            using (Graphics g = Graphics.FromImage(bitmap))
            using (MemoryStream png = new MemoryStream())
            {
                Invoke(owner, handler, toolTip, new DrawToolTipEventArgs(g, null, control, new Rectangle(0, 0, 300, 100), eventText, SystemColors.Info, SystemColors.InfoText, SystemFonts.DefaultFont));
                bitmap.Save(png, System.Drawing.Imaging.ImageFormat.Png);
                return png.ToArray();
            }
        }

        [Fact]
        public void Tooltips_ShowGroupLayoutAndScaleOfTab_AndLayerNameOfRow()
        {
            using (AddInHost h = new AddInHost())
            {
                h.NewDocument();
                ToolTip groupToolTip = Get<ToolTip>(h.Panel, "groupToolTip");
                Rectangle tab0 = h.Tabs.GetTabRect(0);
                // The group tooltip's popup handler picks the tab under the cursor, so the cursor
                // is placed inside tab 0 first.
                Cursor.Position = h.Tabs.PointToScreen(new Point(tab0.X + 3, tab0.Y + 3));
                Invoke(h.Panel, "groupToolTip_Popup", groupToolTip, new PopupEventArgs(h.Tabs, h.Tabs, false, Size.Empty));
                string text = groupToolTip.GetToolTip(h.Tabs);
                Assert.Contains("Group 0", text);
                Assert.Contains("Part 0", text);
                Assert.Contains("Layout (Part 0)", text);
                Assert.Contains("1 / 1", text);
                // Mono hands Draw the text the tooltip held before Popup; the text Popup set is drawn.
                Assert.Equal(DrawnToolTip(h.Panel, "groupToolTip_Draw", groupToolTip, h.Tabs, text),
                             DrawnToolTip(h.Panel, "groupToolTip_Draw", groupToolTip, h.Tabs, "Layer groups"));

                LayerGroupsLayerControl tab = h.Tab(0);
                ToolTip layerToolTip = Get<ToolTip>(tab, "layerToolTip");
                Label number = Get<Label[]>(tab, "layerNumberLabels")[9];
                // With the cursor over a layer row, the group tooltip's popup is cancelled,
                // leaving that spot to the row tooltip.
                Cursor.Position = Get<Label[]>(tab, "layerNameLabels")[9].PointToScreen(new Point(2, 2));
                PopupEventArgs overRow = new PopupEventArgs(h.Tabs, h.Tabs, false, Size.Empty);
                Invoke(h.Panel, "groupToolTip_Popup", groupToolTip, overRow);
                Assert.True(overRow.Cancel);
                // The row tooltip text is a resource head text followed by the layer name, "9"
                // here. It is drawn the same whatever text its event carries.
                Invoke(tab, "layerToolTip_Popup", layerToolTip, new PopupEventArgs(number, number, false, Size.Empty));
                Assert.Equal(Res("layerNameLabelsToolTipHeadText") + "9", layerToolTip.GetToolTip(number));
                Assert.Equal(DrawnToolTip(tab, "layerToolTip_Draw", layerToolTip, number, layerToolTip.GetToolTip(number)),
                             DrawnToolTip(tab, "layerToolTip_Draw", layerToolTip, number, Res("layerNameLabelsToolTipHeadText")));
            }
        }
    }
}
