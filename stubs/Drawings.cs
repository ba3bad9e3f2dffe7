// Stand-in for the host CAD program's API (see README.md): drawings, the layouts that place
// drawings on a paper, shapes and draw component definitions.
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace RootPro.RootProCAD
{
    /// <summary>edit, lock and undisplay are other names of Editable, Visible and Invisible.</summary>
    public enum ShapeState
    {
        Editable,
        Visible,
        Invisible,
        edit = Editable,
        @lock = Visible,
        undisplay = Invisible
    }

    public class Drawing
    {
        internal readonly Document Document;
        private string name;
        private ShapeState state = ShapeState.Editable;
        private bool printable = true;

        internal Drawing(Document doc, int id, string name)
        {
            Document = doc;
            ID = id;
            this.name = name;
            Shapes = new ShapeCollection(doc);
            Layouts = new LayoutCollection(doc, this);
        }

        public int ID { get; }
        public ShapeCollection Shapes { get; }
        /// <summary>The layouts that this drawing places; empty but for a paper.</summary>
        public LayoutCollection Layouts { get; }
        public string Name { get => name; set => Set(ref name, value); }
        public ShapeState State { get => state; set => Set(ref state, value); }
        public bool Printable { get => printable; set => Set(ref printable, value); }

        private void Set<T>(ref T field, T value)
        {
            if (Equals(field, value))
                return;
            field = value;
            Document.Raise(a => a.OnDrawingChanged());
        }
    }

    public class Paper : Drawing
    {
        internal Paper(Document doc, int id, string name) : base(doc, id, name) { }
    }

    public class Part : Drawing
    {
        internal Part(Document doc, int id, string name) : base(doc, id, name) { }
    }

    public class DrawingCollection : IEnumerable<Drawing>
    {
        private readonly Document doc;
        private readonly List<Drawing> drawings = new List<Drawing>();

        internal DrawingCollection(Document doc) { this.doc = doc; }

        public int Count => drawings.Count;
        public Drawing this[int index] => drawings[index];
        public int PaperCount => drawings.Count(d => d is Paper);

        /// <summary>Adds a part drawing and, as the host does, opens a part tab view of it.</summary>
        public Part AddPart(string name)
        {
            Part part = AddPart(name, doc.NewID());
            doc.Window.TabViews.Open(part);
            return part;
        }

        internal Part AddPart(string name, int id) => Add(new Part(doc, id, name != "" ? name : "Part " + id));

        internal Paper AddPaper(int id, string name) => Add(new Paper(doc, id, name));

        private T Add<T>(T drawing) where T : Drawing
        {
            drawings.Add(drawing);
            doc.Raise(a => a.OnDrawingAdded());
            return drawing;
        }

        internal Drawing ByID(int id) => drawings.First(d => d.ID == id);

        /// <summary>
        /// Removes the drawing, the layouts that place it on a paper and its tab views; the
        /// paper's own layout becomes current when the current layout goes.
        /// </summary>
        public void Remove(Drawing drawing)
        {
            foreach (Drawing paper in drawings)
                foreach (Layout layout in paper.Layouts.Where(l => l.Drawing == drawing))
                    paper.Layouts.Remove(layout);
            foreach (UI.DrawingView view in doc.Window.TabViews.Where(v => ((UI.DrawingView)v).Drawing == drawing))
                view.Close();
            drawings.Remove(drawing);
            if (doc.CurrentLayout != null && doc.CurrentLayout.Drawing == drawing)
                doc.CurrentLayout = drawings.OfType<Paper>().First().Layouts.First(l => l.Drawing is Paper);
        }

        public void RemoveAt(int index) => Remove(drawings[index]);

        public IEnumerator<Drawing> GetEnumerator() => drawings.ToList().GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    public class Layout
    {
        private readonly Document doc;
        private string name;
        private double scaleXNumerator = 1.0;
        private double scaleXDenominator = 1.0;
        private bool enableScaleY;
        private double angle;

        internal Layout(Document doc, int id, LayoutCollection owner, Drawing drawing, string name)
        {
            this.doc = doc;
            ID = id;
            Owner = owner;
            Drawing = drawing;
            this.name = name;
        }

        internal LayoutCollection Owner { get; }
        public int ID { get; }
        /// <summary>The drawing placed; for a paper's own layout, the paper itself.</summary>
        public Drawing Drawing { get; }
        public string Name { get => name; set => Set(ref name, value); }
        public double ScaleXNumerator { get => scaleXNumerator; set => Set(ref scaleXNumerator, value); }
        public double ScaleXDenominator { get => scaleXDenominator; set => Set(ref scaleXDenominator, value); }
        public bool EnableScaleY { get => enableScaleY; set => Set(ref enableScaleY, value); }
        /// <summary>The rotation in degrees.</summary>
        public double Angle { get => angle; set => Set(ref angle, value); }

        /// <summary>The position in the paper's layouts; setting it moves the layout there.</summary>
        public int Index
        {
            get => Owner.layouts.IndexOf(this);
            set
            {
                Owner.layouts.Remove(this);
                Owner.layouts.Insert(value, this);
                doc.Raise(a => a.OnLayoutChanged(this));
            }
        }

        private void Set<T>(ref T field, T value)
        {
            if (Equals(field, value))
                return;
            field = value;
            doc.Raise(a => a.OnLayoutChanged(this));
        }
    }

    public class LayoutCollection : IEnumerable<Layout>
    {
        private readonly Document doc;
        internal readonly List<Layout> layouts = new List<Layout>();

        internal LayoutCollection(Document doc, Drawing drawing)
        {
            this.doc = doc;
            Drawing = drawing;
        }

        internal Drawing Drawing { get; }
        public int Count => layouts.Count;
        public Layout this[int index] => layouts[index];

        /// <summary>-1 when no layout has the ID.</summary>
        public int IndexOfID(int id) => layouts.FindIndex(l => l.ID == id);

        /// <summary>Places the drawing on the paper at scale 1 / 1.</summary>
        public Layout Add(string name, Drawing drawing) => Add(name, drawing, doc.NewID());

        internal Layout Add(string name, Drawing drawing, int id)
        {
            Layout layout = new Layout(doc, id, this, drawing, name);
            layouts.Add(layout);
            doc.Raise(a => a.OnLayoutAdded(layout));
            return layout;
        }

        internal void Remove(Layout layout)
        {
            doc.Raise(a => a.OnLayoutDeleting(layout));
            layouts.Remove(layout);
        }

        public IEnumerator<Layout> GetEnumerator() => layouts.ToList().GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    public class Shape
    {
        private int layerID;

        internal ShapeCollection Owner { get; set; }

        /// <summary>Moving a shape to another layer raises ShapeChanged with the shape as it was.</summary>
        public int LayerID
        {
            get => layerID;
            set
            {
                if (layerID == value)
                    return;
                Shape oldShape = (Shape)MemberwiseClone();
                layerID = value;
                Owner?.Document?.Raise(a => a.OnShapeChanged(this, oldShape));
            }
        }
    }

    public class DrawGroupShape : Shape
    {
        public ShapeCollection Shapes { get; } = new ShapeCollection(null);
    }

    /// <summary>The shapes of a drawing, a draw group or a draw component definition.</summary>
    public class ShapeCollection : IEnumerable<Shape>
    {
        private readonly List<Shape> shapes = new List<Shape>();

        internal ShapeCollection(Document doc) { Document = doc; }

        /// <summary>The document whose drawing holds the shapes; null inside groups and definitions.</summary>
        internal Document Document { get; }

        /// <summary>Host side: adds a shape.</summary>
        public Shape Add(Shape shape)
        {
            shape.Owner = this;
            shapes.Add(shape);
            Document?.Raise(a => a.OnShapeAdded(shape));
            return shape;
        }

        internal bool IsOnLayer(int layerID) =>
            shapes.Any(s => s is DrawGroupShape g ? g.Shapes.IsOnLayer(layerID) : s.LayerID == layerID);

        internal void RemoveOnLayer(int layerID)
        {
            foreach (Shape shape in shapes.Where(s => !(s is DrawGroupShape) && s.LayerID == layerID).ToList())
            {
                shapes.Remove(shape);
                Document?.Raise(a => a.OnShapeDelete(shape));
            }
        }

        public IEnumerator<Shape> GetEnumerator() => shapes.ToList().GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    public class MasterDrawComponent
    {
        public ShapeCollection Shapes { get; } = new ShapeCollection(null);
    }

    public class MasterDrawComponentCollection : IEnumerable<MasterDrawComponent>
    {
        private readonly List<MasterDrawComponent> components = new List<MasterDrawComponent>();

        /// <summary>Host side: defines a new draw component.</summary>
        public MasterDrawComponent Add()
        {
            MasterDrawComponent component = new MasterDrawComponent();
            components.Add(component);
            return component;
        }

        public IEnumerator<MasterDrawComponent> GetEnumerator() => components.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }
}
