/*
 * These tests drive the context menu of a layer row. OpenMenu opens the menu at a row's state
 * button, and ClickRowMenu clicks a named menu item for a given tab and row. The tests then check
 * layer states, flags, the current layer and the host's layer bar. Dialogs that a menu item opens
 * are answered through Answering.
 */
using System.Linq;
using System.Windows.Forms;
using RootPro.RootProCAD;
using Xunit;
using static RCAddInSelectLayerGroupCS.Tests.AddInHost;

namespace RCAddInSelectLayerGroupCS.Tests
{
    /// <summary>Jobs 17, 18 and 19: the layer row context menu.</summary>
    public class RowMenuTests
    {
        [Fact]
        public void RowMenu_ChecksShowStateWhenOpened()
        {
            using (AddInHost h = new AddInHost())
            {
                h.NewDocument();
                LayerStateButton button = Get<LayerStateButton[]>(h.Tab(0), "layerStateButtons")[3];
                button.layer.State = ShapeState.@lock;
                button.layer.Hide = true;
                button.layer.Printable = false;
                // Opening the menu at row 3's button records 3 as the menu's row. The checks then
                // show that row's layer: lock and hide are checked, while print, edit, undisplay
                // and current are not.
                OpenMenu(Get<ContextMenuStrip>(h.Tab(0), "layerContextMenuStrip"), button, System.Drawing.Point.Empty);

                Assert.Equal(3, Get<int>(h.Tab(0), "lastContextMenuSelectLayerIndex"));
                ToolStripMenuItem Item(string name) => Get<ToolStripMenuItem>(h.Tab(0), name);
                Assert.Equal(new[] { false, true, false, false, true, false },
                             new[] { "editLayerToolStripMenuItem", "lockLayerToolStripMenuItem", "undisplayLayerToolStripMenuItem",
                                     "currentLayerToolStripMenuItem", "hideLayerToolStripMenuItem", "printLayerToolStripMenuItem" }.Select(n => Item(n).Checked));
                // Row 3 is not the current layer, so Delete stays enabled.
                Assert.True(Item("deleteToolStripMenuItem").Enabled);
            }
        }

        [Fact]
        public void RowMenu_SetsStatesOfRowOrOtherLayers_Current_Properties()
        {
            using (AddInHost h = new AddInHost())
            {
                // Two groups are used so the "other" items can be seen to reach layers outside the
                // row's own group.
                Document doc = h.NewDocument(2);
                h.Tabs.SelectedIndex = 0;
                Layer layer = h.Group(0).ChildLayers.ElementAt(2);
                h.ClickRowMenu(0, 2, "undisplayLayerToolStripMenuItem");
                Assert.Equal(ShapeState.undisplay, layer.State);
                h.ClickRowMenu(0, 2, "lockLayerToolStripMenuItem");
                Assert.Equal(ShapeState.@lock, layer.State);
                h.ClickRowMenu(0, 2, "hideLayerToolStripMenuItem");
                Assert.True(layer.Hide);
                h.ClickRowMenu(0, 2, "printLayerToolStripMenuItem");
                Assert.False(layer.Printable);
                h.ClickRowMenu(0, 2, "editLayerToolStripMenuItem");
                Assert.Equal(ShapeState.edit, layer.State);

                // "Other" lock sets every layer in every group except the row's own, which stays
                // in edit.
                h.ClickRowMenu(0, 2, "otherLockLayerToolStripMenuItem");
                Assert.All(doc.LayerTable.RootLayer.ChildLayers.SelectMany(g => g.ChildLayers).Where(l => l != layer),
                           l => Assert.Equal(ShapeState.@lock, l.State));
                Assert.Equal(ShapeState.edit, layer.State);
                h.ClickRowMenu(0, 2, "otherHideLayerToolStripMenuItem");
                Assert.True(h.Group(1).ChildLayers.First().Hide);

                // "Current" makes the row's layer current, and "property" selects that layer in
                // the host's layer bar.
                h.ClickRowMenu(0, 2, "currentLayerToolStripMenuItem");
                Assert.Equal(layer, doc.LayerTable.CurrentLayer);
                h.ClickRowMenu(0, 2, "layerPropertyToolStripMenuItem");
                Assert.Equal(layer, h.Host.LayerBar.SelectedNode);
            }
        }

        [Fact]
        public void DeleteLayer_RefusesCurrentComponentAndDrawGroupLayers_AsksWhenShapesUseIt()
        {
            using (AddInHost h = new AddInHost())
            {
                Document doc = h.NewDocument();
                Layer[] layers = h.Group(0).ChildLayers.ToArray();
                // Layer 1 is used by a master draw component, layer 2 inside a draw group, and
                // layer 3 by a plain shape. Layer 0 is current.
                doc.MasterDrawComponents.Add().Shapes.Add(new Shape { LayerID = layers[1].ID });
                DrawGroupShape drawGroup = new DrawGroupShape();
                drawGroup.Shapes.Add(new Shape { LayerID = layers[2].ID });
                doc.CurrentDrawing.Shapes.Add(drawGroup);
                doc.CurrentDrawing.Shapes.Add(new Shape { LayerID = layers[3].ID });

                // Each refusal message is formatted with the layer's name, and it is answered with
                // OK without deleting anything.
                Assert.Equal(string.Format(Res("dontDeleteCurrentLayerMsg"), "0"), Answering(() => h.ClickRowMenu(0, 0, "deleteToolStripMenuItem"), OK)[0]);
                Assert.Equal(string.Format(Res("dontDeleteDrawComponentLayerMsg"), "1"), Answering(() => h.ClickRowMenu(0, 1, "deleteToolStripMenuItem"), OK)[0]);
                Assert.Equal(string.Format(Res("dontDeleteDrawGroupLayerMsg"), "2"), Answering(() => h.ClickRowMenu(0, 2, "deleteToolStripMenuItem"), OK)[0]);
                // For a layer in use the handler asks first; answering No keeps all sixteen
                // layers.
                Assert.Contains(Res("deleteUseLayerQuestion"), Answering(() => h.ClickRowMenu(0, 3, "deleteToolStripMenuItem"), No)[0]);
                Assert.Equal(16, h.Group(0).ChildLayers.Count);

                // Answering Yes deletes "3", which moves "4" into row 3. "4" has no shapes, so it
                // is deleted with no dialog, and row 3 then shows "5".
                Answering(() => h.ClickRowMenu(0, 3, "deleteToolStripMenuItem"), Yes);
                h.ClickRowMenu(0, 3, "deleteToolStripMenuItem");
                Assert.DoesNotContain(h.Group(0).ChildLayers, l => l.Name == "3" || l.Name == "4");
                Assert.Equal("5", Get<Label[]>(h.Tab(0), "layerNameLabels")[3].Text);
            }
        }

        [Fact]
        public void RenameLayer_PrefillsName_UnchangedNameChangesNothing()
        {
            using (AddInHost h = new AddInHost())
            {
                Document doc = h.NewDocument();
                string prefilled = null;
                // The responder reads the name box of the rename dialog and confirms it unchanged.
                // With no change, nothing is added to the undo history.
                Answering(() => h.ClickRowMenu(0, 4, "editlyaerNameToolStripMenuItem"), f =>
                {
                    prefilled = f.Controls.Find("nameTextBox", true)[0].Text;
                    OK(f);
                });
                Assert.Equal("4", prefilled);
                Assert.False(doc.UndoManager.CanUndo);

                // Entering a new name renames the layer, updates the row label, and makes the
                // change undoable.
                Answering(() => h.ClickRowMenu(0, 4, "editlyaerNameToolStripMenuItem"), Fill(("nameTextBox", "Walls")));
                Assert.Equal("Walls", h.Group(0).ChildLayers.ElementAt(4).Name);
                Assert.Equal("Walls", Get<Label[]>(h.Tab(0), "layerNameLabels")[4].Text);
                Assert.True(doc.UndoManager.CanUndo);
            }
        }
    }
}
