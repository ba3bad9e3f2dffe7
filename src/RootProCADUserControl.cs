using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using RootPro.RootProCAD;
using RootPro.RootProCAD.UI;

#pragma warning disable CS0618

namespace RCAddInSelectLayerGroupCS
{
    /// <summary>
    /// Holds the owning add-in in app; the per-tab array layerGroupsLayerControls is created in the
    /// Load handler, and most handlers index it assuming one entry per tab page, up to
    /// RcAddInLayerGroupSize.
    /// </summary>
    public class RootProCADUserControl : UserControl
    {
        /// <summary>
        /// このアドインを所有する Application プロパティを保持します。
        /// </summary>
        private AppAddIn app;

        /// <summary>
        /// RootProCADの設定(RootProCADの表示フォントを使用する)が指定されているかの値
        /// </summary>
        private bool useRootProCADDisplayFont;

        #region Serialize Flg

        /// <summary>
        /// The owner is stored before InitializeComponent because later steps read its settings;
        /// the tab child controls are not built here but in the Load handler.
        /// </summary>
        public RootProCADUserControl(AppAddIn app)
        {
            this.app = app;

            InitializeComponent();

            // The RootProCAD display font is used only when both the host's AddInManager allows it
            // and the add-in's own rootProCADDisplayFont setting is on; this value is fixed for
            // the control's lifetime and drives every font-ratio scaling below.
            this.useRootProCADDisplayFont = (app.Application.AddInManager.UseDisplayFont && app.addInSettings.rootProCADDisplayFont);//RootProCADの設定(RootProCADの表示フォントを使用する)

            // コントロールの初期化
            layerGroupsLayerControls = null;
            // Tab children and application event handlers are both set up on Load, so no
            // application event can reach a handler before layerGroupsLayerControls exists.
            this.Load += this.RootProCADUserControl_Load;
        }

        private void RootProCADUserControl_Load(object sender, EventArgs e)
        {
            // Order matters here: tab children are created and sized first, then the font baseline
            // is cached, then the tabs are filled from the active document, and only then are
            // application events subscribed.
            CreateLayerGroupsLayerControl();

            RootPro.RootProCAD.ApplicationSettings settings = app.Settings;

            // These three cached values are the baseline that App_SettingsChanged compares with;
            // UpdateControlsSize also overwrites them after every resize.
            changeDisplayFont = settings.ChangeDisplayFont;
            fontName = settings.DisplayFontName;
            fontRatio = settings.DisplayFontRatio;

            string strText = Properties.Resources.groupToolTipLayerGroupTabControl;
            // A general tooltip is attached to the tab control here; groupToolTip_Popup later
            // replaces its text with the hovered tab's group details.
            this.groupToolTip.SetToolTip(layerGroupTabControl, strText);

            // Fills every tab from the active document and sets the enabled state before any
            // events arrive.
            UpdateFormControlState();

            this.SetEventHandler();
        }
        
        /// <summary>
        /// アドインの設定が変更が行われた時のイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void App_SettingsChanged(
            System.Object sender,
            RootPro.RootProCAD.ApplicationSettingsEventArgs e)
        {
            // The floating bar is refitted only when the display font is in use and at least one
            // of the three font settings differs from the cached values; the tab sizes are
            // recomputed for every settings change.
            bool adjustFloatingBarFlg = false;

            RootPro.RootProCAD.ApplicationSettings settings = e.Settings;

            //RootProCADの表示設定が変更された時にフローティングバーのサイズを調整する
            bool eChangeDisplayFont = settings.ChangeDisplayFont;
            // The new values come from the event's settings object, while the cached ones hold
            // what the last UpdateControlsSize saw.
            string eFontName = settings.DisplayFontName;
            double eFontRatio = settings.DisplayFontRatio;

            if (app.Application.AddInManager.UseDisplayFont && app.addInSettings.rootProCADDisplayFont)
            {
                // Example: a cached ratio of 1.0 and a new ratio of 1.25 differ, so the flag is
                // set; a change to an unrelated setting leaves all three equal and the floating
                // bar keeps its size.
                if ((changeDisplayFont != eChangeDisplayFont)
                    || (fontName != eFontName) || (fontRatio != eFontRatio))
                {
                    adjustFloatingBarFlg = true;
                }
            }

            // UpdateControlsSize overwrites the cached font values, so the comparison above has to
            // happen before this call or it would always find them equal.
            UpdateControlsSize(false);
            if (adjustFloatingBarFlg)
            {
                AdjustFloatingBar();
            }
        }

        private void AppAddIn_DockingBarFloated(
            System.Object sender,
            RootPro.RootProCAD.UI.DockingBarEventArgs e)
        {
            RootPro.RootProCAD.UI.DockingBar dockingBar = e.DockingBar;
            // Only a CustomDockingBar whose UniqueName equals this add-in's name triggers
            // refitting, so other bars being floated are ignored.
            if (dockingBar is RootPro.RootProCAD.UI.CustomDockingBar)
            {
                if(((RootPro.RootProCAD.UI.CustomDockingBar)dockingBar).UniqueName == app.myAddInUniqueName)
                {
                    //アドインのドッキングウィンドウをフローティングした時にフローティングバーのサイズを調整する
                    AdjustFloatingBar();
                }
            }
        }

        /// <summary>
        /// レイヤグループレイヤー制御部品の作成
        /// </summary>
        private void CreateLayerGroupsLayerControl()
        {
            // Layout is suspended while one child per existing tab page is created and added, then
            // resumed before the size pass.
            this.SuspendLayout();

            //RCアドインのレイヤグループ数
            System.Windows.Forms.TabControl.TabPageCollection layerGroupTabPageCollection = this.layerGroupTabControl.TabPages;
            int layerGroupTabPageCount = layerGroupTabPageCollection.Count;

            // With the 16 tab pages created in InitializeComponent the array has 16 entries, which
            // the loops bounded by RcAddInLayerGroupSize rely on.
            this.layerGroupsLayerControls = new LayerGroupsLayerControl[layerGroupTabPageCount];
            for (int index = 0; index < layerGroupTabPageCount; ++index)
            {
                //レイヤグループレイヤー制御部品の作成
                this.layerGroupsLayerControls[index] = new LayerGroupsLayerControl(this);
                this.layerGroupsLayerControls[index].Name = "layerGroupsLayerControl" + index.ToString();
                this.layerGroupsLayerControls[index].Location = new System.Drawing.Point(0, 0);
                // Each child is given its own tab index.
                this.layerGroupsLayerControls[index].layerGroupsLayerControlIndex = index;
                // Every tab starts empty; UpdateFormControlState fills them from the active
                // document afterwards.
                this.layerGroupsLayerControls[index].ClearControls(false);


                //タブのコントロール追加
                layerGroupTabPageCollection[index].Controls.Add(this.layerGroupsLayerControls[index]);
            }

            this.ResumeLayout();

            // createControl true tells UpdateControlsSize that ItemSize was just scaled by the
            // font ratio, so it scales the tab strip width back when adding it to the child width.
            UpdateControlsSize(true);
        }

        /// <summary>
        /// レイアウト状態の更新
        /// </summary>
        private void UpdateControlsSize(bool createControl = false)
        {
            // Returns early when there are no tab pages or no children; layerGroupsLayerControls
            // must already be assigned because its Length is read.
            int tabCount = layerGroupTabControl.TabPages.Count;
            if (tabCount < 1)
            {
                return;
            }

            //レイヤグループレイヤー制御部品が作成されていない場合
            if (layerGroupsLayerControls.Length < 1)
            {
                return;
            }

            this.SuspendLayout();

            //コントロールの配置やサイズの調整
            int cntrlWidth = 34;
            int cntrlHeight = 72;

            RootPro.RootProCAD.ApplicationSettings rootSettings = app.Application.Settings;

            double dispFontRatio = (useRootProCADDisplayFont) ? (rootSettings.DisplayFontRatio) : 1.0;
            this.layerGroupTabControl.ItemSize = new System.Drawing.Size((int)(cntrlWidth * dispFontRatio), (int)(cntrlHeight * dispFontRatio));

            for (int i = 0; i < tabCount; ++i)
            {
                // Each child arranges its own buttons first, so the child Bounds read below
                // reflect the final child size.
                this.layerGroupsLayerControls[i].AlignmentAndVisibleControls();
            }

            //レイヤーコントロールからサイズを取得するようにして初期化した時も正しく表示されるように変更
            System.Drawing.Rectangle layerControlBounds = layerGroupsLayerControls[0].Bounds;

            /*
             * 初期化時にRootProCADの表示フォントを使用している時は、
             * LayerStateButton(タブコントロール)を作成してからDisplayFontRatioの倍率でLayerStateButtonの大きさが変更されるため
             * 倍率を考慮してlayerControlWidthを計算するように修正
             * ※設定で使用していない時はそのまま LayerStateButton(タブコントロール)のサイズはなる
             */
            double ratio = (createControl) ? (1.0 / dispFontRatio) : (1.0);
            // ItemSize.Height is added to the child width, so the tab headers take horizontal
            // space beside the page. Example: ratio 1.5 at creation gives height 108 times 1/1.5,
            // which is 72 added to the child width; on later calls ratio is 1.0 and 108 is added
            // as is.
            int layerControlWidth = (int)(this.layerGroupTabControl.ItemSize.Height * ratio + layerControlBounds.Width);

            int layerControlHeight = layerControlBounds.Height;
            int layerTabMarginLeft = this.layerGroupTabControl.Margin.Left;
            int layerTabMarginTop = this.layerGroupTabControl.Margin.Top;

            int layerTabPaddingX = this.layerGroupTabControl.Padding.X;
            int layerTabPaddingY = this.layerGroupTabControl.Padding.Y;
            // The tab control wraps the child plus margin and padding on both sides; a child of
            // 200 by 300 with margin 3 and padding (6, 3) gives 200 + 6 + 12 = 218 by 300 + 6 + 6
            // = 312.
            this.layerGroupTabControl.Size = new System.Drawing.Size(
                layerControlWidth + layerTabMarginLeft * 2 + layerTabPaddingX * 2,
                layerControlHeight + layerTabMarginTop * 2 + layerTabPaddingY * 2);

            int layerTabLocationX = this.layerGroupTabControl.Location.X;
            int layerTabLocationY = this.layerGroupTabControl.Location.Y;
            // The group box adds the tab control's X offset on both sides but its Y offset only
            // once, at the top.
            this.layerGroup_GroupBox.Size = new System.Drawing.Size(
                this.layerGroupTabControl.Size.Width + layerTabLocationX * 2,
                this.layerGroupTabControl.Size.Height + layerTabLocationY);

            // The group box caption switches between the compact and normal resource texts
            // according to the add-in setting.
            if (this.IsCompactFormMode())
            {
                this.layerGroup_GroupBox.Text = Properties.Resources.layerGroup_GroupBox_Text_Compact;
            }
            else
            {
                this.layerGroup_GroupBox.Text = Properties.Resources.layerGroup_GroupBox_Text_Normal;
            }

            //表示設定は最後に記録
            changeDisplayFont = rootSettings.ChangeDisplayFont;
            fontName = rootSettings.DisplayFontName;
            fontRatio = rootSettings.DisplayFontRatio;

            this.ResumeLayout();
        }

        private void RootProCADUserControl_FontChanged(object sender, EventArgs e)
        {
            //コンテキストメニューのフォントを変更
            this.groupContextMenuStrip.Font = layerGroup_GroupBox.Font;

            RootPro.RootProCAD.ApplicationSettings rootSettings = app.Application.Settings;
            // The ratio is 1.0 unless the RootProCAD display font is in use, matching the scaling
            // in UpdateControlsSize.
            double dispFontRatio = (useRootProCADDisplayFont) ? (rootSettings.DisplayFontRatio) : 1.0;//表示設定の倍率

            int iconDefaultSize = 24;
            //デフォルトが 100% = 96dpi / 24dp(pixcel)
            double addRatio = (1.0 + (dispFontRatio - 1.0) * 0.8);
            this.groupContextMenuStrip.ImageScalingSize = new System.Drawing.Size((int)(iconDefaultSize * addRatio), (int)(iconDefaultSize * addRatio));
        }

        /// <summary>
        /// フォームが破棄された時に発生するイベント
        /// </summary>
        /// <param name="e">イベントデータを格納している EventArgs</param>
        protected override void OnHandleDestroyed(System.EventArgs e)
        {
            // Add-in settings are saved first, then application handlers are detached, both before
            // the base class handles the destroyed handle.
            this.app.SaveAddInSettings(this.app.addInSettings);


            // Does nothing when no handlers were attached, so a handle destroyed before Load is
            // harmless here.
            this.RemoveEventHandler();


            this.RemoveAppCommand();

            base.OnHandleDestroyed(e);
        }

        private void RemoveAppCommand()
        {
        }

        /// <summary>
        /// アプリケーションのイベントハンドラを登録する
        /// </summary>
        private void SetEventHandler()
        {
            // The setEventHandler flag keeps registration idempotent, so a second Load does not
            // subscribe every handler a second time.
            if (setEventHandler)
            {
                return;
            }

            // Document events drive full updates; the drawing, layout, layer and shape events
            // below drive narrower updates or repaints.
            app.NewDocument += new RootPro.RootProCAD.DocumentEventHandler(App_NewDocument);
            app.DocumentOpened += new RootPro.RootProCAD.DocumentEventHandler(App_DocumentOpened);
            app.DocumentActivated += new RootPro.RootProCAD.DocumentEventHandler(App_DocumentActivated);
            app.DocumentBeforeSave += new RootPro.RootProCAD.DocumentBeforeSaveEventHandler(App_DocumentBeforeSave);
            app.CurrentDrawingChanged += new RootPro.RootProCAD.CurrentDrawingChangedEventHandler(App_CurrentDrawingChanged);
            app.DrawingAdded += new RootPro.RootProCAD.DrawingEventHandler(App_DrawingAdded);
            app.DrawingChanged += new RootPro.RootProCAD.DrawingChangedEventHandler(App_DrawingChanged);
            app.LayoutAdded += new RootPro.RootProCAD.LayoutEventHandler(App_LayoutAdded);
            app.LayoutChanged += new RootPro.RootProCAD.LayoutChangedEventHandler(App_LayoutChanged);
            app.LayoutDeleting += new RootPro.RootProCAD.LayoutDeletingEventHandler(App_LayoutDeleting);
            app.CurrentLayerChanged += new RootPro.RootProCAD.CurrentLayerChangedEventHandler(App_CurrentLayerChanged);
            app.LayerAdded += new RootPro.RootProCAD.LayerEventHandler(App_LayerAdded);
            app.LayerChanged += new RootPro.RootProCAD.LayerChangedEventHandler(App_LayerChanged);
            app.LayerOrderChanged += new RootPro.RootProCAD.LayerOrderChangedEventHandler(App_LayerOrderChanged);
            app.LayerDeleting += new RootPro.RootProCAD.LayerDeletingEventHandler(App_LayerDeleting);
            app.ShapeAdded += new RootPro.RootProCAD.ShapeEventHandler(App_ShapeAdded);
            app.ShapeDelete += new RootPro.RootProCAD.ShapeEventHandler(App_ShapeDelete);
            app.ShapeChanged += new RootPro.RootProCAD.ShapeEventHandler(App_ShapeChanged);
            app.TabViewActivated += new RootPro.RootProCAD.UI.TabViewEventHandler(App_TabViewActivated);
            // Settings and floating events refit the control and its floating bar rather than
            // update tab contents.
            app.ApplicationSettingsChanged += new RootPro.RootProCAD.ApplicationSettingsEventHandler(App_SettingsChanged);
            app.DockingBarFloated += new RootPro.RootProCAD.UI.DockingBarEventHandler(AppAddIn_DockingBarFloated);

            // Set only after all subscriptions so RemoveEventHandler detaches exactly what was
            // attached.
            setEventHandler = true;
        }

        /// <summary>
        /// アプリケーションのイベントハンドラの登録を解除する
        /// </summary>
        private void RemoveEventHandler()
        {
            if (!setEventHandler)
            {
                return;
            }

            // Removing a newly created delegate works because delegate removal matches on target
            // object and method, not on the delegate instance.
            app.NewDocument -= new RootPro.RootProCAD.DocumentEventHandler(App_NewDocument);
            app.DocumentOpened -= new RootPro.RootProCAD.DocumentEventHandler(App_DocumentOpened);
            app.DocumentActivated -= new RootPro.RootProCAD.DocumentEventHandler(App_DocumentActivated);
            app.DocumentBeforeSave -= new RootPro.RootProCAD.DocumentBeforeSaveEventHandler(App_DocumentBeforeSave);
            app.CurrentDrawingChanged -= new RootPro.RootProCAD.CurrentDrawingChangedEventHandler(App_CurrentDrawingChanged);
            app.DrawingAdded -= new RootPro.RootProCAD.DrawingEventHandler(App_DrawingAdded);
            app.DrawingChanged -= new RootPro.RootProCAD.DrawingChangedEventHandler(App_DrawingChanged);
            app.LayoutAdded -= new RootPro.RootProCAD.LayoutEventHandler(App_LayoutAdded);
            app.LayoutChanged -= new RootPro.RootProCAD.LayoutChangedEventHandler(App_LayoutChanged);
            app.LayoutDeleting -= new RootPro.RootProCAD.LayoutDeletingEventHandler(App_LayoutDeleting);
            app.CurrentLayerChanged -= new RootPro.RootProCAD.CurrentLayerChangedEventHandler(App_CurrentLayerChanged);
            app.LayerAdded -= new RootPro.RootProCAD.LayerEventHandler(App_LayerAdded);
            app.LayerChanged -= new RootPro.RootProCAD.LayerChangedEventHandler(App_LayerChanged);
            app.LayerOrderChanged -= new RootPro.RootProCAD.LayerOrderChangedEventHandler(App_LayerOrderChanged);
            app.LayerDeleting -= new RootPro.RootProCAD.LayerDeletingEventHandler(App_LayerDeleting);
            app.ShapeAdded -= new RootPro.RootProCAD.ShapeEventHandler(App_ShapeAdded);
            app.ShapeDelete -= new RootPro.RootProCAD.ShapeEventHandler(App_ShapeDelete);
            app.ShapeChanged -= new RootPro.RootProCAD.ShapeEventHandler(App_ShapeChanged);
            app.TabViewActivated -= new RootPro.RootProCAD.UI.TabViewEventHandler(App_TabViewActivated);
            app.ApplicationSettingsChanged -= new RootPro.RootProCAD.ApplicationSettingsEventHandler(App_SettingsChanged);
            app.DockingBarFloated -= new RootPro.RootProCAD.UI.DockingBarEventHandler(AppAddIn_DockingBarFloated);

            // Cleared so a later SetEventHandler can subscribe again.
            setEventHandler = false;
        }

        private void App_NewDocument(System.Object sender, RootPro.RootProCAD.DocumentEventArgs e)
        {
            // A new document only needs the enabled state and tab contents recomputed.
            UpdateFormControlState();
        }

        /// <summary>
        /// ドキュメントが開かれた時のイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void App_DocumentOpened(System.Object sender, RootPro.RootProCAD.DocumentEventArgs e)
        {
            // For a document whose name ends in .jww the user is asked whether to link layer
            // groups to layouts; on Yes the document is validated, linked and tidied and its undo
            // history cleared. The controls are refreshed in every case.
            RootPro.RootProCAD.Document doc = e.Document;

            //JWW形式のファイルを開いた場合は、レイヤグループと図面枠を連動させるか確認する
            string docName = doc.Name;
            int docNameLen = docName.Length;
            string extension = ".jww";
            int extensionLen = extension.Length;
            // The length check rules out a name equal to the extension alone; for 'plan.JWW' (8
            // characters) the last 4 characters '.JWW' are compared case-insensitively with '.jww'
            // and match.
            if ((docNameLen > extensionLen) && (string.Compare(docName.Substring(docNameLen - extensionLen, extensionLen), extension, true) == 0))
            {
                string msg = Properties.Resources.documentOpenedMsg_1;
                if (DialogResult.Yes == MessageBox.Show(msg, Properties.Resources.addInProgramName, MessageBoxButtons.YesNo, MessageBoxIcon.Information))
                {
                    string strError;
                    // Validation runs before linking, so a document that breaks a rule is reported
                    // with its specific message and left unlinked.
                    if (IsConvertableDocument(doc, out strError) == false)
                    {
                        msg = Properties.Resources.documentOpenedMsg_2 + "\n\n" + strError;
                        MessageBox.Show(msg, Properties.Resources.addInProgramName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    else if (InterlockingDrawinglayoutToLayerGroup(doc, false) == false)
                    {
                        msg = Properties.Resources.documentOpenedMsg_3;
                        MessageBox.Show(msg, Properties.Resources.addInProgramName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    else
                    {
                        Cursor oldCur = Cursor.Current;
                        Cursor.Current = Cursors.WaitCursor;

                        //更新を止めて表示を整える
                        this.refreshControl = false;
                        ActiveFirstPaperTabView();
                        SetAllPartDrawingStateEditableToVisible();
                        CloseAllPartDrawingView();
                        this.refreshControl = true;

                        // The cursor is restored before the message box so the user does not see a
                        // wait cursor while reading it.
                        Cursor.Current = oldCur;//カーソル状態を元に戻す

                        msg = Properties.Resources.documentOpenedMsg_4;
                        msg += "\n\n";
                        msg += Properties.Resources.documentOpenedMsg_5;
                        MessageBox.Show(msg, Properties.Resources.addInProgramName, MessageBoxButtons.OK, MessageBoxIcon.Information);

                        // Applies the stored current layer and layout of the group that holds the
                        // document's current layer.
                        SetCurrentInterlockingDrawinglayoutInLayerGroupIncludeCurrentLayer();

                        RecommendedCannotSelectShapeInShowOnlyLayerAndPartDrawing();

                        //アドインのドッキングバーが表示されていない場合は表示する
                        RootPro.RootProCAD.UI.CustomDockingBar dockingBar = app.GetMyDockingBar();
                        if (!dockingBar.Visible)
                        {
                            dockingBar.Activate();
                        }
                    }

                    // Runs on every Yes path, whether or not validation and linking succeeded, so
                    // none of the changes above can be undone.
                    doc.UndoManager.Clear();
                }
            }

            UpdateFormControlState();
        }

        private void App_DocumentActivated(System.Object sender, RootPro.RootProCAD.DocumentEventArgs e)
        {
            // All tabs are emptied first so nothing from the previously active document remains
            // before the update refills them.
            LayerGroupTabControlAllClear();
            UpdateFormControlState();
        }

        /// <summary>
        /// すべてのタブのレイヤグループレイヤー制御部品をクリアする
        /// </summary>
        private void LayerGroupTabControlAllClear()
        {
            // With no tab pages nothing is cleared.
            int tabCount = layerGroupTabControl.TabPages.Count;
            if (tabCount < 1)
            {
                return;
            }

            for (int index = 0; index < tabCount; ++index)
            {
                this.layerGroupsLayerControls[index].ClearControls(false);
            }
        }

        /// <summary>
        /// コントロールの有効・無効を設定する
        /// </summary>
        /// <param name="enabled"></param>
        private void SetControlEnabled(bool enabled)
        {
            // UpdateFormControlState reads layerGroupTabControl.Enabled right after this call to
            // decide whether to fill the tabs or empty them.
            this.layerGroup_GroupBox.Enabled = enabled;
            this.layerGroupTabControl.Enabled = enabled;
        }

        private void App_DocumentBeforeSave(System.Object sender, RootPro.RootProCAD.DocumentBeforeSaveEventArgs e)
        {
            RootPro.RootProCAD.Document doc = e.Document;
            // The selected tab's group is written back before saving, so the file carries the
            // current layer and the layout link of that group.
            int selectTabIndex = this.layerGroupTabControl.SelectedIndex;

            //保存前に選択しているレイヤグループの情報を記録する
            UpdateLayerGroupDescription(doc, selectTabIndex);
        }

        private void App_CurrentDrawingChanged(System.Object sender, RootPro.RootProCAD.CurrentDrawingChangedEventArgs e)
        {
            RootPro.RootProCAD.Document doc = app.ActiveDocument;
            if (doc == null)
            {
                return;
            }

            // The flag lets layerGroupTabControl_Deselecting accept the tab change that
            // UpdateFormControlState makes outside the paper view; it is reset on both exits
            // below.
            this.isAppCurrentDrawingLayoutChanging = true;

            // drawingChanged true makes the update select the tab linked to the new current layout
            // or part drawing.
            UpdateFormControlState(null, true);

            int selectTabIndex = this.layerGroupTabControl.SelectedIndex;
            // SelectedIndex is used directly as the array index of the tab whose group is
            // restored.
            RootPro.RootProCAD.Layer layerGroup = this.layerGroupsLayerControls[selectTabIndex].GetLayerGroup();
            if (layerGroup == null)
            {
                this.isAppCurrentDrawingLayoutChanging = false;
                return;
            }

            //レイヤグループに記録されている現在レイヤを現在レイヤにする
            int firstIndex, textLength;
            // The group's stored current layer is restored unless it no longer names a valid layer
            // or the document's current layer already lies in this group.
            int currentLayerID = GetIdFromLayerGroupDescription(layerGroup, ItemName_CurrentLayerID, out firstIndex, out textLength);
            if (!AddInTools.IsValidLayerID(doc, currentLayerID))
            {
                currentLayerID = -1;
            }

            if (currentLayerID >= 0)
            {
                RootPro.RootProCAD.LayerTable layerTable = doc.LayerTable;
                RootPro.RootProCAD.Layer foundLayer = layerTable.GetLayerByID(currentLayerID);
                // A current layer already inside the selected group is kept rather than replaced
                // by the stored one.
                if ((foundLayer != null) && !this.layerGroupsLayerControls[selectTabIndex].IsDocumentCurrentLayer())
                {
                    layerTable.CurrentLayer = foundLayer;
                }
            }

            this.isAppCurrentDrawingLayoutChanging = false;
        }

        private void App_TabViewActivated(System.Object sender, RootPro.RootProCAD.UI.TabViewEventArgs e)
        {
            RootPro.RootProCAD.UI.TabView tabView = e.TabView;
            if (tabView == null)
            {
                return;
            }

            // Only activating a part-drawing view is treated as a drawing change, which selects
            // the tab linked to that drawing; other views take the layer-group path that rebuilds
            // the tabs.
            bool drawingChanged = false;
            if (tabView.TabViewType == TabViewType.Part)
            {
                drawingChanged = true;
            }

            UpdateFormControlState(null, drawingChanged);
        }

        private void App_DrawingAdded(System.Object sender, RootPro.RootProCAD.DrawingEventArgs e)
        {
            UpdateFormControlState(null, true);
        }

        private void App_DrawingChanged(System.Object sender, RootPro.RootProCAD.DrawingChangedEventArgs e)
        {
            UpdateFormControlState(null, true);
        }

        private void App_LayoutAdded(System.Object sender, RootPro.RootProCAD.LayoutEventArgs e)
        {
            // Full repaint is suppressed during this update and the previous flag restored
            // afterwards, so an add-in operation that had already cleared refreshControl keeps it
            // cleared.
            bool oldFlg = this.refreshControl;
            this.refreshControl = false;

            UpdateFormControlState(null, true);

            this.refreshControl = oldFlg;
        }

        private void App_LayoutChanged(System.Object sender, RootPro.RootProCAD.LayoutChangedEventArgs e)
        {
            UpdateFormControlState(null, true);
        }

        private void App_LayoutDeleting(System.Object sender, RootPro.RootProCAD.LayoutDeletingEventArgs e)
        {
            RootPro.RootProCAD.Layout layout = e.Layout;
            // The layout's ID is passed as deleteingID; on the drawingChanged path it picks the
            // tab whose link to this layout is cleared, since the layout still exists while the
            // event runs.
            UpdateFormControlState(null, true, layout.ID);
        }

        private void App_CurrentLayerChanged(System.Object sender, RootPro.RootProCAD.CurrentLayerChangedEventArgs e)
        {
            // While set, RefreshControls repaints only the selected tab's state buttons, and
            // layerGroupTabControl_Deselecting allows the tab change outside the paper view.
            this.isAppCurrentLayerChanging = true;

            UpdateFormControlState();

            this.isAppCurrentLayerChanging = false;
        }

        private void App_LayerAdded(System.Object sender, RootPro.RootProCAD.LayerEventArgs e)
        {
            UpdateFormControlState();
        }

        private void App_LayerChanged(System.Object sender, RootPro.RootProCAD.LayerChangedEventArgs e)
        {
            RootPro.RootProCAD.Layer layer = e.Layer;
            // Passing the layer restricts the update to the tab whose group is the layer or its
            // parent.
            UpdateFormControlState(layer);
        }

        private void App_LayerOrderChanged(System.Object sender, RootPro.RootProCAD.LayerOrderChangedEventArgs e)
        {
            UpdateFormControlState();
        }

        private void App_LayerDeleting(System.Object sender, RootPro.RootProCAD.LayerDeletingEventArgs e)
        {
            RootPro.RootProCAD.Layer layer = e.Layer;
            // The deleting layer still exists during the event, so its ID is passed for exclusion
            // from the root-layer check and the tab list.
            UpdateFormControlState(null, false, layer.ID);
        }

        private void App_ShapeAdded(System.Object sender, RootPro.RootProCAD.ShapeEventArgs e)
        {
            // Adding or deleting a shape only repaints the tab header and button of the shape's
            // layer, without a full update.
            InvalidateLayerTabAndButtonControl(e.Shape.LayerID);
        }

        private void App_ShapeDelete(System.Object sender, RootPro.RootProCAD.ShapeEventArgs e)
        {
            InvalidateLayerTabAndButtonControl(e.Shape.LayerID);
        }

        private void App_ShapeChanged(System.Object sender, RootPro.RootProCAD.ShapeEventArgs e)
        {
            // The arguments are cast to ShapeChangedEventArgs to reach the shape as it was before
            // the change.
            RootPro.RootProCAD.ShapeChangedEventArgs changedArgs = (RootPro.RootProCAD.ShapeChangedEventArgs)e;

            //図形のレイヤが変更された場合は、変更前と変更後のレイヤを再描画する
            if (e.Shape.LayerID != changedArgs.OldShape.LayerID)
            {
                // Only a move to another layer needs repainting; the old and new layers may lie in
                // two different tabs, so both are invalidated.
                InvalidateLayerTabAndButtonControl(changedArgs.OldShape.LayerID);
                InvalidateLayerTabAndButtonControl(e.Shape.LayerID);
            }
        }

        /// <summary>
        /// 指定したレイヤを含むタブとレイヤ状態ボタンを再描画する
        /// </summary>
        /// <param name="layerID"></param>
        private void InvalidateLayerTabAndButtonControl(int layerID)
        {
            // Only the tab header rectangle and the one state button are invalidated, not the
            // whole control; a layer found in no tab yields -1 and nothing is repainted.
            int tabIndex = FindTabIndexIncludeLayerId(layerID);
            if (tabIndex >= 0)
            {
                System.Drawing.Rectangle tabRect = this.layerGroupTabControl.GetTabRect(tabIndex);
                this.layerGroupTabControl.Invalidate(tabRect);

                LayerStateButton layerStateButton = this.layerGroupsLayerControls[tabIndex].GetLayerStateButton(layerID);
                if (layerStateButton != null)
                {
                    layerStateButton.Invalidate();
                }
            }
        }

        /// <summary>
        /// フォームのコントロールの状態を更新する
        /// </summary>
        /// <param name="layer">(省略可)変更されたレイヤ</param>
        /// <param name="drawingChanged">(省略可)図面や配置図面が変更されたか</param>
        /// <param name="deleteingID">(省略可)削除中のレイヤまたは配置図面のID</param>
        private void UpdateFormControlState(
            RootPro.RootProCAD.Layer layer = null,
            bool drawingChanged = false,
            int deleteingID = -1)
        {
            // Runs in three modes: with a layer it updates only the tab holding that layer or
            // group; with drawingChanged false it rebuilds every tab from the top-level groups and
            // selects the tab containing the current layer; with drawingChanged true it selects
            // the tab linked to the current layout or part drawing. The enabled state is set first
            // in every mode, and deleteingID names a layer or layout that still exists but must be
            // treated as gone.
            RootPro.RootProCAD.Document doc = app.ActiveDocument;

            int paperCount = 0;
            bool existRootLayers = false;
            if (doc != null)
            {
                paperCount = doc.Drawings.PaperCount;
                // The drawingChanged path checks root layers with IsRootLayers; the other path
                // uses IsOtherRootLayers and passes deleteingID.
                if (drawingChanged)
                {
                    existRootLayers = AddInTools.IsRootLayers(doc);
                }
                else
                {
                    existRootLayers = AddInTools.IsOtherRootLayers(doc, deleteingID);
                }
            }

            //用紙図面が１枚でレイヤグループ以外のレイヤがなく、用紙図面かパート図面を表示している場合だけ操作できる
            AddInTools.RC_TabViewType tabViewType = AddInTools.GetActiveTabViewType(app);
            // Example: one paper drawing, only group layers at the root and the paper or part view
            // active enable the controls; a second paper drawing, a plain root layer or another
            // view type disables them.
            if ((doc != null) && (paperCount == 1) && !existRootLayers
                && (tabViewType == AddInTools.RC_TabViewType.RC_TabViewType_Paper || tabViewType == AddInTools.RC_TabViewType.RC_TabViewType_Part))
            {
                SetControlEnabled(true);
            }
            else
            {
                SetControlEnabled(false);
            }

            int tabCount = this.layerGroupTabControl.TabPages.Count;
            // With no document or disabled controls every tab is emptied and the method ends after
            // a repaint, without selecting a tab.
            if ((doc == null) || !this.layerGroupTabControl.Enabled)
            {
                for (int index = 0; index < tabCount; ++index)
                {
                    this.layerGroupsLayerControls[index].SetLayerGroup(null, null, -1);
                }

                RefreshControls();
                return;
            }

            if (layer != null)
            {
                //変更されたレイヤを含むレイヤグループのタブだけ更新する
                int layerGroupID = -1;
                // A group layer maps to its own ID and a plain layer to its parent's ID, so a
                // change to any child updates the tab of its group.
                if (layer.IsGroup)
                {
                    layerGroupID = layer.ID;
                }
                else
                {
                    layerGroupID = layer.ParentLayer.ID;
                }

                if (layerGroupID != -1)
                {
                    for (int index = 0; index < tabCount; ++index)
                    {
                        // Only the first tab holding that group is updated, and the method returns
                        // without a repaint.
                        if (this.layerGroupsLayerControls[index].GetLayerGroupID() == layerGroupID)
                        {
                            this.layerGroupsLayerControls[index].UpdateLayerState(layer);
                            return;
                        }
                    }
                }

                // A changed layer outside every tab, such as one in a group beyond the 16 shown,
                // changes nothing and skips RefreshControls.
                return;
            }

            if (!drawingChanged)
            {
                //レイヤグループをタブに設定し、現在レイヤを含むタブを選択する
                List<RootPro.RootProCAD.Layer> layerGroupList = GetLayerGroup16List(doc, deleteingID);
                int layerGroupListCount = 0;
                if (layerGroupList != null)
                {
                    layerGroupListCount = layerGroupList.Count;
                }

                bool selectedFlg = false;
                // Tabs past the number of groups found get a null group, so a removed group does
                // not leave a stale tab.
                for (int index = 0; index < RcAddInLayerGroupSize; ++index)
                {
                    if (index < layerGroupListCount)
                    {
                        RootPro.RootProCAD.Layer layerGroup = layerGroupList[index];
                        this.layerGroupsLayerControls[index].SetLayerGroup(doc, layerGroup, deleteingID);

                        // Only the first tab holding the document's current layer is selected, and
                        // only when it is not already selected; selecting it also makes its linked
                        // layout current on the paper view or its linked part drawing current on a
                        // part view.
                        if (!selectedFlg && (this.layerGroupTabControl.SelectedIndex != index) && this.layerGroupsLayerControls[index].IsDocumentCurrentLayer())
                        {
                            this.layerGroupTabControl.SelectedIndex = index;

                            //連動している配置図面を現在の配置図面にする
                            if (layerGroup != null)
                            {
                                int firstIndex, textLength;
                                // The stored RC_LayoutID is resolved to a layout; a missing or
                                // stale ID yields null and nothing is made current.
                                int layoutID = GetIdFromLayerGroupDescription(layerGroup, ItemName_InterlockingDrawingLayoutID, out firstIndex, out textLength);
                                RootPro.RootProCAD.Layout foundLayout = AddInTools.GetLayoutOfID(doc, layoutID);
                                if (foundLayout != null)
                                {
                                    if (tabViewType == AddInTools.RC_TabViewType.RC_TabViewType_Paper)
                                    {
                                        if (!doc.CurrentLayout.Equals(foundLayout))
                                        {
                                            doc.CurrentLayout = foundLayout;
                                        }
                                    }
                                    else if (tabViewType == AddInTools.RC_TabViewType.RC_TabViewType_Part)
                                    {
                                        if (!doc.CurrentDrawing.Equals(foundLayout.Drawing))
                                        {
                                            doc.CurrentDrawing = foundLayout.Drawing;
                                        }
                                    }
                                }
                            }

                            selectedFlg = true;
                        }
                    }
                    else
                    {
                        this.layerGroupsLayerControls[index].SetLayerGroup(doc, null, -1);
                    }
                }
            }
            else
            {
                //現在の配置図面または図面と連動しているタブを選択する
                int deleteLayoutID = deleteingID;
                bool foundLayoutFlg = false;
                int selectTabIndex = -1;

                if (AddInTools.GetActiveTabViewType(app) == AddInTools.RC_TabViewType.RC_TabViewType_Paper)
                {
                    int currentLayoutID = -1;
                    RootPro.RootProCAD.Layout currentLayout = doc.CurrentLayout;
                    if (currentLayout != null)
                    {
                        currentLayoutID = currentLayout.ID;
                    }

                    if (currentLayoutID >= 0)
                    {
                        // foundLayoutFlg marks that a linked tab exists even when it is already
                        // selected, so its layout information is still refreshed below.
                        int foundTabIndex = FindInterlockingDrawingLayoutIdInLayerGroup(currentLayoutID);
                        if (foundTabIndex >= 0)
                        {
                            foundLayoutFlg = true;
                            if (this.layerGroupTabControl.SelectedIndex != foundTabIndex)
                            {
                                selectTabIndex = foundTabIndex;
                            }
                        }
                    }
                }
                else
                {
                    RootPro.RootProCAD.Drawing currentDrawing = doc.CurrentDrawing;
                    // A current drawing with an empty name is not matched to any tab.
                    if ((currentDrawing != null) && (currentDrawing.Name != ""))
                    {
                        for (int index = 0; index < RcAddInLayerGroupSize; ++index)
                        {
                            RootPro.RootProCAD.Layer layerGroup = this.layerGroupsLayerControls[index].GetLayerGroup();
                            if (layerGroup != null)
                            {
                                int firstIndex, textLength;
                                int layoutID = GetIdFromLayerGroupDescription(layerGroup, ItemName_InterlockingDrawingLayoutID, out firstIndex, out textLength);
                                RootPro.RootProCAD.Layout foundLayout = AddInTools.GetLayoutOfID(doc, layoutID);
                                if ((foundLayout != null) && (foundLayout.Drawing.ID == currentDrawing.ID))
                                {
                                    selectTabIndex = index;
                                    break;
                                }
                            }
                        }
                    }
                }

                //削除中の配置図面と連動しているタブの情報をクリアする
                int deleteTabIndex = FindInterlockingDrawingLayoutIdInLayerGroup(deleteLayoutID);
                if (deleteTabIndex >= 0)
                {
                    this.layerGroupsLayerControls[deleteTabIndex].ClearDrawinglayoutInformation();
                }

                if (selectTabIndex >= 0)
                {
                    this.layerGroupTabControl.SelectedIndex = selectTabIndex;
                }

                // The tab that ends up selected receives its own group only on the paper path
                // where a link was found; otherwise UpdateLayoutInfo gets null.
                int selectedIndex = this.layerGroupTabControl.SelectedIndex;
                LayerGroupsLayerControl selectedControl = this.layerGroupsLayerControls[selectedIndex];
                RootPro.RootProCAD.Layer updateLayerGroup = null;
                if (foundLayoutFlg)
                {
                    updateLayerGroup = selectedControl.GetLayerGroup();
                }
                selectedControl.UpdateLayoutInfo(updateLayerGroup);
            }

            // Reached by both tab-filling paths; the layer path and the disabled path return
            // earlier.
            RefreshControls();
        }

        /// <summary>
        /// コントロールを再描画する
        /// </summary>
        private void RefreshControls()
        {
            // During an application current-layer change only the selected tab's state buttons are
            // repainted, which avoids redrawing every tab.
            if (this.isAppCurrentLayerChanging)
            {
                //現在レイヤの変更中は選択しているタブのレイヤ状態ボタンだけ再描画する
                int selectTabIndex = this.layerGroupTabControl.SelectedIndex;
                this.layerGroupsLayerControls[selectTabIndex].InvalidateLayerStateButtons();
                return;
            }

            // A cleared refreshControl suppresses the full repaint; add-in operations clear it
            // while they make many changes and restore it afterwards.
            if (this.refreshControl)
            {
                this.Refresh();
            }
        }

        /// <summary>
        /// コンパクト表示になっているか
        /// </summary>
        /// <returns></returns>
        public bool IsCompactFormMode()
        {
            return app.addInSettings.compactFormMode;
        }

        private void toolsStripMenuItem_DropDownOpening(object sender, EventArgs e)
        {
            // Check marks are reloaded from the add-in settings each time the menu opens, which
            // also undoes a toggle whose confirmation was cancelled; the two style items are
            // enabled only when the host's AddInManager allows visual style and display font.
            this.compactModeToolStripMenuItem.Checked = IsCompactFormMode();
            this.rootProCADVisualStyleToolStripMenuItem.Checked = app.addInSettings.rootProCADVisualStyle;
            this.rootProCADDisplayFontToolStripMenuItem.Checked = app.addInSettings.rootProCADDisplayFont;

            RootPro.RootProCAD.AddInManager addInManager = app.Application.AddInManager;
            this.rootProCADVisualStyleToolStripMenuItem.Enabled = addInManager.UseVisualStyle;
            this.rootProCADDisplayFontToolStripMenuItem.Enabled = addInManager.UseDisplayFont;
        }

        private void compactModeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // CheckOnClick has already toggled Checked when Click fires, so the new value is
            // stored, then the control is resized and its floating bar refitted at once.
            app.addInSettings.compactFormMode = this.compactModeToolStripMenuItem.Checked;

            UpdateControlsSize(false);
            AdjustFloatingBar();
        }

        private void rootProCADVisualStyleToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // On cancel the setting is not changed even though CheckOnClick already toggled the
            // mark; the next DropDownOpening restores the mark from the setting. On OK only the
            // setting is stored, with no relayout here.
            if (MessageBox.Show(Properties.Resources.formStyleChangeMsg, Properties.Resources.addInProgramName, MessageBoxButtons.OKCancel, MessageBoxIcon.Information) != DialogResult.OK)
            {
                return;
            }

            app.addInSettings.rootProCADVisualStyle = this.rootProCADVisualStyleToolStripMenuItem.Checked;
        }

        private void rootProCADDisplayFontToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show(Properties.Resources.formStyleChangeMsg, Properties.Resources.addInProgramName, MessageBoxButtons.OKCancel, MessageBoxIcon.Information) != DialogResult.OK)
            {
                return;
            }

            // Same confirm-then-store pattern as the visual style item; useRootProCADDisplayFont
            // is read only in the constructor, so the change is not applied to the current
            // instance.
            app.addInSettings.rootProCADDisplayFont = this.rootProCADDisplayFontToolStripMenuItem.Checked;
        }

        /// <summary>
        /// 指定した配置図面IDと連動しているレイヤグループのタブのインデックス値を取得する
        /// </summary>
        /// <param name="findLayoutID"></param>
        /// <returns>見つからない場合は-1</returns>
        private int FindInterlockingDrawingLayoutIdInLayerGroup(int findLayoutID)
        {
            // Scans the tabs in order and returns the first whose group description holds
            // RC_LayoutID equal to the given ID; a negative ID returns -1 at once, so the value -1
            // stored or passed for no link never matches.
            int retIndex = -1;
            if (findLayoutID < 0)
            {
                return retIndex;
            }

            for (int index = 0; index < RcAddInLayerGroupSize; ++index)
            {
                RootPro.RootProCAD.Layer layerGroup = this.layerGroupsLayerControls[index].GetLayerGroup();
                if (layerGroup != null)
                {
                    int firstIndex, textLength;
                    if (GetIdFromLayerGroupDescription(layerGroup, ItemName_InterlockingDrawingLayoutID, out firstIndex, out textLength) == findLayoutID)
                    {
                        retIndex = index;
                        break;
                    }
                }
            }

            return retIndex;
        }

        /// <summary>
        /// 指定したレイヤIDを子レイヤに含むタブのインデックス値を取得する
        /// </summary>
        /// <param name="findLayerID"></param>
        /// <returns>見つからない場合は-1</returns>
        private int FindTabIndexIncludeLayerId(int findLayerID)
        {
            // A negative layer ID returns -1 without scanning; otherwise the first tab whose child
            // controls include the ID wins.
            if (findLayerID < 0)
            {
                return -1;
            }

            for (int index = 0; index < RcAddInLayerGroupSize; ++index)
            {
                if (this.layerGroupsLayerControls[index].IsChildLayerID(findLayerID))
                {
                    return index;
                }
            }

            return -1;
        }

        /// <summary>
        /// 一階層目のレイヤグループを最大16個まで取得する
        /// </summary>
        /// <param name="doc"></param>
        /// <param name="deleteingLayerID">(省略可)削除中で除外するレイヤのID</param>
        /// <returns>レイヤグループが無い場合はnull</returns>
        private List<RootPro.RootProCAD.Layer> GetLayerGroup16List(RootPro.RootProCAD.Document doc, int deleteingLayerID = -1)
        {
            // Collects top-level group layers in layer table order, skipping the one being
            // deleted, and stops at RcAddInMaxLayerGroupSize; plain root layers are skipped
            // without counting. It returns null rather than an empty list when no group qualifies.
            RootPro.RootProCAD.LayerTable layerTable = doc.LayerTable;

            List<RootPro.RootProCAD.Layer> retList = null;
            int layerGroupCount = 0;
            foreach (RootPro.RootProCAD.Layer childLayer in layerTable.RootLayer.ChildLayers)
            {
                if (childLayer.IsGroup && (childLayer.ID != deleteingLayerID))
                {
                    if (retList == null)
                    {
                        retList = new List<RootPro.RootProCAD.Layer>();
                    }

                    retList.Add(childLayer);

                    layerGroupCount++;
                    // Example: with 20 root groups the list holds the first 16, matching the 16
                    // tabs.
                    if (layerGroupCount >= RcAddInMaxLayerGroupSize)
                    {
                        break;
                    }
                }
            }

            return retList;
        }

        /// <summary>
        /// 指定したタブのレイヤグループに記録されている現在レイヤと配置図面を現在のものにする
        /// </summary>
        /// <param name="layerGroupIndex"></param>
        private void SetCurrentLayerAndLayoutInLayerGroup(int layerGroupIndex)
        {
            RootPro.RootProCAD.Document doc = app.ActiveDocument;
            if (doc == null)
            {
                return;
            }

            // Nothing is changed during undo or redo, so replaying history does not record new
            // current-layer or layout changes.
            if (doc.UndoManager.IsUndoing || doc.UndoManager.IsRedoing)
            {
                return;
            }

            RootPro.RootProCAD.Layer layerGroup = this.layerGroupsLayerControls[layerGroupIndex].GetLayerGroup();
            if (layerGroup == null)
            {
                return;
            }

            int firstIndex, textLength;
            int currentLayerID = GetIdFromLayerGroupDescription(layerGroup, ItemName_CurrentLayerID, out firstIndex, out textLength);
            // A stored ID that no longer names a valid layer is treated as absent, so only the
            // layout part may still be applied.
            if (!AddInTools.IsValidLayerID(doc, currentLayerID))
            {
                currentLayerID = -1;
            }

            int layoutID = GetIdFromLayerGroupDescription(layerGroup, ItemName_InterlockingDrawingLayoutID, out firstIndex, out textLength);

            if ((currentLayerID >= 0) || (layoutID >= 0))
            {
                bool undoUnit = false;//アンドゥー単位管理
                // An undo unit is opened only when none is already open; when called inside
                // another unit the changes join that unit and are closed by its owner.
                if (!doc.UndoManager.IsInUndoUnit)
                {
                    doc.UndoManager.BeginUndoUnit();
                    undoUnit = true;
                }

                if (currentLayerID >= 0)
                {
                    RootPro.RootProCAD.LayerTable layerTable = doc.LayerTable;
                    RootPro.RootProCAD.Layer foundLayer = layerTable.GetLayerByID(currentLayerID);
                    if (foundLayer != null)
                    {
                        // The stored layer becomes current only when the layer table still finds
                        // it.
                        layerTable.CurrentLayer = foundLayer;
                    }
                }

                if (layoutID >= 0)
                {
                    RootPro.RootProCAD.Layout foundLayout = AddInTools.GetLayoutOfID(doc, layoutID);
                    if (foundLayout != null)
                    {
                        // The linked layout becomes current only when an ID is stored and the
                        // layout still exists.
                        doc.CurrentLayout = foundLayout;
                    }
                }

                if (undoUnit)
                {
                    doc.UndoManager.EndUndoUnit();
                }
            }
        }

        /// <summary>
        /// 指定した配置図面IDが他のレイヤグループと連動しているか判定する
        /// </summary>
        /// <param name="layoutID"></param>
        /// <param name="myLayerGroupID"></param>
        /// <returns></returns>
        public bool IsInterlockingDrawinglayoutAtOtherLayerGroup(int layoutID, int myLayerGroupID)
        {
            // Skips the tabs whose group ID equals myLayerGroupID and reports whether any other
            // tab stores RC_LayoutID equal to layoutID; a negative stored ID never matches.
            for (int index = 0; index < RcAddInLayerGroupSize; ++index)
            {
                if (this.layerGroupsLayerControls[index].GetLayerGroupID() != myLayerGroupID)
                {
                    RootPro.RootProCAD.Layer layerGroup = this.layerGroupsLayerControls[index].GetLayerGroup();
                    if (layerGroup != null)
                    {
                        int firstIndex, textLength;
                        int foundLayoutID = GetIdFromLayerGroupDescription(layerGroup, ItemName_InterlockingDrawingLayoutID, out firstIndex, out textLength);
                        if ((foundLayoutID >= 0) && (layoutID == foundLayoutID))
                        {
                            return true;
                        }
                    }
                }
            }

            return false;
        }

        private void layerGroupTabControl_Deselecting(object sender, TabControlCancelEventArgs e)
        {
            // Runs before the current tab is left: it vetoes the change when the hovered target
            // tab is disabled, or when a non-paper view is active and no application change is in
            // progress; otherwise it records the leaving tab and writes its state into the group
            // description.
            RootPro.RootProCAD.Document doc = app.ActiveDocument;
            if (doc == null)
            {
                return;
            }

            //無効なタブには切り替えない
            int onMouseTabIndex = this.layerGroupTabControl.onMouseTabIndex;
            // onMouseTabIndex is -1 for keyboard changes because KeyDown resets it, so this veto
            // applies only to clicks on a disabled tab.
            if ((onMouseTabIndex >= 0) && !this.layerGroupsLayerControls[onMouseTabIndex].Enabled)
            {
                e.Cancel = true;
                return;
            }

            //用紙図面以外ではアプリケーションからの変更の時だけ切り替える
            if ((AddInTools.GetActiveTabViewType(app) != AddInTools.RC_TabViewType.RC_TabViewType_Paper)
                && !this.isAppCurrentDrawingLayoutChanging && !this.isAppCurrentLayerChanging)
            {
                // Outside the paper view a user cannot switch tabs; only changes made while the
                // application drives the current layer or drawing pass this check.
                e.Cancel = true;
                return;
            }

            TabControl tabControl = (TabControl)sender;
            // The leaving index is recorded so layerGroupTabControl_Selected can tell whether the
            // selection actually moved.
            this.lastSelectTabIndex = tabControl.SelectedIndex;

            // The leaving group's checked current layer and any stale layout link are saved before
            // the new tab is shown.
            UpdateLayerGroupDescription(doc, this.lastSelectTabIndex);
        }

        private void layerGroupTabControl_Deselected(object sender, TabControlEventArgs e)
        {
        }

        private void layerGroupTabControl_Selecting(object sender, TabControlCancelEventArgs e)
        {
            int selectTabIndex = ((TabControl)sender).SelectedIndex;

            //レイヤグループが無いタブは選択できない
            if (this.layerGroupsLayerControls[selectTabIndex].GetLayerGroupID() == -1)
            {
                // A tab whose child holds no group (ID -1) cannot be selected.
                e.Cancel = true;
            }
        }

        private void layerGroupTabControl_Selected(object sender, TabControlEventArgs e)
        {
            int selectTabIndex = this.layerGroupTabControl.SelectedIndex;
            if (this.lastSelectTabIndex != selectTabIndex)
            {
                // Only on the paper tab does selecting a group switch the current layer and
                // layout; on other tabs the switch itself came from the application. A current
                // layer already in the selected group is kept, as in App_CurrentDrawingChanged.
                if ((AddInTools.GetActiveTabViewType(app) == AddInTools.RC_TabViewType.RC_TabViewType_Paper)
                    && !this.layerGroupsLayerControls[selectTabIndex].IsDocumentCurrentLayer())
                {
                    SetCurrentLayerAndLayoutInLayerGroup(selectTabIndex);
                }

                // Recording the index makes a later Selected event for the same tab do nothing.
                this.lastSelectTabIndex = selectTabIndex;
            }
        }

        /// <summary>
        /// 指定したタブのレイヤグループの説明文に現在レイヤと配置図面の情報を記録する
        /// </summary>
        /// <param name="doc"></param>
        /// <param name="tabIndex"></param>
        private void UpdateLayerGroupDescription(RootPro.RootProCAD.Document doc, int tabIndex)
        {
            // Skips undo and redo so replaying history does not write new descriptions.
            if (doc.UndoManager.IsUndoing || doc.UndoManager.IsRedoing)
            {
                return;
            }

            LayerGroupsLayerControl layerGroupsLayerControl = this.layerGroupsLayerControls[tabIndex];
            RootPro.RootProCAD.Layer layerGroup = layerGroupsLayerControl.GetLayerGroup();
            if (layerGroup == null)
            {
                return;
            }

            // An undo unit is opened only when one of the two items actually changes and none is
            // already open, and it is closed at the end only when opened here.
            bool undoUnit = false;//アンドゥー単位管理

            //現在レイヤの記録
            int firstIndex, textLength;
            int currentLayerID = GetIdFromLayerGroupDescription(layerGroup, ItemName_CurrentLayerID, out firstIndex, out textLength);
            if (!AddInTools.IsValidLayerID(doc, currentLayerID))
            {
                currentLayerID = -1;
            }

            // The checked radio button in the tab gives the layer to store; example: a stored
            // RC_LayerID(12) with the button for layer 15 checked rewrites the item to
            // RC_LayerID(15).
            int checkedLayerID = layerGroupsLayerControl.GetCheckedCurrentLayerRadioButtonLayerID();
            if (currentLayerID != checkedLayerID)
            {
                if (!doc.UndoManager.IsInUndoUnit)
                {
                    doc.UndoManager.BeginUndoUnit();
                    undoUnit = true;
                }

                // The description is written only inside some undo unit, either the caller's or
                // the one just opened.
                if (doc.UndoManager.IsInUndoUnit)
                {
                    SetIdToLayerGroupDescription(layerGroup, ItemName_CurrentLayerID, checkedLayerID);
                }
            }

            //存在しない配置図面の記録は削除する
            int layoutID = GetIdFromLayerGroupDescription(layerGroup, ItemName_InterlockingDrawingLayoutID, out firstIndex, out textLength);
            // A stored layout ID that no longer belongs to a part layout on a paper drawing is
            // removed by writing -1.
            if ((layoutID >= 0) && !IsAvailabilityDrawingLayoutID(doc, layoutID))
            {
                if (!doc.UndoManager.IsInUndoUnit)
                {
                    doc.UndoManager.BeginUndoUnit();
                    undoUnit = true;
                }

                if (doc.UndoManager.IsInUndoUnit)
                {
                    SetIdToLayerGroupDescription(layerGroup, ItemName_InterlockingDrawingLayoutID, -1);
                }
            }

            if (undoUnit)
            {
                doc.UndoManager.EndUndoUnit();
            }
        }

        /// <summary>
        /// 指定した配置図面IDが用紙図面のパート図面の配置図面として存在するか判定する
        /// </summary>
        /// <param name="doc"></param>
        /// <param name="selectLayoutID"></param>
        /// <returns></returns>
        private bool IsAvailabilityDrawingLayoutID(RootPro.RootProCAD.Document doc, int selectLayoutID)
        {
            // Only layouts on paper drawings whose placed drawing is not itself a paper are
            // considered, so the ID of any other layout returns false.
            foreach (RootPro.RootProCAD.Drawing drawing in doc.Drawings)
            {
                if (drawing is RootPro.RootProCAD.Paper)
                {
                    foreach (RootPro.RootProCAD.Layout layout in drawing.Layouts)
                    {
                        if ((layout.Drawing is RootPro.RootProCAD.Paper) == false)
                        {
                            int layoutID = layout.ID;
                            if (selectLayoutID == layoutID)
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
        /// 現在レイヤを含むレイヤグループの現在レイヤと配置図面を現在のものにする
        /// </summary>
        private void SetCurrentInterlockingDrawinglayoutInLayerGroupIncludeCurrentLayer()
        {
            // Every tab whose group holds the document's current layer gets its stored current
            // layer and layout applied.
            for (int index = 0; index < RcAddInLayerGroupSize; ++index)
            {
                if (this.layerGroupsLayerControls[index].IsDocumentCurrentLayer())
                {
                    SetCurrentLayerAndLayoutInLayerGroup(index);
                }
            }
        }

        private void layerGroupTabControl_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Up || e.KeyCode == Keys.Down || e.KeyCode == Keys.Right || e.KeyCode == Keys.Left)
            {
                // Arrow keys change tabs from the keyboard, so the hover index is cleared and
                // layerGroupTabControl_Deselecting does not judge the change by a stale mouse
                // position.
                this.layerGroupTabControl.onMouseTabIndex = -1;
            }
        }

        private void layerGroupTabControl_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Up || e.KeyCode == Keys.Down || e.KeyCode == Keys.Right || e.KeyCode == Keys.Left)
            {
                // Outside the paper view an arrow key is answered with an information message;
                // Deselecting has already refused the tab change.
                if (AddInTools.GetActiveTabViewType(app) != AddInTools.RC_TabViewType.RC_TabViewType_Paper)
                {
                    MessageBox.Show(Properties.Resources.layerGroupTabControl_KeyUp_Msg, Properties.Resources.addInProgramName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
        }

        private void layerGroupTabControl_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                int tabIndex = this.layerGroupTabControl.GetTabIndexUnderPoint(e.Location);
                // Clicking a tab other than the last selected one outside the paper view shows a
                // message; layerGroupTabControl_Deselecting cancels the change itself.
                if ((tabIndex >= 0) && (this.lastSelectTabIndex != tabIndex)
                    && (AddInTools.GetActiveTabViewType(app) != AddInTools.RC_TabViewType.RC_TabViewType_Paper))
                {
                    MessageBox.Show(Properties.Resources.layerGroupTabControl_MouseDown, Properties.Resources.addInProgramName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
        }
        #endregion Serialize Flg

        #region Member Variables

        /// <summary>
        /// レイヤグループレイヤーコントロールの配列
        /// </summary>
        public LayerGroupsLayerControl[] layerGroupsLayerControls;


        /// <summary>
        /// RCアドインのレイヤグループ数の最大値（一階層目のレイヤグループの最大数）
        /// </summary>
        public const int RcAddInLayerGroupSize = 16;

        /// <summary>
        /// RCアドインのレイヤグループで指定できる一階層目のレイヤグループの最大数
        /// </summary>
        public const int RcAddInMaxLayerGroupSize = 16;

        /// <summary>
        /// RCアドインのレイヤグループの子レイヤ数の最大値
        /// </summary>
        public const int RcAddInChildLayerSize = 16;

        /// <summary>
        /// RCアドインのレイヤグループで指定できる子レイヤの最大数
        /// </summary>
        public const int RcAddInMaxChildLayerSize = 16;

        /// <summary>
        /// レイヤグループに記録するアイテム名「RC_LayerID」
        /// </summary>
        public const string ItemName_CurrentLayerID = "RC_LayerID";

        /// <summary>
        /// レイヤグループに記録するアイテム名「RC_LayoutID」
        /// </summary>
        public const string ItemName_InterlockingDrawingLayoutID = "RC_LayoutID";

        /// <summary>
        /// アプリケーションより、カレントレイヤが変更が変わっている最中かを示す値
        /// </summary>
        bool isAppCurrentLayerChanging;


        /// <summary>
        /// アプリケーションより、現在図面かレイアウト名が変更が変わっている最中かを示す値
        /// </summary>
        bool isAppCurrentDrawingLayoutChanging;


        /// <summary>
        /// ヘルプファイル名
        /// </summary>
        private string helpFileName = "RcAddInSelectLayerGroupManual.rpcd";


        /// <summary>
        /// コントロールの更新をおこなうかの値（ロック用）
        /// </summary>
        private bool refreshControl = true;


        /// <summary>
        /// タブコントロールの選択したタブのインデックス値
        /// </summary>
        private int lastSelectTabIndex = -1;


        /// <summary>
        /// ツールチップの最後の表示しているタブコントロールのインデックス値
        /// </summary>
        private int lastToolTipSelectTabIndex = -1;


        /// <summary>
        /// コンテキストメニューで選択されたタブコントロールのインデックス値
        /// </summary>
        private int contextMenuSelectTabIndex = -1;

        /// <summary>
        /// RootProCADの設定(RootProCADの表示フォントが変更されたか)が指定されているかの値
        /// </summary>
        private bool changeDisplayFont = false;

        /// <summary>
        /// RootProCADの設定(RootProCADの表示フォントが何か)に指定されているフォント名
        /// </summary>
        private string fontName = "";

        /// <summary>
        /// RootProCADの設定(RootProCADの表示フォントの倍率)に指定されている倍率
        /// </summary>
        private double fontRatio = 1.0;

        /// <summary>
        /// RootProCAD寸法値許容誤差(線形)
        /// </summary>
        private double RcPrecisionConfusion = RootPro.RootProCAD.Geometry.Precision.Confusion;

        /// <summary>
        /// RootProCAD寸法値許容誤差(角度:ラジアン)
        /// </summary>
        private double RcPrecisionAngular = RootPro.RootProCAD.Geometry.Precision.RadianAngular;

        /// <summary>
        /// イベントハンドラを登録しているか
        /// </summary>
        bool setEventHandler;
        #endregion Member Variables

        /// <summary>
        /// 指定した図面はレイヤグループの基本的なフォーマットを満たしているか判定する関数
        /// </summary>
        /// <param name="doc"></param>
        /// <param name="strErr">(out)エラー文戻り値</param>
        /// <returns>
        /// true:問題なし
        /// false:問題あり
        /// </returns>
        private bool IsConvertableDocument(RootPro.RootProCAD.Document doc, out string strErr)
        {
            // Checks the document against the structure this add-in needs and returns the first
            // failing rule as a numbered code mapped to a message: exactly one paper drawing, each
            // part drawing placed once with a uniform scale and zero angle, only groups at the
            // root, at most 16 of them, no nested groups, at most 16 children per group, and no
            // layer with shapes in two drawings.
            int errorCode = 0;//無問題
            strErr = "";

            Cursor oldCur = Cursor.Current;
            // Every failure jumps to the label below, where the cursor is restored, so the wait
            // cursor is reset on all paths.
            Cursor.Current = Cursors.WaitCursor;
            {
                int paperDrawingCount = 0;
                foreach (RootPro.RootProCAD.Drawing drawing in doc.Drawings)
                {
                    if (drawing is RootPro.RootProCAD.Paper)
                    {
                        paperDrawingCount++;
                        // A second paper drawing fails at once with code 1, before its layouts are
                        // inspected.
                        if (paperDrawingCount > 1)
                        {
                            errorCode = 1;//図面が複数
                            goto Lebel_CheckResultValue;
                        }

                        //用紙図面の場合
                        RootPro.RootProCAD.Paper paper = (RootPro.RootProCAD.Paper)drawing;
                        RootPro.RootProCAD.LayoutCollection layoutCollection = paper.Layouts;

                        // 配置図面が一つの場合
                        int layoutCount = layoutCollection.Count;
                        if (layoutCount > 0)
                        {
                            //配置図面のパート図面がユニークなIDでちゃんとリンクしているか
                            List<int> checkList = new List<int>();
                            foreach (RootPro.RootProCAD.Layout checkLayout in layoutCollection)
                            {
                                if ((checkLayout.Drawing is RootPro.RootProCAD.Paper) == false)
                                {
                                    int checkID = checkLayout.Drawing.ID;
                                    if (checkList.Contains(checkID))
                                    {
                                        errorCode = 3;//配置図面のパート図面がユニークでない
                                        goto Lebel_CheckResultValue;
                                    }
                                    checkList.Add(checkID);


                                    //配置図面が倍率値(幅と高さ)がちゃんと同じか
                                    // A layout with a separate Y scale is rejected so that each
                                    // part drawing has one uniform scale for the layer group.
                                    if (checkLayout.EnableScaleY)
                                    {
                                        //倍率値(幅と高さ)が異なる場合はRootProCADが基本とするフォーマット上問題ない
                                        errorCode = 4;//配置図面が倍率値(幅と高さ)が異なる
                                        goto Lebel_CheckResultValue;
                                    }


                                    //配置図面が回転角度が0になっているか
                                    if((Math.Abs(0.0 - checkLayout.Angle)) > this.RcPrecisionAngular * (180 / Math.PI))
                                    {
                                        //回転角度の累乗でレイアウト枠がズレるだけで基本的にはパート図面側は問題ない
                                        errorCode = 5;//配置図面が回転角度が0以外
                                        goto Lebel_CheckResultValue;
                                    }
                                }
                            }
                        }
                    }
                }

                // 図面が一枚もない場合
                if (paperDrawingCount == 0)
                {
                    errorCode = 2;//用紙図面が未作成
                    goto Lebel_CheckResultValue;
                }

                //レイヤグループ数と
                //図面のレイヤ数
                LayerTable layerTable = doc.LayerTable;
                LayerCollection layerCollection = layerTable.RootLayer.ChildLayers;
                int layerGroupCount = 0;
                foreach (RootPro.RootProCAD.Layer childLayer in layerCollection)
                {
                    if (childLayer.IsGroup)//レイヤグループ属性が存在するとき
                    {
                        layerGroupCount++;
                        // Example: the 17th root group fails with code 9; the 16th is still
                        // accepted.
                        if (layerGroupCount > RcAddInMaxLayerGroupSize)
                        {
                            errorCode = 9;//レイヤグループ(最小単位のレイヤグループの数)がRcAddInMaxLayerGroupSizeより大きい
                            goto Lebel_CheckResultValue;
                        }

                        // 子レイヤの数が決められた上限以下かどうか
                        int childLayerCount = 0;
                        foreach (RootPro.RootProCAD.Layer childLayerChildLayer in childLayer.ChildLayers)
                        {
                            // A group nested inside a root group fails with code 7, since the tabs
                            // show only one level of children.
                            if (childLayerChildLayer.IsGroup)
                            {
                                errorCode = 7;//レイヤグループの子にレイヤグループ属性があるレイヤ(コントロールで表示しない階層数レイヤ)がある
                                goto Lebel_CheckResultValue;
                            }

                            childLayerCount++;
                            // The 17th child of a group fails with code 8.
                            if (childLayerCount > RcAddInMaxChildLayerSize)
                            {
                                errorCode = 8;//レイヤグループの(子の数が最小単位のレイヤグループの子の数の数)がRcAddInMaxChildLayerSizeより大きい
                                goto Lebel_CheckResultValue;
                            }
                        }
                    }
                    else
                    {
                        // Any plain layer at the root fails at once with code 6, before groups
                        // that follow it are checked.
                        errorCode = 6;//子階層にレイヤグループ属性をもたないレイヤ(コントロールで表示しない階層数レイヤ)があるか(レイヤグループに含まれないレイヤ(一階層目)がファイル内に存在し、操作できなくなる)
                        goto Lebel_CheckResultValue;
                    }
                }

                // Runs only after all structural checks pass, as it walks every shape of every
                // drawing.
                if (IsLayerUsedDifferentDrawing(doc, layerTable.RootLayer))
                {
                    errorCode = 10;//同一レイヤが複数図面に存在している
                    goto Lebel_CheckResultValue;
                }
            }
        // All checks jump here with errorCode set; codes 8 and 9 insert their limit, 16, into the
        // message, and an unknown code leaves the text empty.
        Lebel_CheckResultValue:

            if (errorCode != 0)
            {
                if (errorCode == 1)
                {
                    strErr = RCAddInSelectLayerGroupCS.Properties.Resources.checkDocumentErrMsg_1;
                }
                else if (errorCode == 2)
                {
                    strErr = RCAddInSelectLayerGroupCS.Properties.Resources.checkDocumentErrMsg_2;
                }
                else if (errorCode == 3)
                {
                    strErr = RCAddInSelectLayerGroupCS.Properties.Resources.checkDocumentErrMsg_3;
                }
                else if (errorCode == 4)
                {
                    strErr = RCAddInSelectLayerGroupCS.Properties.Resources.checkDocumentErrMsg_4;
                }
                else if (errorCode == 5)
                {
                    strErr = RCAddInSelectLayerGroupCS.Properties.Resources.checkDocumentErrMsg_5;
                }
                else if (errorCode == 6)
                {
                    strErr = RCAddInSelectLayerGroupCS.Properties.Resources.checkDocumentErrMsg_6;
                }
                else if (errorCode == 7)
                {
                    strErr = RCAddInSelectLayerGroupCS.Properties.Resources.checkDocumentErrMsg_7;
                }
                else if (errorCode == 8)
                {
                    strErr = string.Format(
                        RCAddInSelectLayerGroupCS.Properties.Resources.checkDocumentErrMsg_8,
                        RCAddInSelectLayerGroupCS.RootProCADUserControl.RcAddInMaxChildLayerSize);
                }
                else if (errorCode == 9)
                {
                    strErr = string.Format(
                        RCAddInSelectLayerGroupCS.Properties.Resources.checkDocumentErrMsg_9,
                        RCAddInSelectLayerGroupCS.RootProCADUserControl.RcAddInMaxLayerGroupSize);
                }
                else if(errorCode == 10)
                {
                    strErr = RCAddInSelectLayerGroupCS.Properties.Resources.checkDocumentErrMsg_10;
                }
                else
                {
                    strErr = "";
                }
            }

            Cursor.Current = oldCur;//カーソル状態を元に戻す

            // true only when no check set an error code.
            return (errorCode == 0);
        }

        private bool IsLayerUsedDifferentDrawing(RootPro.RootProCAD.Document doc, RootPro.RootProCAD.Layer layerGroup)
        {
            // Recurses through nested groups; for each plain layer it walks drawings in order and
            // records the first drawing holding a shape on that layer. Example: layer 7 with
            // shapes in drawings A and B returns true; many shapes only in A return false.
            bool retFlg = false;
            foreach (RootPro.RootProCAD.Layer childLayer in layerGroup.ChildLayers)
            {
                if (childLayer.IsGroup)
                {
                    if (IsLayerUsedDifferentDrawing(doc, childLayer))
                    {
                        retFlg = true;
                        goto Lebel_ReturnRet;
                    }
                }
                else
                {
                    int childLayerID = childLayer.ID;

                    int currentDrawingID = -1;//現在の図面ID
                    foreach (RootPro.RootProCAD.Drawing drawing in doc.Drawings)
                    {
                        foreach (RootPro.RootProCAD.Shape shape in drawing.Shapes)
                        {
                            if (shape.LayerID == childLayerID)
                            {
                                if(currentDrawingID == -1)
                                {
                                    currentDrawingID = drawing.ID;
                                    // break leaves only this drawing's shape loop, so each drawing
                                    // is counted once per layer.
                                    break;//次の図面に
                                }
                                else//２回目に同じレイヤの図形が見つかったら該当あり
                                {
                                    retFlg = true;
                                    goto Lebel_ReturnRet;
                                }
                            }
                        }
                    }
                }
            }

            // No layer had shapes in two drawings.
            return false;//見つからなかったので該当なし
        Lebel_ReturnRet:
            return retFlg;
        }

        /// <summary>
        /// 指定した図面のすべてのレイヤグループと連動させた図面枠を作成する
        /// </summary>
        /// <param name="doc"></param>
        ///<param name="undoUnitFlg">(省略可)アンドゥー単位をアドインが管理する(既にアンドゥー単位[RootProCAD.UndoManager.BeginUndoUnit()発動中]の場合はfalseを指定して下さい)</param>
        /// <returns>
        /// true:問題なし
        /// false:問題あり
        /// </returns>
        private bool InterlockingDrawinglayoutToLayerGroup(RootPro.RootProCAD.Document doc, bool undoUnitFlg = true)
        {
            // Links each root group to the layouts on the paper drawing whose placed drawing has
            // the group's name, storing the layout ID and a current layer in the group's
            // description. Returns false when there is more than one paper drawing and true
            // otherwise, even when no group matched.
            bool retFlg = false;
            Cursor oldCur = Cursor.Current;
            Cursor.Current = Cursors.WaitCursor;
            {
                //先に子になっている図面のパート図面要素をすべて取得しておく
                RootPro.RootProCAD.Drawing paperDrawing = null;
                int paperDrawingCount = 0;
                foreach (RootPro.RootProCAD.Drawing drawing in doc.Drawings)
                {
                    if (drawing is RootPro.RootProCAD.Paper)
                    {
                        paperDrawingCount++;
                        // A second paper drawing ends the method before any description is
                        // written.
                        if (paperDrawingCount > 1)
                        {
                            goto Lebel_ReturnRet;
                        }

                        paperDrawing = drawing;
                    }
                }

                //アンドゥー単位がメソッドを利用する前の状態か記録するためのフラグ
                bool undoUnitFlg2 = false;

                LayerTable layerTable = doc.LayerTable;
                // The document's current layer is captured once and offered to every group.
                int currentLayerID = -1;
                if (layerTable.CurrentLayer != null)
                {
                    currentLayerID = layerTable.CurrentLayer.ID;
                }
                LayerCollection layerCollection = layerTable.RootLayer.ChildLayers;
                foreach (RootPro.RootProCAD.Layer childLayer in layerCollection)
                {
                    if (childLayer.IsGroup)
                    {
                        //レイヤグループの場合
                        RootPro.RootProCAD.Layer layerGroup = childLayer;
                        string layerGroupName = layerGroup.Name;

                        // If several layouts place drawings with this name, each match rewrites
                        // both items, so the last match's layout ID is the one stored.
                        foreach (RootPro.RootProCAD.Layout checkLayout in paperDrawing.Layouts)
                        {
                            //図面名の名前が一致する配置図面が見つかれば図面枠向上のルートに入る
                            if (checkLayout.Drawing.Name == layerGroupName)
                            {
                                // With undoUnitFlg true one unit is opened at the first match and
                                // shared by all writes; with false the caller owns the undo unit.
                                if (undoUnitFlg)
                                {
                                    if (!undoUnitFlg2)
                                    {
                                        //アンドゥー単位開始
                                        doc.UndoManager.BeginUndoUnit();
                                        undoUnitFlg2 = true;
                                    }
                                }

                                //レイヤグループ情報に現在のレイヤ情報を記録
                                int layerID = GetCurrentLayerIDinLayerGroup(layerGroup, currentLayerID);
                                if (layerID >= 0)
                                {
                                    SetIdToLayerGroupDescription(layerGroup, ItemName_CurrentLayerID, layerID);
                                }

                                //レイヤグループ情報に配置図面情報を記録
                                int layoutID = checkLayout.ID;
                                SetIdToLayerGroupDescription(layerGroup, ItemName_InterlockingDrawingLayoutID, layoutID);
                            }
                        }
                    }
                }

                if (undoUnitFlg2)
                {
                    doc.UndoManager.EndUndoUnit();
                }

                retFlg = true;
            }
        Lebel_ReturnRet:
            Cursor.Current = oldCur;//カーソル状態を元に戻す
            return retFlg;
        }

        /// <summary>
        /// 指定したレイヤグループから登録状態のレイヤIDを取得。登録されていない場合は指定したレイヤIDで一致するID
        /// </summary>
        /// <param name="layerGroup"></param>
        /// <param name="documentCurrentLayerID"></param>
        /// <returns></returns>
        private int GetCurrentLayerIDinLayerGroup(RootPro.RootProCAD.Layer layerGroup, int documentCurrentLayerID)
        {
            // Returns the document current layer's ID when it is a direct plain child of the
            // group, otherwise the first plain child's ID, or -1 for a group without plain
            // children. Example: children 5, 6, 7 with current layer 6 give 6; with current layer
            // 20 they give 5.
            int retLayerID = -1;

            int cmpareID = -1; //比較用のレイヤをセットするための変数
            //レイヤーグループIDと子レイヤID一致するか
            foreach (RootPro.RootProCAD.Layer childLayer in layerGroup.ChildLayers)
            {
                if (childLayer.IsGroup == false)
                {
                    if (childLayer.ID == documentCurrentLayerID)
                    {
                        return documentCurrentLayerID;
                    }
                    else if(cmpareID == -1)
                    {
                        cmpareID = childLayer.ID;
                    }
                }
            }

            if (cmpareID >= 0)
            {
                retLayerID = cmpareID;
            }

            return retLayerID;
        }

        /// <summary>
        /// レイヤグループの説明文から指定したIDを取得する関数
        /// </summary>
        /// <param name="layerGroup">レイヤグループ</param>
        /// <param name="strItemName">項目名</param>
        /// <param name="findFirstIndex">(out)項目名が一致した(一文字目の位置)インデックス値</param>
        /// <param name="findTextLength">(out)項目名が一致した文字長(項目名と(の文字数からrの)の文字数までの合算文字長</param>
        /// <returns>
        /// 見つからない場合は-1
        /// 見つかった場合は指定したIDの値
        /// </returns>
        public static int GetIdFromLayerGroupDescription(
            RootPro.RootProCAD.Layer layerGroup,
            string strItemName,
            out int findFirstIndex,
            out int findTextLength)
        {
            // Parses items written as Name(number) in the group's Description. Example: for
            // 'RC_LayerID(12), RC_LayoutID(3)' and RC_LayoutID it finds the item at index 16,
            // reads '3' up to the next ')' and returns 3 with findFirstIndex 16 and findTextLength
            // 14.
            findFirstIndex = -1;
            findTextLength = -1;
            int retID = -1;
            
            if (layerGroup == null)
            {
                // A null group returns -1 with both out values -1.
                return retID;
            }

            string findItemName = strItemName;
            string strDescription = layerGroup.Description;

            // The opening parenthesis is part of the search text, so a longer name that merely
            // starts with the item name does not match.
            findItemName += "(";

            // Only the first occurrence of the item is read.
            int itemFirstIndex = strDescription.IndexOf(findItemName);
            if (itemFirstIndex == -1)
            {
                return retID;
            }

            int findItemNameMojisuu = findItemName.Length;

            //テキスト()で囲まれているので、項目名の後から「)」の間に数値があるため、完全な項目名のIDを取得するために「)」のインデックス値を...
            int itemLastIndex = strDescription.IndexOf(")", (itemFirstIndex + findItemNameMojisuu));
            if (itemLastIndex == -1)
            {
                return retID;
            }

            //... 項目名の後から「)」の間に数値文字を求める
            int itemStrLen = itemLastIndex - (itemFirstIndex + findItemNameMojisuu);

            // Text that is not an integer, such as 'RC_LayerID(abc)', leaves the result -1 and
            // both out values -1, so callers treat the item as absent.
            string idchar = strDescription.Substring((itemFirstIndex + findItemNameMojisuu), itemStrLen);
            int parsedID;
            if (int.TryParse(idchar, out parsedID))
            {
                retID = parsedID;
                findFirstIndex = itemFirstIndex;
                // The length spans the name, both parentheses and the digits, which is exactly
                // what SetIdToLayerGroupDescription cuts out.
                findTextLength = (itemLastIndex - itemFirstIndex) + 1;
            }

            return retID;
        }

        /// <summary>
        /// レイヤグループの説明文に指定した項目名を設定する関数
        /// </summary>
        /// <param name="layerGroup"></param>
        /// <param name="strItemName"></param>
        /// <param name="id"></param>
        public static void SetIdToLayerGroupDescription(RootPro.RootProCAD.Layer layerGroup, string strItemName, long id)
        {
            // Replaces one Name(id) item. An existing item with a different value is cut out
            // together with its separating comma, then the new item is appended after ', '; id -1
            // only removes. An item already holding id is left alone. Example: 'RC_LayerID(12),
            // RC_LayoutID(3)' with RC_LayerID set to 15 becomes 'RC_LayoutID(3), RC_LayerID(15)'.
            string description = layerGroup.Description;

            int firstIndex, removeLen;
            // Also gives the position and length of the existing item for the removal below; both
            // are -1 when the item is absent or unparsable, and then nothing is cut.
            int currentLayoutIDinLayerGroup = GetIdFromLayerGroupDescription(layerGroup, strItemName, out firstIndex, out removeLen);

            if ((currentLayoutIDinLayerGroup < 0) || (currentLayoutIDinLayerGroup != id))
            {
                //変更があるので削除する
                if (firstIndex == 0)
                {
                    description = description.Remove(firstIndex, removeLen);
                    //一番最初の位置から削除した場合は、カンマの削除前に最初の「,」が残るため、「,」を削除する
                    description = description.TrimStart(new char[] { ',', ' ' });
                }
                else if (firstIndex > 0)
                {
                    // For a middle or last item, the text before it loses trailing blanks and one
                    // trailing comma; removing RC_LayoutID(3) from 'RC_LayerID(12),
                    // RC_LayoutID(3)' leaves 'RC_LayerID(12)'.
                    string beforeText = description.Substring(0, firstIndex);
                    string afterText = description.Substring((firstIndex + removeLen));

                    //「,」を削除する
                    string tmpBeforeText = beforeText.TrimEnd();
                    int tmpLen = tmpBeforeText.Length;
                    if ((tmpLen > 0) && (tmpBeforeText.Substring(tmpLen-1) == ","))
                    {
                        beforeText = tmpBeforeText.Substring(0, tmpLen - 1);
                    }

                    description = beforeText + afterText;
                }

                // id -1 means no link: the shortened description is saved even when nothing was
                // removed, and nothing is appended.
                if (id == -1)
                {
                    //登録なしの状態なので処理を抜ける
                    layerGroup.Description = description;

                    return;
                }
            }

            // Only an id other than -1 that differs from the stored value reaches the append.
            if (currentLayoutIDinLayerGroup != id)
            {
                //同じIDでないので項目名を追加する

                string findItemName = (strItemName + "(");
                string findItemID = id.ToString();
                findItemName = findItemName + findItemID + ")";
            
                // A non-empty description gets the item after ', ', the same separator the removal
                // code strips.
                if (description != "")
                {
                    description = description + ", " + findItemName;
                }
                else
                {
                    description = description + findItemName;
                }

                layerGroup.Description = description;
            }
        }

        /// <summary>
        /// 定数getter
        /// </summary>
        /// <returns></returns>
        public static int GetRcAddInMaxChildLayerSize()
        {
            // Exposes the child-layer limit, 16, through a method.
            return RcAddInMaxChildLayerSize;
        }

        /// <summary>
        /// レイヤグループIDの属性でレイヤ状態変更する関数
        /// </summary>
        /// <param name="childLayers">レイヤグループIDでないレイヤ状態変更を行いたいレイヤグループのレイヤコレクション</param>
        /// <param name="notChangeLayerID">(省略可)レイヤ状態を行わないレイヤのID指定。省略した場合はすべて変更される。notChangeLayerIdIsGroupがtrueの時はレイヤグループのID</param>
        /// <param name="notChangeLayerIdIsGroup">(省略可)notChangeLayerIDがレイヤグループのIDか判定する値(省略した時はfalse)</param>
        /// <param name="state">(省略可)変更するレイヤ状態(表示状態を設定する場合は省略する。数値指定の場合はRootPro.RootProCAD.ShapeState.stateと同じ)</param>
        /// <param name="hideFlgValue">(省略可)非表示設定を変更するか判定の値(-1:非表示設定を変更しない、0:表示に設定、1:非表示に設定)</param>
        public static void SetLayerGroupState(
            RootPro.RootProCAD.LayerCollection childLayers,
            int notChangeLayerID = -1,
            bool notChangeLayerIdIsGroup = false,
            RootPro.RootProCAD.ShapeState state = RootPro.RootProCAD.ShapeState.Editable,
            int hideFlgValue = -1)
        {
            //レイヤグループ内の子レイヤの数を取得
            foreach (RootPro.RootProCAD.Layer childLayer in childLayers)
            {
                // Nested groups are walked with the same arguments, so every plain layer below the
                // collection is reached.
                if (childLayer.IsGroup)
                {
                    //状態変更を行わない対象のレイヤグループかどうか判定
                    SetLayerGroupState(childLayer.ChildLayers, notChangeLayerID, notChangeLayerIdIsGroup, state, hideFlgValue);
                }
                else
                {
                    // In group mode a plain layer is skipped when its direct parent has
                    // notChangeLayerID, so OtherLayerToolStripMenuItemClick changes all layers
                    // except the selected group's.
                    if(notChangeLayerIdIsGroup)
                    {
                        //親がグループのレイヤかどうか判定し状態変更を行わない対象のレイヤグループの場合
                        if(childLayer.ParentLayer.ID == notChangeLayerID)
                        {
                            continue;
                        }
                    }
                    else if(notChangeLayerID == childLayer.ID)
                    {
                        //状態変更を行わない対象のレイヤかどうか判定
                        continue;
                    }

                    //表示方法がレイヤと表示/非表示で動作が異なるため、処理を分けた
                    if(hideFlgValue == -1)//非表示制御を行わない
                    {
                        // With hideFlgValue -1 only State is changed; otherwise only Hide is
                        // changed and state is ignored, which is why the hide menu items pass
                        // Editable with 1 or 0.
                        if(childLayer.State != state)
                        {
                            childLayer.State = state;
                        }
                    }
                    else
                    {
                        // Hide is written only when it differs from the requested value.
                        if(childLayer.Hide == false && hideFlgValue == 1)//非表示bool値設定の場合
                        {
                            childLayer.Hide = true;
                        }
                        else if(childLayer.Hide == true && hideFlgValue == 0)//表示bool値設定の場合
                        {
                            childLayer.Hide = false;
                        }
                    }
                }
            }
        }
        #region Event Handlers

        private void drawingStripMenuItem_DropDownOpening(object sender, EventArgs e)
        {
            // Add layer group is enabled only on the paper view of a document with exactly one
            // paper drawing whose root holds fewer than 16 groups and no plain layers.
            RootPro.RootProCAD.Document doc = app.ActiveDocument;

            // 用紙図面を表示中で、用紙図面が１枚でレイヤグループが１６未満の場合
            bool addLayerGroupFlg = false;
            if (AddInTools.GetActiveTabViewType(app) == AddInTools.RC_TabViewType.RC_TabViewType_Paper)
            {
                if ((doc != null) && (doc.Drawings.PaperCount == 1))
                {
                    addLayerGroupFlg = true;

                    LayerTable layerTable = doc.LayerTable;
                    int layerGroupCount = 0;
                    foreach (RootPro.RootProCAD.Layer childLayer in layerTable.RootLayer.ChildLayers)
                    {
                        if (childLayer.IsGroup)
                        {
                            layerGroupCount++;
                            // Reaching the 16th group disables the item, since another group would
                            // exceed RcAddInMaxLayerGroupSize.
                            if (layerGroupCount >= RootProCADUserControl.RcAddInMaxLayerGroupSize)
                            {
                                addLayerGroupFlg = false;
                                break;
                            }
                        }
                        else
                        {
                            // A plain root layer disables the item, matching the rule
                            // UpdateFormControlState uses to disable the tabs.
                            addLayerGroupFlg = false;
                            break;
                        }
                    }
                }
            }

            this.addLayerGroupToolStripMenuItem.Enabled = addLayerGroupFlg;

            // Document checking needs only an active document.
            this.checkDocumentToolStripMenuItem.Enabled = (doc == null) ? false : true;//図面に問題が無いか
        }

        private void newDocumentToolStripMenuItem_Click(object sender, EventArgs e)
        {
            //新規図面作成
            RootPro.RootProCAD.Document newDoc = app.Documents.Add("");
            // Nothing else runs when the new document could not be created.
            if (newDoc == null)
            {
                return;
            }

            //アドイン実行中状態にして更新を止める
            bool oldFlg = this.refreshControl;
            // Full repaints are suppressed while the new document is restructured.
            this.refreshControl = false;

            //パート図面だけが存在する場合は削除しておく
            RootPro.RootProCAD.DrawingCollection checkDrawingCollection = newDoc.Drawings;
            // Part drawings are removed from the end so the indexes still to visit stay valid.
            for (int i = (checkDrawingCollection.Count - 1); i >= 0; i--)
            {
                if (checkDrawingCollection[i] is RootPro.RootProCAD.Part)
                {
                    checkDrawingCollection.RemoveAt(i);
                }
            }

            string groupName = "";

            // An empty name makes AddLayerGroupAndDrawingLayout generate a group name; it returns
            // without changes unless the paper view is active.
            AddLayerGroupAndDrawingLayout(groupName);

            //レイヤグループが一つ以上ある場合に、レイヤグループの属性がないレイヤを作成した場合は削除する
            RootPro.RootProCAD.LayerTable layerTable = newDoc.LayerTable;
            // Despite its name, this counts plain root layers, which would otherwise disable the
            // tabs.
            int layerGroupCount = 0;
            RootPro.RootProCAD.LayerCollection checkLayerCollection = layerTable.RootLayer.ChildLayers;
            foreach (RootPro.RootProCAD.Layer childLayer in checkLayerCollection)
            {
                if (!childLayer.IsGroup)//レイヤグループ属性がないレイヤ
                {
                    layerGroupCount++;
                }
            }

            if (layerGroupCount > 0)
            {
                newDoc.UndoManager.BeginUndoUnit();
                //レイヤグループ属性がないレイヤは削除しておく
                foreach (RootPro.RootProCAD.Layer childLayer in new List<RootPro.RootProCAD.Layer>(checkLayerCollection))
                {
                    if (!childLayer.IsGroup)//レイヤグループ属性がないレイヤを削除
                    {
                        checkLayerCollection.RemoveByID(childLayer.ID);
                    }
                }
                newDoc.UndoManager.EndUndoUnit();
            }

            //編集中のパート図面が表示されないように閉じておく
            CloseAllPartDrawingView();

            // Clearing the history leaves the new document's setup out of undo.
            newDoc.UndoManager.Clear();
            //更新状態を元に戻す
            this.refreshControl = oldFlg;
            // The tabs are rebuilt once after refreshControl is restored, so the update can
            // repaint.
            this.UpdateFormControlState();
        }

        private void addLayerGroupToolStripMenuItem_Click(object sender, EventArgs e)
        {
            string groupName = "";

            AddLayerGroupAndDrawingLayout(groupName);
        }

        /// <summary>
        /// 指定した名称でレイヤグループと図面枠を作成する
        /// </summary>
        /// <param name="groupName"></param>
        private void AddLayerGroupAndDrawingLayout(
            string groupName)
        {
            // Does nothing without a document, outside the paper view, or when 16 groups exist;
            // otherwise, in one undo unit, it adds a group with 16 child layers, makes the first
            // current, adds a part drawing with a layout on the paper, stores both IDs in the
            // group description and makes the layout current.
            RootPro.RootProCAD.Document activeDoc = app.ActiveDocument;
            if (activeDoc == null)
            {
                return;
            }

            if (AddInTools.GetActiveTabViewType(app) != AddInTools.RC_TabViewType.RC_TabViewType_Paper)
            {
                return;
            }

            LayerTable layerTable = app.ActiveDocument.LayerTable;

            //レイヤグループ属性のレイヤの数を取得
            int layerGroupCount = 0;
            LayerCollection layerCollectionGroup = layerTable.RootLayer.ChildLayers;
            foreach (RootPro.RootProCAD.Layer childLayer in layerCollectionGroup)
            {
                if (childLayer.IsGroup)
                {
                    layerGroupCount++;
                }
            }
            if (layerGroupCount >= RootProCADUserControl.RcAddInLayerGroupSize)
            {
                return;
            }

            //基本処理
            activeDoc.UndoManager.BeginUndoUnit();

            //アドイン処理中
            var oldRefreshControl = this.refreshControl;
            this.refreshControl = false;

            //指定した名称がなければ新しい名称を作成する
            if (groupName == "")
            {
                // The generated name takes the group limit, 16, as an argument.
                groupName = AddInTools.GetNewLayerGroupName(layerTable, RootProCADUserControl.RcAddInLayerGroupSize);
            }

            Layer layerGroup = layerCollectionGroup.AddLayerGroup(groupName);

            LayerCollection childLayerCollection = layerGroup.ChildLayers;

            //現在のレイヤを空白のレイヤにする
            Layer layer = childLayerCollection.AddLayer("0");
            layerTable.CurrentLayer = layer;

            //空白のレイヤをレイヤグループ属性のもとレイヤの16あとに作成する
            for (int i = 1; i < RootProCADUserControl.RcAddInChildLayerSize; i++)
            {
                string newLayerName = i.ToString("X");
                childLayerCollection.AddLayer(newLayerName);
            }

            //アドイン処理中になる前の状態を維持させる
            this.refreshControl = oldRefreshControl;

            // The new layer '0' is recorded as the group's current layer, matching the current
            // layer set above.
            SetIdToLayerGroupDescription(layerGroup, ItemName_CurrentLayerID, layer.ID);

            //レイヤグループ属性と紐付いた図面を作成する
            string drawingName = AddInTools.GetNewDrawingName(activeDoc.Drawings, RootProCADUserControl.RcAddInLayerGroupSize);
            RootPro.RootProCAD.Layout drawingLayout = AddDrawingLayout(drawingName);
            // AddDrawingLayout returns null when the active view is not a paper drawing view; the
            // group then stays without a layout link.
            if(drawingLayout != null)
            {
                RootPro.RootProCAD.Drawing drawing = drawingLayout.Drawing;
                // The new part drawing is set to Visible rather than Editable.
                drawing.State = RootPro.RootProCAD.ShapeState.Visible;

                SetIdToLayerGroupDescription(layerGroup, ItemName_InterlockingDrawingLayoutID, drawingLayout.ID);
                
                //作成した配置図面をアクティブにする
                activeDoc.CurrentLayout = drawingLayout;
            }

            //ドキュメント処理終了
            activeDoc.UndoManager.EndUndoUnit();
        }

        /// <summary>
        /// 配置図面追加関数
        /// </summary>
        /// <param name="drawingName"></param>
        /// <returns></returns>
        private RootPro.RootProCAD.Layout AddDrawingLayout(string drawingName)
        {
            // Adds a part drawing and a layout placing it on the paper drawing shown in the active
            // view, moves the layout to the index from GetPaperDrawingLayoutIndex, and closes any
            // tab editing the new part; returns null unless the active view is a DrawingView of a
            // paper.
            RootPro.RootProCAD.Layout ret = null;

            RootPro.RootProCAD.Document doc = app.ActiveDocument;
            if(doc == null)
            {
                return null;
            }

            RootPro.RootProCAD.UI.TabView tabview = app.ActiveTabView;
            if (tabview == null)
            {
                return null;
            }

            //[用紙図面]
            if (tabview is RootPro.RootProCAD.UI.DrawingView)
            {
                RootPro.RootProCAD.UI.DrawingView drawingView = (RootPro.RootProCAD.UI.DrawingView)tabview;

                //現在のドキュメントが編集中の Drawing を取得
                if (drawingView.Drawing is RootPro.RootProCAD.Paper)
                {
                    RootPro.RootProCAD.Drawing drawing = drawingView.Drawing;
                
                    RootPro.RootProCAD.DrawingCollection drawingCollection = doc.Drawings;

                    bool undoUnit = false;//アンドゥー単位管理
                    // A unit is opened only when none is open; called from
                    // AddLayerGroupAndDrawingLayout this joins its unit.
                    if (!doc.UndoManager.IsInUndoUnit)//すでにアドインが管理するアンドゥー単位でない場合
                    {
                        doc.UndoManager.BeginUndoUnit();//アンドゥー単位開始
                        undoUnit = true;
                    }

                    RootPro.RootProCAD.Drawing newDrawing = drawingCollection.AddPart(drawingName);
                    // The name read back from the new drawing is used for the layout name, for
                    // example 'Layout (' + name + ')'.
                    drawingName = newDrawing.Name;

                    //紙図面にもう一つLayout追加
                    RootPro.RootProCAD.LayoutCollection collection = drawing.Layouts;
                    string layoutName = "Layout (" + drawingName + ")";
                    ret = collection.Add(layoutName, newDrawing);

                    int paperIndex = AddInTools.GetPaperDrawingLayoutIndex(collection);//結果なし=-1
                    if (paperIndex >= 0)
                    {
                        ret.Index = paperIndex;//用紙図面の真後ろにするため
                    }

                    // Any tab opened for editing the new part drawing is closed, so the paper view
                    // stays in front.
                    this.ClosePartDrawingView(newDrawing.ID);

                    if (undoUnit)
                    {
                        doc.UndoManager.EndUndoUnit();//アンドゥー単位終了
                    }
                }
            }

            return ret;
        }

        private void checkDocumentToolStripMenuItem_Click(object sender, EventArgs e)
        {
            RootPro.RootProCAD.Document doc = app.ActiveDocument;
            if (doc == null)
            {
                return;
            }

            // The confirmation text is filled with both limits, 16 groups and 16 child layers.
            string msg = String.Format(RCAddInSelectLayerGroupCS.Properties.Resources.checkDocumentMsg,
                RCAddInSelectLayerGroupCS.RootProCADUserControl.RcAddInMaxLayerGroupSize, RCAddInSelectLayerGroupCS.RootProCADUserControl.RcAddInMaxChildLayerSize);

            if (MessageBox.Show(msg, Properties.Resources.addInProgramName, MessageBoxButtons.YesNo, MessageBoxIcon.Information) != DialogResult.Yes)
            {
                return;
            }

            // The specific rule message is shown on failure, otherwise the no-problem message.
            if (this.IsConvertableDocument(doc, out string strError) == false)
            {
                msg = strError;
            }
            else
            {
                msg = Properties.Resources.checkDocumentNoProblem;
            }

            MessageBox.Show(msg, Properties.Resources.addInProgramName, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// コンテキストメニューの表示されたタブ文のインデックス値の取得を試み、もしタブ範囲内の場合は、マウス位置からTAGコントロールのインデックス値を返します。
        /// </summary>
        /// <param name="menu"></param>
        /// <returns>
        /// 範囲外の場合:false
        /// 範囲内の場合:true
        /// ※contextMenuSelectTabIndexにインデックス値を保存します
        /// </returns>
        private bool UpdateContextMenuSelectTabIndex(ContextMenuStrip menu)
        {
            // Converts the screen mouse position into the menu source control's coordinates and
            // stores the tab under it, or -1 when the menu opened away from any tab header.
            var currentMouse = Control.MousePosition;
            var point = menu.SourceControl.PointToClient(currentMouse);

            this.contextMenuSelectTabIndex = this.layerGroupTabControl.GetTabIndexUnderPoint(point);
            if (this.contextMenuSelectTabIndex != -1)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// コンテキストメニューが指定するタブコントロールで選択しているレイヤグループIDを取得する
        /// </summary>
        /// <returns>
        /// 取得失敗の場合は-1
        /// 取得できた場合はレイヤグループのID。
        /// レイヤグループが選択されていない場合は-1
        /// </returns>
        private int GetContextMenuSelectLayerGroupID()
        {
            // Returns -1 both when the menu was not opened over a tab and when that tab holds no
            // group.
            if (this.contextMenuSelectTabIndex >= 0)
            {
                int retID = this.layerGroupsLayerControls[this.contextMenuSelectTabIndex].GetLayerGroupID();
                if (retID != -1)
                {
                    return retID;
                }
            }

            return -1;
        }

        /// <summary>
        /// コンテキストメニューが指定するタブコントロールで選択しているレイヤグループで連動しているパート図面(配置図面)を取得する
        /// </summary>
        /// <returns></returns>
        private RootPro.RootProCAD.Layout GetContextMenuSelectLayerGroupInterlockingDrawingLayout()
        {
            RootPro.RootProCAD.Layout retPartLayout = null;

            if (this.contextMenuSelectTabIndex >= 0)
            {
                // The linked layout is read from the tab under the menu, not the selected tab.
                retPartLayout = this.layerGroupsLayerControls[this.contextMenuSelectTabIndex].GetInterlockingDrawingLayout();
            }

            return retPartLayout;
        }

        private void groupContextMenuStrip_Opening(System.Object sender, System.ComponentModel.CancelEventArgs e)
        {
            //コンテキストメニュー開く際に、コンテキストメニューのソースコントロールの座標と派手に登場するコントロールの座標を比較して、
            //どのタブコントロール文の上でコンテキストメニューを開いたかを判定し、
            //コンテキストメニューの表示の可・不可を判定
            this.UpdateContextMenuSelectTabIndex((ContextMenuStrip)sender);

            //コンテキストメニュー開く際に、コンテキストメニューが指定するタブコントロールで選択しているレイヤグループを取得
            int selectLayerGroupID = this.GetContextMenuSelectLayerGroupID();

            // The menu opens only over a tab that holds a group, and only on the paper view.
            if (selectLayerGroupID < 0 || AddInTools.GetActiveTabViewType(app) != AddInTools.RC_TabViewType.RC_TabViewType_Paper)
            {
                e.Cancel = true;
                return;
            }

            RootPro.RootProCAD.Document doc = app.ActiveDocument;
            if (doc == null)
            {
                e.Cancel = true;
                return;
            }

            //レイヤグループの属性があるレイヤの子レイヤ数を取得
            int selectIndex = layerGroupTabControl.SelectedIndex;
            LayerTable layerTable = doc.LayerTable;
            Layer layerGroup = layerTable.GetLayerByID(selectLayerGroupID);

            bool addLayerContextMenu = false;
            // Add layer is offered only when the menu is on the selected tab and that group has
            // fewer than 16 children.
            if (selectIndex == this.contextMenuSelectTabIndex)//選択しているタブとコンテキストメニューを開いたタブが同じ場合
            {
                if (layerGroup.ChildLayers.Count < RootProCADUserControl.RcAddInMaxChildLayerSize)
                {
                    addLayerContextMenu = true;
                }
            }
            this.addLayerToolStripMenuItem.Enabled = addLayerContextMenu;

            //レイヤグループの属性があるレイヤの数を取得
            Layer onlyLayerGroup = AddInTools.FindOtherLayerGroupsLayer(layerTable, layerGroup);
            // Delete is offered only when at least two root groups exist and another group's layer
            // can take over as current layer.
            if (AddInTools.GetRootLayerGroupCount(layerTable) >= 2 && onlyLayerGroup != null)//存在するレイヤグループが２つ以上あったら
            {
                //コンテキストメニューの「レイヤグループを削除」を利用可能にする
                this.deleteToolStripMenuItem.Enabled = true;
            }
            else
            {
                //コンテキストメニューの「レイヤグループを削除」を利用不可能にする
                this.deleteToolStripMenuItem.Enabled = false;
            }

            //配置図面の図面枠表示状態の設定
            RootPro.RootProCAD.Layout partLayout = this.GetContextMenuSelectLayerGroupInterlockingDrawingLayout();
            // The three state items are checked according to whether the linked drawing is
            // Editable, Visible or Invisible; without a linked layout the drawing submenus are
            // disabled.
            if (partLayout != null)
            {
                this.drawingToolStripMenuItem.Enabled = true;//配置図面の表示状態のメニューを利用可能にする
                this.drawinglayoutSettingToolStripMenuItem.Enabled = true;//コンテキストメニューの配置図面の設定のメニューを利用可能にする
                
                RootPro.RootProCAD.Drawing drawing = partLayout.Drawing;
                RootPro.RootProCAD.ShapeState shapeState = drawing.State;

                //編集状態
                this.editLayoutToolStripMenuItem.Checked = (shapeState == RootPro.RootProCAD.ShapeState.Editable);
                //固定状態
                this.lockLayoutToolStripMenuItem.Checked = (shapeState == RootPro.RootProCAD.ShapeState.Visible);
                //非表示状態
                this.undisplayLayoutToolStripMenuItem.Checked = (shapeState == RootPro.RootProCAD.ShapeState.Invisible);

                // The print item mirrors the linked drawing's Printable flag.
                this.printDrawingToolStripMenuItem.Checked = drawing.Printable;
            }
            else
            {
                this.drawingToolStripMenuItem.Enabled = false;//配置図面の表示状態のメニューを利用不可能にする
                this.drawinglayoutSettingToolStripMenuItem.Enabled = false;//コンテキストメニューの配置図面の設定のメニューを利用不可能にする
            }
        }


        /// <summary>
        /// コンテキストメニューを閉じた時の処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void groupContextMenuStrip_Closed(object sender, ToolStripDropDownClosedEventArgs e)
        {
            // Clears the hover highlight left when the menu closes by repainting the tab it was
            // on.
            if (this.layerGroupTabControl.onMouseTabIndex >= 0)
            {
                System.Drawing.Rectangle tabRect = this.layerGroupTabControl.GetTabRect(this.layerGroupTabControl.onMouseTabIndex);
                this.layerGroupTabControl.Invalidate(tabRect);
            }

            this.layerGroupTabControl.onMouseTabIndex = -1;
        }

        private void editLayerToolStripMenuItem_Click(object sender, EventArgs e)
        {
            LayerToolStripMenuItemClick(RootPro.RootProCAD.ShapeState.Editable);
        }

        private void lockLayerToolStripMenuItem_Click(object sender, EventArgs e)
        {
            LayerToolStripMenuItemClick(RootPro.RootProCAD.ShapeState.Visible);
        }

        private void undisplayLayerToolStripMenuItem_Click(object sender, EventArgs e)
        {
            LayerToolStripMenuItemClick(RootPro.RootProCAD.ShapeState.Invisible);
        }

        private void hideLayerToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The hide items pass 1 or 0, which makes SetLayerGroupState change Hide and ignore
            // the Editable state passed with it.
            LayerToolStripMenuItemClick(RootPro.RootProCAD.ShapeState.Editable, 1);
        }

        private void hideLayerOffToolStripMenuItem_Click(object sender, EventArgs e)
        {
            LayerToolStripMenuItemClick(RootPro.RootProCAD.ShapeState.Editable, 0);
        }

        private void LayerToolStripMenuItemClick(
            RootPro.RootProCAD.ShapeState state = RootPro.RootProCAD.ShapeState.Editable,
            int hideFlgValue = -1)
        {
            // Acts on the group under the context menu, which need not be the selected tab.
            int selectLayerGroupID = this.GetContextMenuSelectLayerGroupID();
            if (selectLayerGroupID < 0)
            {
                return;
            }

            RootPro.RootProCAD.Document doc = app.ActiveDocument;
            if (doc == null)
            {
                return;
            }

            //コンテキストメニューが指定するタブコントロールで選択しているレイヤグループ名のレイヤグループを取得
            RootPro.RootProCAD.LayerCollection childLayers = doc.LayerTable.GetLayerByID(selectLayerGroupID).ChildLayers;

            // An empty group opens no undo unit.
            if (childLayers.Count == 0)
            {
                return;
            }

            // One undo unit covers all child layer changes, so one undo reverts the whole group.
            doc.UndoManager.BeginUndoUnit();

            SetLayerGroupState(childLayers, -1, false, state, hideFlgValue);

            doc.UndoManager.EndUndoUnit();
        }

        private void OtherLayerToolStripMenuItemClick(
            RootPro.RootProCAD.ShapeState state = RootPro.RootProCAD.ShapeState.Editable,
            int hideFlgValue = -1)
        {
            int selectLayerGroupID = this.GetContextMenuSelectLayerGroupID();
            if (selectLayerGroupID < 0)
            {
                return;
            }

            RootPro.RootProCAD.Document doc = app.ActiveDocument;
            if (doc == null)
            {
                return;
            }

            //すべてのレイヤグループを取得
            RootPro.RootProCAD.LayerCollection allChildLayers = doc.LayerTable.RootLayer.ChildLayers;

            doc.UndoManager.BeginUndoUnit();

            // Passing the whole root collection in group mode changes every plain layer whose
            // direct parent is not the selected group.
            SetLayerGroupState(allChildLayers, selectLayerGroupID, true, state, hideFlgValue);

            doc.UndoManager.EndUndoUnit();
        }

        private void otherEditLayerToolStripMenuItem_Click(object sender, EventArgs e)
        {
            OtherLayerToolStripMenuItemClick(RootPro.RootProCAD.ShapeState.Editable);
        }

        private void otherLockLayerToolStripMenuItem_Click(object sender, EventArgs e)
        {
            OtherLayerToolStripMenuItemClick(RootPro.RootProCAD.ShapeState.Visible);
        }

        private void otherUndisplayLayerToolStripMenuItem_Click(object sender, EventArgs e)
        {
            OtherLayerToolStripMenuItemClick(RootPro.RootProCAD.ShapeState.Invisible);
        }

        private void otherHideLayerToolStripMenuItem_Click(object sender, EventArgs e)
        {
            OtherLayerToolStripMenuItemClick(RootPro.RootProCAD.ShapeState.Editable, 1);
        }

        private void otherHideLayerOffToolStripMenuItem_Click(object sender, EventArgs e)
        {
            OtherLayerToolStripMenuItemClick(RootPro.RootProCAD.ShapeState.Editable, 0);
        }

        /// <summary>
        /// コンテキストメニューのレイヤの追加が押された場合のイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void addLayerToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // コンテキストメニューが指定するタブコントロールで選択しているレイヤグループ名のレイヤグループを取得
            int selectLayerGroupID = this.GetContextMenuSelectLayerGroupID();
            if (selectLayerGroupID < 0)
            {
                return;
            }

            RootPro.RootProCAD.Document doc = app.ActiveDocument;
            if (doc == null)
            {
                return;
            }

            LayerTable layerTable = doc.LayerTable;

            RootPro.RootProCAD.LayerCollection childLayers = layerTable.GetLayerByID(selectLayerGroupID).ChildLayers;

            // A group already holding 16 or more children gets no new layer.
            if (childLayers.Count >= RootProCADUserControl.RcAddInMaxChildLayerSize)
            {//16以上の場合は何も行わない
                return;
            }

            doc.UndoManager.BeginUndoUnit();

            //Layerコレクションの中に一つレイヤ追加する
            RootPro.RootProCAD.Layer layer = childLayers.AddLayer("");

            //追加したレイヤを現在レイヤに切り替える
            layerTable.CurrentLayer = layer;

            doc.UndoManager.EndUndoUnit();
        }

        private void editDrawingToolStripMenuItem_Click(object sender, EventArgs e)
        {
            DrawingToolStripMenuItemClick(RootPro.RootProCAD.ShapeState.Editable);
        }

        private void lockDrawingToolStripMenuItem_Click(object sender, EventArgs e)
        {
            DrawingToolStripMenuItemClick(RootPro.RootProCAD.ShapeState.Visible);
        }

        private void undisplayDrawingToolStripMenuItem_Click(object sender, EventArgs e)
        {
            DrawingToolStripMenuItemClick(RootPro.RootProCAD.ShapeState.Invisible);
        }

        private void DrawingToolStripMenuItemClick(
            RootPro.RootProCAD.ShapeState state = RootPro.RootProCAD.ShapeState.Editable)
        {

            // Without a linked layout nothing is changed and no undo unit is opened.
            RootPro.RootProCAD.Layout partLayout = this.GetContextMenuSelectLayerGroupInterlockingDrawingLayout();
            if (partLayout == null)
            {
                return;//配置図面が存在しない
            }

            RootPro.RootProCAD.Document doc = app.ActiveDocument;
            if (doc == null)
            {
                return;
            }

            doc.UndoManager.BeginUndoUnit();

            RootPro.RootProCAD.Drawing drawing = partLayout.Drawing;

            // The state is set on the placed part drawing, not on the layout.
            drawing.State = state;

            doc.UndoManager.EndUndoUnit();
        }


        private void drawinglayoutSettingToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The link setting runs on the tab under the context menu.
            if (this.contextMenuSelectTabIndex >= 0)
            {
                this.layerGroupsLayerControls[this.contextMenuSelectTabIndex].InterlockingDrawinglayoutSetting();
            }
        }

        private void otherEditDrawingToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SetOtherDrawingState(RootPro.RootProCAD.ShapeState.Editable);
        }


        private void otherLockDrawingToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SetOtherDrawingState(RootPro.RootProCAD.ShapeState.Visible);
        }


        private void otherUndisplayDrawingToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SetOtherDrawingState(RootPro.RootProCAD.ShapeState.Invisible);
        }

        /// <summary>
        /// コンテキストメニューが指定するタブコントロールで選択しているレイヤグループで連動しているパート図面(配置図面)以外をレイヤグループの図面枠の表示状態を変更する
        /// </summary>
        /// <param name="state"></param>
        private void SetOtherDrawingState(RootPro.RootProCAD.ShapeState state)
        {

            // Sets the state of every tab's linked part drawing except the one linked to the tab
            // under the menu, comparing layouts with Equals; tabs without a link are skipped.
            RootPro.RootProCAD.Layout myPartLayout = this.GetContextMenuSelectLayerGroupInterlockingDrawingLayout();
            if (myPartLayout == null)
            {
                return;
            }

            RootPro.RootProCAD.Document doc = app.ActiveDocument;
            if (doc == null)
            {
                return;
            }

            doc.UndoManager.BeginUndoUnit();

            // Loops over all tab children by array length.
            int count = this.layerGroupsLayerControls.Length;
            for (int index = 0; index < count; ++index)
            {
                RootPro.RootProCAD.Layout partLayout = this.layerGroupsLayerControls[index].GetInterlockingDrawingLayout();
                if (partLayout != null)
                {
                    if (!partLayout.Equals(myPartLayout))
                    {
                        partLayout.Drawing.State = state;
                    }
                }
            }

            doc.UndoManager.EndUndoUnit();
        }


        /// <summary>
        /// コンテキストメニューが指定するタブコントロールで選択しているレイヤグループで連動しているパート図面(配置図面)の印刷対象を変更する
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void printDrawingToolStripMenuItem_Click(object sender, EventArgs e)
        {
              // CheckOnClick has already toggled the item, so its new check state is the Printable
              // value to store.
              bool check = this.printDrawingToolStripMenuItem.Checked;

            RootPro.RootProCAD.Layout partLayout = this.GetContextMenuSelectLayerGroupInterlockingDrawingLayout();

            if (partLayout == null)
            {
                return;
            }

            RootPro.RootProCAD.Document doc = app.ActiveDocument;
            if (doc == null)
            {
                return;
            }

            // undo 開始
            doc.UndoManager.BeginUndoUnit();

            partLayout.Drawing.Printable = check;

            // undo 終了
            doc.UndoManager.EndUndoUnit();
        }


        /// <summary>
        /// コンテキストメニューが指定するタブコントロールで選択しているレイヤグループの名前表示名を変更する
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void editGroupNameToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Renames the group, and when a layout is linked also its part drawing and layout,
            // from the dialog's values.
            int selectLayerGroupID = this.GetContextMenuSelectLayerGroupID();
            if (selectLayerGroupID < 0)
            {
                return;
            }

            RootPro.RootProCAD.Layout partLayout = this.GetContextMenuSelectLayerGroupInterlockingDrawingLayout();

            RootPro.RootProCAD.Document doc = app.ActiveDocument;
            if (doc == null)
            {
                return;
            }

            // レイヤグループ名
            RootPro.RootProCAD.Layer layerGroup = doc.LayerTable.GetLayerByID(selectLayerGroupID);

            // 配置図面名
            RootPro.RootProCAD.Drawing partDrawing = null;
            if (partLayout != null)
            {
                partDrawing = partLayout.Drawing;
            }

            // 変更画面の作成
            EditGroupNameForm form = new EditGroupNameForm(doc, layerGroup, partLayout);

            // ダイアログの表示
            if (form.ShowDialog() == DialogResult.OK)
            {
                // 変更後の値
                string afNameInfo = form.GetLayerGroupName();
                // Without a linked layout both drawing names stay empty and compare equal, so only
                // the group name can trigger a change.
                string afDrawNameInfo = "";
                string afPatNameInfo = "";
                string afLayoutNameInfo = "";

                if (partLayout != null)
                {
                    afDrawNameInfo = partDrawing.Name;

                    afPatNameInfo = form.GetDrawingName();
                    afLayoutNameInfo = form.GetDrawingLayoutName();
                }

                // 変更確認
                if (layerGroup.Name != afNameInfo ||
                    afDrawNameInfo != afPatNameInfo ||
                    (partLayout != null && partLayout.Name != afLayoutNameInfo))
                {
                    // One undo unit covers all renames and is opened only when at least one name
                    // differs.
                    doc.UndoManager.BeginUndoUnit();

                    // 変更があったら変更を行う
                    if (layerGroup.Name != afNameInfo)
                    {
                        layerGroup.Name = afNameInfo;

                    }

                    if (partLayout != null)
                    {

                        // 変更があったら変更を行う
                        if (partDrawing.Name != afPatNameInfo)
                        {
                            partDrawing.Name = afPatNameInfo;
                        }

                        // 変更があったら変更を行う
                        if (partLayout.Name != afLayoutNameInfo)
                        {
                            partLayout.Name = afLayoutNameInfo;
                        }
                    }

                    doc.UndoManager.EndUndoUnit();
                }
            }
        }


        /// <summary>
        /// コンテキストメニューが指定するタブコントロールで選択しているレイヤグループを削除する
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void deleteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Deletes the group under the context menu, moving the current layer elsewhere first
            // when needed, and then removes the linked part drawing.
            int deleteLayerGroupID = this.GetContextMenuSelectLayerGroupID();
            if (deleteLayerGroupID < 0)
            {
                return;
            }

            RootPro.RootProCAD.Document doc = app.ActiveDocument;
            if (doc == null)
            {
                return;
            }

            //コンテキストメニューが指定するタブコントロールで選択しているレイヤグループ名のレイヤグループを取得
            RootPro.RootProCAD.LayerTable layerTable = doc.LayerTable;
            RootPro.RootProCAD.Layer deleteLayer = layerTable.GetLayerByID(deleteLayerGroupID);

            // replaceLayer comes from another group and becomes the current layer if the deleted
            // group held it.
            RootPro.RootProCAD.Layer replaceLayer = AddInTools.FindOtherLayerGroupsLayer(layerTable, deleteLayer);
            if (AddInTools.GetRootLayerGroupCount(layerTable) < 2 || replaceLayer == null)
            {
                return;//削除しようとしているレイヤグループの以外にレイヤグループが存在しないので処理を終了させる
            }

            // The group is not deleted when IsDeleteableLayer refuses it; that call shows its own
            // message.
            if (!AddInTools.IsDeleteableLayer(doc, deleteLayer, false, true))//親ではなく、見つかった最初のみにしておく
            {
                return;//削除できないレイヤグループ
            }

            //削除にリンクしているレイヤが存在するか判定
            bool addCaution = AddInTools.IsUseLayerShape(doc, deleteLayer, false);
            
            //現在リンクしている図面枠情報を記録して下さい
            int layoutID = -1;
            int firstIndex;//使わないけどいるので仕方なし
            int removeLen;//使わないけどいるので仕方なし
            layoutID = GetIdFromLayerGroupDescription(deleteLayer, ItemName_InterlockingDrawingLayoutID, out firstIndex, out removeLen);

            RootPro.RootProCAD.Layout foundLayout = AddInTools.GetLayoutOfID(doc, layoutID);
            // Confirmation is asked only when shapes use the group or a linked layout exists; the
            // default button is No, and any answer but Yes cancels.
            if(addCaution == true || foundLayout != null)
            {
                string foundDrawingName = (foundLayout != null) ? foundLayout.Drawing.Name : "";
                if (MessageBox.Show(
                    Properties.Resources.doYouWantToDeleteThisGroup + "\n\n" +
                    Properties.Resources.layerGroup + ":" + deleteLayer.Name 
                   + "\n" + Properties.Resources.partDrawing + ":" + foundDrawingName 
                   + "\n\n" + Properties.Resources.deleteToolStripMenuItem_Click_Msg_1 
                   + "\n" + Properties.Resources.deleteToolStripMenuItem_Click_Msg_2,
                   Properties.Resources.addInProgramName, 
                   MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) != DialogResult.Yes )
                {
                    return;
                }
            }

            //アドイン実行中状態にして更新を止める
            bool oldFlg = this.refreshControl;
            // Full repaints are suppressed during the deletion; RefreshControls runs once after
            // the flag is restored.
            this.refreshControl = false;

            //アンドゥー単位を記録開始
            doc.UndoManager.BeginUndoUnit();

            bool undoUnit = true;

            // The current layer must leave the group before the group is removed.
            if (AddInTools.IsCurrentLayer(doc, deleteLayer, true))
            {
                int currentLayoutIDinLayerGroup;
                // The stored RC_LayerID of replaceLayer's parent group is preferred when it is
                // valid; otherwise replaceLayer itself becomes current.
                currentLayoutIDinLayerGroup = GetIdFromLayerGroupDescription(replaceLayer.ParentLayer, ItemName_CurrentLayerID, out firstIndex, out removeLen);
                if (!AddInTools.IsValidLayerID(doc, currentLayoutIDinLayerGroup))
                {
                    currentLayoutIDinLayerGroup = -1;
                }

                if (currentLayoutIDinLayerGroup >= 0)
                {
                    RootPro.RootProCAD.Layer foundLayer;
                    foundLayer = layerTable.GetLayerByID(currentLayoutIDinLayerGroup);
                    if (foundLayer != null)
                    {
                        replaceLayer = foundLayer;
                    }
                }

                layerTable.CurrentLayer = replaceLayer;
            }

            //レイヤグループ属性を削除する
            layerTable.RootLayer.ChildLayers.RemoveByID(deleteLayer.ID);

            if (foundLayout != null)
            {
                // The undo unit is closed before the linked drawing is removed, so the drawing
                // removal is not part of the group deletion's unit.
                if (undoUnit)
                {
                    doc.UndoManager.EndUndoUnit();//アンドゥー単位を記録終了
                    undoUnit = false;
                }

                RootPro.RootProCAD.Drawing foundDrawing = foundLayout.Drawing;

                //削除にリンクしている図面を削除する
                doc.Drawings.Remove(foundDrawing);
            }

            // Closes the unit on the path without a linked layout.
            if (undoUnit)
            {
                doc.UndoManager.EndUndoUnit();//アンドゥー単位を記録終了
            }


            //更新状態を元に戻す
            this.refreshControl = oldFlg;

            //削除したことの更新
            this.RefreshControls();
        }

        private void interlockingDrawinglayoutSetting()
        {
            // Runs the selected tab's link setting and then refreshes that tab's layer state from
            // its group.
            int selectTabIndex = this.layerGroupTabControl.SelectedIndex;
            if (selectTabIndex < 0)
            {
                return;
            }

            LayerGroupsLayerControl layerGroupsLayerControl = this.layerGroupsLayerControls[selectTabIndex];
            layerGroupsLayerControl.InterlockingDrawinglayoutSetting();

            Layer layerGroup = layerGroupsLayerControl.GetLayerGroup();
            layerGroupsLayerControl.UpdateLayerState(layerGroup);
        }

        private void layerGroupTabControl_MouseMove(System.Object sender, System.Windows.Forms.MouseEventArgs e)
        {
            //マウス位置のタブのインデックス値を取得する
            Point pos = new Point(e.X, e.Y);
            // Finds the tab header under the mouse, or -1 between headers.
            int newTabIndex = this.layerGroupTabControl.GetTabIndexUnderPoint(pos);

            //カーソルが今表示しているタブ外に移動した場合は、表示を中止する
            if (this.groupToolTip.Active && newTabIndex >= 0 && lastToolTipSelectTabIndex >= 0 && newTabIndex != lastToolTipSelectTabIndex)
            {
                this.groupToolTip.Active = false;
                lastToolTipSelectTabIndex = -1;
            }
            else
            {
                //カーソルがタブの上にある場合或いはカーソルがタブの上でなくても、前回表示したタブ内にある場合は再表示を行う
                this.groupToolTip.Active = true;
            }

            // Only the old and new hovered headers are invalidated, so the hover highlight moves
            // without repainting the whole control.
            if (this.layerGroupTabControl.onMouseTabIndex != newTabIndex)
            {
                TabControl tabControl = (TabControl)sender;

                //描画更新範囲を計算する
                if (this.layerGroupTabControl.onMouseTabIndex >= 0)
                {
                    Rectangle rect = tabControl.GetTabRect(this.layerGroupTabControl.onMouseTabIndex);
                    tabControl.Invalidate(rect);
                }
                if (newTabIndex >= 0)
                {
                    Rectangle rect = tabControl.GetTabRect(newTabIndex);
                    tabControl.Invalidate(rect);
                }
            }

            // The stored hover index is also read by Deselecting and the context menu's Closed
            // handler.
            this.layerGroupTabControl.onMouseTabIndex = newTabIndex;
        }

        private void layerGroupTabControl_MouseLeave(System.Object sender, System.EventArgs e)
        {
            TabControl tabControl = (TabControl)sender;

            //描画更新する
            if (this.layerGroupTabControl.onMouseTabIndex >= 0)
            {
                Rectangle rect = tabControl.GetTabRect(this.layerGroupTabControl.onMouseTabIndex);
                tabControl.Invalidate(rect);
            }

            this.layerGroupTabControl.onMouseTabIndex = -1;
        }

        /// <summary>
        /// ツールチップポップアップイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void groupToolTip_Popup(object sender, PopupEventArgs e)
        {
            // Builds the hovered tab's text of group name, part drawing name, layout name and
            // scale, and sizes the tooltip to fit it.
            Control control = e.AssociatedControl;
            if (control == null)
            {
                return;
            }

            if (control.Equals(this.layerGroupTabControl))
            {
                TabControl tabControlTmp = (TabControl)control;

                //ツールチップを表示する位置の検索を行う
                Point screenPt = Cursor.Position;
                Point clientPt = tabControlTmp.PointToClient(screenPt);
                //タブページの上では表示しない(Mono では子コントロールの上でもポップアップする)
                if (tabControlTmp.GetChildAtPoint(clientPt) != null)
                {
                    e.Cancel = true;
                    return;
                }
                // The text is built only for a valid tab index within the children array.
                int tabIndex = this.layerGroupTabControl.GetTabIndexUnderPoint(clientPt);
                if (tabIndex >= 0)
                {
                    if (tabIndex >= 0 && tabIndex < this.layerGroupsLayerControls.Length)
                    {
                        string strLayerGroupName = this.layerGroupsLayerControls[tabIndex].GetLayerGroupName();
                        string strText = "";
                        // A tab without a group shows the 'none' text in place of a name.
                        if (string.IsNullOrEmpty(strLayerGroupName))
                        {
                            strText = Properties.Resources.layerGroup + ":" + Properties.Resources.none;
                        }
                        else
                        {
                            strText = Properties.Resources.layerGroupName + ":" + strLayerGroupName;
                        }

                        RootPro.RootProCAD.Layout partLayout = this.layerGroupsLayerControls[tabIndex].GetInterlockingDrawingLayout();
                        if (partLayout != null)
                        {
                            string strPartName = partLayout.Drawing.Name;
                            string strLayoutName = partLayout.Name;

                            strText = strText + "\n";
                            strText = strText + Properties.Resources.partDrawingName + ":" + strPartName;
                            strText = strText + "\n";
                            strText = strText + Properties.Resources.partDrawingLayoutName + ":" + strLayoutName;

                            // Only the X scale is shown as numerator / denominator;
                            // IsConvertableDocument rejects layouts with a separate Y scale.
                            double scalexNum = partLayout.ScaleXNumerator;
                            double scalexDen = partLayout.ScaleXDenominator;

                            string strScale = Properties.Resources.scale + ": " + scalexNum.ToString() + " / " + scalexDen.ToString();
                            strText = strText + "\n" + strScale;

                        }

                        //表示する文字サイズを計る
                        Size textSize = TextRenderer.MeasureText(strText, this.Font);

                        //ツールチップの最大値を決める
                        int marginSize = this.Font.Height;
                        // The size is the measured text plus one font height in each direction;
                        // Draw offsets the text by half a font height, leaving equal margins.
                        Size maxSize = new Size(textSize.Width + marginSize, textSize.Height + marginSize);
                        e.ToolTipSize = maxSize;

                        // The text is set only when it changed.
                        if (this.groupToolTip.GetToolTip(e.AssociatedControl) != strText)
                        {
                            this.groupToolTip.SetToolTip(e.AssociatedControl, strText);
                        }

                        // Remembered so MouseMove can tell when the pointer moves to another tab.
                        this.lastToolTipSelectTabIndex = tabIndex;

                    }
                }
            }
        }

        /// <summary>
        /// ツールチップ描画イベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void groupToolTip_Draw(object sender, DrawToolTipEventArgs e)
        {
            // The background and border are drawn before the text, which would otherwise be
            // painted over.
            e.DrawBackground();
            e.DrawBorder();

            //表示する文字のマージン
            int marginCharacter = (int)(this.Font.Height * 0.5);

            //表示テキスト範囲
            Rectangle textRect = e.Bounds;
            // Shifts the text rectangle by half a font height from the top-left corner.
            textRect.Offset(marginCharacter, marginCharacter);

            //表示する文字の色と形式
            Color fontColor = groupToolTip.ForeColor;
            TextFormatFlags format = TextFormatFlags.Default;

            //テキスト表示(Popup で設定した文字列。Mono では e.ToolTipText が前回の文字列のままになる)
            TextRenderer.DrawText(e.Graphics, groupToolTip.GetToolTip(e.AssociatedControl), this.Font, textRect, fontColor, format);
        }

        /// <summary>
        /// Cancels any running command, opens the manual file next to the add-in assembly, and
        /// makes its 'Japanese' layer current for language code 'ja' or its 'English' layer
        /// otherwise.
        /// </summary>
        private void manualToolStripMenuItem_Click(object sender, EventArgs e)
        {
            //コマンドを実行する前には、他のコマンドを中止する
            app.CommandManager.CancelCurrentCommand();

            //取扱説明書を開く
            var strManualFullPath = System.IO.Path.GetDirectoryName(app.AddInFullPath) + @"\" + helpFileName;
            RootPro.RootProCAD.Document doc = app.Documents.Open(strManualFullPath, true);
            if (doc == null)
            {
                return;
            }

            string languageCode = app.Application.Settings.LanguageCode;
            string layerName = "English";
            if (languageCode == "ja")
            {
                layerName = "Japanese";
            }

            //該当のレイヤを現在レイヤにする
            RootPro.RootProCAD.Layer newLayer = AddInTools.GetFirstFindedLayerByName(doc.LayerTable.RootLayer.ChildLayers, layerName);
            // The layer switch is wrapped in its own undo unit and skipped when no layer has that
            // name.
            if (newLayer != null)
            {
                // undo 開始
                doc.UndoManager.BeginUndoUnit();
                doc.LayerTable.CurrentLayer = newLayer;
                // undo 終了
                doc.UndoManager.EndUndoUnit();
            }

        }

        private void aboutThisStripMenuItem_Click(object sender, EventArgs e)
        {
            // Shows the about box modally.
            AboutBox aboutBox = new AboutBox();
            aboutBox.ShowDialog();
        }

        /// <summary>
        /// レイヤグループのプロパティを表示する
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void layerGroupPropertyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            int selectLayerGroupID = this.GetContextMenuSelectLayerGroupID();
            if (selectLayerGroupID < 0)
            {
                return;
            }

            RootPro.RootProCAD.Document doc = app.ActiveDocument;
            if (doc == null)
            {
                return;
            }

            // コンテキストメニューが指定するタブコントロールで選択しているレイヤグループ名のレイヤグループを取得
            RootPro.RootProCAD.Layer layerGroup = doc.LayerTable.GetLayerByID(selectLayerGroupID);
            // Opens the properties and layer bars with the group under the context menu selected.
            this.ShowLayerProperty(layerGroup);
        }

        // レイヤプロパティを表示する
        public void ShowLayerProperty(RootPro.RootProCAD.Layer layer)
        {
            // プロパティバーを表示する
            app.PropertiesBar.Activate();
            // レイヤバーを表示する
            app.LayerBar.Activate();
            // The properties bar is activated before the layer bar, then the layer is selected in
            // the layer bar.
            app.LayerBar.SelectNode(layer);
        }


        /// <summary>
        /// 配置図面のプロパティを表示する
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void layoutPropertyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Nothing is shown for a tab without a linked layout.
            RootPro.RootProCAD.Layout partLayout = this.GetContextMenuSelectLayerGroupInterlockingDrawingLayout();
            if (partLayout == null)
            {
                return;
            }

            this.ShowLayoutProperty(partLayout);
        }

        // 配置図面プロパティを表示する
        public void ShowLayoutProperty(RootPro.RootProCAD.Layout layout)
        {
            // プロパティバーを表示する
            app.PropertiesBar.Activate();
            // 図面バーを表示する
            app.DrawingBar.Activate();
            // Same pattern as ShowLayerProperty, using the drawing bar and the layout.
            app.DrawingBar.SelectNode(layout);
        }

        /// <summary>
        /// 最初の用紙図面にタブコントロールをアクティブにする
        /// </summary>
        private void ActiveFirstPaperTabView()
        {
            // Leaves a paper view alone; otherwise activates the first paper tab in the window's
            // tab order.
            if (app.ActiveWindow == null)
            {
                return;
            }

            RootPro.RootProCAD.UI.TabView activeTabView = app.ActiveWindow.ActiveTabView;
            if (activeTabView == null)
            {
                return;
            }

            if (activeTabView.TabViewType == TabViewType.Paper)
            {
                return;
            }

            //用紙図面のタブを探す
            RootPro.RootProCAD.UI.TabViewCollection tabViewCollection = app.ActiveWindow.TabViews;
            foreach (RootPro.RootProCAD.UI.TabView tabView in tabViewCollection)
            {
                if (tabView.TabViewType == TabViewType.Paper)
                {
                    tabView.Activate();//最初に見つかった用紙図面をアクティブにする
                    return;
                }
            }
        }

        /// <summary>
        /// 編集可能になっているパート図面を表示のみにする
        /// </summary>
        private void SetAllPartDrawingStateEditableToVisible()
        {
            // Only Editable non-paper drawings become Visible; Invisible ones keep their state.
            if (app.ActiveWindow == null)
            {
                return;
            }

            RootPro.RootProCAD.Document doc = app.ActiveDocument;
            if(doc == null)
            {
                return;
            }

            foreach (RootPro.RootProCAD.Drawing tmpDrawing in doc.Drawings)
            {
                if ((tmpDrawing is RootPro.RootProCAD.Paper) == false)
                {
                    if (tmpDrawing.State == RootPro.RootProCAD.ShapeState.Editable)
                    {
                        tmpDrawing.State = RootPro.RootProCAD.ShapeState.Visible;
                    }
                }
            }
        }

        /// <summary>
        /// すべてのパート図面を編集できないように閉じる
        /// </summary>
        private void CloseAllPartDrawingView()
        {
            if (app.ActiveWindow == null)
            {
                return;
            }

            RootPro.RootProCAD.UI.TabView activeTabView = app.ActiveWindow.ActiveTabView;
            if (activeTabView == null)
            {
                return;
            }

            RootPro.RootProCAD.UI.TabViewCollection tabViewCollection = app.ActiveWindow.TabViews;

            // Walks backwards so closing a tab does not shift the indexes still to be visited.
            for (int ii = tabViewCollection.Count - 1; ii >= 0; --ii)
            {
                RootPro.RootProCAD.UI.TabView tabView = tabViewCollection[ii];
                if (tabView.TabViewType == TabViewType.Part)
                {
                    tabView.Close();
                }
            }

        }

        /// <summary>
        /// 指定した図面IDのパート図面編集中のタブを閉じる
        /// </summary>
        /// <param name="drawingID"></param>
        private void ClosePartDrawingView(int drawingID)
        {
            if (app.ActiveWindow == null)
            {
                return;
            }

            RootPro.RootProCAD.UI.TabView activeTabView = app.ActiveWindow.ActiveTabView;
            if (activeTabView == null)
            {
                return;
            }

            RootPro.RootProCAD.UI.TabViewCollection tabViewCollection = app.ActiveWindow.TabViews;

            // The loop breaks right after the first Close, so enumeration does not continue over a
            // collection that closing may change.
            foreach (RootPro.RootProCAD.UI.TabView tabView in tabViewCollection)
            {
                if (tabView.TabViewType == TabViewType.Part)
                {
                    // Part tabs are cast to DrawingView to read their drawing's ID.
                    RootPro.RootProCAD.UI.DrawingView drawingView = (RootPro.RootProCAD.UI.DrawingView)tabView;
                    if (drawingID == drawingView.Drawing.ID)
                    {
                        tabView.Close();
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// RootProCADの設定が表示レイヤのみの図形を選択可能(固定レイヤの図形、非表示レイヤの図形は選択不可能)になっているの場合、設定を変更するか確認ダイアログを表示する
        /// （RCアドインでは作成しているレイヤがロック、非表示のに変更すると、図形を選択できなくする程度に留めている）
        /// </summary>
        private void RecommendedCannotSelectShapeInShowOnlyLayerAndPartDrawing()
        {
            RootPro.RootProCAD.ApplicationSettings settings = app.Application.Settings;

            // Asks only when the host setting SelectVisibleOnlyShape is on, and turns it off on
            // Yes.
            if (!settings.SelectVisibleOnlyShape)
            {
                return;
            }

            string msg = RCAddInSelectLayerGroupCS.Properties.Resources.recommendedMsg_1;
            if (DialogResult.Yes == MessageBox.Show(msg, Properties.Resources.addInProgramName, MessageBoxButtons.YesNo, MessageBoxIcon.Information))
            {
                settings.SelectVisibleOnlyShape = false;
            }
        }

        /// <summary>
        /// フローティングバーのサイズを調整する関数
        /// </summary>
        private void AdjustFloatingBar()
        {
            // Fits a floating bar to the group box: width is the box plus its left offset on both
            // sides, height is its bottom plus that offset; a box at (6, 30) sized 250 by 400
            // gives 262 by 436.
            RootPro.RootProCAD.UI.CustomDockingBar dockingBar = app.DockingBars.Find(app.myAddInUniqueName);
            if(dockingBar != null)
            {
                // A docked bar is left unchanged.
                if(dockingBar.Floating)
                {
                    int layerBarLeft = layerGroup_GroupBox.Bounds.Left;
                    int adjustWidth = (layerBarLeft * 2) + layerGroup_GroupBox.Bounds.Width;
                    int adjustHeight = layerGroup_GroupBox.Bounds.Top + layerGroup_GroupBox.Bounds.Height + layerBarLeft;

                    dockingBar.AdjustFloatingBar(adjustWidth, adjustHeight);
                }
            }
        }
        #endregion Event Handlers


        /// <summary>
        /// Disposes the designer container, which owns the context menu and tooltip created with
        /// it.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        #region コンポーネント デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。
        /// このメソッドの内容をコード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RootProCADUserControl));
            layerGroup_GroupBox = new System.Windows.Forms.GroupBox();
            layerGroupTabControl = new RcAddInSelectLayerGroupTabControl();
            groupContextMenuStrip = new ContextMenuStrip(components);
            layerGroupToolStripMenuItem = new ToolStripMenuItem();
            editLayerToolStripMenuItem = new ToolStripMenuItem();
            lockLayerToolStripMenuItem = new ToolStripMenuItem();
            undisplayLayerToolStripMenuItem = new ToolStripMenuItem();
            toolStripSeparator8 = new ToolStripSeparator();
            hideLayerToolStripMenuItem = new ToolStripMenuItem();
            hideLayerOffToolStripMenuItem = new ToolStripMenuItem();
            toolStripSeparator6 = new ToolStripSeparator();
            addLayerToolStripMenuItem = new ToolStripMenuItem();
            toolStripMenuItem3 = new ToolStripSeparator();
            otherLayerToolStripMenuItem = new ToolStripMenuItem();
            otherEditLayerToolStripMenuItem = new ToolStripMenuItem();
            otherLockLayerToolStripMenuItem = new ToolStripMenuItem();
            otherUndisplayLayerToolStripMenuItem = new ToolStripMenuItem();
            toolStripSeparator2 = new ToolStripSeparator();
            otherHideLayerToolStripMenuItem = new ToolStripMenuItem();
            otherHideLayerOffToolStripMenuItem = new ToolStripMenuItem();
            toolStripSeparator1 = new ToolStripSeparator();
            layerGroupPropertyToolStripMenuItem = new ToolStripMenuItem();
            toolStripSeparator5 = new ToolStripSeparator();
            drawingToolStripMenuItem = new ToolStripMenuItem();
            editLayoutToolStripMenuItem = new ToolStripMenuItem();
            lockLayoutToolStripMenuItem = new ToolStripMenuItem();
            undisplayLayoutToolStripMenuItem = new ToolStripMenuItem();
            toolStripSeparator3 = new ToolStripSeparator();
            otherDrawingToolStripMenuItem = new ToolStripMenuItem();
            otherEditDrawingToolStripMenuItem = new ToolStripMenuItem();
            otherLockDrawingToolStripMenuItem = new ToolStripMenuItem();
            otherUndisplayDrawingToolStripMenuItem = new ToolStripMenuItem();
            toolStripSeparator10 = new ToolStripSeparator();
            printDrawingToolStripMenuItem = new ToolStripMenuItem();
            toolStripSeparator13 = new ToolStripSeparator();
            layoutPropertyToolStripMenuItem = new ToolStripMenuItem();
            toolStripSeparator4 = new ToolStripSeparator();
            editGroupNameToolStripMenuItem = new ToolStripMenuItem();
            toolStripSeparator9 = new ToolStripSeparator();
            drawinglayoutSettingToolStripMenuItem = new ToolStripMenuItem();
            toolStripSeparator7 = new ToolStripSeparator();
            deleteToolStripMenuItem = new ToolStripMenuItem();
            layerGroupTabPage0 = new TabPage();
            layerGroupTabPage1 = new TabPage();
            layerGroupTabPage2 = new TabPage();
            layerGroupTabPage3 = new TabPage();
            layerGroupTabPage4 = new TabPage();
            layerGroupTabPage5 = new TabPage();
            layerGroupTabPage6 = new TabPage();
            layerGroupTabPage7 = new TabPage();
            layerGroupTabPage8 = new TabPage();
            layerGroupTabPage9 = new TabPage();
            layerGroupTabPageA = new TabPage();
            layerGroupTabPageB = new TabPage();
            layerGroupTabPageC = new TabPage();
            layerGroupTabPageD = new TabPage();
            layerGroupTabPageE = new TabPage();
            layerGroupTabPageF = new TabPage();
            groupToolTip = new ToolTip(components);
            drawingMenuStrip = new MenuStrip();
            drawingStripMenuItem = new ToolStripMenuItem();
            newDocumentToolStripMenuItem = new ToolStripMenuItem();
            toolStripMenuItem4 = new ToolStripSeparator();
            addLayerGroupToolStripMenuItem = new ToolStripMenuItem();
            toolStripSeparator12 = new ToolStripSeparator();
            checkDocumentToolStripMenuItem = new ToolStripMenuItem();
            toolsStripMenuItem = new ToolStripMenuItem();
            compactModeToolStripMenuItem = new ToolStripMenuItem();
            formStyleToolStripMenuItem = new ToolStripMenuItem();
            rootProCADVisualStyleToolStripMenuItem = new ToolStripMenuItem();
            rootProCADDisplayFontToolStripMenuItem = new ToolStripMenuItem();
            toolStripSeparator11 = new ToolStripSeparator();
            manualToolStripMenuItem = new ToolStripMenuItem();
            aboutThisStripMenuItem = new ToolStripMenuItem();
            layerGroup_GroupBox.SuspendLayout();
            layerGroupTabControl.SuspendLayout();
            groupContextMenuStrip.SuspendLayout();
            drawingMenuStrip.SuspendLayout();
            SuspendLayout();
            // 
            // layerGroup_GroupBox
            // 
            resources.ApplyResources(layerGroup_GroupBox, "layerGroup_GroupBox");
            layerGroup_GroupBox.Controls.Add(layerGroupTabControl);
            layerGroup_GroupBox.Name = "layerGroup_GroupBox";
            layerGroup_GroupBox.TabStop = false;
            // 
            // layerGroupTabControl
            // 
            resources.ApplyResources(layerGroupTabControl, "layerGroupTabControl");
            layerGroupTabControl.ContextMenuStrip = groupContextMenuStrip;
            layerGroupTabControl.Controls.Add(layerGroupTabPage0);
            layerGroupTabControl.Controls.Add(layerGroupTabPage1);
            layerGroupTabControl.Controls.Add(layerGroupTabPage2);
            layerGroupTabControl.Controls.Add(layerGroupTabPage3);
            layerGroupTabControl.Controls.Add(layerGroupTabPage4);
            layerGroupTabControl.Controls.Add(layerGroupTabPage5);
            layerGroupTabControl.Controls.Add(layerGroupTabPage6);
            layerGroupTabControl.Controls.Add(layerGroupTabPage7);
            layerGroupTabControl.Controls.Add(layerGroupTabPage8);
            layerGroupTabControl.Controls.Add(layerGroupTabPage9);
            layerGroupTabControl.Controls.Add(layerGroupTabPageA);
            layerGroupTabControl.Controls.Add(layerGroupTabPageB);
            layerGroupTabControl.Controls.Add(layerGroupTabPageC);
            layerGroupTabControl.Controls.Add(layerGroupTabPageD);
            layerGroupTabControl.Controls.Add(layerGroupTabPageE);
            layerGroupTabControl.Controls.Add(layerGroupTabPageF);
            layerGroupTabControl.HotTrack = true;
            layerGroupTabControl.Multiline = true;
            layerGroupTabControl.Name = "layerGroupTabControl";
            layerGroupTabControl.SelectedIndex = 0;
            layerGroupTabControl.SizeMode = TabSizeMode.Fixed;
            layerGroupTabControl.Selecting += new TabControlCancelEventHandler(layerGroupTabControl_Selecting);
            layerGroupTabControl.Selected += new TabControlEventHandler(layerGroupTabControl_Selected);
            layerGroupTabControl.Deselecting += new TabControlCancelEventHandler(layerGroupTabControl_Deselecting);
            layerGroupTabControl.Deselected += new TabControlEventHandler(layerGroupTabControl_Deselected);
            layerGroupTabControl.KeyDown += new KeyEventHandler(layerGroupTabControl_KeyDown);
            layerGroupTabControl.KeyUp += new KeyEventHandler(layerGroupTabControl_KeyUp);
            layerGroupTabControl.MouseDown += new MouseEventHandler(layerGroupTabControl_MouseDown);
            layerGroupTabControl.MouseLeave += new EventHandler(layerGroupTabControl_MouseLeave);
            layerGroupTabControl.MouseMove += new MouseEventHandler(layerGroupTabControl_MouseMove);
            // 
            // groupContextMenuStrip
            // 
            resources.ApplyResources(groupContextMenuStrip, "groupContextMenuStrip");
            groupContextMenuStrip.ImageScalingSize = new System.Drawing.Size(24, 24);
            groupContextMenuStrip.Items.AddRange(new ToolStripItem[] { layerGroupToolStripMenuItem, toolStripSeparator5, drawingToolStripMenuItem, toolStripSeparator4, editGroupNameToolStripMenuItem, toolStripSeparator9, drawinglayoutSettingToolStripMenuItem, toolStripSeparator7, deleteToolStripMenuItem });
            groupContextMenuStrip.Name = "layerGroupContextMenuStrip";
            groupContextMenuStrip.Closed += new ToolStripDropDownClosedEventHandler(groupContextMenuStrip_Closed);
            groupContextMenuStrip.Opening += new System.ComponentModel.CancelEventHandler(groupContextMenuStrip_Opening);
            // 
            // layerGroupToolStripMenuItem
            // 
            layerGroupToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] { editLayerToolStripMenuItem, lockLayerToolStripMenuItem, undisplayLayerToolStripMenuItem, toolStripSeparator8, hideLayerToolStripMenuItem, hideLayerOffToolStripMenuItem, toolStripSeparator6, addLayerToolStripMenuItem, toolStripMenuItem3, otherLayerToolStripMenuItem, toolStripSeparator1, layerGroupPropertyToolStripMenuItem });
            layerGroupToolStripMenuItem.Name = "layerGroupToolStripMenuItem";
            resources.ApplyResources(layerGroupToolStripMenuItem, "layerGroupToolStripMenuItem");
            // 
            // editLayerToolStripMenuItem
            // 
            resources.ApplyResources(editLayerToolStripMenuItem, "editLayerToolStripMenuItem");
            editLayerToolStripMenuItem.Name = "editLayerToolStripMenuItem";
            editLayerToolStripMenuItem.Click += new EventHandler(editLayerToolStripMenuItem_Click);
            // 
            // lockLayerToolStripMenuItem
            // 
            resources.ApplyResources(lockLayerToolStripMenuItem, "lockLayerToolStripMenuItem");
            lockLayerToolStripMenuItem.Name = "lockLayerToolStripMenuItem";
            lockLayerToolStripMenuItem.Click += new EventHandler(lockLayerToolStripMenuItem_Click);
            // 
            // undisplayLayerToolStripMenuItem
            // 
            resources.ApplyResources(undisplayLayerToolStripMenuItem, "undisplayLayerToolStripMenuItem");
            undisplayLayerToolStripMenuItem.Name = "undisplayLayerToolStripMenuItem";
            undisplayLayerToolStripMenuItem.Click += new EventHandler(undisplayLayerToolStripMenuItem_Click);
            // 
            // toolStripSeparator8
            // 
            toolStripSeparator8.Name = "toolStripSeparator8";
            resources.ApplyResources(toolStripSeparator8, "toolStripSeparator8");
            // 
            // hideLayerToolStripMenuItem
            // 
            hideLayerToolStripMenuItem.Name = "hideLayerToolStripMenuItem";
            resources.ApplyResources(hideLayerToolStripMenuItem, "hideLayerToolStripMenuItem");
            hideLayerToolStripMenuItem.Click += new System.EventHandler(hideLayerToolStripMenuItem_Click);
            // 
            // hideLayerOffToolStripMenuItem
            // 
            hideLayerOffToolStripMenuItem.Name = "hideLayerOffToolStripMenuItem";
            resources.ApplyResources(hideLayerOffToolStripMenuItem, "hideLayerOffToolStripMenuItem");
            hideLayerOffToolStripMenuItem.Click += new EventHandler(hideLayerOffToolStripMenuItem_Click);
            // 
            // toolStripSeparator6
            // 
            toolStripSeparator6.Name = "toolStripSeparator6";
            resources.ApplyResources(toolStripSeparator6, "toolStripSeparator6");
            // 
            // addLayerToolStripMenuItem
            // 
            addLayerToolStripMenuItem.Name = "addLayerToolStripMenuItem";
            resources.ApplyResources(addLayerToolStripMenuItem, "addLayerToolStripMenuItem");
            addLayerToolStripMenuItem.Click += new EventHandler(addLayerToolStripMenuItem_Click);
            // 
            // toolStripMenuItem3
            // 
            toolStripMenuItem3.Name = "toolStripMenuItem3";
            resources.ApplyResources(toolStripMenuItem3, "toolStripMenuItem3");
            // 
            // otherLayerToolStripMenuItem
            // 
            otherLayerToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] { otherEditLayerToolStripMenuItem, otherLockLayerToolStripMenuItem, otherUndisplayLayerToolStripMenuItem, toolStripSeparator2, otherHideLayerToolStripMenuItem, otherHideLayerOffToolStripMenuItem });
            otherLayerToolStripMenuItem.Name = "otherLayerToolStripMenuItem";
            resources.ApplyResources(otherLayerToolStripMenuItem, "otherLayerToolStripMenuItem");
            // 
            // otherEditLayerToolStripMenuItem
            // 
            resources.ApplyResources(otherEditLayerToolStripMenuItem, "otherEditLayerToolStripMenuItem");
            otherEditLayerToolStripMenuItem.Name = "otherEditLayerToolStripMenuItem";
            otherEditLayerToolStripMenuItem.Click += new EventHandler(otherEditLayerToolStripMenuItem_Click);
            // 
            // otherLockLayerToolStripMenuItem
            // 
            resources.ApplyResources(otherLockLayerToolStripMenuItem, "otherLockLayerToolStripMenuItem");
            otherLockLayerToolStripMenuItem.Name = "otherLockLayerToolStripMenuItem";
            otherLockLayerToolStripMenuItem.Click += new EventHandler(otherLockLayerToolStripMenuItem_Click);
            // 
            // otherUndisplayLayerToolStripMenuItem
            // 
            resources.ApplyResources(otherUndisplayLayerToolStripMenuItem, "otherUndisplayLayerToolStripMenuItem");
            otherUndisplayLayerToolStripMenuItem.Name = "otherUndisplayLayerToolStripMenuItem";
            otherUndisplayLayerToolStripMenuItem.Click += new EventHandler(otherUndisplayLayerToolStripMenuItem_Click);
            // 
            // toolStripSeparator2
            // 
            toolStripSeparator2.Name = "toolStripSeparator2";
            resources.ApplyResources(toolStripSeparator2, "toolStripSeparator2");
            // 
            // otherHideLayerToolStripMenuItem
            // 
            otherHideLayerToolStripMenuItem.Name = "otherHideLayerToolStripMenuItem";
            resources.ApplyResources(otherHideLayerToolStripMenuItem, "otherHideLayerToolStripMenuItem");
            otherHideLayerToolStripMenuItem.Click += new EventHandler(otherHideLayerToolStripMenuItem_Click);
            // 
            // otherHideLayerOffToolStripMenuItem
            // 
            otherHideLayerOffToolStripMenuItem.Name = "otherHideLayerOffToolStripMenuItem";
            resources.ApplyResources(otherHideLayerOffToolStripMenuItem, "otherHideLayerOffToolStripMenuItem");
            otherHideLayerOffToolStripMenuItem.Click += new EventHandler(otherHideLayerOffToolStripMenuItem_Click);
            // 
            // toolStripSeparator1
            // 
            toolStripSeparator1.Name = "toolStripSeparator1";
            resources.ApplyResources(toolStripSeparator1, "toolStripSeparator1");
            // 
            // layerGroupPropertyToolStripMenuItem
            // 
            layerGroupPropertyToolStripMenuItem.Name = "layerGroupPropertyToolStripMenuItem";
            resources.ApplyResources(layerGroupPropertyToolStripMenuItem, "layerGroupPropertyToolStripMenuItem");
            layerGroupPropertyToolStripMenuItem.Click += new EventHandler(layerGroupPropertyToolStripMenuItem_Click);
            // 
            // toolStripSeparator5
            // 
            toolStripSeparator5.Name = "toolStripSeparator5";
            resources.ApplyResources(toolStripSeparator5, "toolStripSeparator5");
            // 
            // drawingToolStripMenuItem
            // 
            drawingToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] { editLayoutToolStripMenuItem, lockLayoutToolStripMenuItem, undisplayLayoutToolStripMenuItem, toolStripSeparator3, otherDrawingToolStripMenuItem, toolStripSeparator10, printDrawingToolStripMenuItem, toolStripSeparator13, layoutPropertyToolStripMenuItem });
            drawingToolStripMenuItem.Name = "drawingToolStripMenuItem";
            resources.ApplyResources(drawingToolStripMenuItem, "drawingToolStripMenuItem");
            // 
            // editLayoutToolStripMenuItem
            // 
            editLayoutToolStripMenuItem.CheckOnClick = true;
            resources.ApplyResources(editLayoutToolStripMenuItem, "editLayoutToolStripMenuItem");
            editLayoutToolStripMenuItem.Name = "editLayoutToolStripMenuItem";
            editLayoutToolStripMenuItem.Click += new EventHandler(editDrawingToolStripMenuItem_Click);
            // 
            // lockLayoutToolStripMenuItem
            // 
            lockLayoutToolStripMenuItem.CheckOnClick = true;
            resources.ApplyResources(lockLayoutToolStripMenuItem, "lockLayoutToolStripMenuItem");
            lockLayoutToolStripMenuItem.Name = "lockLayoutToolStripMenuItem";
            lockLayoutToolStripMenuItem.Click += new EventHandler(lockDrawingToolStripMenuItem_Click);
            // 
            // undisplayLayoutToolStripMenuItem
            // 
            undisplayLayoutToolStripMenuItem.CheckOnClick = true;
            resources.ApplyResources(undisplayLayoutToolStripMenuItem, "undisplayLayoutToolStripMenuItem");
            undisplayLayoutToolStripMenuItem.Name = "undisplayLayoutToolStripMenuItem";
            undisplayLayoutToolStripMenuItem.Click += new EventHandler(undisplayDrawingToolStripMenuItem_Click);
            // 
            // toolStripSeparator3
            // 
            toolStripSeparator3.Name = "toolStripSeparator3";
            resources.ApplyResources(toolStripSeparator3, "toolStripSeparator3");
            // 
            // otherDrawingToolStripMenuItem
            // 
            otherDrawingToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] { otherEditDrawingToolStripMenuItem, otherLockDrawingToolStripMenuItem, otherUndisplayDrawingToolStripMenuItem });
            otherDrawingToolStripMenuItem.Name = "otherDrawingToolStripMenuItem";
            resources.ApplyResources(otherDrawingToolStripMenuItem, "otherDrawingToolStripMenuItem");
            // 
            // otherEditDrawingToolStripMenuItem
            // 
            resources.ApplyResources(otherEditDrawingToolStripMenuItem, "otherEditDrawingToolStripMenuItem");
            otherEditDrawingToolStripMenuItem.Name = "otherEditDrawingToolStripMenuItem";
            otherEditDrawingToolStripMenuItem.Click += new EventHandler(otherEditDrawingToolStripMenuItem_Click);
            // 
            // otherLockDrawingToolStripMenuItem
            // 
            resources.ApplyResources(otherLockDrawingToolStripMenuItem, "otherLockDrawingToolStripMenuItem");
            otherLockDrawingToolStripMenuItem.Name = "otherLockDrawingToolStripMenuItem";
            otherLockDrawingToolStripMenuItem.Click += new EventHandler(otherLockDrawingToolStripMenuItem_Click);
            // 
            // otherUndisplayDrawingToolStripMenuItem
            // 
            resources.ApplyResources(otherUndisplayDrawingToolStripMenuItem, "otherUndisplayDrawingToolStripMenuItem");
            otherUndisplayDrawingToolStripMenuItem.Name = "otherUndisplayDrawingToolStripMenuItem";
            otherUndisplayDrawingToolStripMenuItem.Click += new EventHandler(otherUndisplayDrawingToolStripMenuItem_Click);
            // 
            // toolStripSeparator10
            // 
            toolStripSeparator10.Name = "toolStripSeparator10";
            resources.ApplyResources(toolStripSeparator10, "toolStripSeparator10");
            // 
            // printDrawingToolStripMenuItem
            // 
            printDrawingToolStripMenuItem.Checked = true;
            printDrawingToolStripMenuItem.CheckOnClick = true;
            printDrawingToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            printDrawingToolStripMenuItem.Name = "printDrawingToolStripMenuItem";
            resources.ApplyResources(printDrawingToolStripMenuItem, "printDrawingToolStripMenuItem");
            printDrawingToolStripMenuItem.Click += new EventHandler(printDrawingToolStripMenuItem_Click);
            // 
            // toolStripSeparator13
            // 
            toolStripSeparator13.Name = "toolStripSeparator13";
            resources.ApplyResources(toolStripSeparator13, "toolStripSeparator13");
            // 
            // layoutPropertyToolStripMenuItem
            // 
            layoutPropertyToolStripMenuItem.Name = "layoutPropertyToolStripMenuItem";
            resources.ApplyResources(layoutPropertyToolStripMenuItem, "layoutPropertyToolStripMenuItem");
            layoutPropertyToolStripMenuItem.Click += new EventHandler(layoutPropertyToolStripMenuItem_Click);
            // 
            // toolStripSeparator4
            // 
            toolStripSeparator4.Name = "toolStripSeparator4";
            resources.ApplyResources(toolStripSeparator4, "toolStripSeparator4");
            // 
            // editGroupNameToolStripMenuItem
            // 
            editGroupNameToolStripMenuItem.Name = "editGroupNameToolStripMenuItem";
            resources.ApplyResources(editGroupNameToolStripMenuItem, "editGroupNameToolStripMenuItem");
            editGroupNameToolStripMenuItem.Click += new EventHandler(editGroupNameToolStripMenuItem_Click);
            // 
            // toolStripSeparator9
            // 
            toolStripSeparator9.Name = "toolStripSeparator9";
            resources.ApplyResources(toolStripSeparator9, "toolStripSeparator9");
            // 
            // drawinglayoutSettingToolStripMenuItem
            // 
            drawinglayoutSettingToolStripMenuItem.Name = "drawinglayoutSettingToolStripMenuItem";
            resources.ApplyResources(drawinglayoutSettingToolStripMenuItem, "drawinglayoutSettingToolStripMenuItem");
            drawinglayoutSettingToolStripMenuItem.Click += new EventHandler(drawinglayoutSettingToolStripMenuItem_Click);
            // 
            // toolStripSeparator7
            // 
            toolStripSeparator7.Name = "toolStripSeparator7";
            resources.ApplyResources(toolStripSeparator7, "toolStripSeparator7");
            // 
            // deleteToolStripMenuItem
            // 
            deleteToolStripMenuItem.Name = "deleteToolStripMenuItem";
            resources.ApplyResources(deleteToolStripMenuItem, "deleteToolStripMenuItem");
            deleteToolStripMenuItem.Click += new System.EventHandler(deleteToolStripMenuItem_Click);
            // 
            // layerGroupTabPage0
            // 
            layerGroupTabPage0.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(layerGroupTabPage0, "layerGroupTabPage0");
            layerGroupTabPage0.Name = "layerGroupTabPage0";
            // 
            // layerGroupTabPage1
            // 
            layerGroupTabPage1.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(layerGroupTabPage1, "layerGroupTabPage1");
            layerGroupTabPage1.Name = "layerGroupTabPage1";
            // 
            // layerGroupTabPage2
            // 
            layerGroupTabPage2.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(layerGroupTabPage2, "layerGroupTabPage2");
            layerGroupTabPage2.Name = "layerGroupTabPage2";
            // 
            // layerGroupTabPage3
            // 
            layerGroupTabPage3.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(layerGroupTabPage3, "layerGroupTabPage3");
            layerGroupTabPage3.Name = "layerGroupTabPage3";
            // 
            // layerGroupTabPage4
            // 
            layerGroupTabPage4.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(layerGroupTabPage4, "layerGroupTabPage4");
            layerGroupTabPage4.Name = "layerGroupTabPage4";
            // 
            // layerGroupTabPage5
            // 
            layerGroupTabPage5.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(layerGroupTabPage5, "layerGroupTabPage5");
            layerGroupTabPage5.Name = "layerGroupTabPage5";
            // 
            // layerGroupTabPage6
            // 
            layerGroupTabPage6.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(layerGroupTabPage6, "layerGroupTabPage6");
            layerGroupTabPage6.Name = "layerGroupTabPage6";
            // 
            // layerGroupTabPage7
            // 
            layerGroupTabPage7.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(layerGroupTabPage7, "layerGroupTabPage7");
            layerGroupTabPage7.Name = "layerGroupTabPage7";
            // 
            // layerGroupTabPage8
            // 
            layerGroupTabPage8.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(layerGroupTabPage8, "layerGroupTabPage8");
            layerGroupTabPage8.Name = "layerGroupTabPage8";
            // 
            // layerGroupTabPage9
            // 
            layerGroupTabPage9.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(layerGroupTabPage9, "layerGroupTabPage9");
            layerGroupTabPage9.Name = "layerGroupTabPage9";
            // 
            // layerGroupTabPageA
            // 
            layerGroupTabPageA.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(layerGroupTabPageA, "layerGroupTabPageA");
            layerGroupTabPageA.Name = "layerGroupTabPageA";
            // 
            // layerGroupTabPageB
            // 
            layerGroupTabPageB.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(layerGroupTabPageB, "layerGroupTabPageB");
            layerGroupTabPageB.Name = "layerGroupTabPageB";
            // 
            // layerGroupTabPageC
            // 
            layerGroupTabPageC.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(layerGroupTabPageC, "layerGroupTabPageC");
            layerGroupTabPageC.Name = "layerGroupTabPageC";
            // 
            // layerGroupTabPageD
            // 
            layerGroupTabPageD.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(layerGroupTabPageD, "layerGroupTabPageD");
            layerGroupTabPageD.Name = "layerGroupTabPageD";
            // 
            // layerGroupTabPageE
            // 
            layerGroupTabPageE.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(layerGroupTabPageE, "layerGroupTabPageE");
            layerGroupTabPageE.Name = "layerGroupTabPageE";
            // 
            // layerGroupTabPageF
            // 
            layerGroupTabPageF.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(layerGroupTabPageF, "layerGroupTabPageF");
            layerGroupTabPageF.Name = "layerGroupTabPageF";
            // 
            // groupToolTip
            // 
            groupToolTip.OwnerDraw = true;
            groupToolTip.ShowAlways = true;
            groupToolTip.Draw += new DrawToolTipEventHandler(groupToolTip_Draw);
            groupToolTip.Popup += new PopupEventHandler(groupToolTip_Popup);
            // 
            // drawingMenuStrip
            // 
            drawingMenuStrip.GripMargin = new Padding(2, 2, 0, 2);
            drawingMenuStrip.ImageScalingSize = new System.Drawing.Size(24, 24);
            drawingMenuStrip.Items.AddRange(new ToolStripItem[] { drawingStripMenuItem, toolsStripMenuItem });
            resources.ApplyResources(drawingMenuStrip, "drawingMenuStrip");
            drawingMenuStrip.Name = "drawingMenuStrip";
            // 
            // drawingStripMenuItem
            // 
            drawingStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] { newDocumentToolStripMenuItem, toolStripMenuItem4, addLayerGroupToolStripMenuItem, toolStripSeparator12, checkDocumentToolStripMenuItem });
            drawingStripMenuItem.Name = "drawingStripMenuItem";
            resources.ApplyResources(drawingStripMenuItem, "drawingStripMenuItem");
            drawingStripMenuItem.DropDownOpening += new EventHandler(drawingStripMenuItem_DropDownOpening);
            // 
            // newDocumentToolStripMenuItem
            // 
            resources.ApplyResources(newDocumentToolStripMenuItem, "newDocumentToolStripMenuItem");
            newDocumentToolStripMenuItem.Name = "newDocumentToolStripMenuItem";
            newDocumentToolStripMenuItem.Click += new EventHandler(newDocumentToolStripMenuItem_Click);
            // 
            // toolStripMenuItem4
            // 
            toolStripMenuItem4.Name = "toolStripMenuItem4";
            resources.ApplyResources(toolStripMenuItem4, "toolStripMenuItem4");
            // 
            // addLayerGroupToolStripMenuItem
            // 
            resources.ApplyResources(addLayerGroupToolStripMenuItem, "addLayerGroupToolStripMenuItem");
            addLayerGroupToolStripMenuItem.Name = "addLayerGroupToolStripMenuItem";
            addLayerGroupToolStripMenuItem.Click += new EventHandler(addLayerGroupToolStripMenuItem_Click);
            // 
            // toolStripSeparator12
            // 
            toolStripSeparator12.Name = "toolStripSeparator12";
            resources.ApplyResources(toolStripSeparator12, "toolStripSeparator12");
            // 
            // checkDocumentToolStripMenuItem
            // 
            checkDocumentToolStripMenuItem.Name = "checkDocumentToolStripMenuItem";
            resources.ApplyResources(checkDocumentToolStripMenuItem, "checkDocumentToolStripMenuItem");
            checkDocumentToolStripMenuItem.Click += new EventHandler(checkDocumentToolStripMenuItem_Click);
            // 
            // toolsStripMenuItem
            // 
            toolsStripMenuItem.DisplayStyle = ToolStripItemDisplayStyle.Image;
            toolsStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] { compactModeToolStripMenuItem, formStyleToolStripMenuItem, toolStripSeparator11, manualToolStripMenuItem, aboutThisStripMenuItem });
            toolsStripMenuItem.Image = Properties.Resources.hamburger;
            toolsStripMenuItem.Name = "toolsStripMenuItem";
            resources.ApplyResources(toolsStripMenuItem, "toolsStripMenuItem");
            toolsStripMenuItem.DropDownOpening += new EventHandler(toolsStripMenuItem_DropDownOpening);
            // 
            // compactModeToolStripMenuItem
            // 
            compactModeToolStripMenuItem.CheckOnClick = true;
            compactModeToolStripMenuItem.Name = "compactModeToolStripMenuItem";
            resources.ApplyResources(compactModeToolStripMenuItem, "compactModeToolStripMenuItem");
            compactModeToolStripMenuItem.Click += new EventHandler(compactModeToolStripMenuItem_Click);
            // 
            // formStyleToolStripMenuItem
            // 
            formStyleToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] { rootProCADVisualStyleToolStripMenuItem, rootProCADDisplayFontToolStripMenuItem });
            formStyleToolStripMenuItem.Name = "formStyleToolStripMenuItem";
            resources.ApplyResources(formStyleToolStripMenuItem, "formStyleToolStripMenuItem");
            // 
            // rootProCADVisualStyleToolStripMenuItem
            // 
            rootProCADVisualStyleToolStripMenuItem.CheckOnClick = true;
            rootProCADVisualStyleToolStripMenuItem.Name = "rootProCADVisualStyleToolStripMenuItem";
            resources.ApplyResources(rootProCADVisualStyleToolStripMenuItem, "rootProCADVisualStyleToolStripMenuItem");
            rootProCADVisualStyleToolStripMenuItem.Click += new EventHandler(rootProCADVisualStyleToolStripMenuItem_Click);
            // 
            // rootProCADDisplayFontToolStripMenuItem
            // 
            rootProCADDisplayFontToolStripMenuItem.CheckOnClick = true;
            rootProCADDisplayFontToolStripMenuItem.Name = "rootProCADDisplayFontToolStripMenuItem";
            resources.ApplyResources(rootProCADDisplayFontToolStripMenuItem, "rootProCADDisplayFontToolStripMenuItem");
            rootProCADDisplayFontToolStripMenuItem.Click += new EventHandler(rootProCADDisplayFontToolStripMenuItem_Click);
            // 
            // toolStripSeparator11
            // 
            toolStripSeparator11.Name = "toolStripSeparator11";
            resources.ApplyResources(toolStripSeparator11, "toolStripSeparator11");
            // 
            // manualToolStripMenuItem
            // 
            manualToolStripMenuItem.Name = "manualToolStripMenuItem";
            resources.ApplyResources(manualToolStripMenuItem, "manualToolStripMenuItem");
            manualToolStripMenuItem.Click += new EventHandler(manualToolStripMenuItem_Click);
            // 
            // aboutThisStripMenuItem
            // 
            aboutThisStripMenuItem.Name = "aboutThisStripMenuItem";
            resources.ApplyResources(aboutThisStripMenuItem, "aboutThisStripMenuItem");
            aboutThisStripMenuItem.Click += new EventHandler(aboutThisStripMenuItem_Click);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            resources.ApplyResources(this, "$this");
            this.BackColor = System.Drawing.SystemColors.Control;
            BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;

            this.Controls.Add(this.drawingMenuStrip);
            this.Controls.Add(this.layerGroup_GroupBox);
            this.DoubleBuffered = true;
            this.Name = "RootProCADUserControl";
            this.FontChanged += RootProCADUserControl_FontChanged;
            layerGroup_GroupBox.ResumeLayout(false);
            layerGroupTabControl.ResumeLayout(false);
            groupContextMenuStrip.ResumeLayout(false);
            drawingMenuStrip.ResumeLayout(false);
            drawingMenuStrip.PerformLayout();
            ResumeLayout(false);
            PerformLayout();

        }

        #endregion

        /// <summary>
        /// Container passed to the context menu and tooltip constructors so Dispose releases them.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private GroupBox layerGroup_GroupBox;
        private TabPage layerGroupTabPage1;
        private TabPage layerGroupTabPage2;
        private TabPage layerGroupTabPage3;
        private TabPage layerGroupTabPage4;
        private TabPage layerGroupTabPage5;
        private TabPage layerGroupTabPage6;
        private TabPage layerGroupTabPage7;
        private TabPage layerGroupTabPage8;
        private TabPage layerGroupTabPage9;
        private TabPage layerGroupTabPageA;
        private TabPage layerGroupTabPageB;
        private TabPage layerGroupTabPageC;
        private TabPage layerGroupTabPageD;
        private TabPage layerGroupTabPageE;
        private TabPage layerGroupTabPageF;
        /// <summary>
        /// Owner-drawn: Popup sets its text and size and Draw paints it.
        /// </summary>
        private ToolTip groupToolTip;
        /// <summary>
        /// Declared apart from pages 1 to F but added to the tab control first, so it is tab index
        /// 0.
        /// </summary>
        private TabPage layerGroupTabPage0;
        /// <summary>
        /// Attached to the tab control; its Opening handler decides which tab it acts on from the
        /// mouse position.
        /// </summary>
        private ContextMenuStrip groupContextMenuStrip;
        private MenuStrip drawingMenuStrip;
        private ToolStripMenuItem drawingStripMenuItem;
        private ToolStripMenuItem toolsStripMenuItem;
        private ToolStripMenuItem aboutThisStripMenuItem;
        private ToolStripMenuItem deleteToolStripMenuItem;
        private ToolStripMenuItem addLayerGroupToolStripMenuItem;
        private ToolStripSeparator toolStripMenuItem4;
        private ToolStripMenuItem newDocumentToolStripMenuItem;
        private ToolStripMenuItem layerGroupToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator6;
        private ToolStripMenuItem hideLayerToolStripMenuItem;
        private ToolStripMenuItem hideLayerOffToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripMenuItem addLayerToolStripMenuItem;
        private ToolStripSeparator toolStripMenuItem3;
        private ToolStripMenuItem otherLayerToolStripMenuItem;
        private ToolStripMenuItem otherEditLayerToolStripMenuItem;
        private ToolStripMenuItem otherLockLayerToolStripMenuItem;
        private ToolStripMenuItem otherUndisplayLayerToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripMenuItem otherHideLayerToolStripMenuItem;
        private ToolStripMenuItem otherHideLayerOffToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator5;
        private ToolStripSeparator toolStripSeparator4;
        private ToolStripMenuItem drawingToolStripMenuItem;
        private ToolStripMenuItem editLayoutToolStripMenuItem;
        private ToolStripMenuItem lockLayoutToolStripMenuItem;
        private ToolStripMenuItem undisplayLayoutToolStripMenuItem;
        private ToolStripMenuItem otherDrawingToolStripMenuItem;
        private ToolStripMenuItem otherEditDrawingToolStripMenuItem;
        private ToolStripMenuItem otherLockDrawingToolStripMenuItem;
        private ToolStripMenuItem otherUndisplayDrawingToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator3;
        private ToolStripMenuItem editLayerToolStripMenuItem;
        private ToolStripMenuItem undisplayLayerToolStripMenuItem;
        private ToolStripMenuItem lockLayerToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator8;
        private ToolStripMenuItem drawinglayoutSettingToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator7;
        private ToolStripMenuItem editGroupNameToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator9;
        private ToolStripSeparator toolStripSeparator10;
        private ToolStripMenuItem printDrawingToolStripMenuItem;
        private ToolStripMenuItem compactModeToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator11;
        private ToolStripSeparator toolStripSeparator12;
        private ToolStripMenuItem checkDocumentToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem formStyleToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem rootProCADVisualStyleToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem rootProCADDisplayFontToolStripMenuItem;
        private ToolStripMenuItem manualToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem layerGroupPropertyToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator13;
        private System.Windows.Forms.ToolStripMenuItem layoutPropertyToolStripMenuItem;
        /// <summary>
        /// Custom tab control whose onMouseTabIndex and GetTabIndexUnderPoint drive hover painting,
        /// the Deselecting veto and context-menu targeting.
        /// </summary>
        private RcAddInSelectLayerGroupTabControl layerGroupTabControl;
    }
}
