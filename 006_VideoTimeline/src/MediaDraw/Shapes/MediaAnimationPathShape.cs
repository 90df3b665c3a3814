/*
 * Polyline shape for an animation path that starts hidden and is drawn with a dashed white-smoke
 * pen of thickness 2; every constructor hands its points to the base class and then applies that
 * style through Init.
 */
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;
using System.Xml.Serialization;

using Lorbefen.MediaGis.Core;

namespace VideoTimeline.MediaDraw.Shapes
{
	public class MediaAnimationPathShape : MediaBasePolylineShape
	{
		public MediaAnimationPathShape(int numpts) : base(numpts)
		{
			Init();
		}
		
		void Init()
		{
			Visible = false;
			PenStyle.Style = LineStyle.UseDashStyle;
			PenStyle.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;
			PenStyle.Color = Color.WhiteSmoke;
			PenStyle.Thickness = 2;
		}

		public MediaAnimationPathShape(PointReal[] pts) : base(pts)
		{
			Init();
		}
	
		public MediaAnimationPathShape(Vector vector) : base(vector)
		{
			Init();
		}

		public MediaAnimationPathShape(BaseShape shape) : base(shape.DrawPoints)
		{
			Init();
		}
	}
}
