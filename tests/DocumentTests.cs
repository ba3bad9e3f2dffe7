using System.IO;
using System.Linq;
using RootPro.RootProCAD;
using Xunit;
using static RCAddInSelectLayerGroupCS.Tests.AddInHost;

namespace RCAddInSelectLayerGroupCS.Tests
{
    /// <summary>Jobs 20 and 21: opening a .jww document and saving.</summary>
    public class DocumentTests
    {
        [Fact]
        public void OpeningJww_LinksGroupsToPartsOfSameName()
        {
            using (AddInHost h = new AddInHost())
            {
                string path = DocumentFiles.Write("sample.jww", DocumentFiles.Linkable);
                // Answering fails unless exactly three modal forms open; they get Yes, OK and Yes
                // in turn.
                Answering(() => h.Host.Documents.Open(path, false), Yes, OK, Yes);

                Document doc = h.Doc;
                Layer a = h.Group(0), b = h.Group(1);
                // In the file data layer 3 is a0 of group A and layout 12 is "Layout A"; for group
                // B, 7 is the current layer b1 and 13 is "Layout B", placed after its own "note".
                Assert.Equal("RC_LayerID(3), RC_LayoutID(12)", a.Description);
                Assert.Equal("note, RC_LayerID(7), RC_LayoutID(13)", b.Description);
                Assert.All(doc.Drawings.OfType<Part>(), d => Assert.Equal(ShapeState.Visible, d.State));
                Assert.Equal(RootPro.RootProCAD.UI.TabViewType.Paper, Assert.Single(h.Host.ActiveWindow.TabViews).TabViewType);
                Assert.Equal("Layout B", doc.CurrentLayout.Name);
                Assert.Equal("b1", doc.LayerTable.CurrentLayer.Name);
                Assert.False(h.Host.Settings.SelectVisibleOnlyShape);
                Assert.False(doc.UndoManager.CanUndo);
                Assert.Equal(1, h.Tabs.SelectedIndex);
                Assert.Equal("Scale: 1 / 50", Get<System.Windows.Forms.Label>(h.Tab(1), "scaleLabel").Text);
            }
        }

        [Fact]
        public void OpeningJww_WithErrorsListsThem_NoAnswerLeavesItAsIs()
        {
            using (AddInHost h = new AddInHost())
            {
                string path = DocumentFiles.Write("twopapers.jww", DocumentFiles.TwoPapers);
                Assert.EndsWith(Res("checkDocumentErrMsg_1"), Answering(() => h.Host.Documents.Open(path, false), Yes, OK)[1]);
                Assert.DoesNotContain("RC_", h.Group(0).Description);

                // Answering No at the first form ends the opening there, so group A keeps the
                // file's empty description and part A stays Editable.
                Answering(() => h.Host.Documents.Open(DocumentFiles.Write("sample.jww", DocumentFiles.Linkable), false), No);
                Assert.Equal("", h.Group(0).Description);
                Assert.Equal(ShapeState.Editable, h.Doc.Drawings.ElementAt(1).State);
            }
        }

        [Fact]
        public void BeforeSave_RecordsCurrentLayerAndDropsLinkToMissingLayout()
        {
            using (AddInHost h = new AddInHost())
            {
                Document doc = h.NewDocument(2);
                Layer layer4 = h.Group(1).ChildLayers.ElementAt(4);
                doc.LayerTable.CurrentLayer = layer4;
                // Group 1's layout entry now names a layout that no longer exists.
                doc.Drawings.Remove(h.Layout("Layout (Part 1)").Drawing);
                Assert.Contains("RC_LayoutID", h.Group(1).Description);

                string path = Path.Combine(Path.GetTempPath(), "saved.rpcd");
                doc.Save(path);
                // The entry is in the saved text too, so the description is rewritten before the
                // file is written.
                Assert.Equal("RC_LayerID(" + layer4.ID + ")", h.Group(1).Description);
                Assert.Contains("RC_LayerID(" + layer4.ID + ")", File.ReadAllText(path));
            }
        }
    }
}
