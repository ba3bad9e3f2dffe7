/*
 * Drives the panel's drawing menu and group context menu through AddInHost: items are clicked by
 * field name, the tab index a right-click would store is set directly, and dialogs are answered
 * through Answering. The tests then check layer and drawing states, layouts, the RC_ entries in
 * group descriptions and the undo manager. Groups come from the add-in's own menu, so
 * NewDocument(n) gives n groups, "Group 0" onwards.
 */
using System.Linq;
using System.Windows.Forms;
using RootPro.RootProCAD;
using Xunit;
using static RCAddInSelectLayerGroupCS.Tests.AddInHost;

namespace RCAddInSelectLayerGroupCS.Tests
{
    /// <summary>Jobs 3, 4, 5, 10, 11, 12, 13 and 14: the drawing menu and the group context menu.</summary>
    public class MenuTests
    {
        [Fact]
        public void NewDocument_MakesGroup0WithLinkedPart0()
        {
            using (AddInHost h = new AddInHost())
            {
                // The host's new document holds two plain layers here; neither may be left behind.
                h.Host.NewDocument += (s, e) => e.Document.LayerTable.RootLayer.ChildLayers.AddLayer("1");
                Document doc = h.NewDocument();
                Layer group = Assert.Single(doc.LayerTable.RootLayer.ChildLayers);
                Assert.Equal("Group 0", group.Name);
                Assert.Equal("0123456789ABCDEF".Select(c => c.ToString()), group.ChildLayers.Select(l => l.Name));
                Assert.Equal(group.ChildLayers.First(), doc.LayerTable.CurrentLayer);
                Assert.Equal(new[] { "Paper", "Part 0" }, doc.Drawings.Select(d => d.Name));
                Layout layout = h.Layout("Layout (Part 0)");
                Assert.Equal("Part 0", layout.Drawing.Name);
                // The description lists the layer ID first and the layout ID second, separated by
                // a comma and a space.
                Assert.Equal("RC_LayerID(" + group.ChildLayers.First().ID + "), RC_LayoutID(" + layout.ID + ")", group.Description);
                Assert.False(doc.UndoManager.CanUndo);
                Assert.DoesNotContain(h.Host.ActiveWindow.TabViews, v => v.TabViewType == RootPro.RootProCAD.UI.TabViewType.Part);
            }
        }

        /// <summary>
        /// Adding a group from the paper view is expected to give it sixteen layers and a new part
        /// with its own linked layout, and to make that layout and a layer of the new group
        /// current.
        /// </summary>
        [Fact]
        public void AddLayerGroup_AddsNextGroupWithLinkedLayoutMadeCurrent()
        {
            using (AddInHost h = new AddInHost())
            {
                Document doc = h.NewDocument();
                // Calls the drop-down's opening handler by reflection, with a null sender, so the
                // item's Enabled state is refreshed as when the menu opens.
                Invoke(h.Panel, "drawingStripMenuItem_DropDownOpening", null, System.EventArgs.Empty);
                Assert.True(Get<ToolStripMenuItem>(h.Panel, "addLayerGroupToolStripMenuItem").Enabled);
                h.Click("addLayerGroupToolStripMenuItem");

                Layer group = h.Group(1);
                Assert.Equal("Group 1", group.Name);
                Assert.Equal(16, group.ChildLayers.Count);
                Layout layout = h.Layout("Layout (Part 1)");
                Assert.Equal("Part 1", layout.Drawing.Name);
                Assert.Contains("RC_LayoutID(" + layout.ID + ")", group.Description);
                Assert.Equal(layout, doc.CurrentLayout);
                Assert.Equal(group, doc.LayerTable.CurrentLayer.ParentLayer);
                Assert.Equal("Group 1", h.Tab(1).GetLayerGroupName());
            }
        }

        /// <summary>
        /// Checks three reasons for a disabled item in turn: sixteen groups, then fifteen groups
        /// with a part tab view active, then the first tab view again with a plain layer directly
        /// under the root.
        /// </summary>
        [Fact]
        public void AddLayerGroup_IsDisabledOffPaperOrWithSixteenGroupsOrPlainLayer()
        {
            using (AddInHost h = new AddInHost())
            {
                Document doc = h.NewDocument(16);
                ToolStripMenuItem item = Get<ToolStripMenuItem>(h.Panel, "addLayerGroupToolStripMenuItem");
                Invoke(h.Panel, "drawingStripMenuItem_DropDownOpening", null, System.EventArgs.Empty);
                Assert.False(item.Enabled);
                Assert.Equal("Group F", h.Group(15).Name);

                doc.LayerTable.RootLayer.ChildLayers.RemoveByID(h.Group(15).ID);
                h.Host.ActiveWindow.TabViews.Open(doc.Drawings.Last()).Activate();
                Invoke(h.Panel, "drawingStripMenuItem_DropDownOpening", null, System.EventArgs.Empty);
                Assert.False(item.Enabled);

                // Returns to the first tab view, opened before the part's, so only the plain
                // root-level layer is left to disable the item.
                h.Host.ActiveWindow.TabViews[0].Activate();
                doc.LayerTable.RootLayer.ChildLayers.AddLayer("plain");
                Invoke(h.Panel, "drawingStripMenuItem_DropDownOpening", null, System.EventArgs.Empty);
                Assert.False(item.Enabled);
            }
        }

        [Fact]
        public void CheckDocument_AsksThenReportsFirstErrorOrNoProblem()
        {
            using (AddInHost h = new AddInHost())
            {
                h.NewDocument();
                // For one group of sixteen layers the question is formatted with 16 and 16; Yes
                // leads to a second form saying there is no problem.
                Assert.Equal(new[] { string.Format(Res("checkDocumentMsg"), 16, 16), Res("checkDocumentNoProblem") },
                             Answering(() => h.Click("checkDocumentToolStripMenuItem"), Yes, OK));

                // Turning on a separate Y scale on the linked layout is expected to be reported
                // with the fourth error message.
                h.Layout("Layout (Part 0)").EnableScaleY = true;
                Assert.Equal(Res("checkDocumentErrMsg_4"), Answering(() => h.Click("checkDocumentToolStripMenuItem"), Yes, OK)[1]);
                // Answering No at the question ends the command; Answering would fail if a report
                // still opened.
                Answering(() => h.Click("checkDocumentToolStripMenuItem"), No);
            }
        }

        /// <summary>
        /// Each item acts on the clicked group's layers or, for the items named other, on the other
        /// group's; lock is expected to leave layers Visible rather than Editable.
        /// </summary>
        [Fact]
        public void GroupMenuLayers_SetStatesOfGroupOrOthers_AddLayer_Properties()
        {
            using (AddInHost h = new AddInHost())
            {
                Document doc = h.NewDocument(2);
                h.ClickGroupMenu(0, "lockLayerToolStripMenuItem");
                Assert.All(h.Group(0).ChildLayers, l => Assert.Equal(ShapeState.Visible, l.State));
                Assert.All(h.Group(1).ChildLayers, l => Assert.Equal(ShapeState.Editable, l.State));
                h.ClickGroupMenu(0, "otherUndisplayLayerToolStripMenuItem");
                Assert.All(h.Group(1).ChildLayers, l => Assert.Equal(ShapeState.Invisible, l.State));
                h.ClickGroupMenu(0, "editLayerToolStripMenuItem");
                Assert.All(h.Group(0).ChildLayers, l => Assert.Equal(ShapeState.Editable, l.State));
                h.ClickGroupMenu(1, "hideLayerToolStripMenuItem");
                Assert.All(h.Group(1).ChildLayers, l => Assert.True(l.Hide));
                h.ClickGroupMenu(0, "otherHideLayerOffToolStripMenuItem");
                Assert.All(h.Group(1).ChildLayers, l => Assert.False(l.Hide));

                Layer group = h.Group(1);
                // Removing one layer leaves group 1 with fifteen, so the add item has room for
                // exactly one; the second click must leave the count at sixteen.
                group.ChildLayers.RemoveByID(group.ChildLayers.Last().ID);
                h.ClickGroupMenu(1, "addLayerToolStripMenuItem");
                Assert.Equal(16, group.ChildLayers.Count);
                Assert.Equal(group.ChildLayers.Last(), doc.LayerTable.CurrentLayer);
                Assert.NotEqual("", group.ChildLayers.Last().Name);
                h.ClickGroupMenu(1, "addLayerToolStripMenuItem");
                Assert.Equal(16, group.ChildLayers.Count);

                // The properties item selects the group in the host's layer bar and shows the
                // properties bar.
                h.ClickGroupMenu(1, "layerGroupPropertyToolStripMenuItem");
                Assert.Equal(group, h.Host.LayerBar.SelectedNode);
                Assert.True(h.Host.PropertiesBar.Visible);
            }
        }

        /// <summary>
        /// Opens the group menu as a right-click over tab 0 would, so the menu's own opening code
        /// must find the tab and set checks and enabled items from Part 0's state.
        /// </summary>
        [Fact]
        public void GroupMenuOpening_ChecksDrawingStateAndEnablesItems()
        {
            using (AddInHost h = new AddInHost())
            {
                h.NewDocument(2);
                h.Layout("Layout (Part 0)").Drawing.State = ShapeState.Invisible;
                ContextMenuStrip menu = Get<ContextMenuStrip>(h.Panel, "groupContextMenuStrip");
                System.Drawing.Rectangle tab0 = h.Tabs.GetTabRect(0);
                // Puts the cursor three pixels inside tab 0's rectangle, in screen coordinates,
                // and opens the menu at that tab through OpenMenu, which also sets SourceControl.
                Cursor.Position = h.Tabs.PointToScreen(new System.Drawing.Point(tab0.X + 3, tab0.Y + 3));
                OpenMenu(menu, h.Tabs, tab0.Location);
                Assert.Equal(0, Get<int>(h.Panel, "contextMenuSelectTabIndex"));
                // Part 0 was made Invisible above, so the undisplay item is checked and the edit
                // item is not.
                Assert.True(Get<ToolStripMenuItem>(h.Panel, "undisplayLayoutToolStripMenuItem").Checked);
                Assert.False(Get<ToolStripMenuItem>(h.Panel, "editLayoutToolStripMenuItem").Checked);
                // Group 0 already holds sixteen layers, and adding a layer is expected to be
                // disabled.
                Assert.False(Get<ToolStripMenuItem>(h.Panel, "addLayerToolStripMenuItem").Enabled);
                Assert.True(Get<ToolStripMenuItem>(h.Panel, "deleteToolStripMenuItem").Enabled);
            }
        }

        /// <summary>
        /// The drawing items act on the part whose layout the clicked group links or, for the items
        /// named other, on the parts of the other groups.
        /// </summary>
        [Fact]
        public void GroupMenuDrawing_SetsLinkedOrOtherDrawings_Printable_Properties()
        {
            using (AddInHost h = new AddInHost())
            {
                h.NewDocument(3);
                Drawing part0 = h.Layout("Layout (Part 0)").Drawing;
                Drawing part1 = h.Layout("Layout (Part 1)").Drawing;
                Drawing part2 = h.Layout("Layout (Part 2)").Drawing;
                h.ClickGroupMenu(0, "undisplayLayoutToolStripMenuItem");
                Assert.Equal(ShapeState.Invisible, part0.State);
                h.ClickGroupMenu(0, "otherLockDrawingToolStripMenuItem");
                // Locking the others sets part 1 and part 2 Visible and leaves part 0 Invisible.
                Assert.Equal(new[] { ShapeState.Invisible, ShapeState.Visible, ShapeState.Visible }, new[] { part0.State, part1.State, part2.State });
                h.ClickGroupMenu(1, "editLayoutToolStripMenuItem");
                Assert.Equal(ShapeState.Editable, part1.State);

                // The print item toggles the part's Printable flag, so two clicks restore it.
                h.ClickGroupMenu(2, "printDrawingToolStripMenuItem");
                Assert.False(part2.Printable);
                h.ClickGroupMenu(2, "printDrawingToolStripMenuItem");
                Assert.True(part2.Printable);

                h.ClickGroupMenu(2, "layoutPropertyToolStripMenuItem");
                // The layout properties item selects the linked layout itself, not its drawing, in
                // the host's drawing bar.
                Assert.Equal(h.Layout("Layout (Part 2)"), h.Host.DrawingBar.SelectedNode);
            }
        }

        /// <summary>
        /// The rename dialog offers group, drawing and layout names; only the first two are changed
        /// here, so the layout keeps the name it was prefilled with.
        /// </summary>
        [Fact]
        public void EditGroupName_RenamesGroupDrawingAndLayoutInOneUndoUnit()
        {
            using (AddInHost h = new AddInHost())
            {
                Document doc = h.NewDocument();
                string prefilled = null;
                Answering(() => h.ClickGroupMenu(0, "editGroupNameToolStripMenuItem"), f =>
                {
                    prefilled = f.Controls.Find("layoutNameTextBox", true)[0].Text;
                    Fill(("groupNameTextBox", "Walls"), ("drawingNameTextBox", "Walls part"))(f);
                });
                Assert.Equal("Layout (Part 0)", prefilled);
                Assert.Equal("Walls", h.Group(0).Name);
                Assert.Equal("Walls part", h.Layout("Layout (Part 0)").Drawing.Name);
                // The tab label follows the new group name, and the rename leaves the document
                // with something to undo.
                Assert.Equal("Walls", Get<Label>(h.Tab(0), "layerGroupNameLabel").Text);
                Assert.True(doc.UndoManager.CanUndo);
            }
        }

        /// <summary>
        /// First unlinks group 0 through the group menu, then links it again through the button on
        /// its tab with a 1 / 50 scale.
        /// </summary>
        [Fact]
        public void DrawingLayoutSetting_LinksWithScale_OrUnlinksToPaper()
        {
            using (AddInHost h = new AddInHost())
            {
                Document doc = h.NewDocument(2);
                h.Tabs.SelectedIndex = 0;
                string[] offered = null;
                // Index 0 is the entry for no link, whose text the test leaves open; a second form
                // then informs of the unlinking.
                var messages = Answering(() => h.ClickGroupMenu(0, "drawinglayoutSettingToolStripMenuItem"), f =>
                {
                    ComboBox combo = (ComboBox)f.Controls.Find("layoutComboBox", true)[0];
                    offered = combo.Items.Cast<object>().Select(i => i.ToString()).ToArray();
                    combo.SelectedIndex = 0;
                    OK(f);
                }, OK);
                // Besides the no-link entry only Layout (Part 0) is offered; Layout (Part 1),
                // linked to group 1, is left out.
                Assert.Equal(new[] { "none", "Layout (Part 0)" }, offered.Select(o => o.StartsWith("(") || o == "none" ? "none" : o));
                Assert.Equal(Res("interlockingDrawinglayoutSetting_InformationMsg_1"), messages[1]);
                Assert.DoesNotContain("RC_LayoutID", h.Group(0).Description);
                // Without a link the current layout is one on the paper drawing itself, and the
                // tab shows no layout name.
                Assert.Equal(doc.Drawings.First(), doc.CurrentLayout.Drawing);
                Assert.Equal("", h.Tab(0).GetInterlockingDrawingLayoutName());

                // Linking through the tab's button opens a single form; no information message
                // follows.
                Answering(() => Get<Button>(h.Tab(0), "drawinglayoutSettingButton").PerformClick(), f =>
                {
                    ((ComboBox)f.Controls.Find("layoutComboBox", true)[0]).SelectedItem = "Layout (Part 0)";
                    Fill(("numeratorTextBox", "1"), ("denominatorTextBox", "50"))(f);
                });
                Layout layout = h.Layout("Layout (Part 0)");
                Assert.Contains("RC_LayoutID(" + layout.ID + ")", h.Group(0).Description);
                Assert.Equal(50, layout.ScaleXDenominator);
                Assert.Equal(layout, doc.CurrentLayout);
                Assert.Equal("Scale: 1 / 50", Get<Label>(h.Tab(0), "scaleLabel").Text);
            }
        }

        /// <summary>
        /// Group 0 keeps only its layer entry, so selecting its tab makes d1 current but leaves
        /// Layout (Part 1), made current when group 1 was added, in place.
        /// </summary>
        [Fact]
        public void DrawingLayoutSetting_OnUnlinkedSelectedGroup_StaysOnThatGroup()
        {
            using (AddInHost h = new AddInHost())
            {
                Document doc = h.NewDocument(2);
                Layer d1 = h.Group(0).ChildLayers.ElementAt(1);
                h.Group(0).Description = "RC_LayerID(" + d1.ID + ")";
                // Adds Layout Spare on the paper for a new part drawing Spare, a layout no group
                // links.
                doc.Drawings.First().Layouts.Add("Layout Spare", doc.Drawings.AddPart("Spare"));
                h.Tabs.SelectedIndex = 0;
                Assert.Equal(d1, doc.LayerTable.CurrentLayer);
                Assert.Equal("Layout (Part 1)", doc.CurrentLayout.Name);

                Answering(() => h.ClickGroupMenu(0, "drawinglayoutSettingToolStripMenuItem"), f =>
                {
                    ((ComboBox)f.Controls.Find("layoutComboBox", true)[0]).SelectedItem = "Layout Spare";
                    Fill(("numeratorTextBox", "3"), ("denominatorTextBox", "4"))(f);
                });
                // A 3 / 4 scale is stored with denominator 4; linking moves the current layout to
                // Layout Spare without changing the current layer or the selected tab.
                Assert.Equal(4, h.Layout("Layout Spare").ScaleXDenominator);
                Assert.Equal(d1, doc.LayerTable.CurrentLayer);
                Assert.Equal("Layout Spare", doc.CurrentLayout.Name);
                Assert.Equal(0, h.Tabs.SelectedIndex);
            }
        }

        /// <summary>
        /// Both a numerator that is not a number and a zero denominator are expected to leave the 1
        /// / 1 scale, the description and the undo manager as they were.
        /// </summary>
        [Theory]
        [InlineData("x", "1")]
        [InlineData("1", "0")]
        public void DrawingLayoutSetting_ScaleNotANumberOrNotAboveZero_ChangesNothing(string numerator, string denominator)
        {
            using (AddInHost h = new AddInHost())
            {
                Document doc = h.NewDocument();
                string description = h.Group(0).Description;
                // Only the dialog itself opens; Answering would fail on any message box after it.
                Answering(() => h.ClickGroupMenu(0, "drawinglayoutSettingToolStripMenuItem"),
                          Fill(("numeratorTextBox", numerator), ("denominatorTextBox", denominator)));
                Assert.Equal(1, h.Layout("Layout (Part 0)").ScaleXDenominator);
                Assert.Equal(1, h.Layout("Layout (Part 0)").ScaleXNumerator);
                Assert.Equal(description, h.Group(0).Description);
                Assert.False(doc.UndoManager.CanUndo);
            }
        }

        /// <summary>
        /// No keeps both groups; Yes removes the group with its linked part and moves the current
        /// layer, which adding group 1 placed there, into group 0.
        /// </summary>
        [Fact]
        public void DeleteGroup_AsksThenRemovesGroupAndLinkedPart_MovingCurrentLayer()
        {
            using (AddInHost h = new AddInHost())
            {
                Document doc = h.NewDocument(2);
                Layer group1 = h.Group(1);
                Answering(() => h.ClickGroupMenu(1, "deleteToolStripMenuItem"), No);
                Assert.Equal(2, doc.LayerTable.RootLayer.ChildLayers.Count);

                Answering(() => h.ClickGroupMenu(1, "deleteToolStripMenuItem"), Yes);
                Assert.Equal(new[] { "Group 0" }, doc.LayerTable.RootLayer.ChildLayers.Select(l => l.Name));
                Assert.DoesNotContain(doc.Drawings, d => d.Name == "Part 1");
                Assert.Equal(h.Group(0), doc.LayerTable.CurrentLayer.ParentLayer);

                // The last group is expected to stay; the click runs outside Answering, so a modal
                // form opening here would block the test.
                h.ClickGroupMenu(0, "deleteToolStripMenuItem");
                Assert.Single(doc.LayerTable.RootLayer.ChildLayers);
            }
        }

        /// <summary>
        /// A layer used by a master draw component's shape, or by a shape inside a draw group on
        /// the paper, makes the delete refused with a message naming the group, shown with no
        /// delete question.
        /// </summary>
        [Fact]
        public void DeleteGroup_RefusesGroupUsedByComponentOrDrawGroup()
        {
            using (AddInHost h = new AddInHost())
            {
                Document doc = h.NewDocument(2);
                Layer layer = h.Group(0).ChildLayers.ElementAt(2);
                doc.MasterDrawComponents.Add().Shapes.Add(new Shape { LayerID = layer.ID });
                Assert.Equal(new[] { string.Format(Res("dontDeleteDrawComponentLayerMsg"), "Group 0") },
                             Answering(() => h.ClickGroupMenu(0, "deleteToolStripMenuItem"), OK));

                DrawGroupShape drawGroup = new DrawGroupShape();
                drawGroup.Shapes.Add(new Shape { LayerID = h.Group(1).ChildLayers.First().ID });
                doc.Drawings.First().Shapes.Add(drawGroup);
                Assert.Equal(new[] { string.Format(Res("dontDeleteDrawGroupLayerMsg"), "Group 1") },
                             Answering(() => h.ClickGroupMenu(1, "deleteToolStripMenuItem"), OK));
                Assert.Equal(2, doc.LayerTable.RootLayer.ChildLayers.Count);
            }
        }
    }
}
