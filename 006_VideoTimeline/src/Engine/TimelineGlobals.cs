/*
 * Holds process-wide static state for the timeline engine and a registry mapping integer track
 * item IDs to TrackItem types. The static constructor fills the registry with the basic types, and
 * the CreateTrackItem factories use it to build instances by reflection, preferring a public
 * constructor that takes a point count. It also resolves media paths, keeps the frame grabber and
 * particle event caches, reads and writes colors as ARGB, closes polygon rings and compares points
 * with a tolerance.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Reflection;

using Lorbefen.MediaGis.Core;
using VideoTimeline.TrackItems;
using VideoTimeline.MediaDraw;
using VideoTimeline.MediaDraw.DrawTracks;
using VideoTimeline.MediaDraw.EventsDef;

namespace VideoTimeline.Engine
{
	/// <summary>
	/// Useful globals for the application
	/// </summary>
	public static class TimelineGlobals
	{
		/// <summary>
		/// MIME format
		/// </summary>
		public const string		TIMELINE_CLIPBOARD_FORMAT_BIN = "TIMELINE_CLIPBD_FORMAT_BIN";

		static bool	_PlayingSequentially;
		/// <summary>
		/// The getter hands out this same instance, so callers add and remove grabbers directly and
		/// the cache lives as long as the process.
		/// </summary>
		static Dictionary<string, FrameGrabber> _CachedFrameGrabbers = 
			new Dictionary<string, FrameGrabber>();
		static Dictionary<string, List<EventBase>> _CachedParticleEvents =
			new Dictionary<string, List<EventBase>>();
		
		/// <summary>
		/// Register all supported track item types
		/// </summary>
		public static Dictionary<int, Type> RegisteredTrackItems = 
			new Dictionary<int, Type>();

		public static readonly Preferences Preferences = new Preferences();

		/// <summary>
		/// Runs once before any member is first used, so RegisteredTrackItems already holds the
		/// basic types when a lookup or factory is called.
		/// </summary>
		static TimelineGlobals()
		{
			//register all supported track items:
			RegisterBasicTrackItems();
		}

		/// <summary>
		/// Called by media tracks to obtain the full path to a media file
		/// </summary>
		public static string GetMediaFullPath(string name)
		{
			string directory = System.IO.Path.GetDirectoryName(name);
			// A name with a directory part is used as is only if that file exists; any other name,
			// including a bare file name, is resolved against Preferences.MediaPath, so a missing
			// "clips\a.mp4" becomes Combine(MediaPath, "a.mp4").
			if (!string.IsNullOrEmpty(directory))
			{
				if (File.Exists(name))	//a hack
					return name;
			}
			return System.IO.Path.Combine(Preferences.MediaPath, 
				System.IO.Path.GetFileName(name));
		}

		public static bool PlayingSequentially
		{
			get { return _PlayingSequentially; }
			set { _PlayingSequentially = value; }
		}

		/// <summary>
		/// A cache of all opened framegrabbers 
		/// </summary>
		public static Dictionary<string, FrameGrabber> CachedFrameGrabbers
		{
			get { return _CachedFrameGrabbers; }
		}

		/// <summary>
		/// Each video has a list of particle events to render
		/// </summary>
		public static Dictionary<string, List<EventBase>> CachedParticleEvents
		{
			get { return _CachedParticleEvents; }
		}
	
		public static void RegisterTrackItem(Type type)
		{
			// A throwaway instance is built only to read its TrackItemID, so the type needs a
			// public parameterless constructor and must derive from TrackItem, or Activator or the
			// cast throws.
			object instance = Activator.CreateInstance(type);
			// Dictionary.Add throws ArgumentException on an ID that is already registered, so each
			// ID can be registered once.
			RegisteredTrackItems.Add(((TrackItem)instance).TrackItemID, type);
		}

		public static void RegisterTrackItem(TrackItem item)
		{
			RegisterTrackItem(item.GetType());
		}

		public static Type GetTrackItemType(int trackItemID)
		{
			Type type;
			if (!RegisteredTrackItems.TryGetValue(trackItemID, out type))
				return null;
			else
				return type;
		}
		
		public static int GetTrackItemID(Type type)
		{
			//enumerate
			Dictionary<int, Type>.Enumerator enumerator = RegisteredTrackItems.GetEnumerator();
			// Linear search matching the exact Type, not base types; -1 means the type is not
			// registered.
			int retVal = -1;
			while (enumerator.MoveNext())
			{
				if (enumerator.Current.Value.Equals(type))
					return enumerator.Current.Key;
			}
			return retVal;
		}

		/// <summary>
		/// Registers basic, currently supported track items for an application
		/// </summary>
		public static void RegisterBasicTrackItems()
		{
			Type[] types = new Type[]{
				typeof(ImageTrackItem),
				typeof(VideoAudioTrackItem),
				typeof(VideoTrackItem),
				typeof(AudioTrackItem),
				typeof(AnimatorTrackItem),
				typeof(MultilineTextTrackItem),
				typeof(GifTrackItem),
                typeof(TextToSpeechTrackItem),
                typeof(SubtitlesTrackItem)                                
			};
			foreach (Type type in types)
				RegisterTrackItem(type);
		}

		public static TrackItem CreateTrackItem(int trackItemID, int numPoints)
		{
			Type type;
			if (!RegisteredTrackItems.TryGetValue(trackItemID, out type))
				return null;
			// A count below 1 is raised to 1 (0 or -3 become 1), so a type with an int constructor
			// always gets it here.
			return CreateTrackItem(type, Math.Max(1, numPoints));
		}

		/// <summary>
		/// Create a track item from a type
		/// </summary>
		/// <param name="type">Must be a TrackItem</param>
		public static TrackItem CreateTrackItem(Type type, int numPoints)
		{
			if (type == null)
				return null;
			// Looks for a public instance constructor taking exactly one int; it receives the
			// count when it exists and numPoints is positive, otherwise the parameterless
			// constructor is used.
			ConstructorInfo cinfo = type.GetConstructor(BindingFlags.Instance|BindingFlags.Public,
				null, new Type[] { typeof(int) },new ParameterModifier[]{});
			object obj;
			if (cinfo != null && numPoints > 0)
				obj = cinfo.Invoke(new object[] { numPoints });
			else
				obj = Activator.CreateInstance(type);
			return (TrackItem)obj;
		}

		/// <summary>
		/// Create a track item from a type
		/// </summary>
		/// <param name="type">Must be a TrackItem</param>
		public static DrawTrackItem DrawCreateTrackItem(Type type, int numPoints)
		{
			if (type == null)
				return null;
			// Same constructor choice as CreateTrackItem(Type, int), but the result must derive
			// from DrawTrackItem.
			ConstructorInfo cinfo = type.GetConstructor(BindingFlags.Instance|BindingFlags.Public,
				null, new Type[] { typeof(int) },new ParameterModifier[]{});
			object obj;
			if (cinfo != null && numPoints > 0)
				obj = cinfo.Invoke(new object[] { numPoints });
			else
				obj = Activator.CreateInstance(type);
			return (DrawTrackItem)obj;
		}

		static public T CreateTrackItem<T>(int numPoints) where T: TrackItem
		{
			ConstructorInfo cinfo = typeof(T).GetConstructor(BindingFlags.Instance|BindingFlags.Public,
				null, new Type[] { typeof(int) },new ParameterModifier[]{});
			object obj;
			if (cinfo != null && numPoints > 0)
				obj = cinfo.Invoke(new object[] { numPoints });
			else
				obj = Activator.CreateInstance(typeof(T));
			return (T)obj;
		}

		public static bool FuzzEqualPoint2D(PointReal p1, PointReal p2)
		{
		    return Defuzz(Globals.Dist2D(p1, p2)) == 0;
		}

		public static Color ReadColor(BinaryReader reader)
		{
			return Color.FromArgb(reader.ReadInt32());
		}

		public static void WriteColor(Color clr, BinaryWriter writer)
		{
			writer.Write(clr.ToArgb());
		}

		/// <summary>
		/// Called globally
		/// </summary>
		public static void TimelineError(string errStr)
		{
			Exception excp = new Exception(errStr);
			Preferences.OnGeneralError(excp, false);
		}
		
		internal static double Defuzz(double x)
		{
			// Example: 5e-7 and -5e-7 become 0, while 2e-6 is returned unchanged.
			return Math.Abs(x) < 1e-6 ? 0 : x;
		}

		public static void NormalizePolygon(TrackItem item)
		{
			if (!(item is PolygonTrackItem))
				return;
			// With fewer than two parts the whole list is one ring: if its first and last points
			// differ, the first point is appended.
			if (item.Points.Parts.Count < 2)
			{
				if (!Globals.FuzzEqualPoint2D(item.Points[0], item.Points[item.Points.Count-1]))
					item.Points.Add(item.Points[0]);
				return;
			}

			int pStart, pEnd, i = 0;
			bool update;

			// A part runs from Parts[i] to one before the next part's offset, or to the last point
			// for the final part; Parts {0, 4} with 8 points gives 0..3 and 4..7.
			do
			{
				update = false;
				pStart = item.Points.Parts[i];

				if (i < item.Points.Parts.Count - 1)
					pEnd = item.Points.Parts[i+1] - 1;
				else
					pEnd = item.Points.Count - 1;

				while (true)
				{
					// An open ring gets a copy of its first point right after its last one; the
					// outer loop then resumes at the next part and recomputes its range from
					// Parts.
					if (!Globals.FuzzEqualPoint2D(item.Points[pStart], item.Points[pEnd]))
					{
						if (pEnd < item.Points.Count - 1)
							item.Points.Insert(pEnd + 1, item.Points[pStart]);
						else
							item.Points.Add(item.Points[pStart]);
						update = true;
						i++;
						break;
					}

					// A ring that is already closed moves on to the next part; after the last part
					// the method ends.
					if (++i >= item.Points.Parts.Count)
						break;

					pStart = item.Points.Parts[i];

					if (i < item.Points.Parts.Count - 1)
						pEnd = item.Points.Parts[i + 1] - 1;
					else
						pEnd = item.Points.Count - 1;
				}
			}
			while (update && i < item.Points.Parts.Count);
		}

		public static List<Vector> GetListOfVectors(TrackItem item)
		{
			// DrawPoints is used for single-part items or when it differs from Points; otherwise
			// Points is used.
			if (item.Points.Parts.Count < 2 || item.Points != item.DrawPoints)
				return Globals.GetListOfVectors(item.DrawPoints);
			else
			    return Globals.GetListOfVectors(item.Points);
		}

		public static List<Vector> DrawGetListOfVectors(DrawTrackItem item)
		{
			if (item.Points.Parts.Count < 2 || item.Points != item.DrawPoints)
				return Globals.GetListOfVectors(item.DrawPoints);
			else
			    return Globals.GetListOfVectors(item.Points);
		}
	}
}
