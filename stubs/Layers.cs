// Stand-in for the host CAD program's API (see README.md): the layer tree of a document.
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace RootPro.RootProCAD
{
    public class LayerTable
    {
        private readonly Document doc;
        private Layer currentLayer;

        internal LayerTable(Document doc)
        {
            this.doc = doc;
            RootLayer = new Layer(doc, doc.NewID(), null, true, "");
        }

        public Layer RootLayer { get; }

        public Layer CurrentLayer
        {
            get => currentLayer;
            set
            {
                if (currentLayer == value)
                    return;
                currentLayer = value;
                doc.Raise(a => a.OnCurrentLayerChanged());
            }
        }

        /// <summary>Searches the whole layer tree; null when no layer has the ID.</summary>
        public Layer GetLayerByID(int id) => RootLayer.SelfAndBelow().FirstOrDefault(l => l.ID == id);
    }

    public class Layer
    {
        private readonly Document doc;
        private string name;
        private string description = "";
        private ShapeState state = ShapeState.Editable;
        private bool hide;
        private bool printable = true;

        internal Layer(Document doc, int id, Layer parentLayer, bool isGroup, string name)
        {
            this.doc = doc;
            ID = id;
            ParentLayer = parentLayer;
            IsGroup = isGroup;
            this.name = name;
            ChildLayers = new LayerCollection(doc, this);
        }

        public int ID { get; }
        public bool IsGroup { get; }
        /// <summary>The root layer for a first-level layer; null for the root layer.</summary>
        public Layer ParentLayer { get; }
        public LayerCollection ChildLayers { get; }
        public string Name { get => name; set => Set(ref name, value); }
        public string Description { get => description; set => Set(ref description, value); }
        public ShapeState State { get => state; set => Set(ref state, value); }
        public bool Hide { get => hide; set => Set(ref hide, value); }
        public bool Printable { get => printable; set => Set(ref printable, value); }
        public bool IsCurrent => doc.LayerTable.CurrentLayer == this;

        /// <summary>
        /// True when a shape of any drawing, inside draw groups too, lies on this layer or, for a
        /// group, on any layer below it.
        /// </summary>
        public bool IsInUse => SelfAndBelow().Any(l => doc.Drawings.Any(d => d.Shapes.IsOnLayer(l.ID)));

        internal IEnumerable<Layer> SelfAndBelow() => new[] { this }.Concat(ChildLayers.SelectMany(c => c.SelfAndBelow()));

        private void Set<T>(ref T field, T value)
        {
            if (Equals(field, value))
                return;
            field = value;
            doc.Raise(a => a.OnLayerChanged(this));
        }
    }

    /// <summary>Enumerates the live list by index, so removing a layer while walking it skips the next one.</summary>
    public class LayerCollection : IEnumerable<Layer>
    {
        private readonly Document doc;
        private readonly Layer owner;
        private readonly List<Layer> layers = new List<Layer>();

        internal LayerCollection(Document doc, Layer owner)
        {
            this.doc = doc;
            this.owner = owner;
        }

        public int Count => layers.Count;

        public Layer AddLayerGroup(string name) => Add(doc.NewID(), name, true);

        /// <summary>An empty name gives the new layer a name of its own.</summary>
        public Layer AddLayer(string name) => Add(doc.NewID(), name, false);

        internal Layer Add(int id, string name, bool isGroup)
        {
            Layer layer = new Layer(doc, id, owner, isGroup, name != "" ? name : "Layer " + id);
            layers.Add(layer);
            doc.Raise(a => a.OnLayerAdded(layer));
            return layer;
        }

        /// <summary>Host side: moves the layer to the position given within this collection, as the layer bar does.</summary>
        public void Move(Layer layer, int index)
        {
            layers.Remove(layer);
            layers.Insert(index, layer);
            doc.Raise(a => a.OnLayerOrderChanged());
        }

        /// <summary>Removes the layer, a group with all below it, and the shapes that lie on them.</summary>
        public void RemoveByID(int id)
        {
            Layer layer = layers.FirstOrDefault(l => l.ID == id);
            if (layer == null)
                return;
            doc.Raise(a => a.OnLayerDeleting(layer));
            layers.Remove(layer);
            foreach (Layer removed in layer.SelfAndBelow())
                foreach (Drawing drawing in doc.Drawings)
                    drawing.Shapes.RemoveOnLayer(removed.ID);
        }

        public IEnumerator<Layer> GetEnumerator()
        {
            for (int i = 0; i < layers.Count; i++)
                yield return layers[i];
        }
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }
}
