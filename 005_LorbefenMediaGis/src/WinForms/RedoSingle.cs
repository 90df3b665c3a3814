using System;
using System.IO;
using System.Windows.Forms;

using Lorbefen.MediaGis.Core;

namespace Lorbefen.MediaGis.WinForms
{
  // Helper class-procedure to realize simple redo
  public class RedoSingle : IDisposable
  {
    /// <summary>
    /// Records undo entries for a single redo step by appending them after the offset stored in the
    /// first four bytes of the undo file.
    /// </summary>
    private BaseMapControl _mapViewer;
    private int _count;
    private int _lastOffset;
    private Stream _stream;
    private BinaryReader _reader;
    private BinaryWriter _writer;
    private bool _mustReset;

    // Set this to False to keep last operations active across map navigation,
    // but be aware that as soon as the user changes the application contents
    // the operations will be disactivated (because the underlying undo/redo
    // do not currently register changes ouside this data viewer). 
    // In other words, to be safe, just keep it to True!
    public bool MustReset
    {
      get { return _mustReset; }
      set { _mustReset = value; }
    }

    /// <summary>
    /// FileShare.ReadWrite lets the short-lived readers and writers open the same file while this
    /// stream is open.
    /// </summary>
    private void OpenRedoStream()
    {
      _stream = new FileStream(_mapViewer.Undo.UndoFileName, FileMode.Open, FileAccess.ReadWrite, FileShare.ReadWrite);
      _reader = new BinaryReader(_stream);
      _writer = new BinaryWriter(_stream);
    }
    internal void CloseRedoStream()
    {
      if (_reader == null)
        return;
      _reader.Close();
      _writer.Close();
      _stream.Close();
      _stream = null;
      _reader = null;
      _writer = null;
    }

    private BinaryWriter GetRedoWriter()
    {
      return new BinaryWriter(new FileStream(_mapViewer.Undo.UndoFileName, FileMode.Open, FileAccess.Write, FileShare.ReadWrite));
    }
    private BinaryReader GetRedoReader()
    {
      return new BinaryReader(new FileStream(_mapViewer.Undo.UndoFileName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite));
    }

    /// <summary>
    /// Remembers the header offset so Close can restore it, hiding anything appended here.
    /// </summary>
    public RedoSingle(BaseMapControl mapViewer)
    {
      _mapViewer = mapViewer;
      BinaryReader r = GetRedoReader();
      _lastOffset = r.ReadInt32();
      r.Close();
      MustReset = true;
    }
    public void Dispose()
    {
      Close();
    }
    /// <summary>
    /// With MustReset false the header keeps pointing past the redo records.
    /// </summary>
    internal void Close()
    {
      if (!MustReset)
        return;
      BinaryWriter w = GetRedoWriter();
      w.Write(_lastOffset);
      w.Close();
    }

    internal void BeginRedo()
    {
      // Repeated BeginRedo calls keep appending to the open batch.
      if (_stream != null)
        return;

      OpenRedoStream();
      _stream.Position = _lastOffset;
      _count = 0;
    }
    internal void AddRedo(Layer layer, int oid, UndoAction action)
    {
      BaseShape shape = null;
      // Untransform records carry the current stored shape; if it cannot be loaded nothing is
      // written or counted.
      if (action == UndoAction.Untransform)
      {
        shape = layer.LoadShape(oid);
        if (shape == null)
          return;
      }

      byte b = (byte)action;
      _writer.Write(b);
      bool hasLayerName = layer.Name.Length > 0;
      // The flag is written as one byte, read back in Redo via ReadByte.
      _writer.Write(hasLayerName);   // we can have unnamed layers in GIS applications
      if (hasLayerName)
        _writer.Write(layer.Name);
      _writer.Write(oid);

      if (action == UndoAction.Untransform)
      {
        int i = shape.ShapeIndex;
        _writer.Write(i);
        shape.SaveToStream(_writer);
      }

      _count++;
    }
    /// <summary>
    /// Writes the new end position into the header so later undo data is placed after these
    /// records.
    /// </summary>
    internal void EndRedo()
    {
      int s = (int)_stream.Position;
      _stream.Position = 0;
      _writer.Write(s);
      CloseRedoStream();
    }
    internal void Redo()
    {
      if (_count == 0)
        return;

      BinaryReader r = GetRedoReader();
      try
      {
        r.BaseStream.Position = _lastOffset;
        BaseShape shape;
        int shapeIndex;
        // Fields are read in the order AddRedo wrote them; a record whose layer no longer exists
        // is still read in full but not applied.
        for (int i = 1; i <= _count; i++)
        {
          UndoAction action = (UndoAction)r.ReadByte();
          bool hasLayerName = r.ReadByte() != 0;
          string layerName = hasLayerName ? r.ReadString() : string.Empty;
          int oid = r.ReadInt32();
          shape = null;
          if (action == UndoAction.Untransform)
          {
            shapeIndex = r.ReadInt32();
            shape = Globals.CreateShape(shapeIndex, 1);
            shape.LoadFromStream(r);
          }
          Layer layer = _mapViewer.DataSource.Layers.LayerByName(layerName);
          if (layer != null)
          {
            switch (action)
            {
              // Each recorded undo action is replayed as its inverse.
              case UndoAction.Undelete: //needs to be deleted
                layer.DeleteShape(oid);
                break;
              case UndoAction.Delete: //needs to be undeleted
                layer.Recall(oid);
                break;
              case UndoAction.Untransform:
                layer.UpdateShape(oid, shape);
                break;
            }
          }
        }
      }
      finally
      {
        r.Close();
      }
    }
  }
}
