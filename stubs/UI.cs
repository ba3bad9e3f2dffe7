// Stand-in for the host CAD program's API (see README.md): a document's window with its tab
// views, and docking bars, each a real window.
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace RootPro.RootProCAD.UI
{
    /// <summary>TabViewType_Layout is Paper and TabViewType_Drawing is Part.</summary>
    public enum TabViewType
    {
        Paper,
        Part,
        Layer,
        DrawComponent,
        TabViewType_Layout = Paper,
        TabViewType_Drawing = Part,
        TabViewType_Layer = Layer,
        TabViewType_DrawComponent = DrawComponent
    }

    public class Window
    {
        private readonly Document doc;

        internal Window(Document doc)
        {
            this.doc = doc;
            TabViews = new TabViewCollection(this);
        }

        public TabViewCollection TabViews { get; }
        public TabView ActiveTabView { get; private set; }

        /// <summary>
        /// A part tab makes its drawing current; a paper tab makes the drawing of the current
        /// layout current.
        /// </summary>
        internal void Activate(DrawingView view)
        {
            ActiveTabView = view;
            doc.CurrentDrawing = view.Drawing is Paper && doc.CurrentLayout != null ? doc.CurrentLayout.Drawing : view.Drawing;
            doc.Raise(a => a.OnTabViewActivated(view));
        }

        /// <summary>Closing the active tab view activates the first one left.</summary>
        internal void Close(DrawingView view)
        {
            TabViews.views.Remove(view);
            if (ActiveTabView != view)
                return;
            ActiveTabView = null;
            TabViews.views.FirstOrDefault()?.Activate();
        }
    }

    public abstract class TabView
    {
        public abstract TabViewType TabViewType { get; }
        public abstract void Activate();
        public abstract void Close();
    }

    /// <summary>The tab view of a paper or a part drawing.</summary>
    public class DrawingView : TabView
    {
        private readonly Window window;

        internal DrawingView(Window window, Drawing drawing)
        {
            this.window = window;
            Drawing = drawing;
        }

        public Drawing Drawing { get; }
        public override TabViewType TabViewType => Drawing is Paper ? TabViewType.Paper : TabViewType.Part;
        public override void Activate() => window.Activate(this);
        public override void Close() => window.Close(this);
    }

    public class TabViewCollection : IEnumerable<TabView>
    {
        private readonly Window window;
        internal readonly List<DrawingView> views = new List<DrawingView>();

        internal TabViewCollection(Window window) { this.window = window; }

        public int Count => views.Count;
        public TabView this[int index] => views[index];

        /// <summary>Host side: opens a tab view of the drawing, or returns the one open.</summary>
        public DrawingView Open(Drawing drawing)
        {
            DrawingView view = views.FirstOrDefault(v => v.Drawing == drawing);
            if (view == null)
            {
                view = new DrawingView(window, drawing);
                views.Add(view);
            }
            return view;
        }

        public IEnumerator<TabView> GetEnumerator() => views.ToList<TabView>().GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    /// <summary>A bar of the host, shown in a window of its own.</summary>
    public class DockingBar
    {
        private readonly Application application;
        protected readonly Form form = new Form();

        internal DockingBar(Application application) { this.application = application; }

        public bool Visible => form.Visible;
        public bool Floating { get; private set; }
        /// <summary>Host side: the node last given to SelectNode.</summary>
        public object SelectedNode { get; private set; }

        public void Activate()
        {
            form.Show();
            form.Activate();
        }

        public void SelectNode(object node) => SelectedNode = node;

        /// <summary>Host side: floats the bar.</summary>
        public void Float()
        {
            Floating = true;
            application.OnDockingBarFloated(this);
        }
    }

    /// <summary>An add-in's docking bar: a window that shows the add-in's user control.</summary>
    public class CustomDockingBar : DockingBar
    {
        private UserControl userCtrl;

        internal CustomDockingBar(Application application, string uniqueName, string text, int width, int height) : base(application)
        {
            UniqueName = uniqueName;
            form.Text = text;
            form.ClientSize = new Size(width, height);
        }

        public string UniqueName { get; }
        public string Text { get => form.Text; set => form.Text = value; }

        public UserControl UserCtrl
        {
            get => userCtrl;
            set
            {
                userCtrl = value;
                value.Dock = DockStyle.Fill;
                form.Controls.Add(value);
            }
        }

        /// <summary>Fits the floating window to what the user control needs.</summary>
        public void AdjustFloatingBar() => AdjustFloatingBar(userCtrl.PreferredSize.Width, userCtrl.PreferredSize.Height);

        public void AdjustFloatingBar(int width, int height)
        {
            if (Floating)
                form.ClientSize = new Size(width, height);
        }
    }

    public class DockingBarCollection
    {
        private readonly Application application;
        private readonly List<CustomDockingBar> bars = new List<CustomDockingBar>();

        internal DockingBarCollection(Application application) { this.application = application; }

        public CustomDockingBar Find(string uniqueName) => bars.FirstOrDefault(b => b.UniqueName == uniqueName);

        /// <summary>
        /// Makes the bar, width by height; the visual style and display font flags are the host's
        /// to apply, and the stand-in draws with the system's.
        /// </summary>
        public CustomDockingBar Add(string uniqueName, string text, int width, int height, bool useVisualStyle, bool useDisplayFont)
        {
            CustomDockingBar bar = new CustomDockingBar(application, uniqueName, text, width, height);
            bars.Add(bar);
            return bar;
        }
    }
}
