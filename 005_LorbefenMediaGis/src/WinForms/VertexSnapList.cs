using System.Collections.Generic;
using System.Drawing;

using Lorbefen.MediaGis.Core;

namespace Lorbefen.MediaGis.WinForms
{
	/// <summary>
	/// The vertices picked up by the AccuSnap vertex snap, in the order they were taken.
	/// </summary>
	public class VertexSnapList : List<PointReal>
	{
		private AccuSnap _Owner;

		public VertexSnapList(AccuSnap owner)
		{
			_Owner = owner;
		}

		/// <summary>
		/// Draws the marker of the vertex at index, or of every vertex for -1, on the focused map
		/// in AccuSnap.VertexSnapColor.
		/// </summary>
		public void Show(int index)
		{
			BaseMapControl map = _Owner.Commander.FocusedMapControl;
			if (map == null || Count == 0 || !map.IsHandleCreated)
				return;
			using (Graphics graphics = map.CreateGraphics())
			using (Pen pen = new Pen(_Owner.VertexSnapColor))
			{
				for (int i = 0; i < Count; i++)
				{
					if (index >= 0 && i != index)
						continue;
					Point p = map.Grapher.RealToPoint(this[i]);
					graphics.DrawRectangle(pen, p.X - 3, p.Y - 3, 6, 6);
				}
			}
		}
	}
}
