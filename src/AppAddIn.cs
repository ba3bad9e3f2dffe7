using System;
using System.IO;
using System.Text;
using System.Xml.Serialization;

namespace RCAddInSelectLayerGroupCS
{
    /// <summary>
    /// This class represents an Add-In for this application. This must inherit from the base Add-In class Object.
    /// Use this class to hook into application events, manage user-interface, manage commands, etc.
    /// </summary>
	[System.AddIn.AddIn("AppAddIn", Version="1.0", Publisher="", Description="")]
    public sealed class AppAddIn : RootPro.RootProCAD.ApplicationEntryPoint
    {
        /// <summary>
        /// The same key is used to find, add and activate the docking bar, so all these calls must
        /// agree on it.
        /// </summary>
        public string myAddInUniqueName = "RCAddInSelectLayerGroupDockingBar";
        public string RC_AddInSettingsXmlFileName = "RCAddInSelectLayerGroupAddInSettings.xml";

        private void AppAddIn_Startup(object sender, EventArgs e)
        {
            // Add-In初期化
            // RootProCADのカスタムDLLを同梱しないようにするための対策 Start
            AppDomain.CurrentDomain.AssemblyResolve += ResolveAssembly;
            //  RootProCADのカスタムDLLを同梱しないようにするための対策 End

            bool doedAdjustFloatingBar = false;

            // A bar that already exists keeps its floating position; only a newly created bar is
            // adjusted below.
            RootPro.RootProCAD.UI.CustomDockingBar dockingBar = DockingBars.Find(myAddInUniqueName);
            if (dockingBar != null)
            {
                doedAdjustFloatingBar = true;
            }

            string addInTitle = Properties.Resources.addInProgramName;

            // A missing, unreadable or malformed settings file falls back to defaults, which are
            // not written back here.
            if (!LoadAddInSettings(out addInSettings)) //設定ファイル取得
            {
                addInSettings = new AddInSettings();//新規作成
            }

            // The bar is created at 460 by 860 with the visual style and font flags from the
            // settings.
            dockingBar = DockingBars.Add(myAddInUniqueName, addInTitle,
                                                460, 860, addInSettings.rootProCADVisualStyle, addInSettings.rootProCADDisplayFont);
            if (dockingBar.Text != addInTitle)
                dockingBar.Text = addInTitle;

            // The control receives the add-in so it can reach the settings and the docking bar.
            dockingBar.UserCtrl = new RCAddInSelectLayerGroupCS.RootProCADUserControl(this);
            if (!doedAdjustFloatingBar)
            {
                dockingBar.AdjustFloatingBar();
            }
            // コマンド定義            
            string commandName = addInTitle;
            string commandNameInternational = commandName;
            // The command uses the localized title for both names. Shutdown removes it by a new
            // delegate to the same method, which compares equal to this one.
            CommandManager.AddMacroCommand(commandName, commandNameInternational, new RootPro.RootProCAD.Command.MacroCommandCallback(this.MacroCommand));
        }

        private void AppAddIn_Shutdown(object sender, EventArgs e)
        {
            // Add-In終了
            CommandManager.RemoveMacroCommand(new RootPro.RootProCAD.Command.MacroCommandCallback(this.MacroCommand));
        }

        //  RootProCADのカスタムDLLを同梱しないようにするための対策
        /// <summary>
        /// Add-In ディレクトリ以下にあるWindowsアセンブリを取得します。
        /// </summary>
        /// <remarks>
        /// 設定しないと、RootProCADのカスタムDLLを同梱する必要がありました。
        /// 設定するとRootProCADのカスタムDLLを同梱する必要はありません。
        /// </remarks>
        private System.Reflection.Assembly ResolveAssembly(object sender, ResolveEventArgs args)
        {
            // An assembly that is already loaded is returned first, so the same definition is not
            // loaded a second time.
            System.Reflection.AssemblyName requestName = new System.Reflection.AssemblyName(args.Name);

            // 既にロードしているアセンブリを判定
            foreach (System.Reflection.Assembly assembly in AppDomain.CurrentDomain.GetAssemblies())
            {
                if (System.Reflection.AssemblyName.ReferenceMatchesDefinition(requestName, assembly.GetName()))
                    return assembly;
            }

            //例外が発生した場合には握りつぶす
            if (requestName.Name.EndsWith(".resources") &&
                requestName.CultureName.Equals(System.Threading.Thread.CurrentThread.CurrentUICulture.Name,
                                               StringComparison.OrdinalIgnoreCase))
            {
                string asmPath = Path.GetDirectoryName(base.AddInFullPath);
                asmPath = Path.Combine(asmPath, requestName.CultureName);
                asmPath = Path.Combine(asmPath, requestName.Name + ".dll");
                if (File.Exists(asmPath))
                {
                    try
                    {
                        return System.Reflection.Assembly.LoadFrom(asmPath);
                    }
                    catch
                    {
                    }
                }
            }

            return null;
        }

        private void MacroCommand()
        {
            // マクロコマンド
            ActivateMyAddInDockingBar();
        }

        public void ActivateMyAddInDockingBar()
        {
            RootPro.RootProCAD.UI.CustomDockingBar dockingBar = DockingBars.Find(myAddInUniqueName);
            if (dockingBar != null)
            {
                dockingBar.Activate();
            }
        }

        public RootPro.RootProCAD.UI.CustomDockingBar GetMyDockingBar()
        {
            RootPro.RootProCAD.UI.DockingBarCollection dockingBars = this.DockingBars;
            if (dockingBars == null)
                return null;

            return dockingBars.Find(myAddInUniqueName);
        }

        #region Members
        void InternalStartup()
        {
            Startup += new EventHandler(AppAddIn_Startup);
            Shutdown += new EventHandler(AppAddIn_Shutdown);
        }

        public event EventHandler Startup;

        public event EventHandler Shutdown;

        
        /// <summary>
        /// Do not add any initialization here, Use the Startup event
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        void OnStartup()
        {
        }


        [System.Diagnostics.DebuggerNonUserCode]
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        protected override void FinishInitialization()
        {
            base.FinishInitialization();
            // This is called after this add-in is loaded in memory and the constructors have finished
            // executing. This is similar to a Main method in other programming environments.
            OnStartup();
            // Handlers are attached only after base initialization and just before Startup is
            // raised, so AppAddIn_Startup runs exactly once here.
            InternalStartup();
            if (Startup != null)
                Startup(this, EventArgs.Empty);
        }

        /// <summary>
        /// Do not add shutdown calls here, Use the Shutdown event
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        protected override void OnShutdown()
        {
            // This is called before this add-in is unloaded from memory and before deconstructors are called.
            // This is similar to a Dispose method in other programming environments.
            if (Shutdown != null)
                Shutdown(this, EventArgs.Empty);
            // Shutdown handlers run before the base shutdown, while the command manager is still
            // usable.
            base.OnShutdown();
        }

		[System.Diagnostics.DebuggerNonUserCode]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
		protected override string PrimaryCookie
        {
            // The string returned here should uniquely identify this add-in for the application
            // so that if the add-in exposes objects, those objects will not conflict with objects
            // exposed by other add-ins with the same cookie
            // This MUST be unique per add-in. If this add-in is shared with another application,
            // you must create a new cookie for this add-in when deployed for that application.
            get { return "AppAddIn"; }
        }
        #endregion

        #region AddInSettingsXmlFileName End
        public AddInSettings addInSettings;

        /// <summary>
        /// Overwrites the whole file beside the add-in DLL, as UTF-8 without a byte order mark. Any
        /// exception is discarded, so the caller gets no sign that a save failed. Calling Close
        /// twice on the writer is allowed.
        /// </summary>
        public void SaveAddInSettings(AddInSettings addInSettings)
        {
            //serialize
            string strFileName = RC_AddInSettingsXmlFileName;
            string strFileFullName = Path.GetDirectoryName(base.AddInFullPath) + "\\" + strFileName;
            StreamWriter streamWriter = null;
            try
            {
                streamWriter = new StreamWriter(strFileFullName, false, new UTF8Encoding(false));
                XmlSerializer serializer = new XmlSerializer(typeof(RCAddInSelectLayerGroupCS.AppAddIn.AddInSettings));
                serializer.Serialize(streamWriter, addInSettings);

                streamWriter.Close();
            }
            catch (Exception)
            {
                return;
            }
            finally
            {
                if (streamWriter != null)
                    streamWriter.Close();
            }
            return;
        }

        /// <summary>
        /// Returns false, with the out value left null, on any failure such as a missing file or
        /// invalid XML.
        /// </summary>
        public bool LoadAddInSettings(out AddInSettings addInSettings)
        {
            addInSettings = null;

            //de serialize
            string strFileName = RC_AddInSettingsXmlFileName;
            string strFileFullName = Path.GetDirectoryName(base.AddInFullPath) + "\\" + strFileName;
            StreamReader streamReader = null;
            try
            {
                streamReader = new StreamReader(strFileFullName, new UTF8Encoding(false));
                XmlSerializer serializer = new XmlSerializer(typeof(RCAddInSelectLayerGroupCS.AppAddIn.AddInSettings));
                addInSettings = (RCAddInSelectLayerGroupCS.AppAddIn.AddInSettings)serializer.Deserialize(streamReader);
                streamReader.Close();
                return true;
            }
            catch (Exception)
            {
                return false;
            }
            finally
            {
                if (streamReader != null)
                    streamReader.Close();
            }
        }
        #endregion


        #region Class AddInSettings
        //クラス定義
        public class AddInSettings
        {
            /// <summary>
            /// Public fields and the parameterless constructor are what XmlSerializer needs. Any
            /// field absent from the file keeps the value set by the constructor.
            /// </summary>
            public string addinClassName;
            public bool compactFormMode;
            public bool rootProCADVisualStyle = true;
            public bool rootProCADDisplayFont = true;

            public AddInSettings()
            {
                // This marker string is written into every saved file.
                this.addinClassName = "RootPro CAD AddInProgram RCAddInSelectLayerGroup AddInSettings";
                this.compactFormMode = false;
                this.rootProCADVisualStyle = true;
                this.rootProCADDisplayFont = true;
            }
        }
        #endregion
    }
}
