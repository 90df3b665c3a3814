using System;
using System.Collections.Generic;
using System.Windows.Forms;

using System.ComponentModel;
using System.IO;


using Lorbefen.MediaGis.Core;
using Lorbefen.MediaGis.WinForms;
using VideoTimeline.Engine;
using VideoTimeline.TrackItems;

using VideoTimeline.TracksCore;


namespace VideoTimeline.Undo
{
   /// <summary>
   /// A track undo pool operates management of undo-s on a given Tracks Control
   /// </summary>
   public class TrackUndoPool : IDisposable
   {
      private TrackControl  _TracksControl;
      /// <summary>
      /// Used as a stack: the last element is the newest undo, and index 0 the oldest.
      /// </summary>
      private List<TrackUndoSingle> _List = new List<TrackUndoSingle>();
      /// <summary>This stores an undo multi-mode operation, at a time</summary>
      private TrackUndoSingle _Multi;

      private int _UndoLimit;

      private string _UndoFileName;


      /// <summary>File name where undo information is stored</summary>
      public String UndoFileName
      {
         get { return _UndoFileName; }
      }

      /// <summary>
      /// Drops the oldest entries beyond UndoLimit. Because it runs before each Add, the list can
      /// hold UndoLimit + 1 entries until the next trim.
      /// </summary>
      private void AdjustStack()
      {
         if ( _List.Count == 0 )
            return;

         if ( _List.Count > this.UndoLimit )
         {
            // For example, 1003 entries with limit 1000 remove three from the front.
            for ( int i = _List.Count - this.UndoLimit; i > 0; i--)
            {
               TrackUndoSingle undo = _List[0];
               undo.MustReset = false; // do not write the reset into the file
               undo.Close();
               _List.RemoveAt( 0 );
            }
         }
      }

      public TrackUndoPool(TrackControl control)
      {
         _TracksControl = control;
         _UndoLimit = 1000;

         // GetTempFileName creates an empty file, and FileMode.Create truncates it.
         _UndoFileName = System.IO.Path.GetTempFileName();
         // clear the file
         Stream fileSt;
         BinaryWriter bw;
         fileSt = new FileStream( _UndoFileName, FileMode.Create, FileAccess.Write);
         bw = new BinaryWriter( fileSt);
         try
         {
            // The undo file starts with the Int32 header 4. Clear(true) writes the same header,
            // and the two must agree.
            int sig = 4;
            bw.Write( sig);
         }
         finally
         {
            fileSt.Close();
            bw.Close();
         }
      }


      /// <summary>
      /// Implementation of disposable interface
      /// </summary>
      public void Dispose()
      {
         this.Close();        
      }


      /// <summary>
      /// Closes this undo log, clearing the log file.
      /// Nothing to undo after closing.
      /// </summary>
      internal void Close()
      {
         // The file is not rewritten here because it is deleted next.
         this.Clear(false);
         // After this the pool is unusable: any further call, including a second Close or Dispose,
         // dereferences the null list.
         _List = null;
         if ( File.Exists( _UndoFileName ) )
            File.Delete( _UndoFileName );
      }

      

      /// <summary>
      /// Adds an undo snapshot of previous selection of deleted
      /// track items in selection.
      /// </summary>
      public void UndeleteFromSelection()
      {
         AdjustStack();

         TrackUndoSingle tms = new TrackUndoSingle( _TracksControl );
         tms.UnDeleteFromSelection();
         _List.Add(tms);
      }

      /// <summary>
      /// Adds to last undo operation the previous version of items referenced in the control.
      /// </summary>
      public void AddUndo( Track track, int oid, UndoAction action )
      {
         // Outside a BeginUndo/EndUndo pair the call is ignored.
         if ( _Multi == null ) 
            return;

         _Multi.AddUndo( track, oid, action );
      }

      /// <summary>
      /// This adds a special undo. When the undo occurs, it will transform
      /// back the selected entity (in track) with 
      /// oid.
      /// </summary>
      public void UnTransform(Track track, int oid)
      {
         AdjustStack();

         TrackUndoSingle tms = new TrackUndoSingle( _TracksControl );
         tms.AddUnTransform(track, oid);
         _List.Add(tms);
      }

      /// <summary>
      /// Undo transformations of all selected entities
      /// </summary>
      public void UnTransformFromSelection()
      {
         AdjustStack();

         TrackUndoSingle tms = new TrackUndoSingle( _TracksControl );
         tms.UnTransformFromSelection();
         _List.Add(tms);
      }

     

      /// <summary>
      /// Begins a snapshot of undo environment
      /// </summary>
      public void BeginUndo( UndoAction action )
      {
         AdjustStack();

         TrackUndoSingle tms = new TrackUndoSingle( _TracksControl );
         tms.BeginUndo( action );
         _List.Add( tms );
         // Later AddUndo calls go into this entry until EndUndo. A new BeginUndo replaces it
         // without ending the previous one.
         _Multi = tms;
      }

      /// <summary>
      /// Implementation of can paste, with regards to empty buffer.
      /// </summary>
      public bool CanPaste()
      {
         // Windows Forms clipboard calls need an STA thread.
         IDataObject data = Clipboard.GetDataObject();
         if ( data == null )
            return false;
         return data.GetDataPresent(TimelineGlobals.TIMELINE_CLIPBOARD_FORMAT_BIN);
      }

      /// <summary>
      /// Implementation of can undo, with regard to empty log.
      /// </summary>
      public bool CanUndo()
      {
         return _List.Count > 0;
      }


      /// <summary>
      /// Empties the log completely.
      /// </summary>
      public void Clear(bool clean)
      {
         _List.Clear();
         if (clean)
         {
            FileStream fs = new FileStream(_UndoFileName, FileMode.Create, FileAccess.Write);
            try
            {
               int sig = 4;
               BinaryWriter bw = new BinaryWriter(fs);
               bw.Write(sig);
            }
            finally
            {
                fs.Close();
            }
         }
      }

      /// <summary>
      /// Copies information from selected track items to clipboard.
      /// Presumes that there is something selected.
      /// </summary>
      public void CopyToClipboardFromSelection()
      {
         if ( _TracksControl.Selection.Count == 0 )
            return;

         Track            tr;
         Stream           fileSt;
         BinaryWriter     bw;

         // Layout: Int32 record count, then per item the track index, point count, item type ID
         // and item payload. Paste reads them in this order.
         fileSt = new MemoryStream();
         bw     = new BinaryWriter( fileSt);
         Int32 itemCount = 0;
         bw.Write( itemCount ); // write 0; at the end, we will come back and overwrite this value.

         foreach ( KeyValuePair<Track, List<Int32>> pair in _TracksControl.Selection )
         {
            tr = pair.Key;
            // Items on tracks that are not open are not copied.
            if ( !tr.IsOpened ) continue;

            // the current track assembly, either binary or numeral
               Int32 assemblyIndex = -1;
               // The position of the track in TracksSource.Tracks, or -1 if it is absent. Paste
               // looks tracks up by this index.
               for (Int32 matchingAssemblyIndex = 0; matchingAssemblyIndex < _TracksControl.TracksSource.Tracks.Count; matchingAssemblyIndex++)
                  if (tr == _TracksControl.TracksSource.Tracks[matchingAssemblyIndex] )
                  {
                     assemblyIndex = matchingAssemblyIndex;
                     break;
                  }


            // the current track store
            TrackItemStorageEnumerator tist = tr.GetTrackItemStorageEnumerator(pair.Value);

            // cycle items
            foreach (TrackItemStorage storage in tist)
            {
               TrackItem ti = storage.LoadTrackItem();
               // Items that fail to load are skipped and not counted, so the header matches the
               // records written.
               if ( ti != null )
               {
                  // write track ( number of track assembly
                  bw.Write( assemblyIndex );
                  // write number of points ( should be straight up )
                  bw.Write(ti.Points.Count);
                  // code type
                  bw.Write(ti.TrackItemID);
                  ti.SaveToStream( bw );
                  // increment count
                  itemCount ++;
               }
            }
         }

         // The stream is rewound to overwrite the placeholder count. Paste rewinds again before
         // reading.
         bw.BaseStream.Position = 0;
         bw.Write( itemCount );

         IDataObject data = new DataObject();
         // The MemoryStream is stored as an object. Passing false to SetDataObject means the data
         // does not stay on the clipboard after the application exits.
         data.SetData( TimelineGlobals.TIMELINE_CLIPBOARD_FORMAT_BIN, false, fileSt);
         Clipboard.SetDataObject( data, false );
      }


      /// <summary>
      /// Ends a snapshot of undo environment.
      /// </summary>
      public void EndUndo()
      {
         if (_Multi == null)
            return;

         _Multi.EndUndo();
         _Multi = null;
      }

      /// <summary>
      /// Gets action name for last undo in stack
      /// </summary>
      public String GetVerb()
      {
         if (_List.Count == 0)
            return "Cannot undo";
         else
            return _List[_List.Count-1].GetVerb();
      }

      /// <summary>
      /// Pastes items from clipboard, where this is possible.
      /// </summary>
      public void PasteFromClipboard(TimeSpan start)
      {
         PasteFromClipboardTo(null, start);
      }

      /// <summary>
      /// Pastes items from clipboard, where this is possible.
      /// Where a track is specified, goes to that track
      /// </summary>
      public void PasteFromClipboardTo(Track track, TimeSpan start)
      {
         Int32 index;
         
         if (! this.CanPaste())
            return;

         ImageGrapher grapher = null;         
         
         if (_TracksControl != null)
         {
            grapher = _TracksControl.Grapher;            
         }
         
         Track    tr; 
         IDataObject      data;
         Stream           fileSt;
         BinaryReader     br;
         Int32            assemblyIndex;

         data = Clipboard.GetDataObject();
         if (! data.GetDataPresent(TimelineGlobals.TIMELINE_CLIPBOARD_FORMAT_BIN) )
            return;

         fileSt = data.GetData(TimelineGlobals.TIMELINE_CLIPBOARD_FORMAT_BIN) as MemoryStream;
         br = new BinaryReader( fileSt);

         // Afterwards only the pasted items are selected.
         _TracksControl.Selection.Clear();
         // The stream position may be anywhere after writing or an earlier read.
         fileSt.Position = 0;

         // number of blocks
         int cnt = br.ReadInt32();

         bool toGivenTrack = track != null;
         if (track == null)
            track = _TracksControl.TracksSource.Tracks[0];

         for (int i = 1; i <= cnt; i ++)
         {
            // track
            assemblyIndex = br.ReadInt32();

            // number of points
            int count = br.ReadInt32();
            
            // type
            int type = br.ReadInt32();

            // construct a track item by type
            TrackItem ti = TimelineGlobals.CreateTrackItem( type, count );

            ti.LoadFromStream( br );

            // modify to appear from start
            if (start != TimeSpan.Zero && ti is BaseTrackItem )
            {
               // Duration is read before TrackStart changes and set again afterwards, so the item
               // keeps its length at the new start.
               TimeSpan d = ( ( BaseTrackItem )ti ).Duration;
               ( ( BaseTrackItem )ti ).TrackStart = start;
               ( ( BaseTrackItem )ti ).Duration = d; // will move END
            }

            // Bounds are refreshed after any time change and before the item is added.
            ti.UpdateBounds();

            // paste this somewhere
            if (!toGivenTrack)
               track = _TracksControl.TracksSource.Tracks[assemblyIndex];
            // Unless a track was given, each item goes back to the track at its stored index.
            index = track.AddTrackItem ( ti );
            // The index returned by AddTrackItem is the selection key.
            _TracksControl.Selection.Add( track, index );
         }
      }

      /// <summary>
      /// This generalizes a pop command that doesn't blow the stack and clears last command.
      /// </summary>
      public void Pop()
      {
         if (_List.Count == 0)
            return;

         // Discards the newest entry without applying it.
         _List[_List.Count-1].Close();
         _List.RemoveAt(_List.Count-1);
      }

      /// <summary>
      ///  Undoes an action.
      /// </summary>
      public void Undo()
      {
         if (_List.Count == 0)
            return;

         TrackUndoSingle undo = _List[_List.Count-1];
         // Only the newest entry is applied. It is then closed and removed, and the selection is
         // cleared because it may refer to items the undo changed.
         undo.Undo();
         undo.Close();
         _List.RemoveAt(_List.Count-1);

         _TracksControl.Selection.Clear();
      }

      /// <summary>
      /// Gets or sets the undo pool limit
      /// </summary>
      public int UndoLimit
      {
         get { return _UndoLimit; }
         set
         {
            // Values below 1 are ignored. Lowering the limit trims the stack at once.
            if ( value < 1 ) return;
            _UndoLimit = value;
            AdjustStack();
         }
      }
   }
}
