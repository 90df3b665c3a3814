/*
 * Builds an HTML5 canvas player for the timeline by writing JavaScript source text from the loaded
 * track items. Source2JavaScript returns three strings in order: the base engine, the animator
 * library with the particle classes spliced in, and a constructor function, named by the caller,
 * that rebuilds the enabled tracks, layers, shapes and events in the browser. While it walks the
 * items it can also copy images and audio into export folders and turn images into data URLs,
 * depending on its flags. EncodeJsText escapes every value placed inside a quoted script literal.
 * The thread culture is set to invariant for the whole build and put back in a finally block.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Lorbefen.MediaGis.Core;
using System.Web;

using VideoTimeline.TrackItems;
using VideoTimeline.TracksCore;
using Microsoft.Ajax.Utilities;
using VideoTimeline.Engine;
using VideoTimeline.MediaDraw;
using VideoTimeline.MediaDraw.CustomParticles;
using VideoTimeline.MediaDraw.Shapes;
using VideoTimeline.MediaDraw.EventsDef;

using System.Drawing.Imaging;
using VideoTimeline.FlintSharp.Zones;
using VideoTimeline.MediaDraw.Shapes.MoreShapes;

namespace VideoTimeline
{
    /// <summary>
    /// Fuente de tracks del editor en javascript
    /// </summary>
    public partial class TracksSource
    {
        /// <summary>
        /// Any value is turned to text with Convert.ToString and escaped with
        /// WebUtils.EncodeJsString, so it can sit between single quotes in the generated script.
        /// Null becomes an empty string through Convert.ToString, and empty text returns at once
        /// without calling the encoder, so a missing name is written as '' in the output.
        /// </summary>
        private static string EncodeJsText(object value) {
            var text = Convert.ToString(value);
            return string.IsNullOrEmpty(text) ? string.Empty : WebUtils.EncodeJsString(text);
        }
        /// <summary>
        /// Retorna el codigo javascript que genera los TrackItems del TracksSource
        /// </summary>
        public List<string> Source2JavaScript(Grapher grapher, bool obfuscateengine, bool obfuscateanimation, bool copyimages, string imagesSubdir, string urlImages, bool preserveAspectRatio, bool copyaudios, string audiosSubdir, string urlAudios, string animatorFunctionName, bool allImagesAsDataUrl) {
            // The script is written with the invariant culture, so a culture that uses a decimal
            // comma cannot change its argument counts or values.
            var userCulture = System.Threading.Thread.CurrentThread.CurrentCulture;
            System.Threading.Thread.CurrentThread.CurrentCulture = System.Globalization.CultureInfo.InvariantCulture;
            // The whole body runs inside this try so that the finally block restores the caller's
            // culture even when the method throws, for example on a missing guide shape, a failed
            // file copy or a failed image save.
            try {
            // Results are added in a fixed order: the engine first, then the animator library,
            // then the constructor function. Callers that write or embed them rely on that
            // position.
            var ret = new List<string>();
            // Reused for several unrelated purposes: the file name of a copied audio or image, and
            // the resource name of a particle script that is handed to AddJsCustomParticles or
            // recorded in jsCustomParticles.
            string resname;
            Assembly assembly;

            // Holds the comment-stripped custom particle template; it is cleared and refilled for
            // each custom particle event, so every generated class starts from a fresh copy of the
            // resource.
            var sbTemplate = new StringBuilder();
            // Despite its name, this holds the index of a "//" inside a template line while
            // comments are stripped, not a count of lines.
            int lineCount;

            // Keyed by particle script resource name. It is passed to AddJsCustomParticles
            // together with sbCustomParticles, and this method also sets an entry for the custom
            // template once a class built from it has been appended.
            var jsCustomParticles = new Dictionary<string, bool>();

            // Accumulates the particle class definitions for the whole export; the finished text
            // replaces the <custparticles> placeholder in the animator library near the end.
            var sbCustomParticles = new StringBuilder();
    
            // Numbers the generated custom particle classes. It is shared by all tracks and
            // incremented before use, so within one export the classes are CustParticle1,
            // CustParticle2 and so on, with no repeats.
            int count = 0;
            // Counter for fallback image file names. It is shared by image shapes, image track
            // items and the poster, so an image whose name yields no file name gets WebImage1, the
            // next one WebImage2, and so on.
            int imageCount = 0;
            // Collects one "track = [] ... push" block per track that has enabled items; it
            // becomes the body of the constructor.
            var tracks = new StringBuilder();

            // Filled by a FollowAnimationPath activity or through the ref argument of
            // CreateJsAction, and written as evt.animationPath for custom particle events.
            string animationPath = string.Empty;

            // The result is passed to GetBaseJavascriptEngine, which picks the engine text that
            // becomes the first returned string.
            bool overlappedTrackItems=HasOverlappedTrackItems();
            // The engine is produced and added before any track item is read, so its content
            // depends only on the overlap check and not on the items' details.
            string s=GetBaseJavascriptEngine(overlappedTrackItems).ToString();
            if (obfuscateengine) {
                // The same minifier settings are used for all three outputs: a single line,
                // literals collapsed and duplicate literals combined, unneeded code removed and
                // debug statements stripped.
                var min = new Microsoft.Ajax.Utilities.Minifier();
                var codesettings = new Microsoft.Ajax.Utilities.CodeSettings();
                codesettings.CollapseToLiteral = true;
                codesettings.CombineDuplicateLiterals = true;
                codesettings.OutputMode = OutputMode.SingleLine;
                codesettings.RemoveUnneededCode = true;
                codesettings.StripDebugStatements = true;
                codesettings.MinifyCode = true;
                s = min.MinifyJavaScript(s, codesettings);
            }

            // The engine text is stored first so it ends up at index 0 of the result.
            ret.Add(s);

            // Called with the grapher before the items are loaded below, so the loads that follow
            // see whatever it changes.
            ReplaceDynamicInfo(grapher);

            // Groups the enabled items by their track. A track is added only when its first
            // enabled item is found, so a track with no enabled items gets no key and therefore no
            // track block in the script.
            var itemsByTrack = new Dictionary<Track, List<TrackItem>>();
            foreach (var t in Tracks) {
                // The using block disposes the storage enumerator even if loading an item throws.
                using (var storageEnumerator = t.GetTrackItemStorageEnumerator()) {
                    foreach (TrackItemStorage dynTi in storageEnumerator) {
                        // Deleted storage entries are skipped without loading; a load that returns
                        // null, or an item whose Enabled is false, is also left out.
                        if (!dynTi.IsDeleted) {
                            TrackItem item = dynTi.LoadTrackItem();
                            if (item != null && item.Enabled) {
                                List<TrackItem> list;
                                // Lists are created on demand, so each key in the dictionary has
                                // at least one item.
                                if (!itemsByTrack.ContainsKey(t)) {
                                    list = new List<TrackItem>();
                                    itemsByTrack.Add(t, list);
                                } else {
                                    list = itemsByTrack[t];
                                }
                                list.Add(item);
                            }
                        }
                    }
                }
            }

            // These builders are shared across the loops and cleared by setting Length to 0 at the
            // start of their scope rather than being reallocated: sbLayers per animator item, sb
            // per layer, sbEvents per shape, sbItems per track, sbLogic and sbZone per use.
            var sbLayers = new StringBuilder();
            var sb = new StringBuilder();
            var sbEvents = new StringBuilder();
            var sbItems = new StringBuilder();
            var sbLogic = new StringBuilder();
            var sbZone = new StringBuilder();
            var sbAction = new StringBuilder();
            // Taken after the culture switch, so this is the invariant TextInfo; lowering enum
            // names with it gives the same result whatever the user's culture.
            var textInfo = System.Threading.Thread.CurrentThread.CurrentCulture.TextInfo;

            // crear los items en javascript
            foreach (var pair in itemsByTrack) {
                // Cleared per track so each track block holds only its own items.
                sbItems.Length = 0;
                // The loop variable is typed BaseTrackItem, so the foreach casts each list
                // element; an element of another type would throw InvalidCastException.
                foreach (BaseTrackItem ti in pair.Value) {
                    // An animator item is rebuilt from its drawing: for each layer, each live
                    // shape's events are written into sbEvents, the shape block embeds them, the
                    // layer block embeds the shapes, and the item block embeds the layers.
                    if (ti is AnimatorTrackItem) {
                        var atrack = ti as AnimatorTrackItem;
                        // Cleared per animator item so layers from an earlier item are not
                        // repeated.
                        sbLayers.Length = 0;
                        foreach (Layer layer in atrack.Cad.Layers) {
                            // Cleared per layer; sb collects the shape blocks of the current
                            // layer.
                            sb.Length = 0;
                            // The layer enumerator is reset before MoveNext, so the walk always
                            // starts at the first stored shape; deletion is checked on the
                            // enumerator before the shape is loaded.
                            var en = layer.GetEnumerator();
                            en.Reset();
                            while (en.MoveNext()) {
                                if (!en.IsDeleted) {
                                    // A shape that fails to load returns null and is skipped
                                    // together with its events.
                                    var shape = en.LoadShape();
                                    if (shape != null) {
                                        // Events are loaded from the layer at the enumerator's
                                        // current position, so this must run while the enumerator
                                        // still points at this shape.
                                        var events = AnimatorTrackItem.LoadShapeEvents(layer, en);

                                        // Cleared per shape. The event text is placed inside the
                                        // shape block after the shape's properties, because each
                                        // event assigns the script variables layer and shape,
                                        // which must already hold the new shape at that point.
                                        sbEvents.Length = 0;
                                        foreach (var ev in events) {
                                            // Disabled events produce no script. Each branch below
                                            // writes a block that creates the script event, links
                                            // it to the current layer and shape, sets delay,
                                            // duration and easing, and pushes it onto
                                            // shape.events.
                                            if (ev.Enabled) {
                                                if (ev is EventMove) {
                                                    // Easing names go through ToLowerCamelCase to match
                                                    // the script's Easing members, while the position
                                                    // mode name is lowered entirely with the invariant
                                                    // TextInfo; the area guide name is escaped because
                                                    // it sits inside quotes.
                                                    var em = ev as EventMove;
                                                    // Numbers go through string.Format with the current
                                                    // culture, which is the invariant one while the
                                                    // script is written.
                                                    sbEvents.Append(string.Format(@"
    evt = new EventMove();
    evt._layer = layer;
    evt._shape = shape;
    evt.delay = {0};
    evt.duration = {1};
    evt.easing = Easing.{2};
    evt.x = {3};
    evt.y = {4};
    evt.positionMode = PositionMode.{5};
    evt.areaGuideShapeName = '{6}';
    shape.events.push(evt);
", em.Delay, em.Duration, MediaGlobals.ToLowerCamelCase(em.EasingFunction.ToString()), em.X, em.Y, textInfo.ToLower(em.PositionMode.ToString()), EncodeJsText(em.AreaGuideShapeName)));
                                                } else if (ev is EventScale) {
                                                    // Scale axis is lowered entirely like the position
                                                    // mode above; scaleFrom and scaleTo are raw numbers
                                                    // in invariant format.
                                                    var ef = ev as EventScale;
                                                    sbEvents.Append(string.Format(@"
    evt = new EventScale();
    evt._layer = layer;
    evt._shape = shape;
    evt.delay = {0};
    evt.duration = {1};
    evt.easing = Easing.{2};
    evt.scaleAxis = ScaleAxis.{3};
    evt.scaleFrom = {4};
    evt.scaleTo = {5};
    evt.areaGuideShapeName = '{6}';
    shape.events.push(evt);
", ef.Delay, ef.Duration, MediaGlobals.ToLowerCamelCase(ef.EasingFunction.ToString()), textInfo.ToLower(ef.ScaleAxis.ToString()), ef.ScaleFrom, ef.ScaleTo, EncodeJsText(ef.AreaGuideShapeName)));
                                                } else if (ev is EventRotate) {
                                                    // Only the rotation angle and the guide name are
                                                    // added beyond the common timing fields.
                                                    var er = ev as EventRotate;
                                                    sbEvents.Append(string.Format(@"
    evt = new EventRotate();
    evt._layer = layer;
    evt._shape = shape;
    evt.delay = {0};
    evt.duration = {1};
    evt.easing = Easing.{2};
    evt.rotationAngle = {3};
    evt.areaGuideShapeName = '{4}';
    shape.events.push(evt);
", er.Delay, er.Duration, MediaGlobals.ToLowerCamelCase(er.EasingFunction.ToString()), er.RotationAngle, EncodeJsText(er.AreaGuideShapeName)));
                                                } else if (ev is EventTransformToAreaGuide) {
                                                    // Booleans are written as the literals true and
                                                    // false because bool.ToString gives True and False,
                                                    // which are not JavaScript values. The guide and
                                                    // path names are escaped for their quotes.
                                                    var es = ev as EventTransformToAreaGuide;
                                                    sbEvents.Append(string.Format(@"
    evt = new EventTransformToAreaGuide();
    evt._layer = layer;
    evt._shape = shape;
    evt.delay = {0};
    evt.duration = {1};
    evt.easing = Easing.{2};
    evt.areaGuide = '{3}';
    evt.applyMove = {4};
    evt.applyScale = {5};
    evt.applyRotate = {6};
    evt.followPath = {7};
    evt.animationType = AnimationType.{8};
    evt.animationPath = '{9}';
    shape.events.push(evt);
", es.Delay, es.Duration, MediaGlobals.ToLowerCamelCase(es.EasingFunction.ToString()), EncodeJsText(es.AreaGuide), es.ApplyMove ? "true" : "false", es.ApplyScale ? "true" : "false", es.ApplyRotate ? "true" : "false", es.FollowPath ? "true" : "false", MediaGlobals.ToLowerCamelCase(es.AnimationType.ToString()), EncodeJsText(es.AnimationPath)));
                                                } else if (ev is EventTransformToPolygonGuide) {
                                                    // The polygon guide is referenced by name only; the
                                                    // script looks it up at run time.
                                                    var et = ev as EventTransformToPolygonGuide;
                                                    sbEvents.Append(string.Format(@"
    evt = new EventTransformToPolygonGuide();
    evt._layer = layer;
    evt._shape = shape;
    evt.delay = {0};
    evt.duration = {1};
    evt.easing = Easing.{2};
    evt.polygonGuide = '{3}';
    
shape.events.push(evt);
", et.Delay, et.Duration, MediaGlobals.ToLowerCamelCase(et.EasingFunction.ToString()), EncodeJsText(et.PolygonGuide)));
                                                } else if (ev is EventShow) {
                                                    // Show carries only the common timing and easing
                                                    // fields.
                                                    var ew = ev as EventShow;
                                                    sbEvents.Append(string.Format(@"
    evt = new EventShow();
    evt._layer = layer;
    evt._shape = shape;
    evt.delay = {0};
    evt.duration = {1};
    evt.easing = Easing.{2};
    shape.events.push(evt);
", ew.Delay, ew.Duration, MediaGlobals.ToLowerCamelCase(ew.EasingFunction.ToString())));
                                                } else if (ev is EventHide) {
                                                    // Hide carries only the common timing and easing
                                                    // fields.
                                                    var ex = ev as EventHide;
                                                    sbEvents.Append(string.Format(@"
    evt = new EventHide();
    evt._layer = layer;
    evt._shape = shape;
    evt.delay = {0};
    evt.duration = {1};
    evt.easing = Easing.{2};
    shape.events.push(evt);
", ex.Delay, ex.Duration, MediaGlobals.ToLowerCamelCase(ex.EasingFunction.ToString())));
                                                } else if (ev is EventAnimate) {
                                                    // The t1 and t2 lines go out as JavaScript comments,
                                                    // and their angle-bracket markers are plain text to
                                                    // string.Format, so only items 0 to 7 are consumed.
                                                    var ey = ev as EventAnimate;
                                                    sbEvents.Append(string.Format(@"
    evt = new EventAnimate();
    evt._layer = layer;
    evt._shape = shape;
    evt.delay = {0};
    evt.duration = {1};
    evt.easing = Easing.{2};
    evt.animationType = AnimationType.{3};
    evt.animationPath = '{4}';
    evt.autoShowObject = {5};
    evt.followPathAngle= {6};
    evt.reverse = {7};
    //evt.t1 = <8>;
    //evt.t2 = <9>;
    shape.events.push(evt);
", ey.Delay, ey.Duration, MediaGlobals.ToLowerCamelCase(ey.EasingFunction.ToString()), MediaGlobals.ToLowerCamelCase(ey.AnimationType.ToString()), EncodeJsText(ey.AnimationPath), ey.AutoShowObject ? "true" : "false", ey.FollowPathAngle ? "true" : "false", ey.Reverse ? "true" : "false"));
                                                } else if (ev is EventJsParticles) {
                                                    // Written as the script type EventParticles, with
                                                    // the event's name escaped into a quoted string.
                                                    var ez = ev as EventJsParticles;
                                                    sbEvents.Append(string.Format(@"
    evt = new EventParticles();
    evt._layer = layer;
    evt._shape = shape;
    evt.delay = {0};
    evt.duration = {1};
    evt.easing = Easing.{2};
    evt.name = '{3}';
    shape.events.push(evt);
", ez.Delay, ez.Duration, MediaGlobals.ToLowerCamelCase(ez.EasingFunction.ToString()), EncodeJsText(ez.Name)));
                                                } else if (ev is EventImagePixelate) {
                                                } else if (ev is EventImageJitter) {
                                                } else if (ev is EventImageGaussianBlur) {
                                                } else if (ev is EventImageMotionBlur) {
                                                } else if (ev is EventPlaySound) {
                                                    // A sound event becomes its own audio track item in
                                                    // sbItems instead of a shape event. Times are
                                                    // absolute: with TrackStart 2000 ms, Delay 500 and
                                                    // Duration 3000, the item gets trackStart 2500 and
                                                    // trackEnd 5500. Because the animator item is
                                                    // appended to sbItems only after all its layers,
                                                    // this audio item is pushed onto the track before
                                                    // its animator item.
                                                    var sound = ev as EventPlaySound;
                                                    var syncStart = atrack.TrackStart;
                                                    var startms = syncStart.TotalMilliseconds + sound.Delay;
                                                    var endms = startms + sound.Duration;
                                                    string src = sound.UrlSound;
                                                    resname = Path.GetFileName(sound.SoundFile);
                                                    var mp3file =
                                                        TimelineGlobals.GetMediaFullPath(sound.SoundFile);

                                                    // The sound is emitted only when audio is being
                                                    // copied or it already has a URL; otherwise it is
                                                    // dropped from the export.
                                                    if (copyaudios || !string.IsNullOrEmpty(src)) {
                                                        if (copyaudios) {
                                                            // The copy goes to audiosSubdir under the sound's
                                                            // file name and is skipped if that file already
                                                            // exists, so several events that share a sound copy
                                                            // it once; File.Copy throws if the source path does
                                                            // not exist.
                                                            var destpath = Path.Combine(audiosSubdir, resname);
                                                            if (!File.Exists(destpath)) {
                                                                File.Copy(mp3file, destpath);
                                                            }
                                                            // The URL is a plain concatenation, so urlAudios
                                                            // must end with its own separator: "audio/" and
                                                            // "beep.mp3" give "audio/beep.mp3".
                                                            src = urlAudios + resname;
                                                        }
                                                        // Fades are written only when their percent is above
                                                        // zero: Duration 3000 with FadeInPercent 0.1 gives
                                                        // ti.fadeIn=300 after rounding.
                                                        var firstAudioFadeIn = sound.FadeInPercent > 0 ? string.Format("   ti.fadeIn={0};", (System.Math.Round(sound.Duration*sound.FadeInPercent))) : string.Empty;
                                                        var firstAudioFadeOut = sound.FadeOutPercent > 0 ? string.Format("   ti.fadeOut={0};", (System.Math.Round(sound.Duration * sound.FadeOutPercent))) : string.Empty;
                                                        // Volume is multiplied by 100 for the preload call,
                                                        // so a volume of 0.8 is written as 80.
                                                        sbItems.Append(string.Format(@"
    ti = new AudioTrackItem();
    ti.trackStart = {0};
    ti.trackEnd = {1};
    ti.duration = {2};

{3}
{4}
    
    track.push(ti);
    
    this.addpreloadaudio(ti, '{5}', {6});
", startms, endms, sound.Duration, firstAudioFadeIn, firstAudioFadeOut, EncodeJsText(src), sound.Volume * 100));
                                                    }
                                                } else if (ev is EventChangeProperty) {
                                                    // Both the property name and its value are escaped
                                                    // into quoted strings, so the script receives the
                                                    // value as text whatever its type.
                                                    var ep = ev as EventChangeProperty;
                                                    sbEvents.Append(string.Format(@"
    evt = new EventChangeProperty();
    evt._layer = layer;
    evt._shape = shape;
    evt.delay = {0};
    evt.duration = {1};
    evt.easing = Easing.{2};
    evt.propertyName = '{3}';
    evt.propertyValue = '{4}';
    
shape.events.push(evt);
", ep.Delay, ep.Duration, MediaGlobals.ToLowerCamelCase(ep.EasingFunction.ToString()), EncodeJsText(ep.PropertyName), EncodeJsText(ep.PropertyValue)));
                                                } else if (ev is EventBringToFront) {
                                                } else if (ev is EventSendToBack) {
                                                } else if (ev is EventTypewriterText) {
                                                    // The typewriter event carries only the common
                                                    // timing and easing fields.
                                                    var eb = ev as EventTypewriterText;
                                                    sbEvents.Append(string.Format(@"
    evt = new EventTypewriterText();
    evt._layer = layer;
    evt._shape = shape;
    evt.delay = {0};
    evt.duration = {1};
    evt.easing = Easing.{2};
    shape.events.push(evt);
", eb.Delay, eb.Duration, MediaGlobals.ToLowerCamelCase(eb.EasingFunction.ToString())));
                                                } else if (ev is EventWaterDrops) {
                                                } else if (ev is EventSphere) {
                                                } else if (ev is EventPixelateAreaGuide) {
                                                } else if (ev is EventWater) {
                                                } else if (ev is EventShowLayer) {
                                                    // The target layer name is written as showLayerName
                                                    // and resolved by name in the script.
                                                    var ed = ev as EventShowLayer;
                                                    sbEvents.Append(string.Format(@"
    evt = new EventShowLayer();
    evt._layer = layer;
    evt._shape = shape;
    evt.delay = {0};
    evt.duration = {1};
    evt.easing = Easing.{2};
    evt.showLayerName = '{3}';
    shape.events.push(evt);
", ed.Delay, ed.Duration, MediaGlobals.ToLowerCamelCase(ed.EasingFunction.ToString()), EncodeJsText(ed.LayerName)));
                                                } else if (ev is EventHideLayer) {
                                                    // The target layer name is written as hideLayerName
                                                    // and resolved by name in the script.
                                                    var ef = ev as EventHideLayer;
                                                    sbEvents.Append(string.Format(@"
    evt = new EventHideLayer();
    evt._layer = layer;
    evt._shape = shape;
    evt.delay = {0};
    evt.duration = {1};
    evt.easing = Easing.{2};
    evt.hideLayerName = '{3}';
    shape.events.push(evt);
", ef.Delay, ef.Duration, MediaGlobals.ToLowerCamelCase(ef.EasingFunction.ToString()), EncodeJsText(ef.LayerName)));
                                                } else if (ev is EventZoomSequence) {
                                                    // The sequence entries are built first into their
                                                    // own buffer and inserted after the event is
                                                    // created, so evt.sequence belongs to this new event
                                                    // when each seqitem is pushed.
                                                    var es = ev as EventZoomSequence;
                                                    // Each entry's transition and keep durations are
                                                    // written as total milliseconds, so a 1.5 second
                                                    // keep becomes 1500.
                                                    StringBuilder sbSeq = new StringBuilder();
                                                    foreach (SequenceItem item in es.Sequence) {
                                                        sbSeq.Append(string.Format(@"
    seqitem = new SequenceItem();
    seqitem.effect = SequenceTargetZoom.{0};
    seqitem.shapeName = '{1}';
    seqitem.transitionDuration = {2};
    seqitem.keepDuration = {3};    
    evt.sequence.push(seqitem);
",
                                                                                                MediaGlobals.
                                                                                                    ToLowerCamelCase(
                                                                                                        item.Effect.
                                                                                                            ToString()),
                                                                                                EncodeJsText(item.ShapeName),
                                                                                                item.
                                                                                                    TransitionDuration.
                                                                                                    TotalMilliseconds,
                                                                                                item.KeepDuration.
                                                                                                    TotalMilliseconds));
                                                    }
                                                    // Item 4 receives the whole sequence text, which may
                                                    // be empty when the sequence has no entries.
                                                    sbEvents.Append(string.Format(@"
    evt = new EventZoomSequence();
    evt._layer = layer;
    evt._shape = shape;
    evt.delay = {0};
    evt.duration = {1};
    evt.easing = Easing.{2};
    evt.initialZoomShapeName = '{3}';
{4}
    shape.events.push(evt);
", es.Delay, es.Duration,
                                                        MediaGlobals.
                                                            ToLowerCamelCase(
                                                                es.EasingFunction.
                                                                    ToString()),
                                                        EncodeJsText(es.
                                                            InitialZoomShapeName),
                                                        sbSeq.ToString()));
                                                } else if (ev is EventExplodeImage) {
                                                    // The explode particle class is requested from its
                                                    // script resource before the event that uses it is
                                                    // written.
                                                    resname =
                                                        "EventParticlesExplode.js";
                                                    AddJsCustomParticles(
                                                        resname, jsCustomParticles,
                                                        sbCustomParticles);
                                                    var es = ev as EventExplodeImage;
                                                    sbEvents.Append(string.Format(@"
    evt = new EventParticlesExplode();
    evt._layer = layer;
    evt._shape = shape;
    evt.delay = {0};
    evt.duration = {1};
    evt.easing = Easing.{2};
    evt.renderer.particleType = ParticleType.dot;
    
    evt.particleSize = {3};
    evt.power = {4};
    evt.expansionRate = {5};
    evt.originAreaGuide = '{6}';
    evt.deathZoneAreaGuide = '{7}';
    
    shape.events.push(evt);
", es.Delay, es.Duration, MediaGlobals.ToLowerCamelCase(es.EasingFunction.ToString()), es.ParticleSize, es.Power, es.ExpansionRate, EncodeJsText(es.OriginAreaGuide), EncodeJsText(es.DeathZoneAreaGuide)));
                                                } else if (ev is EventParticleSnow) {
                                                    // Colors are written as four byte components R,G,B,A
                                                    // for Flint.rgbaToColor, so opaque red becomes
                                                    // 255,0,0,255. The format items are used out of
                                                    // order, with item 8 for the composite operation.
                                                    resname =
                                                        "EventParticlesSnow.js";
                                                    AddJsCustomParticles(
                                                        resname, jsCustomParticles,
                                                        sbCustomParticles);
                                                    var es = ev as EventParticleSnow;
                                                    sbEvents.Append(string.Format(@"
    evt = new EventParticlesSnow();
    evt._layer = layer;
    evt._shape = shape;
    evt.delay = {0};
    evt.duration = {1};
    evt.easing = Easing.{2};
    evt.renderer.particleType = ParticleType.{5};
    evt.renderer.compOp = '{8}';
    
    evt.runAhead = {3};
    evt.zoneAreaGuide = '{4}';
    evt.colorInit1 = Flint.rgbaToColor({6});
    evt.colorInit2 = Flint.rgbaToColor({7});
    
    shape.events.push(evt);
", es.Delay, es.Duration, MediaGlobals.ToLowerCamelCase(es.EasingFunction.ToString()), es.RunAhead, EncodeJsText(es.ZoneAreaGuide), MediaGlobals.ToLowerCamelCase(es.ParticleType.ToString()), string.Format("{0},{1},{2},{3}", es.ColorInit1.R, es.ColorInit1.G, es.ColorInit1.B, es.ColorInit1.A), string.Format("{0},{1},{2},{3}", es.ColorInit2.R, es.ColorInit2.G, es.ColorInit2.B, es.ColorInit2.A), EncodeJsText(es.CompositeOperation)));
                                                } else if (ev is EventParticleFountain) {
                                                    // The fountain particle script is requested before
                                                    // the event is written.
                                                    resname =
                                                        "EventParticlesFountain.js";
                                                    AddJsCustomParticles(
                                                        resname, jsCustomParticles,
                                                        sbCustomParticles);
                                                    var ef = ev as EventParticleFountain;
               
                                                    // Collects the image preload lines for image
                                                    // particles; it stays empty for other particle
                                                    // types.
                                                    var spi = new StringBuilder();
                                                    // Preload lines are built only for the Image
                                                    // particle type. With no images listed, the event's
                                                    // own ParticleType is set to Dot, so the template
                                                    // below writes ParticleType.dot and the event object
                                                    // keeps that change.
                                                    if (ef.ParticleType == ParticleType.Image) {
                                                        if (ef.Images.Count > 0) {
                                                            foreach (string sName in ef.Images) {
                                                                if (!string.IsNullOrEmpty(sName)) {
                                                                    string urldata = string.Empty;
                                                                    string imageUrl = string.Empty;
                                                                    // Each listed image takes one of three paths:
                                                                    // embedded as a data URL, saved into the images
                                                                    // folder and referenced by URL, or, when neither
                                                                    // flag is set, written with both strings empty.
                                                                    if (allImagesAsDataUrl) {
                                                                        bool release = false;
                                                                        // GetImage reports through release whether the
                                                                        // caller owns the image; it is disposed only in that
                                                                        // case.
                                                                        var image = Globals.Preferences.GetImage(sName, out release);
                                                                        if (image == null) {
                                                                            continue;
                                                                        }
                                                                        urldata = Lorbefen.MediaGis.Core.ImageShape.ToDataUrl(image);
                                                                        if (release) {
                                                                            image.Dispose();
                                                                        }
                                                                        // An image whose conversion yields no text is
                                                                        // skipped, so no preload lines are written for it.
                                                                        if (string.IsNullOrEmpty(urldata)) {
                                                                            continue;
                                                                        }
                                                                    } else {
                                                                        urldata = "";
                                                                        if (copyimages) {
                                                                            bool release = false;
                                                                            var image = Globals.Preferences.GetImage(sName, out release);
                                                                            if (image == null) {
                                                                                continue;
                                                                            }
                                                                            // Changing the extension to the name's own extension
                                                                            // leaves the name as it is, so the file is written
                                                                            // to imagesSubdir under its listed name, always in
                                                                            // PNG format, and an existing file is not
                                                                            // overwritten.
                                                                            var ext = Path.GetExtension(sName);
                                                                            var destpath = Path.Combine(imagesSubdir, Path.ChangeExtension(sName, ext));
                                                                            if (!File.Exists(destpath)) {
                                                                                image.Save(destpath, ImageFormat.Png);
                                                                            }

                                                                            // The URL is urlImages followed directly by the
                                                                            // name, so urlImages needs its own trailing
                                                                            // separator.
                                                                            imageUrl = urlImages + Path.ChangeExtension(sName, ext);
                                                                            if (release) {
                                                                                image.Dispose();
                                                                            }
                                                                        }
                                                                    }
                                                                    // Each image adds three script lines: a new Image,
                                                                    // its push onto the event's image list, and a
                                                                    // preload call that receives the data URL or the
                                                                    // file URL.
                                                                    spi.Append("    imgparticle = new Image();" +
                             Environment.NewLine);
                                                                    spi.Append("    evt.images.push(imgparticle);" +
                                                 Environment.NewLine);
                                                                    spi.Append(string.Format("    this.addpreloadimage(imgparticle,'{0}','{1}');", urldata, EncodeJsText(imageUrl)) + Environment.NewLine);
                                                                }
                                                            }
                                                        } else {
                                                            // si _image es null no cargamos nada, e iniciamos normalmente con el particletype Dot
                                                            ef.ParticleType = ParticleType.Dot;
                                                        }
                                                    }
                                                    // Item 3 gives the particle type, possibly the Dot
                                                    // set above; item 6 inserts the preload lines after
                                                    // evt exists, so they push onto this event's images.
                                                    sbEvents.Append(string.Format(@"
    evt = new EventParticlesFountain();
    evt._layer = layer;
    evt._shape = shape;
    evt.delay = {0};
    evt.duration = {1};
    evt.easing = Easing.{2};
    evt.renderer.particleType = ParticleType.{3};
    evt.renderer.compOp = '{9}';
    
    evt.deathZoneAreaGuide = '{4}';
    evt.emitterAreaGuide = '{5}';
    evt.colorInit1 = Flint.rgbaToColor({7});
    evt.colorInit2 = Flint.rgbaToColor({8});
{6}
    
    shape.events.push(evt);
", ef.Delay, ef.Duration, MediaGlobals.ToLowerCamelCase(ef.EasingFunction.ToString()), MediaGlobals.ToLowerCamelCase(ef.ParticleType.ToString()), EncodeJsText(ef.DeathZoneAreaGuide), EncodeJsText(ef.EmitterAreaGuide), spi.ToString(), string.Format("{0},{1},{2},{3}", ef.ColorInit1.R, ef.ColorInit1.G, ef.ColorInit1.B, ef.ColorInit1.A), string.Format("{0},{1},{2},{3}", ef.ColorInit2.R, ef.ColorInit2.G, ef.ColorInit2.B, ef.ColorInit2.A), EncodeJsText(ef.CompositeOperation)));
                                                } else if (ev is EventParticleFireworks) {
                                                    // The fireworks particle script is requested before
                                                    // the event is written.
                                                    resname =
                                                        "EventParticlesFireworks.js";
                                                    AddJsCustomParticles(
                                                        resname, jsCustomParticles,
                                                        sbCustomParticles);
                                                    var ef = ev as EventParticleFireworks;

                                                    // The number of emitters is a raw integer; the zone
                                                    // guide and the composite operation are escaped
                                                    // strings.
                                                    sbEvents.Append(string.Format(@"
    evt = new EventParticlesFireworks();
    evt._layer = layer;
    evt._shape = shape;
    evt.delay = {0};
    evt.duration = {1};
    evt.easing = Easing.{2};
    evt.renderer.particleType = ParticleType.{5};
    evt.renderer.compOp = '{6}';
    
    evt.numEmitters = {3};
    evt.zoneAreaGuide = '{4}';
    
    shape.events.push(evt);
", ef.Delay, ef.Duration, MediaGlobals.ToLowerCamelCase(ef.EasingFunction.ToString()), ef.NumEmitters, EncodeJsText(ef.ZoneAreaGuide), MediaGlobals.ToLowerCamelCase(ef.ParticleType.ToString()), EncodeJsText(ef.CompositeOperation)));
                                                } else if (ev is EventParticleSpark) {
                                                    // The spark particle script is requested before the
                                                    // event is written.
                                                    resname =
                                                        "EventParticlesSpark.js";
                                                    AddJsCustomParticles(
                                                        resname, jsCustomParticles,
                                                        sbCustomParticles);
                                                    // Image handling matches the fountain case, except
                                                    // that images go to evt.renderer.images and an empty
                                                    // list falls back to Star.
                                                    var es = ev as EventParticleSpark;
                                                    var spi = new StringBuilder();
                                                    if (es.ParticleType == ParticleType.Image) {
                                                        if (es.Images.Count > 0) {
                                                            foreach (string sName in es.Images) {
                                                                if (!string.IsNullOrEmpty(sName)) {
                                                                    string urldata = string.Empty;
                                                                    string imageUrl = string.Empty;
                                                                    if (allImagesAsDataUrl) {
                                                                        bool release = false;
                                                                        var image = Globals.Preferences.GetImage(sName, out release);
                                                                        if (image == null) {
                                                                            continue;
                                                                        }
                                                                        urldata = Lorbefen.MediaGis.Core.ImageShape.ToDataUrl(image);
                                                                        if (release) {
                                                                            image.Dispose();
                                                                        }
                                                                        if (string.IsNullOrEmpty(urldata)) {
                                                                            continue;
                                                                        }
                                                                    } else {
                                                                        urldata = "";
                                                                        if (copyimages) {
                                                                            bool release = false;
                                                                            var image = Globals.Preferences.GetImage(sName, out release);
                                                                            if (image == null) {
                                                                                continue;
                                                                            }
                                                                            var ext = Path.GetExtension(sName);
                                                                            var destpath = Path.Combine(imagesSubdir, Path.ChangeExtension(sName, ext));
                                                                            if (!File.Exists(destpath)) {
                                                                                image.Save(destpath, ImageFormat.Png);
                                                                            }
                                                                            imageUrl = urlImages + Path.ChangeExtension(sName, ext);
                                                                            if (release) {
                                                                                image.Dispose();
                                                                            }
                                                                        }
                                                                    }
                                                                    spi.Append("    imgparticle = new Image();" +
                             Environment.NewLine);
                                                                    spi.Append("    evt.renderer.images.push(imgparticle);" +
                                                 Environment.NewLine);
                                                                    spi.Append(string.Format("    this.addpreloadimage(imgparticle,'{0}','{1}');", urldata, EncodeJsText(imageUrl)) + Environment.NewLine);
                                                                }
                                                            }
                                                        } else {
                                                            // si _image es null no cargamos nada, e iniciamos normalmente con el particletype Star
                                                            es.ParticleType = ParticleType.Star;
                                                        }
                                                    }
                                                    // Seventeen format items are used; velocity
                                                    // direction goes through ToLowerCamelCase to match
                                                    // the script's VelocityDirection members, and
                                                    // lifetimes and scales are written as raw numbers.
                                                    sbEvents.Append(string.Format(@"
    evt = new EventParticlesSpark();
    evt._layer = layer;
    evt._shape = shape;
    evt.delay = {0};
    evt.duration = {1};
    evt.easing = Easing.{2};
    evt.renderer.particleType = ParticleType.{3};
    evt.renderer.compOp = '{16}';
    
    evt.countSteadyRate = {4};
    evt.velocityDirection = VelocityDirection.{5};
    evt.velocityMin = {6};
    evt.velocityMax = {7};
    evt.minLifetime = {8};
    evt.maxLifetime = {9};
    evt.minScale = {10};
    evt.maxScale = {11};
    evt.animationPath = '{12}';
    evt.colorInit1 = Flint.rgbaToColor({14});
    evt.colorInit2 = Flint.rgbaToColor({15});
{13}
    
    shape.events.push(evt);
", es.Delay, es.Duration, MediaGlobals.ToLowerCamelCase(es.EasingFunction.ToString()), MediaGlobals.ToLowerCamelCase(es.ParticleType.ToString()), es.ParticleCountSteadyRate, MediaGlobals.ToLowerCamelCase(es.VelocityDirection.ToString()), es.VelocityMin, es.VelocityMax, es.MinLifetime, es.MaxLifetime, es.MinScale, es.MaxScale, EncodeJsText(es.AnimationPath), spi.ToString(), string.Format("{0},{1},{2},{3}", es.ColorInit1.R, es.ColorInit1.G, es.ColorInit1.B, es.ColorInit1.A), string.Format("{0},{1},{2},{3}", es.ColorInit2.R, es.ColorInit2.G, es.ColorInit2.B, es.ColorInit2.A), EncodeJsText(es.CompositeOperation)));
                                                } else if (ev is EventParticleStarField) {
                                                    // The star field particle script is requested before
                                                    // the event is written.
                                                    resname =
                                                        "EventParticlesStarField.js";
                                                    AddJsCustomParticles(
                                                        resname, jsCustomParticles,
                                                        sbCustomParticles);
                                                    // Velocities are raw numbers, and the format items
                                                    // are again used out of order, with item 10 for the
                                                    // composite operation.
                                                    var es = ev as EventParticleStarField;
                                                    sbEvents.Append(string.Format(@"
    evt = new EventParticlesStarField();
    evt._layer = layer;
    evt._shape = shape;
    evt.delay = {0};
    evt.duration = {1};
    evt.easing = Easing.{2};
    evt.renderer.particleType = ParticleType.{5};
    evt.renderer.compOp = '{10}';
    evt.velocityX = {6};
    evt.velocityY = {7};
    
    evt.runAhead = {3};
    evt.zoneAreaGuide = '{4}';
    evt.colorInit1 = Flint.rgbaToColor({8});
    evt.colorInit2 = Flint.rgbaToColor({9});
    
    shape.events.push(evt);
", es.Delay, es.Duration, MediaGlobals.ToLowerCamelCase(es.EasingFunction.ToString()), es.RunAhead, EncodeJsText(es.ZoneAreaGuide), MediaGlobals.ToLowerCamelCase(es.ParticleType.ToString()), es.VelocityX, es.VelocityY, string.Format("{0},{1},{2},{3}", es.ColorInit1.R, es.ColorInit1.G, es.ColorInit1.B, es.ColorInit1.A), string.Format("{0},{1},{2},{3}", es.ColorInit2.R, es.ColorInit2.G, es.ColorInit2.B, es.ColorInit2.A), EncodeJsText(es.CompositeOperation)));
                                                } else if (ev is EventCustomParticles) {
                                                    // A custom particle event produces its own script
                                                    // class: the template resource is read and stripped
                                                    // of comments, its placeholders are filled, the
                                                    // counter, activities, initializers and actions
                                                    // become emitter setup code, and the class is
                                                    // renamed CustParticleN and appended to
                                                    // sbCustomParticles before the event that creates it
                                                    // is written.
                                                    var es = ev as EventCustomParticles;
                                                    // Image particles are handled as in the fountain
                                                    // case, with pushes onto evt.renderer.images and a
                                                    // fallback to Dot when no images are listed.
                                                    var spi = new StringBuilder();
                                                    if (es.ParticleType == ParticleType.Image) {
                                                        if (es.Images.Count > 0) {
                                                            foreach (var sName in es.Images) {
                                                                if (!string.IsNullOrEmpty(sName)) {
                                                                    string urldata = string.Empty;
                                                                    string imageUrl = string.Empty;
                                                                    if (allImagesAsDataUrl) {
                                                                        bool release=false;
                                                                        var img = Globals.Preferences.GetImage(sName, out release);

                                                                        if (img == null) {
                                                                            continue;
                                                                        }

                                                                        urldata = Lorbefen.MediaGis.Core.ImageShape.ToDataUrl(img);
                                                                        if (release) {
                                                                            img.Dispose();
                                                                        }
                                                                        if (string.IsNullOrEmpty(urldata)) {
                                                                            continue;
                                                                        }
                                                                    } else {
                                                                        urldata = "";
                                                                        if (copyimages) {
                                                                            bool release = false;
                                                                            var img = Globals.Preferences.GetImage(sName, out release);

                                                                            if (img == null) {
                                                                                continue;
                                                                            }
                                                                            var ext = Path.GetExtension(sName);
                                                                            var destpath = Path.Combine(imagesSubdir, Path.ChangeExtension(sName, ext));
                                                                            if (!File.Exists(destpath)) {
                                                                                img.Save(destpath, ImageFormat.Png);
                                                                            }

                                                                            imageUrl = urlImages + Path.ChangeExtension(sName, ext);
                                                                            if (release) {
                                                                                img.Dispose();
                                                                            }

                                                                        }
                                                                    }
                                                                    spi.Append("    imgparticle = new Image();" +
                                                                            Environment.NewLine);
                                                                    spi.Append("    evt.renderer.images.push(imgparticle);" +
                                                                                 Environment.NewLine);
                                                                    // The preload lines are written only when the image
                                                                    // was not skipped by one of the continue statements
                                                                    // above.
                                                                    spi.Append(string.Format("    this.addpreloadimage(imgparticle,'{0}','{1}');", urldata, EncodeJsText(imageUrl)) + Environment.NewLine);                                                                }
                                                            }
                                                        } else {
                                                            // si _image es null no cargamos nada, e iniciamos normalmente con el particletype Dot
                                                            es.ParticleType = ParticleType.Dot;
                                                        }
                                                    }

                                                    // cargamos source js
                                                    resname = "CustomParticlesTemplate.js";
                                                    // The resource name is built from the default
                                                    // namespace path; if no such embedded resource
                                                    // exists, GetManifestResourceStream returns null and
                                                    // the StreamReader constructor throws.
                                                    var resourceName = "VideoTimeline.Resources.Html5Canvas.Events." + resname;
                                                    assembly = typeof(TracksSource).Assembly;
                                                    Stream stm = assembly.GetManifestResourceStream(resourceName);
                                                    TextReader textReader = new StreamReader(stm);

                                                    // Reset before each read so one event's template
                                                    // does not carry text from the previous one.
                                                    sbTemplate.Length = 0;
                                                    lineCount = 0;
                                                    // Reads to the end of the stream. A line whose first
                                                    // characters are "//" is dropped; otherwise the text
                                                    // before "//" is kept and trimmed, so "  x = 1; //
                                                    // note" becomes "x = 1;", and a line that is empty
                                                    // before the marker is dropped. Lines without the
                                                    // marker are kept untouched.
                                                    while (true) {
                                                        string smsg = textReader.ReadLine();
                                                        if (smsg == null)
                                                            break;
                                                        else {
                                                            // IndexOf returns -1 when there is no marker, 0 when
                                                            // the line starts with one, and a positive index
                                                            // otherwise; the value is stored in lineCount.
                                                            if ((lineCount = smsg.IndexOf("//")) >= 0) {
                                                                if (lineCount > 0) {
                                                                    smsg = smsg.Substring(0, lineCount).Trim();
                                                                    if (string.IsNullOrEmpty(smsg)) {
                                                                        continue;
                                                                    }
                                                                } else {
                                                                    continue;
                                                                }
                                                            }
                                                            sbTemplate.AppendLine(smsg);
                                                        }
                                                    }
                                                    // AppendLine with Environment.NewLine ends the
                                                    // template with two line breaks, keeping it apart
                                                    // from the next class in sbCustomParticles.
                                                    sbTemplate.AppendLine(Environment.NewLine);
                                                    // The stream is closed before the reader; both are
                                                    // closed only when the loop ends normally.
                                                    stm.Close();
                                                    textReader.Close();

                                                    // Placeholders are replaced on a copy of the
                                                    // template text, so sbTemplate keeps the original
                                                    // until it is cleared for the next event.
                                                    var template = sbTemplate.ToString();
                                                    template = template.Replace("<particletype>", MediaGlobals.ToLowerCamelCase(es.ParticleType.ToString()));
                                                    // The rotation is written with the invariant
                                                    // culture, so a value of 1.5 appears as 1.5 and not
                                                    // as 1,5.
                                                    template = template.Replace("<rotation>", es.EmitterRotation.ToString());
                                                    // RunAhead is divided by 1000, so 1500 becomes 1.5
                                                    // in the script.
                                                    template = template.Replace("<runahead>", (es.RunAhead / 1000.0).ToString());
                                                    template = template.Replace("<compop>", EncodeJsText(es.CompositeOperation));
                                                    // The counter type decides the flag; bool.ToString
                                                    // gives True or False, and lowering it makes a
                                                    // JavaScript literal.
                                                    var imageCounterMode = es.Counter is ImageCounterInfo;
                                                    template = template.Replace("<isimagecounter>", imageCounterMode.ToString().ToLower());
                                                    // With an emitter position guide, the guide shape's
                                                    // bounds center is converted by the grapher into
                                                    // canvas coordinates for <x> and <y>. A name that
                                                    // matches no shape throws ArgumentException, which
                                                    // ends the whole export.
                                                    if (!string.IsNullOrEmpty(es.EmitterPositionAreaGuide)) {
                                                        var pt = PointF.Empty;
                                                        if (!string.IsNullOrEmpty(es.EmitterPositionAreaGuide)) {
                                                            var guideShape =
                                                                atrack.Cad.
                                                                    FindShapeByName(
                                                                        es.
                                                                            EmitterPositionAreaGuide, out Layer _, out int _);
                                                            if (guideShape == null) {
                                                                throw new ArgumentException("Zone Area guide shape not found !", es.EmitterPositionAreaGuide);
                                                            }
                                                            pt = grapher.RealToPointF(guideShape.Bounds.Center);
                                                        }
                                                        template = template.Replace("<x>", pt.X.ToString());
                                                        template = template.Replace("<y>", pt.Y.ToString());
                                                    } else {
                                                        // Without a guide the emitter position is 0,0.
                                                        template = template.Replace("<x>", "0");
                                                        template = template.Replace("<y>", "0");
                                                    }
                                                    // add custom particle logic
                                                    sbLogic.Length = 0;

                                                    // counter
                                                    var counter = VideoTimeline.MediaDraw.EventsDef.CustomParticleUtils.GetCounterId(es.Counter);
                                                    switch (counter) {
                                                        case CounterId.Blast:
                                                            var blast = (BlastInfo)es.Counter;
                                                            if (blast.UseRange) {
                                                                // With a range, Blast gets StartMin and StartMax;
                                                                // without it only StartMin is written.
                                                                sbLogic.AppendLine(string.Format("this.emitter.counter = new Blast({0},{1});", blast.StartMin, blast.StartMax));
                                                            } else {
                                                                sbLogic.AppendLine(string.Format("this.emitter.counter = new Blast({0});", blast.StartMin));
                                                            }
                                                            break;
                                                        case CounterId.Pulse:
                                                            var pulse = (PulseInfo)es.Counter;
                                                            // Period and Quantity are written in that order.
                                                            sbLogic.AppendLine(string.Format("this.emitter.counter = new Pulse({0},{1});", pulse.Period, pulse.Quantity));
                                                            break;
                                                        case CounterId.SineCounter:
                                                            var sine = (SineCounterInfo)es.Counter;
                                                            // The arguments are written as Period, then RateMax,
                                                            // then RateMin.
                                                            sbLogic.AppendLine(string.Format("this.emitter.counter = new SineCounter({0},{1},{2});", sine.Period, sine.RateMax, sine.RateMin));
                                                            break;
                                                        case CounterId.Steady:
                                                            var steady = (SteadyInfo)es.Counter;
                                                            // Steady takes RateMin, then RateMax.
                                                            sbLogic.AppendLine(string.Format("this.emitter.counter = new Steady({0},{1});", steady.RateMin, steady.RateMax));
                                                            break;
                                                        case CounterId.TimePeriod:
                                                            var timePeriod = (TimePeriodInfo)es.Counter;
                                                            // The ease category and type are written as bare
                                                            // lower camel case identifiers, not strings, so they
                                                            // must name values the script can see.
                                                            sbLogic.AppendLine(string.Format("this.emitter.counter = new TimePeriod({0},{1},{2},{3});", timePeriod.NumParticles, timePeriod.Duration, MediaGlobals.ToLowerCamelCase(timePeriod.EaseCategory.ToString()), MediaGlobals.ToLowerCamelCase(timePeriod.EaseType.ToString())));
                                                            break;
                                                        case CounterId.ZeroCounter:
                                                            // ZeroCounter takes no arguments.
                                                            sbLogic.AppendLine("this.emitter.counter = new ZeroCounter();");
                                                            break;
                                                        case CounterId.ImageCounter:
                                                            var imgcounter = (ImageCounterInfo)es.Counter;
                                                            // The image counter is built from the script's
                                                            // tracksSource and _shape members, with the particle
                                                            // size as its third argument.
                                                            sbLogic.AppendLine(string.Format("this.emitter.counter = new ImageCounter(this.tracksSource,this._shape,{0});", imgcounter.ParticleSize));
                                                            break;
                                                    }
                                                    // Declares every script local used by the snippets
                                                    // below once, because those snippets assign them
                                                    // without var.
                                                    sbLogic.AppendLine("var activity,initializer,zone,pathLayer,pathShape,pathOid,d,i,n,ret,action,actionz,subzone;");

                                                    // Activities are emitted in list order; an id with
                                                    // no case writes nothing.
                                                    foreach (var activity in es.Activities) {
                                                        var ak = VideoTimeline.MediaDraw.EventsDef.CustomParticleUtils.GetActivityId(activity);
                                                        switch (ak) {
                                                            case ActivityId.FollowAnimationPath:
                                                                // The C# path name is stored for the event's
                                                                // animationPath; the script looks up the same path,
                                                                // copies its points into mousePath and sums the
                                                                // segment lengths: for points (0,0), (3,4) and
                                                                // (3,10), mousePathLen is 5 + 6 = 11.
                                                                animationPath = ((FollowAnimationPathInfo)activity).AnimationPath;
                                                                sbLogic.AppendLine(@"
    ret = this.animatorTrackItem.cad.findShapeByName(this.animationPath);
    if (ret == null) {
        alert('Animation path not found !');
        return;
    }
    this.mousePath.length=0;
    n=ret.shape.v.points.length;
    for(i=0;i<n;i++){
        this.mousePath.push(new Point(ret.shape.v.points[i].x, ret.shape.v.points[i].y));
    }
    this.mousePathLen=0;
    for (i=1;i<n;i++) {
        d=Globals.dist2d(this.mousePath[i-1],this.mousePath[i]);
        this.mousePathLen+=d;
    }
    activity = new FollowMouse();
    this.emitter.addActivity(activity);
");
                                                                break;
                                                            case ActivityId.MoveEmitter:
                                                                // The emitter velocity is written as its X and Y
                                                                // components.
                                                                var me = (MoveEmitterInfo)activity;
                                                                sbLogic.AppendLine(string.Format(@"
    activity=new MoveEmitter({0},{1});
    this.emitter.addActivity(activity);
", me.VelX, me.VelY));
                                                                break;
                                                            case ActivityId.RotateEmitter:
                                                                // Only the angular velocity is passed.
                                                                var re = (RotateEmitterInfo)activity;
                                                                sbLogic.AppendLine(string.Format(@"
    activity=new RotateEmitter({0});
    this.emitter.addActivity(activity);
", re.AngularVelocity));
                                                                break;
                                                        }
                                                    }

                                                    // Initializers are emitted in list order; an id with
                                                    // no case writes nothing.
                                                    foreach (var initializer in es.Initializers) {
                                                        var ik = VideoTimeline.MediaDraw.EventsDef.CustomParticleUtils.GetInitializerId(initializer);
                                                        switch (ik) {
                                                            case InitializerId.AlphaInit:
                                                                var ai = (AlphaInitInfo)initializer;
                                                                // Minimum and maximum alpha are raw numbers.
                                                                sbLogic.AppendLine(string.Format(@"
    initializer=new AlphaInit({0},{1});
    this.emitter.addInitializer(initializer);
", ai.MinAlpha, ai.MaxAlpha));
                                                                break;
                                                            case InitializerId.ColorInit:
                                                                var ci = (ColorInitInfo)initializer;
                                                                // Both colors go through their default ToString
                                                                // formatting as the constructor arguments.
                                                                sbLogic.AppendLine(string.Format(@"
    initializer=new ColorInit({0},{1});
    this.emitter.addInitializer(initializer);
", ci.MinColor, ci.MaxColor));
                                                                break;
                                                            case InitializerId.ColorRotateInit:
                                                                var cri = (ColorRotateInitInfo)initializer;
                                                                sbLogic.AppendLine(string.Format(@"
    initializer=new ColorRotateInit({0},{1});
    this.emitter.addInitializer(initializer);
", cri.IntensityStart, cri.IntensityEnd));
                                                                break;
                                                            case InitializerId.Lifetime:
                                                                // With a range, Lifetime gets minimum and maximum;
                                                                // otherwise only the minimum is written.
                                                                var li = (LifetimeInfo)initializer;
                                                                if (li.UseRange) {
                                                                    sbLogic.AppendLine(string.Format(@"
    initializer=new Lifetime({0},{1});
    this.emitter.addInitializer(initializer);
", li.MinLifetime, li.MaxLifetime));
                                                                } else {
                                                                    sbLogic.AppendLine(string.Format(@"
    initializer=new Lifetime({0});
    this.emitter.addInitializer(initializer);
", li.MinLifetime));
                                                                }
                                                                break;
                                                            case InitializerId.Position:
                                                                // CreateJsZone writes code that assigns the script
                                                                // variable named by its last argument, here zone,
                                                                // which the initializer line then uses; sbZone is
                                                                // cleared first so only this zone's code is
                                                                // inserted.
                                                                var pi = (PositionInfo)initializer;
                                                                sbZone.Length = 0;
                                                                CreateJsZone(atrack.Cad, grapher, sbZone, pi.Zone, true, "zone");
                                                                sbLogic.AppendLine(string.Format(@"
    {0}
    initializer=new Position(zone);
    this.emitter.addInitializer(initializer);
", sbZone.ToString()));
                                                                break;
                                                            case InitializerId.PositionAbsolute:
                                                                var pai = (PositionAbsoluteInfo)initializer;
                                                                // The absolute position initializer is emitted only
                                                                // when CreateZone returns a zone for the same
                                                                // settings; otherwise nothing is written for it.
                                                                var azone = EventCustomParticles.CreateZone(grapher, atrack.Cad, pai.Zone, true);
                                                                if (azone != null) {
                                                                    sbZone.Length = 0;
                                                                    CreateJsZone(atrack.Cad, grapher, sbZone, pai.Zone, true, "zone");
                                                                    sbLogic.AppendLine(string.Format(@"
    {0}
    initializer=new PositionAbsolute(zone);
    this.emitter.addInitializer(initializer);
", sbZone.ToString()));
                                                                }
                                                                break;
                                                            case InitializerId.RotateVelocity:
                                                                // In this case the single-argument form is used when
                                                                // UseRange is false, and both bounds are written
                                                                // when it is true.
                                                                var rvi = (RotateVelocityInfo)initializer;
                                                                if (!rvi.UseRange) {
                                                                    sbLogic.AppendLine(string.Format(@"
    initializer=new RotateVelocity({0});
    this.emitter.addInitializer(initializer);
", rvi.MinAngularVelocity));
                                                                } else {
                                                                    sbLogic.AppendLine(string.Format(@"
    initializer=new RotateVelocity({0},{1});
    this.emitter.addInitializer(initializer);
", rvi.MinAngularVelocity, rvi.MaxAngularVelocity));
                                                                }
                                                                break;
                                                            case InitializerId.Rotation:
                                                                // Angles are stored in degrees and converted to
                                                                // radians as float: 90 degrees becomes about 1.5708.
                                                                var ri = (RotationInfo)initializer;
                                                                if (!ri.UseRange) {
                                                                    sbLogic.AppendLine(string.Format(@"
    initializer=new Rotation({0});
    this.emitter.addInitializer(initializer);
", (float)(ri.MinAngle * (System.Math.PI / 180.0))));
                                                                } else {
                                                                    sbLogic.AppendLine(string.Format(@"
    initializer=new Rotation({0},{1});
    this.emitter.addInitializer(initializer);
", (float)(ri.MinAngle * (System.Math.PI / 180.0)), (float)(ri.MaxAngle * (System.Math.PI / 180.0))));
                                                                }
                                                                break;
                                                            case InitializerId.RotationAbsolute:
                                                                // Here the two-argument form is chosen when UseRange
                                                                // is true; both bounds are converted from degrees to
                                                                // radians.
                                                                var rai = (RotationAbsoluteInfo)initializer;
                                                                if (rai.UseRange) {
                                                                    sbLogic.AppendLine(string.Format(@"
    initializer=new RotationAbsolute({0},{1});
    this.emitter.addInitializer(initializer);
", (float)(rai.MinAngle * (System.Math.PI / 180.0)), (float)(rai.MaxAngle * (System.Math.PI / 180.0))));
                                                                } else {
                                                                    sbLogic.AppendLine(string.Format(@"
    initializer=new RotationAbsolute({0});
    this.emitter.addInitializer(initializer);
", (float)(rai.MinAngle * (System.Math.PI / 180.0))));
                                                                }
                                                                break;
                                                            case InitializerId.ScaleInit:
                                                                // Minimum and maximum scale are raw numbers.
                                                                var scai = (ScaleInitInfo)initializer;
                                                                sbLogic.AppendLine(string.Format(@"
    initializer=new ScaleInit({0},{1});
    this.emitter.addInitializer(initializer);
", scai.MinScale, scai.MaxScale));
                                                                break;
                                                            case InitializerId.Velocity:
                                                                // Velocity builds its zone like Position, but passes
                                                                // false as the fourth argument to CreateJsZone.
                                                                var vi = (VelocityInfo)initializer;
                                                                sbZone.Length = 0;
                                                                CreateJsZone(atrack.Cad, grapher, sbZone, vi.Zone, false, "zone");
                                                                sbLogic.AppendLine(string.Format(@"
    {0}
    initializer=new Velocity(zone);
    this.emitter.addInitializer(initializer);
", sbZone.ToString()));
                                                                break;
                                                        }
                                                    }

                                                    // Each action is written by CreateJsAction into
                                                    // sbAction, assigning the script variable action,
                                                    // then added to the emitter; animationPath is passed
                                                    // by ref so an action can set the path the event
                                                    // later receives.
                                                    foreach (var action in es.Actions) {
                                                        CreateJsAction(es,
                                                                       grapher,
                                                                       atrack.Cad,
                                                                       action,
                                                                       sbAction,
                                                                       "action",
                                                                       ref animationPath);
                                                        sbLogic.AppendLine(string.Format(@"
    {0}
    this.emitter.addAction(action);
", sbAction.ToString()));
                                                    }

                                                    // All emitter setup code replaces <beforestart> in
                                                    // the template.
                                                    template = template.Replace("<beforestart>", sbLogic.ToString());

                                                    // Incremented before use, so the first custom class
                                                    // is CustParticle1.
                                                    count++;
                                                    // The class name is filled in last, after all other
                                                    // placeholders, and the finished class joins the
                                                    // shared particle text.
                                                    sbCustomParticles.AppendLine(template.Replace("<ParticleName>", string.Format("CustParticle{0}", count)));

                                                    // Records the custom template's resource name as
                                                    // used.
                                                    jsCustomParticles[resname] = true;

                                                    // The event's script type is Event followed by the
                                                    // same CustParticleN text put into the template, so
                                                    // it must match that generated class; the image
                                                    // preload lines follow the event's creation.
                                                    sbEvents.Append(string.Format(@"
    evt = new Event{0}();
    evt._layer = layer;
    evt._shape = shape;
    evt.delay = {1};
    evt.duration = {2};
    evt.easing = Easing.{3};
    evt.animationPath='{4}';
{5}

    shape.events.push(evt);
", string.Format("CustParticle{0}", count), es.Delay, es.Duration, MediaGlobals.ToLowerCamelCase(es.EasingFunction.ToString()), EncodeJsText(animationPath), spi.ToString()));
                                                } else if (ev is EventParticleTweenToZone) {

                                                } else if (ev is EventMoveToLayer) {
                                                    // Emitted as the script type EventMoveTolayer with
                                                    // targetLayerName.
                                                    var epm = ev as EventMoveToLayer;
                                                    sbEvents.Append(string.Format(@"
    evt = new EventMoveTolayer();
    evt._layer = layer;
    evt._shape = shape;
    evt.delay = {0};
    evt.duration = {1};
    evt.easing = Easing.{2};
    evt.targetLayerName = '{3}';
    shape.events.push(evt);
", epm.Delay, epm.Duration, MediaGlobals.ToLowerCamelCase(epm.EasingFunction.ToString()), EncodeJsText(epm.LayerName)));
                                                } else if (ev is EventClipRegion) {
                                                    // The clipping shape is referenced by name and
                                                    // resolved in the script.
                                                    var ecr = ev as EventClipRegion;
                                                    sbEvents.Append(string.Format(@"
    evt = new EventClipRegion();
    evt._layer = layer;
    evt._shape = shape;
    evt.delay = {0};
    evt.duration = {1};
    evt.easing = Easing.{2};
    evt.clippingShapeName = '{3}';
    shape.events.push(evt);
", ecr.Delay, ecr.Duration, MediaGlobals.ToLowerCamelCase(ecr.EasingFunction.ToString()), EncodeJsText(ecr.ClippingShapeName)));
                                                }
                                            }
                                        }

                                        // After the events, each supported shape type writes a
                                        // block that creates the script shape, sets its
                                        // properties, inserts the event text and pushes the shape
                                        // onto layer.shapes. A type with no branch, or with an
                                        // empty one, writes nothing, and its events are dropped
                                        // too.
                                        if (shape is MediaPolylineShape) {
                                            var shp = shape as MediaPolylineShape;
                                            sb.Append(string.Format(@"
    shape = new PolylineShape();
{0}
 
{1}

    layer.shapes.push(shape);
", GetShapeBaseJsProps(shp, true, "shape"), sbEvents.ToString()));
                                        } else if (shape is MediaPolygonShape) {
                                            // Polygons add their brush properties and text
                                            // properties through the shared helpers.
                                            var shp = shape as MediaPolygonShape;
                                            sb.Append(string.Format(@"
    shape = new PolygonShape();
{0}
{1}
{2}

{3}

    layer.shapes.push(shape);
", GetShapeBaseJsProps(shp, true, "shape"), GetShapeBrushJsProps(((BaseShape)shp).BrushStyle, "brushStyle", "shape"), GetTextJsProps(shp.TextShape, grapher, "shape.textShape"), sbEvents.ToString()));
                                        } else if (shape is MediaRoundRectangleShape) {
                                            // A round rectangle becomes the script RectangleShape
                                            // with its rotation angle and corner radius.
                                            var shp = shape as MediaRoundRectangleShape;
                                            sb.Append(string.Format(@"
    shape = new RectangleShape();
    shape.rotationAngle = {4};
    shape.radius = {5};
{0}
{1}
{2}

{3}

    layer.shapes.push(shape);
", GetShapeBaseJsProps(shp, true, "shape"), GetShapeBrushJsProps(((BaseShape)shp).BrushStyle, "brushStyle", "shape"), GetTextJsProps(shp.TextShape, grapher, "shape.textShape"), sbEvents.ToString(), shp.RotateAngle, shp.Radius));
                                        } else if (shape is MediaArcShape) {
                                            // The arc style goes through ToLowerCamelCase to name
                                            // an ArcStyle member; center and radius are raw
                                            // numbers.
                                            var shp = shape as MediaArcShape;
                                            sb.Append(string.Format(@"
    shape = new ArcShape();
    shape.arcStyle = ArcStyle.{4};
    shape.centerx = {5};
    shape.centery = {6};
    shape.radius = {7};
{0}
{1}
{2}

{3}

    layer.shapes.push(shape);
", GetShapeBaseJsProps(shp, true, "shape"), GetShapeBrushJsProps(((BaseShape)shp).BrushStyle, "brushStyle", "shape"), GetTextJsProps(shp.TextShape, grapher, "shape.textShape"), sbEvents.ToString(), MediaGlobals.ToLowerCamelCase(shp.ArcStyle.ToString()), shp.CenterX, shp.CenterY, shp.Radius));
                                        } else if (shape is MediaEllipseShape) {
                                            // Ellipses add their rotation angle to the base, brush
                                            // and text properties.
                                            var shp = shape as MediaEllipseShape;
                                            sb.Append(string.Format(@"
    shape = new EllipseShape();
    shape.rotationAngle = {4};
{0}
{1}
{2}

{3}

    layer.shapes.push(shape);
", GetShapeBaseJsProps(shp, true, "shape"), GetShapeBrushJsProps(((BaseShape)shp).BrushStyle, "brushStyle", "shape"), GetTextJsProps(shp.TextShape, grapher, "shape.textShape"), sbEvents.ToString(), shp.RotationAngle));
                                        } else if (shape is MediaImageShape) {
                                            // Item 4 of the template below is inserted without
                                            // quotes. When the image is not a data URL, urldata is
                                            // therefore set to the two characters '' so the script
                                            // still reads an empty string.
                                            var shp = shape as MediaImageShape;
                                            string urldata = string.Empty;
                                            string imageUrl = string.Empty;
                                            if (allImagesAsDataUrl || shp.AsDataUrl) {
                                                bool release = false;
                                                // An image already held by the shape is used as is;
                                                // only one fetched from preferences may need
                                                // disposing.
                                                var image = shp.Image != null ? shp.Image : Globals.Preferences.GetImage(shp.ImageName, out release);
                                                if (image == null) {
                                                    // The continue statements in this branch skip the
                                                    // whole shape, events included, because its block
                                                    // has not been appended yet.
                                                    continue;
                                                }
                                                urldata = Lorbefen.MediaGis.Core.ImageShape.ToDataUrl(image);
                                                if (release) {
                                                    image.Dispose();
                                                }
                                                if (string.IsNullOrEmpty(urldata)) {
                                                    continue;
                                                }
                                            } else {
                                                // Without copying and without a URL of its own, the
                                                // image shape is dropped.
                                                urldata = "''";
                                                if (!copyimages && string.IsNullOrEmpty(shp.ImageUrl)) {
                                                    continue;
                                                }
                                                // The shape's URL is the default; copying replaces
                                                // it with a URL into the images folder.
                                                imageUrl = shp.ImageUrl;
                                                if (copyimages) {
                                                    bool release = false;
                                                    // A name with no file part gets a numbered fallback:
                                                    // if two earlier nameless images were exported, this
                                                    // one is WebImage3.
                                                    resname = Path.GetFileName(shp.ImageName);
                                                    var image = shp.Image != null ? shp.Image : Globals.Preferences.GetImage(shp.ImageName, out release);
                                                    if (image == null) {
                                                        continue;
                                                    }
                                                    if (string.IsNullOrEmpty(resname)) {
                                                        imageCount++;
                                                        resname = string.Format("WebImage{0}", imageCount);
                                                    }
                                                    // A name without an extension gets .png, so
                                                    // WebImage3 is saved as WebImage3.png; the file is
                                                    // written in PNG format whatever its extension and
                                                    // is not overwritten if it exists.
                                                    var ext = Path.GetExtension(resname);
                                                    if (string.IsNullOrEmpty(ext)) {
                                                        ext=".png";
                                                    }
                                                    var destpath = Path.Combine(imagesSubdir, Path.ChangeExtension(resname, ext));
                                                    if (!File.Exists(destpath)) {
                                                        image.Save(destpath, ImageFormat.Png);
                                                    }

                                                    imageUrl = urlImages + Path.ChangeExtension(resname, ext);
                                                    if (release) {
                                                        image.Dispose();
                                                    }
                                                }
                                            }
                                            // When the shape itself is a data URL the file URL is
                                            // written empty; the image filter parameters come
                                            // last, after the base properties.
                                            sb.Append(string.Format(@"
    shape = new ImageShape();
    shape.opacity = {2};
    shape.imageUrl = '{3}';
    shape.dataUrl = {4};
    shape.rotationAngle = {5};

    shape.image = new Image();
    this.addpreloadimage(shape.image,shape.dataUrl,shape.imageUrl);
{6}
{0}

{1}

    layer.shapes.push(shape);
", GetShapeBaseJsProps(shp, false, "shape"), sbEvents.ToString(), shp.Opacity, shp.AsDataUrl ? string.Empty : EncodeJsText(imageUrl), urldata, ((Lorbefen.MediaGis.Core.RectangleShape)shp).RotationAngle, GetImageJsFilterParams(shp, "shape")));
                                        } else if (shape is MediaSplineShape) {
                                            // Splines add their order and the number of points per
                                            // curve.
                                            var shp = shape as MediaSplineShape;
                                            sb.Append(string.Format(@"
    shape = new SplineShape();
    shape.order = {2};
    shape.pointsInCurve = {3};
{0}
 
{1}

    layer.shapes.push(shape);
", GetShapeBaseJsProps(shp, true, "shape"), sbEvents.ToString(), shp.Order, shp.NumPointsInCurve));
                                        } else if (shape is MediaGroupShape) {
                                        } else if (shape is MediaTextShape) {
                                        } else if (shape is MediaAnimationPathShape) {
                                            // The animation path shape carries only its base
                                            // properties and events.
                                            var shp = shape as MediaAnimationPathShape;
                                            sb.Append(string.Format(@"
    shape = new AnimationPathShape();
{0}
 
{1}

    layer.shapes.push(shape);
", GetShapeBaseJsProps(shp, true, "shape"), sbEvents.ToString()));
                                        } else if (shape is MediaAnimatedGifShape) {
                                            // An animated GIF shape is written only when its image
                                            // loads and has more than one frame along the time
                                            // dimension; otherwise no block is written and the
                                            // image is disposed if owned.
                                            var shp = shape as MediaAnimatedGifShape;
                                            bool release = false;
                                            var img = shp.Image != null ? shp.Image : Globals.Preferences.GetImage(shp.ImageName, out release);
                                            if (img != null) {
                                                var guids = img.FrameDimensionsList;
                                                int len = guids.Length;
                                                int frames = 0;
                                                bool ok = false;
                                                // Frame dimensions are searched for the time
                                                // dimension; the loop stops at the first one with
                                                // more than one frame.
                                                for (int i = 0; i < len; i++) {
                                                    if (guids[i].Equals(FrameDimension.Time.Guid)) {
                                                        frames = img.GetFrameCount(FrameDimension.Time);
                                                        if (frames > 1) {
                                                            ok = true;
                                                            break;
                                                        }
                                                    }
                                                }
                                                if (ok && frames != 0) {
                                                    // frames>0 tiene animacion
                                                    var imgs = new Image[frames];
                                                    int interval;
                                                    try {
                                                        // The first frame delay is read as two little-endian
                                                        // bytes in hundredths of a second and multiplied by
                                                        // 10 to get milliseconds: bytes 10 and 0 give 100
                                                        // ms.
                                                        var pi = img.GetPropertyItem(unchecked((int)0x5100)/*PropertyTagFrameDelay*/);
                                                        interval = (pi.Value[0] + pi.Value[1] * 256) * 10;
                                                        // A zero delay is replaced by 200 ms.
                                                        if (interval == 0) {
                                                            interval = 200;
                                                        }
                                                        for (int f = 0; f < frames; f++) {
                                                            // Each frame is selected in turn and cloned into
                                                            // imgs.
                                                            img.SelectActiveFrame(FrameDimension.Time, f);
                                                            imgs[f] = img.Clone() as Image;
                                                        }
                                                    } catch {
                                                        interval = 200;
                                                    }

                                                    // The source image is disposed only when GetImage
                                                    // handed over ownership.
                                                    if (release) {
                                                        img.Dispose();
                                                    }
                                                    // Every clone made above is disposed here, skipping
                                                    // slots left null by a failure.
                                                    foreach (var im in imgs) {
                                                        if (im != null)
                                                            im.Dispose();
                                                    }
                                                    // The GIF block is built by GetGifShapeJsProps,
                                                    // which receives the event text, so the events are
                                                    // placed by that helper.
                                                    sb.Append(string.Format(@"
    shape = new GifShape();
{0}
    layer.shapes.push(shape);
", GetGifShapeJsProps(shp, sbEvents.ToString(), "shape")));
                                                } else {
                                                    if (release) {
                                                        img.Dispose();
                                                    }
                                                }
                                            }
                                        } else if (shape is MediaTextExShape) {
                                            // Extended text shapes get all their properties from
                                            // GetTextJsProps, written onto the script variable
                                            // shape.
                                            var shp = shape as MediaTextExShape;
                                            sb.Append(string.Format(@"
    shape = new TextShape();
{0}

{1}
    layer.shapes.push(shape);
", GetTextJsProps(shp, grapher, "shape"), sbEvents.ToString()));
                                        } else if (shape is MediaAreaGuideShape) {
                                            // Area guides add their rotation angle to the base
                                            // properties.
                                            var shp = shape as MediaAreaGuideShape;
                                            sb.Append(string.Format(@"
    shape = new AreaGuideShape();
    shape.rotationAngle = {2};
{0}

{1}

    layer.shapes.push(shape);
", GetShapeBaseJsProps(shp, false, "shape"), sbEvents.ToString(), shp.RotateAngle));
                                        } else if (shape is MediaVideoShape) {
                                        } else if (shape is MediaTriangleShape) {
                                        } else if (shape is MediaDiamondShape) {
                                        } else if (shape is MediaArrowShape) {
                                        } else if (shape is MediaDoubleArrowShape) {
                                        } else if (shape is MediaRectCalloutShape) {
                                        } else if (shape is MediaRoundRectCalloutShape) {
                                        } else if (shape is MediaDiagonalRoundRectShape) {
                                        } else if (shape is MediaFourPointStarShape) {
                                        } else if (shape is MediaFivePointStarShape) {
                                        } else if (shape is MediaSixPointStarShape) {
                                        } else if (shape is MediaPolygonGuideShape) {
                                            // Polygon guides carry only base properties and
                                            // events.
                                            var shp = shape as MediaPolygonGuideShape;
                                            sb.Append(string.Format(@"
    shape = new PolygonGuideShape();
{0}

{1}

    layer.shapes.push(shape);
", GetShapeBaseJsProps(shp, true, "shape"), sbEvents.ToString()));
                                        } else if (shape is MediaPolylineGuideShape) {
                                            // Polyline guides are written like polygon guides, but
                                            // pass false to GetShapeBaseJsProps.
                                            var shp = shape as MediaPolylineGuideShape;
                                            sb.Append(string.Format(@"
    shape = new PolylineGuideShape();
{0}
 
{1}

    layer.shapes.push(shape);
", GetShapeBaseJsProps(shp, false, "shape"), sbEvents.ToString()));
                                        } else if (shape is MediaImageWarpShape) {
                                            // Image warp shapes follow the same image path as
                                            // image shapes, including the '' value for a missing
                                            // data URL, a numbered fallback name and a .png
                                            // default.
                                            var shp = shape as MediaImageWarpShape;
                                            string urldata = string.Empty;
                                            string imageUrl = string.Empty;
                                            if (allImagesAsDataUrl || shp.AsDataUrl) {
                                                bool release = false;
                                                var image = shp.Image != null ? shp.Image : Globals.Preferences.GetImage(shp.ImageName, out release);
                                                if (image == null) {
                                                    continue;
                                                }
                                                urldata = Lorbefen.MediaGis.Core.ImageShape.ToDataUrl(image);
                                                if (release) {
                                                    image.Dispose();
                                                }
                                                if (string.IsNullOrEmpty(urldata)) {
                                                    continue;
                                                }
                                            } else {
                                                urldata = "''";
                                                if (!copyimages && string.IsNullOrEmpty(shp.ImageUrl)) {
                                                    continue;
                                                }
                                                imageUrl = shp.ImageUrl;
                                                if (copyimages) {
                                                    bool release = false;
                                                    resname = Path.GetFileName(shp.ImageName);
                                                    var image = shp.Image != null ? shp.Image : Globals.Preferences.GetImage(shp.ImageName, out release);
                                                    if (image == null) {
                                                        continue;
                                                    }
                                                    if (string.IsNullOrEmpty(resname)) {
                                                        imageCount++;
                                                        resname = string.Format("WebImage{0}", imageCount);
                                                    }
                                                    var ext = Path.GetExtension(resname);
                                                    if (string.IsNullOrEmpty(ext)) {
                                                        ext=".png";
                                                    }
                                                    var destpath = Path.Combine(imagesSubdir, Path.ChangeExtension(resname, ext));
                                                    if (!File.Exists(destpath)) {
                                                        image.Save(destpath, ImageFormat.Png);
                                                    }

                                                    imageUrl = urlImages + Path.ChangeExtension(resname, ext);
                                                    if (release) {
                                                        image.Dispose();
                                                    }
                                                }
                                            }
                                            sb.Append(string.Format(@"
    shape = new ImageWarpShape();
    shape.opacity = {2};
    shape.imageUrl = '{3}';
    shape.dataUrl = {4};

    shape.image = new Image();
    this.addpreloadimage(shape.image,shape.dataUrl,shape.imageUrl);

{0}

{1}

    layer.shapes.push(shape);
", GetShapeBaseJsProps(shp, false, "shape"), sbEvents.ToString(), shp.Opacity, shp.AsDataUrl ? string.Empty : EncodeJsText(imageUrl), urldata));
                                        } else if (shape is MediaVideoWarpShape) {
                                        } else if (shape is MediaAnimatorShape) {
                                        } else if (shape is MediaHighlightShape) {
                                        } else if (shape is MediaEllipseGuideShape) {
                                            // Ellipse guides add their rotation angle to the base
                                            // properties.
                                            var shp = shape as MediaEllipseGuideShape;
                                            sb.Append(string.Format(@"
    shape = new EllipseGuideShape();
    shape.rotationAngle = {2};
{0}

{1}

    layer.shapes.push(shape);
", GetShapeBaseJsProps(shp, false, "shape"), sbEvents.ToString(), shp.RotationAngle));
                                        }
                                    }
                                }
                            }
                            // The layer block pushes onto ti.cad.layers, so it relies on ti being
                            // assigned in the item block before the layers text is inserted;
                            // visibility is written as a literal.
                            sbLayers.Append(string.Format(@"
    layer = new Layer('{0}');
    layer.visible = {1};

{2}

    ti.cad.layers.push(layer);
", EncodeJsText(layer.Name), layer.Visible ? "true" : "false", sb.ToString()));
                        }
                        // The layer text goes after ti is created and before the item is pushed
                        // onto the track; times are total milliseconds.
                        sbItems.Append(string.Format(@"
    ti = new AnimatorTrackItem();
    ti.trackStart = {0};
    ti.trackEnd = {1};
    ti.duration = {2};

{3}

    track.push(ti);

", ti.TrackStart.TotalMilliseconds, ti.TrackEnd.TotalMilliseconds, ti.Duration.TotalMilliseconds, sbLayers.ToString()));
                    } else if (ti is AudioTrackItem) {
                        // An audio item with no file name writes nothing.
                        var audioTrackItem = ti as AudioTrackItem;
                        if (!string.IsNullOrEmpty(audioTrackItem.FileName)) {
                            string audioUrl = audioTrackItem.AudioUrl;
                            resname = Path.GetFileName(audioTrackItem.FileName);
                            var mp3file = TimelineGlobals.GetMediaFullPath(audioTrackItem.FileName);

                            // As with sound events, the item is written only when audio is being
                            // copied or it has its own URL.
                            if (copyaudios || !string.IsNullOrEmpty(audioUrl)) {
                                if (copyaudios) {
                                    var destpath = Path.Combine(audiosSubdir, resname);
                                    if (!File.Exists(destpath)) {
                                        File.Copy(mp3file, destpath);
                                    }
                                    audioUrl = urlAudios + resname;
                                }
                                // Fades use the item duration in milliseconds: 10 seconds with
                                // FadeOutPercent 0.05 gives ti.fadeOut=500.
                                var fadeIn = audioTrackItem.FadeInPercent > 0 ? string.Format("   ti.fadeIn={0};", System.Math.Round(audioTrackItem.Duration.TotalMilliseconds * audioTrackItem.FadeInPercent)) : string.Empty;
                                var fadeOut = audioTrackItem.FadeOutPercent > 0 ? string.Format("   ti.fadeOut={0};", System.Math.Round(audioTrackItem.Duration.TotalMilliseconds * audioTrackItem.FadeOutPercent)) : string.Empty;
                                sbItems.Append(string.Format(@"
    ti = new AudioTrackItem();
    ti.trackStart = {0};
    ti.trackEnd = {1};
    ti.duration = {2};

{3}
{4}
    
    track.push(ti);
    
    this.addpreloadaudio(ti, '{5}', {6});
",
                                ti.TrackStart.TotalMilliseconds, ti.TrackEnd.TotalMilliseconds, ti.Duration.TotalMilliseconds, fadeIn, fadeOut, EncodeJsText(audioUrl),
                                audioTrackItem.Volume*100));
                            }
                        }
                    } else if (ti is GifTrackItem) {
                        // A GIF item passes an empty event text and writes its shape properties
                        // onto ti.gifShape.
                        var gifTrackItem = ti as GifTrackItem;
                        sbItems.Append(string.Format(@"
    ti = new GifTrackItem();
    ti.trackStart = {0};
    ti.trackEnd = {1};
    ti.duration = {2};

{3}

    track.push(ti);

", ti.TrackStart.TotalMilliseconds, ti.TrackEnd.TotalMilliseconds, ti.Duration.TotalMilliseconds, GetGifShapeJsProps(gifTrackItem.ImageShape, string.Empty, "ti.gifShape")));
                    } else if (ti is ImageTrackItem) {
                        // An image item takes the same three-way path as image shapes, but a name
                        // without an extension keeps none, and any skip leaves out the whole item.
                        var imageTrackItem = ti as ImageTrackItem;
                        string urldata = string.Empty;
                        string imageUrl = string.Empty;
                        if (allImagesAsDataUrl || imageTrackItem.ImageShape.AsDataUrl) {
                            bool release = false;
                            var image = imageTrackItem.ImageShape.Image != null ? imageTrackItem.ImageShape.Image : Globals.Preferences.GetImage(imageTrackItem.ImageShape.ImageName, out release);

                            if (image == null) {
                                continue;
                            }

                            urldata = Lorbefen.MediaGis.Core.ImageShape.ToDataUrl(image);
                            if (release) {
                                image.Dispose();
                            }
                            if (string.IsNullOrEmpty(urldata)) {
                                continue;
                            }
                        } else {
                            urldata = "''";
                            if (!copyimages && string.IsNullOrEmpty(imageTrackItem.ImageShape.ImageUrl)) {
                                continue;
                            }
                            imageUrl = imageTrackItem.ImageShape.ImageUrl;
                            if (copyimages) {
                                bool release = false;
                                resname = Path.GetFileName(imageTrackItem.ImageShape.ImageName);
                                var image = imageTrackItem.ImageShape.Image != null ? imageTrackItem.ImageShape.Image : Globals.Preferences.GetImage(imageTrackItem.ImageShape.ImageName, out release);

                                if (image == null) {
                                    continue;
                                }
                                if (string.IsNullOrEmpty(resname)) {
                                    imageCount++;
                                    resname = string.Format("WebImage{0}", imageCount);
                                }
                                var ext = Path.GetExtension(resname);
                                var destpath = Path.Combine(imagesSubdir, Path.ChangeExtension(resname, ext));
                                if (!File.Exists(destpath)) {
                                    image.Save(destpath, ImageFormat.Png);
                                }

                                imageUrl = urlImages + Path.ChangeExtension(resname, ext);
                                if (release) {
                                    image.Dispose();
                                }
                            }
                        }
                        // Thirteen format items are used: transitions and zoom mode go through
                        // ToLowerCamelCase to name script members, transition durations are
                        // written in milliseconds, and the base shape properties are written onto
                        // ti.imageShape.
                        sbItems.Append(string.Format(@"
    ti = new ImageTrackItem();
    ti.trackStart = {0};
    ti.trackEnd = {1};
    ti.duration = {2};
    ti.transStart = Transition.{8};
    ti.transEnd = Transition.{9};
    ti.transDuraStart = {10};
    ti.transDuraEnd = {11};
    ti.zoomMode = ZoomMode.{12};

    ti.imageShape.opacity = {3};
    ti.imageShape.imageUrl = '{4}';
    ti.imageShape.dataUrl = {5};
    ti.imageShape.rotationAngle = {6};

{7}
    
    ti.imageShape.image = new Image();
    this.addpreloadimage(ti.imageShape.image,ti.imageShape.dataUrl,ti.imageShape.imageUrl);

    track.push(ti);

",
            imageTrackItem.TrackStart.TotalMilliseconds, imageTrackItem.TrackEnd.TotalMilliseconds,
            imageTrackItem.Duration.TotalMilliseconds,
            imageTrackItem.ImageShape.Opacity, imageTrackItem.ImageShape.AsDataUrl ? string.Empty : EncodeJsText(imageUrl), urldata, ((Lorbefen.MediaGis.Core.RectangleShape)imageTrackItem.ImageShape).RotationAngle,
            GetShapeBaseJsProps(imageTrackItem.ImageShape, false, "ti.imageShape"),
            MediaGlobals.ToLowerCamelCase(imageTrackItem.TransitionStart.ToString()),
            MediaGlobals.ToLowerCamelCase(imageTrackItem.TransitionEnd.ToString()),
            imageTrackItem.TransitionDurationStart.TotalMilliseconds,
            imageTrackItem.TransitionDurationEnd.TotalMilliseconds,
            MediaGlobals.ToLowerCamelCase(imageTrackItem.ZoomMode.ToString())));
                    } else if (ti is MultilineTextTrackItem) {
                        // Multiline text items become the script TextTrackItem, with their text
                        // properties written onto ti.textShape.
                        var multilineTextTrackItem = ti as MultilineTextTrackItem;
                        var shapeText = multilineTextTrackItem.TextShape;
                        sbItems.Append(string.Format(@"
    ti = new TextTrackItem();
    ti.trackStart = {0};
    ti.trackEnd = {1};
    ti.duration = {2};

{3}

    track.push(ti);

", ti.TrackStart.TotalMilliseconds, ti.TrackEnd.TotalMilliseconds, ti.Duration.TotalMilliseconds, GetTextJsProps(shapeText, grapher, "ti.textShape")));
                    } else if (ti is SubtitlesTrackItem) {
                        // Each subtitle becomes an object literal with start and end in
                        // milliseconds and the escaped dialog in quotes; string.Concat formats the
                        // numbers with the invariant culture that is in effect.
                        var subtitlesTrackItem = ti as SubtitlesTrackItem;
                        var sbSubtitles = new StringBuilder();
                        foreach (var st in subtitlesTrackItem.Subtitles) {
                            sbSubtitles.Append(string.Concat(
            "    ti.subtitles.push({start:", st.Start.TotalMilliseconds, ",end:", st.End.TotalMilliseconds,
            ",dialog:'", WebUtils.EncodeJsString(st.Dialog), "'});", Environment.NewLine));
                        }
                        var shapeSubtitles = subtitlesTrackItem.TextShape;
                        // Subtitle entries are pushed after ti is created and before its text
                        // properties and its push onto the track.
                        sbItems.Append(string.Format(@"
    ti = new SubtitlesTrackItem();
    ti.trackStart = {0};
    ti.trackEnd = {1};
    ti.duration = {2};
    ti.subtitleSelection = SubtitleSelection.{3};
{4}

{5}

    track.push(ti);

", ti.TrackStart.TotalMilliseconds, ti.TrackEnd.TotalMilliseconds, ti.Duration.TotalMilliseconds, MediaGlobals.ToLowerCamelCase(subtitlesTrackItem.SubtitleSelection.ToString()), sbSubtitles.ToString(), GetTextJsProps(shapeSubtitles, grapher, "ti.textShape")));
                    }
                }

                // One block per track: a fresh array, the items in order, then the push onto
                // this.source.tracks.
                tracks.Append(string.Format(@"
    track = [];

{0}

    this.source.tracks.push(track);

", sbItems.ToString()));
            }

            // generamos la inicializacion arranque del source
            var param = new StringBuilder();
            {
                // The poster image is shown only when images are copied and a URL results; in
                // every other case the script just calls drawPlayButton(true).
                string poster = string.Empty;
                // Either a poster file or a poster URL enables the poster logic, but a URL is
                // taken only inside the copy branch.
                if (!string.IsNullOrEmpty(PosterImage) || !string.IsNullOrEmpty(PosterImageUrl)) {
                    string posterUrl = string.Empty;
                    if (copyimages) {
                        posterUrl = PosterImageUrl;
                        if (copyimages) {
                            bool release = false;
                            resname = Path.GetFileName(PosterImage);
                            // If the poster image cannot be loaded, posterUrl keeps
                            // PosterImageUrl.
                            var image = Globals.Preferences.GetImage(PosterImage, out release);

                            if (image != null) {
                                // A poster name without a file part uses the shared numbered
                                // fallback, such as WebImage4.
                                if (string.IsNullOrEmpty(resname)) {
                                    imageCount++;
                                    resname = string.Format("WebImage{0}", imageCount);
                                }
                                var ext = Path.GetExtension(resname);
                                var destpath = Path.Combine(imagesSubdir, Path.ChangeExtension(resname, ext));
                                if (!File.Exists(destpath)) {
                                    image.Save(destpath, ImageFormat.Png);
                                }

                                posterUrl = urlImages + Path.ChangeExtension(resname, ext);
                                if (release) {
                                    image.Dispose();
                                }
                            }
                        }
                    }
                    // The script stores this in self because inside the onload and onerror
                    // handlers this no longer refers to the animator; a loaded poster is drawn
                    // over the whole canvas before the play button.
                    if (!string.IsNullOrEmpty(posterUrl)) {
                        poster += "   var self = this;" + Environment.NewLine;
                        poster += "   this.imgposter = new Image();" + Environment.NewLine;
                        poster += string.Format("   this.imgposter.src='{0}';", EncodeJsText(posterUrl)) + Environment.NewLine;
                        poster += "   this.imgposter.onload=function(){" + Environment.NewLine;
                        poster += "      self.source.canvasctx.drawImage(self.imgposter, 0, 0, self.source.canvas.width, self.source.canvas.height);" + Environment.NewLine;
                        poster += "      self.drawPlayButton();" + Environment.NewLine;
                        poster += "   };" + Environment.NewLine;
                        poster += "   this.imgposter.onerror=function(){" + Environment.NewLine;
                        poster += "      self.drawPlayButton(true);" + Environment.NewLine;
                        poster += "   };" + Environment.NewLine;
                    } else {
                        poster += string.Format("      this.drawPlayButton(true);" + Environment.NewLine);
                    }
                } else {
                    poster += string.Format("      this.drawPlayButton(true);" + Environment.NewLine);
                }

                // Twelve format items fill the startup code: size, back color, total time in
                // milliseconds, frame rate, DPI, aspect flag and composite operation, then the
                // track blocks, an optional replaceurlparms call and the poster code.
                param.Append(string.Format(@"
    this.source = new TracksSource(canvas);
    this.source.width = {0};
    this.source.height = {1};
    this.source.backColor = '{2}';
    this.source.totalTime = {3};
    this.source.frameRate = {4};
    this.source.grapher.preserveAspectRatio = {8};
    this.source.grapher.screenDpiX = {5};
    this.source.grapher.screenDpiY = {6};
    this.source.backCompOp = '{11}';
    
    this.source.resize();

    // crea los tracks
    var track, ti, layer, shape, evt, seqitem, p, imgparticle;

{7}

    {9}
{10}
", Width, Height, MediaGlobals.GetHtml5CanvasColor(BackColor), TotalTime.TotalMilliseconds,
                                           FrameRate,
                                           grapher.DpiX, grapher.DpiY, tracks.ToString(),
                                           preserveAspectRatio ? "true" : "false",
                                           HasCustomerReferences() ? "this.source.replaceurlparms();" : string.Empty,
                                           poster, EncodeJsText(BackgroundCompositeOperation)));
            }

            // generamos el javascript

            resname = "VideoTimeline.Resources.Html5Canvas.BaseAnimator.js";

            // The animator library is loaded by its full resource name.
            var animator = GetScriptResource(resname);
            // Replaced only after all items are processed, so every particle class added during
            // the walk is included.
            animator = animator.Replace("<custparticles>", sbCustomParticles.ToString());
            // The animator library is minified under the same flag as the engine, not the
            // animation flag.
            if (obfuscateengine) {
                var min = new Microsoft.Ajax.Utilities.Minifier();
                var codesettings = new Microsoft.Ajax.Utilities.CodeSettings();
                codesettings.CollapseToLiteral = true;
                codesettings.CombineDuplicateLiterals = true;
                codesettings.OutputMode = OutputMode.SingleLine;
                codesettings.RemoveUnneededCode = true;
                codesettings.StripDebugStatements = true;
                codesettings.MinifyCode = true;
                animator = min.MinifyJavaScript(animator, codesettings);
            }
            ret.Add(animator);

            // Starts the constructor: with the name MyAnim it writes "function MyAnim(canvas) {"
            // and then "MyAnim.baseConstructor.call(this, canvas);"; the doubled braces are
            // string.Format escapes for single ones.
            var animatorFunction = new StringBuilder();
            animatorFunction.Append(string.Format(@"function {0}(canvas) {{{1}    {0}.baseConstructor.call(this, canvas);{1}",
                animatorFunctionName, Environment.NewLine)) ;
            // incorporamos los datos de los trackitems
            animatorFunction.Append(param.ToString());
            // Closes the function body and adds the call that makes the named function extend
            // BaseAnimator.
            animatorFunction.Append(string.Format("{0}}}{0}{0}KevLinDev.extend({1}, BaseAnimator);{0}{0}",
                Environment.NewLine, animatorFunctionName));

            {
                // Only the constructor text is subject to the animation flag.
                var script = animatorFunction.ToString();

                if (obfuscateanimation) {
                    var min = new Microsoft.Ajax.Utilities.Minifier();
                    var codesettings = new Microsoft.Ajax.Utilities.CodeSettings();
                    codesettings.CollapseToLiteral = true;
                    codesettings.CombineDuplicateLiterals = true;
                    codesettings.OutputMode = OutputMode.SingleLine;
                    codesettings.RemoveUnneededCode = true;
                    codesettings.StripDebugStatements = true;
                    codesettings.MinifyCode = true;
                    script = min.MinifyJavaScript(script, codesettings);
                }
                ret.Add(script);
            }

            // The three scripts are returned in the order they were added.
            return ret;
            } finally {
                // Restores the culture saved at the start.
                System.Threading.Thread.CurrentThread.CurrentCulture = userCulture;
            }
        }
    }
}
