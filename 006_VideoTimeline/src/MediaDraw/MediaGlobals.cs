using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using Lorbefen.MediaGis.Core;
using VideoTimeline.MediaDraw.EventsDef;
using VideoTimeline.MediaDraw.Shapes;
using VideoTimeline.MediaDraw.Shapes.MoreShapes;
using VideoTimeline.Pages;

namespace VideoTimeline.MediaDraw
{
    /// <summary>
    /// Globals of the media drawing: the shape and shape-event registries, the buttons library,
    /// easing and HTML5 canvas helpers.
    /// </summary>
    public static class MediaGlobals
    {
        /// <summary>
        /// The shape event types; an event is stored by its index here, so new types go at the end.
        /// </summary>
        static readonly List<Type> _ShapeEvents = new List<Type>()
        {
            typeof(EventMove), typeof(EventRotate), typeof(EventScale), typeof(EventShow), typeof(EventHide),
            typeof(EventAnimate), typeof(EventShowLayer), typeof(EventHideLayer), typeof(EventMoveToLayer),
            typeof(EventSendToBack), typeof(EventPlaySound), typeof(EventWebLink), typeof(EventWater),
            typeof(EventWaterDrops), typeof(EventExplodeImage), typeof(EventExplodeObjects),
            typeof(EventBlurAreaGuide), typeof(EventImageGaussianBlur), typeof(EventImageJitter),
            typeof(EventImageFilterPropertyValue), typeof(EventParticleFireworks), typeof(EventParticleFountain),
            typeof(EventParticleSnow), typeof(EventParticleStarField), typeof(EventParticleTweenToZone),
            typeof(EventCustomParticles), typeof(EventJsParticles), typeof(EventParticleSpark),
            typeof(EventTransformToAreaGuide), typeof(EventTransformToPolygonGuide), typeof(EventClipRegion),
            typeof(EventChangeProperty), typeof(EventZoomSequence), typeof(EventTypewriterText),
            typeof(EventImageMotionBlur), typeof(EventImagePixelate), typeof(EventPixelateAreaGuide),
            typeof(EventSphere), typeof(EventImplodeImage), typeof(EventBringToFront), typeof(EventGotoPage)
        };

        static MediaCanvasButtonsLibrary _ButtonsLibrary = new MediaCanvasButtonsLibrary();

        public static MediaCanvasButtonsLibrary ButtonsLibrary
        {
            get { return _ButtonsLibrary; }
        }

        /// <summary>
        /// Registers the media shapes with the core so drawings holding them can be stored and
        /// read back. Registering again only renames, so a second call changes nothing.
        /// </summary>
        public static void RegisterMediaShapes()
        {
            Type[] types = new Type[]
            {
                typeof(MediaTextShape), typeof(MediaTextExShape), typeof(MediaImageShape), typeof(MediaAnimatedGifShape),
                typeof(MediaVideoShape), typeof(MediaAnimatorShape), typeof(MediaEllipseShape), typeof(MediaEllipseGuideShape),
                typeof(MediaArcShape), typeof(MediaRoundRectangleShape), typeof(MediaDiagonalRoundRectShape),
                typeof(MediaHighlightShape), typeof(MediaGroupShape), typeof(MediaPolylineShape), typeof(MediaPolygonShape),
                typeof(MediaSplineShape), typeof(MediaAnimationPathShape), typeof(MediaPolylineGuideShape),
                typeof(MediaArrowShape), typeof(MediaDoubleArrowShape), typeof(MediaTriangleShape),
                typeof(MediaFourPointStarShape), typeof(MediaSixPointStarShape), typeof(MediaRoundRectCalloutShape),
                typeof(MediaAreaGuideShape), typeof(MediaPolygonGuideShape), typeof(MediaImageWarpShape),
                typeof(MediaVideoWarpShape), typeof(MediaImageFiltersShape), typeof(MediaButtonShape),
                typeof(MediaRectCalloutShape), typeof(MediaFivePointStarShape), typeof(MediaDiamondShape)
            };
            foreach (Type type in types)
                Globals.RegisterShape(type.Name, type);
        }

        public static int GetShapeEventIndex(Type type)
        {
            return _ShapeEvents.IndexOf(type);
        }

        /// <summary>
        /// The name shown for an event type: its class name without the "Event" prefix.
        /// </summary>
        public static string GetShapeEventCaption(Type type)
        {
            string name = type.Name;
            return name.StartsWith("Event") ? name.Substring(5) : name;
        }

        /// <summary>
        /// A new event of the registered type at index, attached to the shape oid of layer; null
        /// for an unknown index.
        /// </summary>
        public static EventBase CreateShapeEventInstance(int index, Layer layer, int oid)
        {
            if (index < 0 || index >= _ShapeEvents.Count)
                return null;
            return (EventBase)Activator.CreateInstance(_ShapeEvents[index], layer, oid);
        }

        /// <summary>
        /// "TrackStart" -> "trackStart", the JavaScript naming of the exported engine.
        /// </summary>
        public static string ToLowerCamelCase(string value)
        {
            if (string.IsNullOrEmpty(value))
                return value;
            return char.ToLowerInvariant(value[0]) + value.Substring(1);
        }

        /// <summary>
        /// A canvas colour string, "rgba(r,g,b,a)" with a from 0 to 1.
        /// </summary>
        public static string GetHtml5CanvasColor(Color color)
        {
            return string.Format(CultureInfo.InvariantCulture, "rgba({0},{1},{2},{3})", color.R, color.G, color.B, Math.Round(color.A / 255.0, 3));
        }

        /// <summary>
        /// The inverse of GetHtml5CanvasColor; anything else goes through ColorTranslator (#rrggbb
        /// or a colour name).
        /// </summary>
        public static Color GetColorFromHtml5CanvasColor(string value)
        {
            value = value.Trim();
            if (value.StartsWith("rgb", StringComparison.OrdinalIgnoreCase))
            {
                string[] parts = value.Substring(value.IndexOf('(') + 1).TrimEnd(')').Split(',');
                int alpha = parts.Length > 3 ? (int)Math.Round(double.Parse(parts[3], CultureInfo.InvariantCulture) * 255) : 255;
                return Color.FromArgb(alpha, int.Parse(parts[0].Trim()), int.Parse(parts[1].Trim()), int.Parse(parts[2].Trim()));
            }
            return ColorTranslator.FromHtml(value);
        }

        /// <summary>
        /// Penner's easing equations: the value at time t of a change from begin by delta over
        /// duration. The curve is picked by the function's name (EaseIn/EaseOut/EaseInOut + Quad,
        /// Cubic, Quart, Quint, Sine, Expo, Circ, Elastic, Back, Bounce); any other name is linear.
        /// </summary>
        public static double GetPositionFromTransition(EasingFunction easing, double t, double begin, double delta, double duration)
        {
            if (duration <= 0)
                return begin + delta;
            string name = easing.ToString();
            string curve;
            int mode;
            if (name.StartsWith("EaseInOut")) { mode = 2; curve = name.Substring(9); }
            else if (name.StartsWith("EaseIn")) { mode = 0; curve = name.Substring(6); }
            else if (name.StartsWith("EaseOut")) { mode = 1; curve = name.Substring(7); }
            else return begin + delta * t / duration;
            double x = Math.Max(0, Math.Min(1, t / duration));
            double y;
            if (mode == 0)
                y = EaseIn(curve, x);
            else if (mode == 1)
                y = 1 - EaseIn(curve, 1 - x);
            else
                y = x < 0.5 ? EaseIn(curve, 2 * x) / 2 : 1 - EaseIn(curve, 2 - 2 * x) / 2;
            return begin + delta * y;
        }

        static double EaseIn(string curve, double x)
        {
            switch (curve)
            {
                case "Quad": return x * x;
                case "Cubic": return x * x * x;
                case "Quart": return x * x * x * x;
                case "Quint": return x * x * x * x * x;
                case "Sine": return 1 - Math.Cos(x * Math.PI / 2);
                case "Expo": return x == 0 ? 0 : Math.Pow(2, 10 * (x - 1));
                case "Circ": return 1 - Math.Sqrt(1 - x * x);
                case "Back": return x * x * (2.70158 * x - 1.70158);
                case "Elastic":
                    if (x == 0 || x == 1)
                        return x;
                    return -Math.Pow(2, 10 * (x - 1)) * Math.Sin((x - 1.075) * 2 * Math.PI / 0.3);
                case "Bounce": return 1 - BounceOut(1 - x);
                default: return x;
            }
        }

        static double BounceOut(double x)
        {
            if (x < 1 / 2.75) return 7.5625 * x * x;
            if (x < 2 / 2.75) { x -= 1.5 / 2.75; return 7.5625 * x * x + 0.75; }
            if (x < 2.5 / 2.75) { x -= 2.25 / 2.75; return 7.5625 * x * x + 0.9375; }
            x -= 2.625 / 2.75;
            return 7.5625 * x * x + 0.984375;
        }
    }
}
