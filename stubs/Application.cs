// Stand-in for the host CAD program's API (see README.md): the application, the add-in base
// class the host loads, its settings and its macro commands. It keeps no state but what it is
// given and raises each event at once.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;

namespace RootPro.RootProCAD
{
    public class Application
    {
        public Application()
        {
            Settings = new ApplicationSettings(this);
            Documents = new DocumentCollection(this);
            DockingBars = new UI.DockingBarCollection(this);
            PropertiesBar = new UI.DockingBar(this);
            LayerBar = new UI.DockingBar(this);
            DrawingBar = new UI.DockingBar(this);
        }

        public ApplicationSettings Settings { get; }
        public AddInManager AddInManager { get; } = new AddInManager();
        public DocumentCollection Documents { get; }
        public UI.DockingBarCollection DockingBars { get; }
        public Command.CommandManager CommandManager { get; } = new Command.CommandManager();
        public UI.DockingBar PropertiesBar { get; }
        public UI.DockingBar LayerBar { get; }
        public UI.DockingBar DrawingBar { get; }
        public Document ActiveDocument { get; internal set; }
        public UI.Window ActiveWindow => ActiveDocument?.Window;
        public UI.TabView ActiveTabView => ActiveWindow?.ActiveTabView;

        /// <summary>Host side: loads an add-in DLL as the host does.</summary>
        public ApplicationEntryPoint LoadAddIn(string addInFullPath)
        {
            Type type = Assembly.LoadFrom(addInFullPath).GetTypes()
                .First(t => t.IsSubclassOf(typeof(ApplicationEntryPoint)) && !t.IsAbstract);
            ApplicationEntryPoint addIn = (ApplicationEntryPoint)Activator.CreateInstance(type);
            addIn.Load(this, addInFullPath);
            return addIn;
        }

        /// <summary>Host side: unloads an add-in.</summary>
        public void UnloadAddIn(ApplicationEntryPoint addIn) => addIn.Unload();

        public event DocumentEventHandler NewDocument;
        public event DocumentEventHandler DocumentOpened;
        public event DocumentEventHandler DocumentActivated;
        public event DocumentBeforeSaveEventHandler DocumentBeforeSave;
        public event CurrentDrawingChangedEventHandler CurrentDrawingChanged;
        public event DrawingEventHandler DrawingAdded;
        public event DrawingChangedEventHandler DrawingChanged;
        public event LayoutEventHandler LayoutAdded;
        public event LayoutChangedEventHandler LayoutChanged;
        public event LayoutDeletingEventHandler LayoutDeleting;
        public event CurrentLayerChangedEventHandler CurrentLayerChanged;
        public event LayerEventHandler LayerAdded;
        public event LayerChangedEventHandler LayerChanged;
        public event LayerOrderChangedEventHandler LayerOrderChanged;
        public event LayerDeletingEventHandler LayerDeleting;
        public event ShapeEventHandler ShapeAdded;
        public event ShapeEventHandler ShapeDelete;
        public event ShapeEventHandler ShapeChanged;
        public event UI.TabViewEventHandler TabViewActivated;
        public event ApplicationSettingsEventHandler ApplicationSettingsChanged;
        public event UI.DockingBarEventHandler DockingBarFloated;

        internal void OnNewDocument(Document d) => NewDocument?.Invoke(this, new DocumentEventArgs(d));
        internal void OnDocumentOpened(Document d) => DocumentOpened?.Invoke(this, new DocumentEventArgs(d));
        internal void OnDocumentActivated(Document d) => DocumentActivated?.Invoke(this, new DocumentEventArgs(d));
        internal void OnDocumentBeforeSave(Document d) => DocumentBeforeSave?.Invoke(this, new DocumentBeforeSaveEventArgs(d));
        internal void OnCurrentDrawingChanged() => CurrentDrawingChanged?.Invoke(this, new CurrentDrawingChangedEventArgs());
        internal void OnDrawingAdded() => DrawingAdded?.Invoke(this, new DrawingEventArgs());
        internal void OnDrawingChanged() => DrawingChanged?.Invoke(this, new DrawingChangedEventArgs());
        internal void OnLayoutAdded(Layout l) => LayoutAdded?.Invoke(this, new LayoutEventArgs(l));
        internal void OnLayoutChanged(Layout l) => LayoutChanged?.Invoke(this, new LayoutChangedEventArgs(l));
        internal void OnLayoutDeleting(Layout l) => LayoutDeleting?.Invoke(this, new LayoutDeletingEventArgs(l));
        internal void OnCurrentLayerChanged() => CurrentLayerChanged?.Invoke(this, new CurrentLayerChangedEventArgs());
        internal void OnLayerAdded(Layer l) => LayerAdded?.Invoke(this, new LayerEventArgs(l));
        internal void OnLayerChanged(Layer l) => LayerChanged?.Invoke(this, new LayerChangedEventArgs(l));
        internal void OnLayerOrderChanged() => LayerOrderChanged?.Invoke(this, new LayerOrderChangedEventArgs());
        internal void OnLayerDeleting(Layer l) => LayerDeleting?.Invoke(this, new LayerDeletingEventArgs(l));
        internal void OnShapeAdded(Shape s) => ShapeAdded?.Invoke(this, new ShapeEventArgs(s));
        internal void OnShapeDelete(Shape s) => ShapeDelete?.Invoke(this, new ShapeEventArgs(s));
        internal void OnShapeChanged(Shape s, Shape old) => ShapeChanged?.Invoke(this, new ShapeChangedEventArgs(s, old));
        internal void OnTabViewActivated(UI.TabView v) => TabViewActivated?.Invoke(this, new UI.TabViewEventArgs(v));
        internal void OnSettingsChanged() => ApplicationSettingsChanged?.Invoke(this, new ApplicationSettingsEventArgs(Settings));
        internal void OnDockingBarFloated(UI.DockingBar b) => DockingBarFloated?.Invoke(this, new UI.DockingBarEventArgs(b));
    }

    /// <summary>
    /// The base class of an add-in. The host creates the subclass, sets AddInFullPath and calls
    /// FinishInitialization; unloading calls OnShutdown. Everything else is the application's.
    /// </summary>
    public abstract class ApplicationEntryPoint
    {
        public Application Application { get; private set; }
        public string AddInFullPath { get; private set; }

        protected abstract string PrimaryCookie { get; }
        protected virtual void FinishInitialization() { }
        protected virtual void OnShutdown() { }

        internal void Load(Application application, string addInFullPath)
        {
            Application = application;
            AddInFullPath = addInFullPath;
            FinishInitialization();
        }

        internal void Unload() => OnShutdown();

        public Document ActiveDocument => Application.ActiveDocument;
        public UI.Window ActiveWindow => Application.ActiveWindow;
        public UI.TabView ActiveTabView => Application.ActiveTabView;
        public DocumentCollection Documents => Application.Documents;
        public ApplicationSettings Settings => Application.Settings;
        public UI.DockingBarCollection DockingBars => Application.DockingBars;
        public Command.CommandManager CommandManager => Application.CommandManager;
        public UI.DockingBar PropertiesBar => Application.PropertiesBar;
        public UI.DockingBar LayerBar => Application.LayerBar;
        public UI.DockingBar DrawingBar => Application.DrawingBar;

        public event DocumentEventHandler NewDocument { add { Application.NewDocument += value; } remove { Application.NewDocument -= value; } }
        public event DocumentEventHandler DocumentOpened { add { Application.DocumentOpened += value; } remove { Application.DocumentOpened -= value; } }
        public event DocumentEventHandler DocumentActivated { add { Application.DocumentActivated += value; } remove { Application.DocumentActivated -= value; } }
        public event DocumentBeforeSaveEventHandler DocumentBeforeSave { add { Application.DocumentBeforeSave += value; } remove { Application.DocumentBeforeSave -= value; } }
        public event CurrentDrawingChangedEventHandler CurrentDrawingChanged { add { Application.CurrentDrawingChanged += value; } remove { Application.CurrentDrawingChanged -= value; } }
        public event DrawingEventHandler DrawingAdded { add { Application.DrawingAdded += value; } remove { Application.DrawingAdded -= value; } }
        public event DrawingChangedEventHandler DrawingChanged { add { Application.DrawingChanged += value; } remove { Application.DrawingChanged -= value; } }
        public event LayoutEventHandler LayoutAdded { add { Application.LayoutAdded += value; } remove { Application.LayoutAdded -= value; } }
        public event LayoutChangedEventHandler LayoutChanged { add { Application.LayoutChanged += value; } remove { Application.LayoutChanged -= value; } }
        public event LayoutDeletingEventHandler LayoutDeleting { add { Application.LayoutDeleting += value; } remove { Application.LayoutDeleting -= value; } }
        public event CurrentLayerChangedEventHandler CurrentLayerChanged { add { Application.CurrentLayerChanged += value; } remove { Application.CurrentLayerChanged -= value; } }
        public event LayerEventHandler LayerAdded { add { Application.LayerAdded += value; } remove { Application.LayerAdded -= value; } }
        public event LayerChangedEventHandler LayerChanged { add { Application.LayerChanged += value; } remove { Application.LayerChanged -= value; } }
        public event LayerOrderChangedEventHandler LayerOrderChanged { add { Application.LayerOrderChanged += value; } remove { Application.LayerOrderChanged -= value; } }
        public event LayerDeletingEventHandler LayerDeleting { add { Application.LayerDeleting += value; } remove { Application.LayerDeleting -= value; } }
        public event ShapeEventHandler ShapeAdded { add { Application.ShapeAdded += value; } remove { Application.ShapeAdded -= value; } }
        public event ShapeEventHandler ShapeDelete { add { Application.ShapeDelete += value; } remove { Application.ShapeDelete -= value; } }
        public event ShapeEventHandler ShapeChanged { add { Application.ShapeChanged += value; } remove { Application.ShapeChanged -= value; } }
        public event UI.TabViewEventHandler TabViewActivated { add { Application.TabViewActivated += value; } remove { Application.TabViewActivated -= value; } }
        public event ApplicationSettingsEventHandler ApplicationSettingsChanged { add { Application.ApplicationSettingsChanged += value; } remove { Application.ApplicationSettingsChanged -= value; } }
        public event UI.DockingBarEventHandler DockingBarFloated { add { Application.DockingBarFloated += value; } remove { Application.DockingBarFloated -= value; } }
    }

    public class ApplicationSettings
    {
        private readonly Application application;
        private bool changeDisplayFont;
        private string displayFontName = "";
        private double displayFontRatio = 1.0;
        private bool selectVisibleOnlyShape = true;

        internal ApplicationSettings(Application application) { this.application = application; }

        public bool ChangeDisplayFont { get => changeDisplayFont; set => Set(ref changeDisplayFont, value); }
        public string DisplayFontName { get => displayFontName; set => Set(ref displayFontName, value); }
        public double DisplayFontRatio { get => displayFontRatio; set => Set(ref displayFontRatio, value); }
        public bool SelectVisibleOnlyShape { get => selectVisibleOnlyShape; set => Set(ref selectVisibleOnlyShape, value); }
        public string LanguageCode => CultureInfo.CurrentUICulture.TwoLetterISOLanguageName;

        private void Set<T>(ref T field, T value)
        {
            if (Equals(field, value))
                return;
            field = value;
            application.OnSettingsChanged();
        }
    }

    /// <summary>The host's rules for add-ins: whether they may follow its visual style and display font.</summary>
    public class AddInManager
    {
        public bool UseVisualStyle { get; set; } = true;
        public bool UseDisplayFont { get; set; } = true;
    }
}

namespace RootPro.RootProCAD.Command
{
    public delegate void MacroCommandCallback();

    public class CommandManager
    {
        private readonly Dictionary<string, MacroCommandCallback> macroCommands = new Dictionary<string, MacroCommandCallback>();

        public void AddMacroCommand(string commandName, string commandNameInternational, MacroCommandCallback callback)
        {
            macroCommands[commandName] = callback;
        }

        /// <summary>Removes every command whose callback equals the one given.</summary>
        public void RemoveMacroCommand(MacroCommandCallback callback)
        {
            foreach (string name in macroCommands.Where(c => c.Value.Equals(callback)).Select(c => c.Key).ToList())
                macroCommands.Remove(name);
        }

        /// <summary>The stand-in runs no interactive command, so there is none to cancel.</summary>
        public void CancelCurrentCommand() { }

        /// <summary>Host side: runs a macro command by name; false when there is none.</summary>
        public bool RunMacroCommand(string commandName)
        {
            if (!macroCommands.TryGetValue(commandName, out MacroCommandCallback callback))
                return false;
            callback();
            return true;
        }
    }
}

namespace RootPro.RootProCAD.Geometry
{
    public static class Precision
    {
        public const double Confusion = 1.0e-7;
        public const double RadianAngular = 1.0e-12;
    }
}
