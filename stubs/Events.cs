// Stand-in for the host CAD program's API (see README.md): the event data and handler types
// that the host raises and the add-in listens to.
using System;

namespace RootPro.RootProCAD
{
    public class DocumentEventArgs : EventArgs
    {
        public DocumentEventArgs(Document document) { Document = document; }
        public Document Document { get; }
    }

    public class DocumentBeforeSaveEventArgs : DocumentEventArgs
    {
        public DocumentBeforeSaveEventArgs(Document document) : base(document) { }
    }

    public class LayerEventArgs : EventArgs
    {
        public LayerEventArgs(Layer layer) { Layer = layer; }
        public Layer Layer { get; }
    }

    public class LayerChangedEventArgs : LayerEventArgs
    {
        public LayerChangedEventArgs(Layer layer) : base(layer) { }
    }

    public class LayerDeletingEventArgs : LayerEventArgs
    {
        public LayerDeletingEventArgs(Layer layer) : base(layer) { }
    }

    public class LayoutEventArgs : EventArgs
    {
        public LayoutEventArgs(Layout layout) { Layout = layout; }
        public Layout Layout { get; }
    }

    public class LayoutChangedEventArgs : LayoutEventArgs
    {
        public LayoutChangedEventArgs(Layout layout) : base(layout) { }
    }

    public class LayoutDeletingEventArgs : LayoutEventArgs
    {
        public LayoutDeletingEventArgs(Layout layout) : base(layout) { }
    }

    public class DrawingEventArgs : EventArgs { }

    public class DrawingChangedEventArgs : DrawingEventArgs { }

    public class CurrentDrawingChangedEventArgs : EventArgs { }

    public class CurrentLayerChangedEventArgs : EventArgs { }

    public class LayerOrderChangedEventArgs : EventArgs { }

    public class ShapeEventArgs : EventArgs
    {
        public ShapeEventArgs(Shape shape) { Shape = shape; }
        public Shape Shape { get; }
    }

    public class ShapeChangedEventArgs : ShapeEventArgs
    {
        public ShapeChangedEventArgs(Shape shape, Shape oldShape) : base(shape) { OldShape = oldShape; }
        public Shape OldShape { get; }
    }

    public class ApplicationSettingsEventArgs : EventArgs
    {
        public ApplicationSettingsEventArgs(ApplicationSettings settings) { Settings = settings; }
        public ApplicationSettings Settings { get; }
    }

    public delegate void DocumentEventHandler(object sender, DocumentEventArgs e);
    public delegate void DocumentBeforeSaveEventHandler(object sender, DocumentBeforeSaveEventArgs e);
    public delegate void CurrentDrawingChangedEventHandler(object sender, CurrentDrawingChangedEventArgs e);
    public delegate void DrawingEventHandler(object sender, DrawingEventArgs e);
    public delegate void DrawingChangedEventHandler(object sender, DrawingChangedEventArgs e);
    public delegate void LayoutEventHandler(object sender, LayoutEventArgs e);
    public delegate void LayoutChangedEventHandler(object sender, LayoutChangedEventArgs e);
    public delegate void LayoutDeletingEventHandler(object sender, LayoutDeletingEventArgs e);
    public delegate void CurrentLayerChangedEventHandler(object sender, CurrentLayerChangedEventArgs e);
    public delegate void LayerEventHandler(object sender, LayerEventArgs e);
    public delegate void LayerChangedEventHandler(object sender, LayerChangedEventArgs e);
    public delegate void LayerOrderChangedEventHandler(object sender, LayerOrderChangedEventArgs e);
    public delegate void LayerDeletingEventHandler(object sender, LayerDeletingEventArgs e);
    public delegate void ShapeEventHandler(object sender, ShapeEventArgs e);
    public delegate void ApplicationSettingsEventHandler(object sender, ApplicationSettingsEventArgs e);
}

namespace RootPro.RootProCAD.UI
{
    public class TabViewEventArgs : EventArgs
    {
        public TabViewEventArgs(TabView tabView) { TabView = tabView; }
        public TabView TabView { get; }
    }

    public class DockingBarEventArgs : EventArgs
    {
        public DockingBarEventArgs(DockingBar dockingBar) { DockingBar = dockingBar; }
        public DockingBar DockingBar { get; }
    }

    public delegate void TabViewEventHandler(object sender, TabViewEventArgs e);
    public delegate void DockingBarEventHandler(object sender, DockingBarEventArgs e);
}
