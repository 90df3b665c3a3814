namespace Licensing
{
    /// <summary>
    /// Raised by a LayerItem after the user showed or hid its layer.
    /// </summary>
    public delegate void LayerVisibilityChanged(Lorbefen.MediaGis.Core.Layer layer);
}
