// Stand-in for the host CAD program's API (see README.md): documents, their undo units, and
// the stand-in's own plain text document format (one item a line, fields split by tabs). It
// reads and writes no real CAD file.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace RootPro.RootProCAD
{
    public class DocumentCollection : IEnumerable<Document>
    {
        private readonly Application application;
        private readonly List<Document> documents = new List<Document>();

        internal DocumentCollection(Application application) { this.application = application; }

        /// <summary>
        /// Makes a document as the host makes a new one: one paper, one part drawing, one plain
        /// first-level layer "0" that is current, and a window whose paper tab view is active.
        /// </summary>
        public Document Add(string name)
        {
            Document doc = new Document(application, name != "" ? name : "Document" + (documents.Count + 1));
            Paper paper = doc.Drawings.AddPaper(doc.NewID(), "Paper");
            doc.CurrentLayout = paper.Layouts.Add("Paper", paper);
            doc.Window.TabViews.Open(paper).Activate();
            doc.Drawings.AddPart("Part", doc.NewID());
            doc.LayerTable.CurrentLayer = doc.LayerTable.RootLayer.ChildLayers.AddLayer("0");
            return Activate(doc, application.OnNewDocument);
        }

        /// <summary>Opens a file of the stand-in's format; null when the file is not there.</summary>
        public Document Open(string fileName, bool readOnly)
        {
            if (!File.Exists(fileName))
                return null;
            Document doc = new Document(application, Path.GetFileName(fileName.Replace('\\', '/')));
            doc.Read(File.ReadAllLines(fileName));
            return Activate(doc, application.OnDocumentOpened);
        }

        private Document Activate(Document doc, Action<Document> raise)
        {
            documents.Add(doc);
            doc.loading = false;
            application.ActiveDocument = doc;
            application.OnDocumentActivated(doc);
            raise(doc);
            return doc;
        }

        public IEnumerator<Document> GetEnumerator() => documents.ToList().GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    public class Document
    {
        internal readonly Application Application;
        /// <summary>True while the document is built; no event is raised then.</summary>
        internal bool loading = true;
        private int nextID = 1;
        private Layout currentLayout;
        private Drawing currentDrawing;

        internal Document(Application application, string name)
        {
            Application = application;
            Name = name;
            LayerTable = new LayerTable(this);
            Drawings = new DrawingCollection(this);
            Window = new UI.Window(this);
        }

        public string Name { get; }
        public LayerTable LayerTable { get; }
        public DrawingCollection Drawings { get; }
        public MasterDrawComponentCollection MasterDrawComponents { get; } = new MasterDrawComponentCollection();
        public UndoManager UndoManager { get; } = new UndoManager();
        internal UI.Window Window { get; }

        /// <summary>Setting the layout also makes its drawing the current drawing.</summary>
        public Layout CurrentLayout
        {
            get => currentLayout;
            set
            {
                if (currentLayout == value)
                    return;
                currentLayout = value;
                currentDrawing = value.Drawing;
                Raise(a => a.OnCurrentDrawingChanged());
            }
        }

        public Drawing CurrentDrawing
        {
            get => currentDrawing;
            set
            {
                if (currentDrawing == value)
                    return;
                currentDrawing = value;
                Raise(a => a.OnCurrentDrawingChanged());
            }
        }

        /// <summary>Host side: makes this open document the active one.</summary>
        public void Activate()
        {
            Application.ActiveDocument = this;
            Application.OnDocumentActivated(this);
        }

        internal int NewID() => nextID++;

        internal int UseID(int id)
        {
            nextID = Math.Max(nextID, id + 1);
            return id;
        }

        internal void Raise(Action<Application> raise)
        {
            if (!loading)
                raise(Application);
        }

        /// <summary>Host side: saves the document to a file of the stand-in's format.</summary>
        public void Save(string fileName)
        {
            Application.OnDocumentBeforeSave(this);
            List<string> lines = new List<string>();
            WriteLayers(LayerTable.RootLayer, lines);
            foreach (Drawing d in Drawings)
                lines.Add(Join("drawing", d.ID, d is Paper ? "paper" : "part", d.Name, d.State, d.Printable));
            foreach (Layout l in Drawings.SelectMany(d => d.Layouts))
                lines.Add(Join("layout", l.ID, l.Owner.Drawing.ID, l.Drawing.ID, l.Name, l.ScaleXNumerator, l.ScaleXDenominator, l.EnableScaleY, l.Angle));
            foreach (Drawing d in Drawings)
                lines.AddRange(d.Shapes.Select(s => Join("shape", d.ID, s.LayerID)));
            foreach (UI.DrawingView v in Window.TabViews)
                lines.Add(Join("view", v.Drawing.ID, v == Window.ActiveTabView));
            if (LayerTable.CurrentLayer != null)
                lines.Add(Join("current", LayerTable.CurrentLayer.ID));
            if (CurrentLayout != null)
                lines.Add(Join("currentlayout", CurrentLayout.ID));
            File.WriteAllLines(fileName, lines);
        }

        private static void WriteLayers(Layer parent, List<string> lines)
        {
            foreach (Layer l in parent.ChildLayers)
            {
                int parentID = parent.ParentLayer == null ? 0 : parent.ID;
                lines.Add(Join("layer", l.ID, parentID, l.IsGroup, l.Name, l.State, l.Hide, l.Printable, l.Description));
                WriteLayers(l, lines);
            }
        }

        private static string Join(params object[] fields) =>
            string.Join("\t", fields.Select(f => Convert.ToString(f, CultureInfo.InvariantCulture)));

        /// <summary>
        /// Reads the lines of a file: "layer id parentID(0: root) isGroup name state hide printable
        /// description", "drawing id paper|part name state printable", "layout id paperID drawingID
        /// name numerator denominator enableScaleY angle", "shape drawingID layerID", "view
        /// drawingID active", "current layerID", "currentlayout layoutID". Blank lines and lines
        /// starting with # are skipped. Without views, the first paper's view is active; without a
        /// current layout, the first paper's own layout is current. The current layout is set
        /// before the active view, so an active part tab keeps its drawing current.
        /// </summary>
        internal void Read(string[] lines)
        {
            UI.TabView activeView = null;
            foreach (string[] f in lines.Where(l => l.Trim() != "" && !l.StartsWith("#")).Select(l => l.Split('\t')))
            {
                switch (f[0])
                {
                    case "layer":
                        Layer parent = f[2] == "0" ? LayerTable.RootLayer : LayerTable.GetLayerByID(int.Parse(f[2]));
                        Layer layer = parent.ChildLayers.Add(UseID(int.Parse(f[1])), f[4], bool.Parse(f[3]));
                        layer.State = (ShapeState)Enum.Parse(typeof(ShapeState), f[5]);
                        layer.Hide = bool.Parse(f[6]);
                        layer.Printable = bool.Parse(f[7]);
                        layer.Description = f.Length > 8 ? f[8] : "";
                        break;
                    case "drawing":
                        Drawing drawing = f[2] == "paper" ? Drawings.AddPaper(UseID(int.Parse(f[1])), f[3]) : Drawings.AddPart(f[3], UseID(int.Parse(f[1])));
                        drawing.State = (ShapeState)Enum.Parse(typeof(ShapeState), f[4]);
                        drawing.Printable = bool.Parse(f[5]);
                        break;
                    case "layout":
                        Layout layout = Drawings.ByID(int.Parse(f[2])).Layouts.Add(f[4], Drawings.ByID(int.Parse(f[3])), UseID(int.Parse(f[1])));
                        layout.ScaleXNumerator = double.Parse(f[5], CultureInfo.InvariantCulture);
                        layout.ScaleXDenominator = double.Parse(f[6], CultureInfo.InvariantCulture);
                        layout.EnableScaleY = bool.Parse(f[7]);
                        layout.Angle = double.Parse(f[8], CultureInfo.InvariantCulture);
                        break;
                    case "shape":
                        Drawings.ByID(int.Parse(f[1])).Shapes.Add(new Shape { LayerID = int.Parse(f[2]) });
                        break;
                    case "view":
                        UI.TabView view = Window.TabViews.Open(Drawings.ByID(int.Parse(f[1])));
                        if (bool.Parse(f[2]))
                            activeView = view;
                        break;
                    case "current":
                        LayerTable.CurrentLayer = LayerTable.GetLayerByID(int.Parse(f[1]));
                        break;
                    case "currentlayout":
                        CurrentLayout = Drawings.SelectMany(d => d.Layouts).First(l => l.ID == int.Parse(f[1]));
                        break;
                }
            }
            Layout paperLayout = Drawings.SelectMany(d => d.Layouts).FirstOrDefault(l => l.Drawing is Paper);
            if (CurrentLayout == null && paperLayout != null)
                CurrentLayout = paperLayout;
            activeView?.Activate();
            if (Window.ActiveTabView == null && Drawings.OfType<Paper>().Any())
                Window.TabViews.Open(Drawings.OfType<Paper>().First()).Activate();
        }
    }

    /// <summary>
    /// Undo units nest; closing the outermost one records a step of history. Nothing in the
    /// add-in undoes, so the stand-in is never undoing or redoing.
    /// </summary>
    public class UndoManager
    {
        private int openUnits;
        private int history;

        public bool IsInUndoUnit => openUnits > 0;
        public bool IsUndoing => false;
        public bool IsRedoing => false;
        /// <summary>Host side: whether there is a step to undo.</summary>
        public bool CanUndo => history > 0;

        public void BeginUndoUnit() => openUnits++;

        public void EndUndoUnit()
        {
            if (openUnits > 0 && --openUnits == 0)
                history++;
        }

        public void Clear() => history = 0;
    }
}
