/*
 * Unit tests for the add-in's rules: reading and writing an ID item in a layer group description,
 * the ten document-check errors, when a group may be deleted, picking a replacement layer from
 * another group, finding a free group or drawing name, and saving and loading settings. Most tests
 * build their own document, while the error and settings tests go through an AddInHost. Expected
 * values are worked examples of each rule, so changing a rule means updating the matching
 * InlineData rows.
 */
using System.Linq;
using System.Reflection;
using RootPro.RootProCAD;
using Xunit;
using static RCAddInSelectLayerGroupCS.Tests.AddInHost;

namespace RCAddInSelectLayerGroupCS.Tests
{
    /// <summary>The rules the jobs rest on: group descriptions, the document check, deletion, names and settings.</summary>
    public class RuleTests
    {
        /// <summary>
        /// Each call starts a new Application and document, so no two test cases share a layer
        /// table.
        /// </summary>
        private static Layer NewGroup(string description)
        {
            Layer group = new RootPro.RootProCAD.Application().Documents.Add("").LayerTable.RootLayer.ChildLayers.AddLayerGroup("G");
            group.Description = description;
            return group;
        }

        /// <summary>
        /// The ID is read from a comma-separated item anywhere in the description. An item with a
        /// non-number inside, or with no closing parenthesis, counts as absent and gives -1.
        /// </summary>
        [Theory]
        [InlineData("", -1)]
        [InlineData("RC_LayoutID(x)", -1)]
        [InlineData("RC_LayoutID(7", -1)]
        [InlineData("RC_LayoutID(7), note", 7)]
        [InlineData("RC_LayerID(3), RC_LayoutID(8), note", 8)]
        [InlineData("note, RC_LayoutID(9)", 9)]
        public void GetIdFromDescription_FindsItemOrGivesMinusOne(string description, int id)
        {
            Assert.Equal(id, RootProCADUserControl.GetIdFromLayerGroupDescription(NewGroup(description), "RC_LayoutID", out _, out _));
        }

        /// <summary>
        /// Setting an ID removes the old item and appends the new one at the end, so
        /// "RC_LayoutID(7), note" with 9 becomes "note, RC_LayoutID(9)". An ID of -1 only removes
        /// the item, and setting the ID already stored leaves the text unchanged.
        /// </summary>
        [Theory]
        [InlineData("", 5, "RC_LayoutID(5)")]
        [InlineData("RC_LayoutID(7), note", 9, "note, RC_LayoutID(9)")]
        [InlineData("RC_LayerID(3), RC_LayoutID(7), note", 9, "RC_LayerID(3), note, RC_LayoutID(9)")]
        [InlineData("note, RC_LayoutID(7)", -1, "note")]
        [InlineData("note, RC_LayoutID(7)", 7, "note, RC_LayoutID(7)")]
        public void SetIdToDescription_ReplacesAppendsOrRemovesItem(string description, int id, string expected)
        {
            Layer group = NewGroup(description);
            RootProCADUserControl.SetIdToLayerGroupDescription(group, "RC_LayoutID", id);
            Assert.Equal(expected, group.Description);
        }

        [Theory]
        [InlineData(1)]
        [InlineData(2)]
        [InlineData(3)]
        [InlineData(4)]
        [InlineData(5)]
        [InlineData(6)]
        [InlineData(7)]
        [InlineData(8)]
        [InlineData(9)]
        [InlineData(10)]
        public void IsConvertableDocument_ReportsEachError(int error)
        {
            using (AddInHost h = new AddInHost())
            {
                Document doc = h.NewDocument();
                Layer group = h.Group(0);
                Layout layout = h.Layout("Layout (Part 0)");
                Paper paper = doc.Drawings.OfType<Paper>().Single();
                // Each case spoils a valid one-group, one-layout document in a single way, so the
                // check must report that error number and no other.
                switch (error)
                {
                    case 1: doc = h.Host.Documents.Open(DocumentFiles.Write("twopapers.rpcd", DocumentFiles.TwoPapers), false); break;
                    // The second file is the two-paper file with every line mentioning Paper
                    // dropped, which leaves a document without a paper.
                    case 2: doc = h.Host.Documents.Open(DocumentFiles.Write("nopaper.rpcd", DocumentFiles.TwoPapers.Where(l => !l.Contains("Paper")).ToArray()), false); break;
                    case 3: paper.Layouts.Add("again", layout.Drawing); break;
                    case 4: layout.EnableScaleY = true; break;
                    case 5: layout.Angle = 30; break;
                    case 6: doc.LayerTable.RootLayer.ChildLayers.AddLayer("plain"); break;
                    case 7: group.ChildLayers.AddLayerGroup("nested"); break;
                    case 8: group.ChildLayers.AddLayer("G"); break;
                    // Sixteen more groups are added here on top of the one from Group(0).
                    case 9: for (int i = 0; i < 16; i++) doc.LayerTable.RootLayer.ChildLayers.AddLayerGroup("more"); break;
                    case 10:
                        // The same group layer is used both on the paper and inside the layout's
                        // drawing.
                        paper.Shapes.Add(new Shape { LayerID = group.ChildLayers.First().ID });
                        layout.Drawing.Shapes.Add(new Shape { LayerID = group.ChildLayers.First().ID });
                        break;
                }
                object[] args = { doc, null };
                // The method is private, so it is called through reflection. Its out parameter
                // comes back in args[1] after Invoke.
                bool convertable = (bool)typeof(RootProCADUserControl).GetMethod("IsConvertableDocument", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(h.Panel, args);
                Assert.False(convertable);
                // Each expected message is formatted with 16, whatever the error number.
                Assert.Equal(string.Format(Res("checkDocumentErrMsg_" + error), 16), args[1]);
            }
        }

        [Fact]
        public void IsDeleteableLayer_GroupHoldingCurrentLayer_OnlyWhenGroupsAreChecked()
        {
            Document doc = new RootPro.RootProCAD.Application().Documents.Add("");
            Layer group = doc.LayerTable.RootLayer.ChildLayers.AddLayerGroup("G");
            doc.LayerTable.CurrentLayer = group.ChildLayers.AddLayer("a");
            // With the third argument true, a group holding the current layer may not be deleted.
            // With it false, the same group passes.
            Assert.False(AddInTools.IsDeleteableLayer(doc, group, true, false));
            Assert.True(AddInTools.IsDeleteableLayer(doc, group, false, false));
        }

        [Fact]
        public void FindOtherLayerGroupsLayer_TakesNearestEarlierGroupElseNextOne()
        {
            Document doc = new RootPro.RootProCAD.Application().Documents.Add("");
            LayerCollection root = doc.LayerTable.RootLayer.ChildLayers;
            Layer a = root.AddLayerGroup("A"), b = root.AddLayerGroup("B"), self = root.AddLayerGroup("self"), c = root.AddLayerGroup("C");
            a.ChildLayers.AddLayer("a");
            b.ChildLayers.AddLayerGroup("nested");
            Layer b1 = b.ChildLayers.AddLayer("b");
            Layer c1 = c.ChildLayers.AddLayer("c");
            // For self, B is the nearest earlier group. Its nested group is skipped and its plain
            // layer b is returned.
            Assert.Equal(b1, AddInTools.FindOtherLayerGroupsLayer(doc.LayerTable, self));
            // A has no earlier group, so the next one, B, supplies the layer. A's own layer a is
            // not used.
            Assert.Equal(b1, AddInTools.FindOtherLayerGroupsLayer(doc.LayerTable, a));
            root.RemoveByID(a.ID);
            root.RemoveByID(b.ID);
            Assert.Equal(c1, AddInTools.FindOtherLayerGroupsLayer(doc.LayerTable, self));
            root.RemoveByID(c.ID);
            Assert.Null(AddInTools.FindOtherLayerGroupsLayer(doc.LayerTable, self));
        }

        [Fact]
        public void NewNames_SkipTakenNamesInHex_AndGiveEmptyWhenAllAreTaken()
        {
            Document doc = new RootPro.RootProCAD.Application().Documents.Add("");
            LayerCollection root = doc.LayerTable.RootLayer.ChildLayers;
            foreach (string name in new[] { "Group 0", "Group 2" })
                root.AddLayerGroup(name);
            root.AddLayer("Group 1");
            // Group 1 exists only as a plain layer, so it is still free as a group name. The test
            // therefore expects only group names to count as taken.
            Assert.Equal("Group 1", AddInTools.GetNewLayerGroupName(doc.LayerTable, 16));
            // A limit of 1 tries only Group 0, which is taken, so the result is empty.
            Assert.Equal("", AddInTools.GetNewLayerGroupName(doc.LayerTable, 1));

            for (int i = 0; i < 10; i++)
                doc.Drawings.AddPart("Part " + i);
            // Parts 0 to 9 are taken, and counting on in hex gives Part A. With a limit of 10,
            // every candidate is taken and the result is empty.
            Assert.Equal("Part A", AddInTools.GetNewDrawingName(doc.Drawings, 16));
            Assert.Equal("", AddInTools.GetNewDrawingName(doc.Drawings, 10));
        }

        [Fact]
        public void Settings_RoundTripThroughTheFile()
        {
            using (AddInHost h = new AddInHost())
            {
                h.AddIn.SaveAddInSettings(new AppAddIn.AddInSettings { compactFormMode = true, rootProCADVisualStyle = false });
                Assert.True(h.AddIn.LoadAddInSettings(out AppAddIn.AddInSettings loaded));
                Assert.True(loaded.compactFormMode);
                Assert.False(loaded.rootProCADVisualStyle);
                // rootProCADDisplayFont was never set before saving, so this expects its default
                // to come back as true.
                Assert.True(loaded.rootProCADDisplayFont);
            }
        }
    }
}
