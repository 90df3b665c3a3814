namespace Licensing
{
    /// <summary>
    /// A layer as an entry of the layer lists: shows the layer name, and switching IsVisible
    /// shows or hides the layer and reports it through the callback.
    /// </summary>
    public class LayerItem
    {
        private readonly Lorbefen.MediaGis.Core.Layer layer;
        private readonly LayerVisibilityChanged visibilityChanged;

        public LayerItem(Lorbefen.MediaGis.Core.Layer layer, LayerVisibilityChanged visibilityChanged)
        {
            this.layer = layer;
            this.visibilityChanged = visibilityChanged;
        }

        public Lorbefen.MediaGis.Core.Layer Layer
        {
            get { return layer; }
        }

        public bool IsVisible
        {
            get { return layer.Visible; }
            set
            {
                if (layer.Visible == value)
                    return;
                layer.Visible = value;
                if (visibilityChanged != null)
                    visibilityChanged(layer);
            }
        }

        public override string ToString()
        {
            return layer.Name;
        }
    }
}
