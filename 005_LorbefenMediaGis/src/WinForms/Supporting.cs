/*
 * Keeps the list of map controls a Commander drives and tracks which one is current. Assigning
 * MapControlItem.MapControl moves the Disposed handler from the old control to the new one.
 * Outside design mode it also moves the Commander's mouse, key, paint and focus handlers, plus an
 * internal mouse-move handler. When the mouse moves over a control that is not current, that
 * internal handler hides AccuSnap and AccuDraw, makes the control current through the collection,
 * and moves the current action's full-view cursor there. Items need their owning collection set,
 * since the setters reach the Commander and sibling items through it.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Lorbefen.MediaGis.Core;

namespace Lorbefen.MediaGis.WinForms
{
	public class MapControlItem
	{
		// Fields
		MapControlCollection _Owner;
		BaseMapControl _MapControl;
		bool _Current;

		// Properties
		public MapControlCollection Owner
		{
			get { return _Owner; }
			set { _Owner = value; }
		}

		// Construction
		public MapControlItem(MapControlCollection owner)
		{
			_Owner = owner;
		}

		public BaseMapControl MapControl
		{
			get { return _MapControl; }
			set 
			{
				// Assigning the control an item already holds returns early, so its handlers are
				// not attached a second time.
				if (_MapControl == value)
					return;

				Commander commander = _Owner.Commander;
				if (_MapControl != null) 
				{
					_MapControl.Disposed -= new EventHandler(commander.MapControlDisposed);
				}
				if (value != null) 
				{
					value.Disposed += new EventHandler(commander.MapControlDisposed);
				}

				// In design mode only the Disposed hook is moved; input handlers are attached only
				// at run time.
				if (!commander.IsInDesignMode() && _MapControl != null) 
				{
					_MapControl.MouseDown2D -= new MouseEventHandler2D(commander.MapControl_MouseDown);
					_MapControl.MouseMove2D -= new MouseEventHandler2D(commander.MapControl_MouseMove);
					_MapControl.MouseMove2D -= new MouseEventHandler2D(InternalMouseMove);
	                _MapControl.MouseUp2D -= new MouseEventHandler2D(commander.MapControl_MouseUp);
					_MapControl.DoubleClick -= commander.MapControl_DoubleClick;
					_MapControl.KeyPress -= commander.MapControl_KeyPress;
					_MapControl.KeyDown -= commander.MapControl_KeyDown;
					_MapControl.KeyUp -= commander.MapControl_KeyUp;
					_MapControl.Paint -= commander.MapControl_Paint;
					_MapControl.RepaintAsyncCompleted -= commander.MapControl_RepaintAsyncCompleted;
					_MapControl.GotFocus -= commander.MapControl_GotFocus;
					_MapControl.LostFocus -= commander.MapControl_LostFocus;
				}

				if (!commander.IsInDesignMode() && value != null) 
				{
					value.MouseDown2D += new MouseEventHandler2D(commander.MapControl_MouseDown);
					value.MouseMove2D += new MouseEventHandler2D(commander.MapControl_MouseMove);
					// MouseMove2D gets two handlers: the Commander's, and this item's, which
					// switches the current control.
					value.MouseMove2D += new MouseEventHandler2D(InternalMouseMove);
					value.MouseUp2D += new MouseEventHandler2D(commander.MapControl_MouseUp);
					value.DoubleClick += commander.MapControl_DoubleClick;
					value.KeyPress += commander.MapControl_KeyPress;
					value.KeyDown += commander.MapControl_KeyDown;
					value.KeyUp += commander.MapControl_KeyUp;
					value.Paint += commander.MapControl_Paint;
					value.RepaintAsyncCompleted += commander.MapControl_RepaintAsyncCompleted;
					value.GotFocus += commander.MapControl_GotFocus;
					value.LostFocus += commander.MapControl_LostFocus;					
				}

				_MapControl = value;
			}
		}

		public int Index
		{
			get
			{
				// Linear search by reference; returns -1 when the item is not in its owner.
				int result = -1;
				for (int i = 0; i < _Owner.Count; i++) 
				{
					if (_Owner[i] == this) 
					{
						result = i;
						break;
					}
				}
				return result;
			}
		}

		public bool Current
		{
			get { return _Current; }
			set 
			{
				// All flags are cleared first, so at most one item is current. Turning off the
				// current item hands the flag to item 0, and item 0 keeps it if it is the one
				// being turned off. Turning off a non-current item leaves none current, and
				// FindCurrent later falls back to item 0.
				bool oldCurrent = _Current;
				for (int i = 0; i < _Owner.Count; i++) 
				{
					_Owner[i]._Current = false;
				}
				if (oldCurrent == true && value == false) 
				{
					_Owner[0]._Current = true;
					if (Index != 0) 
						_Current = value;
				}
				else 
				{
					_Current = value;
				}
			}
		}

		void InternalMouseMove(object sender, MouseEventArgs2D e)
		{
			// Movement over the control that is already current needs no switch.
			if (_Current) 
				return;
            
			MapControlItem current = _Owner.FindCurrent();
			if (current != null) 
			{
				_Owner.Commander.AccuSnap.EraseFromScreen();
				_Owner.Commander.AccuDraw.Showing = false;
			}
			_MapControl.InvalidateIfRubberList();
			_Owner.SetCurrent(_MapControl);

			// Cursor.Position is in screen coordinates. It is converted to client pixels and then
			// to map coordinates through the control's Grapher.
			System.Drawing.Point mp = MapControl.PointToClient(Cursor.Position);
			PointReal cur = _MapControl.Grapher.PointToReal(mp);
			
			_Owner.Commander.CurrentAction.FullViewCursorPos = cur;
			_Owner.Commander.CurrentAction.DrawFullViewCursor();

			_Owner.Commander.AccuDraw.Showing = _Owner.Commander.CurrentAction.CanDoAccuDraw;
		}
	}

	public class MapControlCollection : List<MapControlItem>
	{
		// Fields
		Commander _Commander;

		// Properties
		public Commander Commander
		{
			get { return _Commander; }
		}

		// Construction
		public MapControlCollection(Commander commander)
		{
			_Commander = commander;
		}

		// Methods
		public MapControlItem FindCurrent()
		{
			MapControlItem res = null;
			for (int i = 0; i < this.Count; i++) 
			{
				if (this[i].Current) 
				{
					res = this[i];
					break;
				}
			}
			// With no current item the first one is promoted, so the result is null only for an
			// empty collection.
			if (res == null && this.Count > 0) 
			{
				this[0].Current = true;
				res = this[0];
			}
			return res;
		}

		public void SetCurrent(BaseMapControl viewer)
		{
			// The first matching item becomes current; a control not in the list leaves the
			// current item unchanged.
			for (int i = 0; i < this.Count; i++) 
			{
				if (this[i].MapControl == viewer) 
				{
					this[i].Current = true;
					return;
				}
			}
		}

		public void Remove(MapControl viewer)
		{
			// Scans from the end and removes only the last matching entry.
			for (int i = this.Count - 1; i >= 0; i--) 
			{
				if (this[i].MapControl == viewer) 
				{
					RemoveAt(i);
					return;
				}
			}
		}

		public void Add(BaseMapControl viewer)
		{
			// The item gets its owner before its control, because the MapControl setter reads the
			// Commander through the owner.
			MapControlItem item = new MapControlItem(this);
			item.MapControl = viewer;
			base.Add(item);
		}
	}
}
