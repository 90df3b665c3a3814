using System.Drawing;

using Lorbefen.MediaGis.Core;

namespace Lorbefen.MediaGis.WinForms
{
	/// <summary>
	/// State of the current object snap: the snapped point, the segment it was taken from and
	/// the marker shown for it.
	/// </summary>
	public class AccuSnapInfo
	{
		private bool _Showing;
		private Bitmap _Picture;
		private PointReal _SnapPoint = PointReal.Invalid;
		private PointReal _VertexSnapPoint = PointReal.Invalid;
		private PointReal _RefFrom = PointReal.Invalid;
		private PointReal _RefTo = PointReal.Invalid;
		private bool _IsNextParallel;

		/// <summary>
		/// True while the marker is drawn on the screen.
		/// </summary>
		public bool Showing
		{
			get { return _Showing; }
			set { _Showing = value; }
		}

		/// <summary>
		/// GlobalResources.AccuSnapPicFocused when the cursor is within the snap sensitivity (the
		/// point is taken), GlobalResources.AccuSnapPicUnFocused when it is only shown as a hint.
		/// </summary>
		public Bitmap Picture
		{
			get { return _Picture; }
			set { _Picture = value; }
		}

		public PointReal SnapPoint
		{
			get { return _SnapPoint; }
			set { _SnapPoint = value; }
		}

		/// <summary>
		/// The vertex taken by the vertex snap, or PointReal.Invalid.
		/// </summary>
		public PointReal VertexSnapPoint
		{
			get { return _VertexSnapPoint; }
			set { _VertexSnapPoint = value; }
		}

		/// <summary>
		/// Start of the segment the snap point lies on.
		/// </summary>
		public PointReal RefFrom
		{
			get { return _RefFrom; }
			set { _RefFrom = value; }
		}

		/// <summary>
		/// End of the segment the snap point lies on.
		/// </summary>
		public PointReal RefTo
		{
			get { return _RefTo; }
			set { _RefTo = value; }
		}

		/// <summary>
		/// Set by a stationing-point click: the next click turns the AccuDraw parallel to the
		/// snapped segment.
		/// </summary>
		public bool IsNextParallel
		{
			get { return _IsNextParallel; }
			set { _IsNextParallel = value; }
		}

		/// <summary>
		/// Forgets the snap; IsNextParallel is kept.
		/// </summary>
		public void Clear()
		{
			_Picture = null;
			_SnapPoint = PointReal.Invalid;
			_VertexSnapPoint = PointReal.Invalid;
			_RefFrom = PointReal.Invalid;
			_RefTo = PointReal.Invalid;
		}
	}
}
