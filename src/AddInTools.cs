/*
 * Static helpers for a RootProCAD add-in that read the active tab view and query a document's
 * layer tree, drawings, layouts and shapes. IsDeleteableLayer runs IsCurrentLayer,
 * IsComponentDefineIDUsingLayer and IsUsedDrawGroupLayer in that order, stops at the first hit and
 * can show a warning box. CheckAndQuestionDeleteUseLayerShape separately asks the user when
 * drawing shapes still use the layer. Several checks treat a layer group as in use when any
 * descendant layer is. The name generators count upward in hexadecimal until they find an unused
 * name, and no state is kept between calls.
 */
using System;
using System.Windows.Forms;

namespace RCAddInSelectLayerGroupCS
{
    public class AddInTools
    {
        /// <summary>
        /// Returns Empty when there is no active window or no active tab view, so callers can
        /// compare the result against Paper and the other values without checking for null
        /// themselves.
        /// </summary>
        static public RC_TabViewType GetActiveTabViewType(AppAddIn app)
        {
            RC_TabViewType tabViewType = RC_TabViewType.RC_TabViewType_Empty;
            if (app.ActiveWindow == null)
                return tabViewType;

            RootPro.RootProCAD.UI.TabView activeTabView = app.ActiveWindow.ActiveTabView;
            if (activeTabView == null)
                return tabViewType;

            RootPro.RootProCAD.UI.TabViewType tabType = activeTabView.TabViewType;
            // A Layout tab maps to Paper, a Drawing tab to Part, a draw-component tab to DrawComponent
            // and a Layer tab to LayerView. Any other type keeps the Empty value set above.
            if (tabType == RootPro.RootProCAD.UI.TabViewType.TabViewType_Layout)
                tabViewType = RC_TabViewType.RC_TabViewType_Paper;
            else if (tabType == RootPro.RootProCAD.UI.TabViewType.TabViewType_Drawing)
                tabViewType = RC_TabViewType.RC_TabViewType_Part;
            else if (tabType == RootPro.RootProCAD.UI.TabViewType.TabViewType_DrawComponent)
                tabViewType = RC_TabViewType.RC_TabViewType_DrawComponent;
            else if (tabType == RootPro.RootProCAD.UI.TabViewType.TabViewType_Layer)
                tabViewType = RC_TabViewType.RC_TabViewType_LayerView;

            return tabViewType;
        }

        /// <summary>
        /// Tab kinds used by the add-in. Empty (0) covers three cases: no window, no tab view, or a
        /// host tab type that GetActiveTabViewType does not map.
        /// </summary>
        public enum RC_TabViewType
        {
            RC_TabViewType_Empty = 0,
            RC_TabViewType_Paper = 1,
            RC_TabViewType_Part = 2,
            RC_TabViewType_DrawComponent = 3,
            RC_TabViewType_LayerView = 4
        }

        /// <summary>
        /// The first failing check decides both the false result and the one message shown, and
        /// later checks are not run. With showMessage false it is a silent test. Shapes placed
        /// directly in drawings are not examined here; CheckAndQuestionDeleteUseLayerShape asks
        /// about those.
        /// </summary>
        static public bool IsDeleteableLayer(RootPro.RootProCAD.Document doc, RootPro.RootProCAD.Layer layer, bool checkCurrentLayerInGroup = true, bool showMessage = true)
        {
            if (IsCurrentLayer(doc, layer, checkCurrentLayerInGroup))
            {
                if (showMessage)
                {
                    string msg = "";
                    // For a group, the current layer may be any descendant, so the group message
                    // names no layer. For a plain layer, the layer's name fills the placeholder in
                    // the format string.
                    if (!layer.IsGroup)
                        msg = string.Format(Properties.Resources.dontDeleteCurrentLayerMsg, layer.Name);                    
                    else
                        msg = Properties.Resources.dontDeleteLayerGroupMsg;
                    MessageBox.Show(msg, Properties.Resources.addInProgramName,
                                            MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }               
                return false;
            }

            if (IsComponentDefineIDUsingLayer(doc, layer))
            {
                if (showMessage)
                {
                    MessageBox.Show(string.Format(Properties.Resources.dontDeleteDrawComponentLayerMsg, layer.Name), Properties.Resources.addInProgramName,
                                            MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                return false;
            }

            if (IsUsedDrawGroupLayer(doc, layer))
            {
                if (showMessage)
                {
                    MessageBox.Show(string.Format(Properties.Resources.dontDeleteDrawGroupLayerMsg, layer.Name), Properties.Resources.addInProgramName,
                                            MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                return false;
            }


            return true;
        }

        /// <summary>
        /// Returns true when no drawing shape uses the layer or when the user answers Yes. Button2
        /// (No) is the default button, so pressing Enter cancels. withoutDrawGroup is false here,
        /// so shapes inside draw groups also trigger the question.
        /// </summary>
        static public bool CheckAndQuestionDeleteUseLayerShape(RootPro.RootProCAD.Document doc, RootPro.RootProCAD.Layer layer)
        {
            if (IsUseLayerShape(doc, layer, false))
            {
                string msg = string.Format(Properties.Resources.deleteUseLayerMsg, layer.Name);
                if (!layer.IsGroup)
                    msg += "\n" + Properties.Resources.deleteUseLayerQuestion;
                else
                    msg += "\n" + Properties.Resources.deleteUseLayerGroupQuestion;
                if (MessageBox.Show(msg, Properties.Resources.addInProgramName,
                                            MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) != DialogResult.Yes)
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// True as soon as one plain (non-group) layer sits directly under the root layer. Layers
        /// inside groups are not looked at, and an empty root returns false.
        /// </summary>
        static public bool IsRootLayers(RootPro.RootProCAD.Document doc)
        {
            foreach (RootPro.RootProCAD.Layer layer in doc.LayerTable.RootLayer.ChildLayers)
            {
                if (!layer.IsGroup)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Same scan as IsRootLayers, but the layer whose ID equals layerID is ignored. It answers
        /// whether some top-level plain layer other than that one exists.
        /// </summary>
        static public bool IsOtherRootLayers(RootPro.RootProCAD.Document doc, int layerID)
        {
            foreach (RootPro.RootProCAD.Layer layer in doc.LayerTable.RootLayer.ChildLayers)
            {
                if (!layer.IsGroup && layer.ID != layerID)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// With checkCurrentLayerInGroup true, a group counts as current when any descendant at any
        /// depth is current, and the group's own IsCurrent is never read. An empty group gives
        /// false. With the flag false, a group's own IsCurrent is tested instead.
        /// </summary>
        static public bool IsCurrentLayer(RootPro.RootProCAD.Document doc, RootPro.RootProCAD.Layer layer, bool checkCurrentLayerInGroup = true)
        {
            if (checkCurrentLayerInGroup && layer.IsGroup)
            {
                foreach (RootPro.RootProCAD.Layer childLayer in layer.ChildLayers)
                {
                    if (IsCurrentLayer(doc, childLayer, checkCurrentLayerInGroup))
                        return true;
                }
            }
            else
            {
                if (layer.IsCurrent)
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Depth-first search in collection order. Groups are descended into but never matched by
        /// their own name, so a group called layerName is passed over. Names are compared exactly
        /// with string equality. The result is the first plain layer found, or null.
        /// </summary>
        static public RootPro.RootProCAD.Layer GetFirstFindedLayerByName(RootPro.RootProCAD.LayerCollection layers, string layerName)
        {
            RootPro.RootProCAD.Layer findedLayer = null;
            foreach (RootPro.RootProCAD.Layer layer in layers)
            {
                if (layer.IsGroup)
                {
                    RootPro.RootProCAD.Layer gotLayer = GetFirstFindedLayerByName(layer.ChildLayers, layerName);
                    if (gotLayer != null)
                    {
                        findedLayer = gotLayer;
                        break;
                    }
                }
                else
                {
                    if (layer.Name == layerName)
                    {
                        findedLayer = layer;
                        break;
                    }
                }
            }
            return findedLayer;
        }


        /// <summary>
        /// A plain layer counts as used when a shape in any master draw component has its LayerID;
        /// for a group, any descendant layer counts. Each master's Shapes collection is scanned
        /// without descending into draw groups.
        /// </summary>
        static public bool IsComponentDefineIDUsingLayer(RootPro.RootProCAD.Document doc, RootPro.RootProCAD.Layer layer)
        {
            if (layer.IsGroup)
            {
                foreach (RootPro.RootProCAD.Layer childLayer in layer.ChildLayers)
                {
                    if (IsComponentDefineIDUsingLayer(doc, childLayer))
                        return true;
                }
            }
            else
            {
                RootPro.RootProCAD.MasterDrawComponentCollection masterComponents = doc.MasterDrawComponents;
                foreach (RootPro.RootProCAD.MasterDrawComponent masterComponent in masterComponents)
                {
                    RootPro.RootProCAD.ShapeCollection shapes = masterComponent.Shapes;
                    foreach (RootPro.RootProCAD.Shape shape in shapes)
                    {
                        if (shape.LayerID == layer.ID)
                        {
                            return true;
                        }
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Counts only shapes nested inside draw groups in the document's drawings. A shape on the
        /// layer that is not inside a group does not make this true. A layer group recurses into
        /// its children.
        /// </summary>
        static public bool IsUsedDrawGroupLayer(RootPro.RootProCAD.Document doc, RootPro.RootProCAD.Layer layer)
        {
            if (layer.IsGroup)
            {
                foreach (RootPro.RootProCAD.Layer childLayer in layer.ChildLayers)
                {
                    if (IsUsedDrawGroupLayer(doc, childLayer))
                        return true;
                }
            }
            else
            {
                RootPro.RootProCAD.DrawingCollection draws = doc.Drawings;
                foreach (RootPro.RootProCAD.Drawing draw in draws)
                {
                    RootPro.RootProCAD.ShapeCollection shapes = draw.Shapes;
                    foreach (RootPro.RootProCAD.Shape shape in shapes)
                    {
                        // Only DrawGroupShape entries are examined; the private overload walks
                        // their members.
                        if (shape is RootPro.RootProCAD.DrawGroupShape &&
                            IsUsedDrawGroupLayer((RootPro.RootProCAD.DrawGroupShape)shape, layer))
                        {
                            return true;
                        }
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Walks a draw group's members recursively. Nested groups are descended into, and only
        /// non-group members have their LayerID compared, so a group shape's own LayerID is never
        /// tested.
        /// </summary>
        static private bool IsUsedDrawGroupLayer(RootPro.RootProCAD.DrawGroupShape drawGroupShape, RootPro.RootProCAD.Layer layer)
        {
            foreach (RootPro.RootProCAD.Shape shape in drawGroupShape.Shapes)
            {
                if (shape is RootPro.RootProCAD.DrawGroupShape)
                {
                    if (IsUsedDrawGroupLayer((RootPro.RootProCAD.DrawGroupShape)shape, layer))
                        return true;
                }
                else
                {
                    if (shape.LayerID == layer.ID)
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// With withoutDrawGroup true, draw groups are skipped and only top-level drawing shapes
        /// count. With false, shapes inside groups at any depth count too. Example: if a lone line
        /// on layer 5 sits inside a group, the result is true with false and false with true.
        /// </summary>
        static public bool IsUseLayerShape(RootPro.RootProCAD.Document doc, RootPro.RootProCAD.Layer layer, bool withoutDrawGroup = false)
        {
            if (layer.IsGroup)
            {
                foreach (RootPro.RootProCAD.Layer childLayer in layer.ChildLayers)
                {
                    if (IsUseLayerShape(doc, childLayer, withoutDrawGroup))
                        return true;
                }
            }
            else
            {
                RootPro.RootProCAD.DrawingCollection draws = doc.Drawings;
                foreach (RootPro.RootProCAD.Drawing draw in draws)
                {
                    RootPro.RootProCAD.ShapeCollection shapes = draw.Shapes;
                    foreach (RootPro.RootProCAD.Shape shape in shapes)
                    {
                        if (shape is RootPro.RootProCAD.DrawGroupShape)
                        {
                            if (withoutDrawGroup)
                                continue;
                            if (IsUsedDrawGroupLayer((RootPro.RootProCAD.DrawGroupShape)shape, layer))
                            {
                                return true;
                            }                          
                        }
                        else
                        {
                            if (shape.LayerID == layer.ID)
                            {
                                return true;
                            }
                        }
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// True only when all three hold: the active tab maps to Paper, a document is open, and its
        /// current layout exists with a non-empty name.
        /// </summary>
        static public bool IsCurrentDrawingLayoutOnPaper(AppAddIn app)
        {
            if (GetActiveTabViewType(app) != RC_TabViewType.RC_TabViewType_Paper)
                return false;

            RootPro.RootProCAD.Document doc = app.ActiveDocument;
            if (doc == null)
                return false;

            // 現在表示中の図面のレイアウトを得る
            RootPro.RootProCAD.Layout layout = doc.CurrentLayout;
            // A layout whose name is the empty string is treated as having no drawing layout.
            if (layout != null && layout.Name != "")
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Searches drawings in collection order and returns the first layout whose Drawing is a
        /// Paper, or null when there is none.
        /// </summary>
        static public RootPro.RootProCAD.Layout GetPaperDrawingLayout(RootPro.RootProCAD.Document doc)
        {
            RootPro.RootProCAD.DrawingCollection drawings = doc.Drawings;
            foreach (RootPro.RootProCAD.Drawing drawing in drawings)
            {
                RootPro.RootProCAD.LayoutCollection layouts = drawing.Layouts;
                foreach (RootPro.RootProCAD.Layout layout in layouts)
                {
                    if (layout.Drawing is RootPro.RootProCAD.Paper)
                        return layout;
                }
            }
            return null;
        }

        /// <summary>
        /// A null document or a negative ID returns null without searching. Drawings with no
        /// layouts are skipped, and the first drawing whose layouts contain the ID supplies the
        /// result.
        /// </summary>
        static public RootPro.RootProCAD.Layout GetLayoutOfID(RootPro.RootProCAD.Document doc, int layoutId)
        {
            RootPro.RootProCAD.Layout layout = null;

            if (doc == null)
                return layout;

            if (layoutId >= 0)
            {
                RootPro.RootProCAD.DrawingCollection drawings = doc.Drawings;

                foreach (RootPro.RootProCAD.Drawing drawing in drawings)
                {
                    RootPro.RootProCAD.LayoutCollection layouts = drawing.Layouts;
                    if (layouts.Count <= 0)
                        continue;

                    int index = layouts.IndexOfID(layoutId);
                    if (index >= 0)
                    {
                        layout = layouts[index];
                        break;
                    }
                }
            }
            return layout;
        }

        /// <summary>
        /// Index-based counterpart of GetPaperDrawingLayout for a single collection. It returns -1
        /// when no layout's Drawing is a Paper.
        /// </summary>
        static public int GetPaperDrawingLayoutIndex(RootPro.RootProCAD.LayoutCollection layouts)
        {
            int layoutCount = layouts.Count;
            for (int i = 0; i < layoutCount; i++)
            {
                if (layouts[i].Drawing is RootPro.RootProCAD.Paper)
                    return i;
            }
            return -1;
        }

        /// <summary>
        /// Only plain layers exactly one level inside a root-level group are checked. A matching ID
        /// on a plain layer directly under the root, or deeper than one level, still returns false.
        /// </summary>
        static public bool IsValidLayerID(RootPro.RootProCAD.Document doc, int layerId)
        {
            RootPro.RootProCAD.LayerCollection layers = doc.LayerTable.RootLayer.ChildLayers;
            foreach (RootPro.RootProCAD.Layer layer in layers)
            {
                if (layer.IsGroup)
                {
                    RootPro.RootProCAD.LayerCollection childLayers = layer.ChildLayers;
                    foreach (RootPro.RootProCAD.Layer childLayer in childLayers)
                    {
                        if (!childLayer.IsGroup && childLayer.ID == layerId)
                        {
                            return true;
                        }
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Tries "Group 0", "Group 1" and so on, formatting the counter as uppercase hex, so 10
        /// gives "Group A" and 255 gives "Group FF". It returns the first name no root-level group
        /// uses. If maxLayerGroupSize is zero or negative, or every candidate is taken, it returns
        /// the empty string.
        /// </summary>
        static public string GetNewLayerGroupName(RootPro.RootProCAD.LayerTable layerTable, int maxLayerGroupSize)
        {
            string name = "";
            for (int lgCount = 0; lgCount < maxLayerGroupSize; lgCount++)
            {
                string tempName = "Group " + lgCount.ToString("X");
                if (!IsLayerGroupName(layerTable, tempName))
                {
                    name = tempName;
                    break;
                }
            }
            return name;
        }

        /// <summary>
        /// Only groups directly under the root are compared. A plain layer or a nested group with
        /// the same name does not count.
        /// </summary>
        static public bool IsLayerGroupName(RootPro.RootProCAD.LayerTable layerTable, string name)
        {
            RootPro.RootProCAD.LayerCollection layers = layerTable.RootLayer.ChildLayers;
            foreach (RootPro.RootProCAD.Layer layer in layers)
            {
                if (layer.IsGroup && layer.Name == name)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Counts only the direct children of the root that are groups. Nested groups are not
        /// included.
        /// </summary>
        static public int GetRootLayerGroupCount(RootPro.RootProCAD.LayerTable layerTable)
        {
            int count = 0;
            RootPro.RootProCAD.LayerCollection layers = layerTable.RootLayer.ChildLayers;
            foreach (RootPro.RootProCAD.Layer layer in layers)
            {
                if (layer.IsGroup)
                {
                    count++;
                }
            }
            return count;
        }

        /// <summary>
        /// For each root-level group other than thisLayerGroup, only its first plain child is
        /// considered. Before thisLayerGroup is reached, each such child overwrites the candidate,
        /// so the nearest preceding group wins. After it, the first group with a plain child ends
        /// the search. That search returns the earlier candidate if one exists, otherwise that
        /// child. Example: with groups A(a1), B(b1), this, C(c1) the result is b1; with this, C(c1)
        /// it is c1. The result is null when no other group has a plain direct child.
        /// </summary>
        static public RootPro.RootProCAD.Layer FindOtherLayerGroupsLayer(RootPro.RootProCAD.LayerTable layerTable, RootPro.RootProCAD.Layer thisLayerGroup)
        {
            RootPro.RootProCAD.Layer layerGroupsLayer = null;
            bool isThisLayerGroup = false;

            RootPro.RootProCAD.LayerCollection layers = layerTable.RootLayer.ChildLayers;
            foreach (RootPro.RootProCAD.Layer layer in layers)
            {
                if (layer.IsGroup)
                {
                    if (layer.Equals(thisLayerGroup))
                    {
                        isThisLayerGroup = true;
                        continue;
                    }
                    foreach (RootPro.RootProCAD.Layer childLayer in layer.ChildLayers)
                    {
                        if (childLayer.IsGroup)
                            continue;

                        // Reaching a later group means no closer candidate can follow, so the
                        // search ends here.
                        if (isThisLayerGroup)
                        {
                            if (layerGroupsLayer != null)
                            {
                                return layerGroupsLayer;
                            }
                            else
                            {
                                return childLayer;
                            }
                        }
                        else
                        {
                            layerGroupsLayer = childLayer;
                        }
                        // Only the first plain child of each group is considered.
                        break;
                    }
                }
            }
            return layerGroupsLayer;
        }


        /// <summary>
        /// Same scheme as GetNewLayerGroupName with a "Part " prefix and a hex counter, checked
        /// against every drawing's Name. It returns the empty string when all maxCount candidates
        /// are taken.
        /// </summary>
        static public string GetNewDrawingName(RootPro.RootProCAD.DrawingCollection drawings, int maxCount)
        {
            string newDrawingName = "";
            for (int fCount = 0; fCount < maxCount; fCount++)
            {
                string name = "Part " + fCount.ToString("X");
                bool findName = false;
                foreach (RootPro.RootProCAD.Drawing drawing in drawings)
                {
                    if (drawing.Name == name)
                    {
                        findName = true;
                        break;
                    }
                }
                if (!findName)
                {
                    newDrawingName = name;
                    break;
                }
            }

            return newDrawingName;
        }

        /// <summary>
        /// Searches depth-first, and a control's descendants are searched before the control itself
        /// is compared. So if both a control and something inside it match, the inner one is
        /// returned. The result is null when no control matches.
        /// </summary>
        static public Control FindControl(Control parent, string controlName)
        {
            foreach (Control c in parent.Controls)
            {
                if (c.HasChildren)
                {
                    Control gotControl = FindControl(c, controlName);
                    if (gotControl != null)
                        return gotControl;
                }
                if (c.Name == controlName)
                {
                    return c;
                }
            }
            return null;
        }
    }
}
