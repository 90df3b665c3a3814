/*
 * Prepares a timeline for the browser edition in two ways. ReplaceDynamicInfo walks every track
 * item that is not deleted, resolves bound fields and bracketed tokens through OnSolveExpression
 * or SolveCadExpressions, and picks random transitions where an item asks for them. It writes each
 * changed item back through its storage and records the value it replaced in _RestoreList, keyed
 * by track and Oid. GetBaseJavascriptEngine joins embedded JavaScript resources, in a fixed order,
 * into one StringBuilder. It chooses the transition script by the overlapped flag and adds the
 * particle scripts only when HasParticles() is true. AppendJsFiles and GetScriptResource read
 * those resources line by line and drop // comments, and AppendJsFiles also expands a marker line
 * into canvas drawing code.
 */
using System;
using System.Text;
using Lorbefen.MediaGis.Core;
using System.Linq;
using VideoTimeline.TracksCore;
using VideoTimeline.TrackItems;
using VideoTimeline.Transitions;
using VideoTimeline.FlintSharp;

using VideoTimeline.MediaDraw.Shapes;
using TextShape = Lorbefen.MediaGis.Core.TextShape;
using System.Collections.Generic;
using VideoTimeline.MediaDraw;
using System.IO;
using System.Reflection;

namespace VideoTimeline
{
    // Tracks data-source for browser edition !
    public partial class TracksSource
    {
        /* ReplaceDynamicInfo */

        public void ReplaceDynamicInfo(Grapher grapher)
        {
            // The list is cleared first, so after the call it holds only the entries from this
            // pass, and anything left from an earlier call is dropped.
            _RestoreList.Clear();

            // Tracks are visited from the last index down to zero, so _RestoreList entries end up
            // grouped by track in reverse track order.
            for (int i = Tracks.Count - 1; i >= 0; i--)
            {
                Track track = Tracks[i];

                // The using block disposes the enumerator. Each storage yields one item that is
                // loaded, possibly changed, and written back through that same storage.
                using (TrackItemStorageEnumerator enumerator = track.GetTrackItemStorageEnumerator())
                {
                    foreach (TrackItemStorage trackItemStorage in enumerator)
                    {
                        // Deleted storages are skipped before any loading happens.
                        if (!trackItemStorage.IsDeleted)
                        {
                            TrackItem trackItem = trackItemStorage.LoadTrackItem();
                            // Items that load as null or are disabled stay untouched and get no
                            // restore entry.
                            if (trackItem == null || !trackItem.Enabled)
                                continue;


                            else if (trackItem is AnimatorTrackItem)
                            {
                                AnimatorTrackItem animatorTrackItem = trackItem as AnimatorTrackItem;
                                // The restore entry is built before solving, with an empty
                                // ShapeSavedInfo list. It is passed to SolveCadExpressions
                                // together with the grapher.
                                TrackSavedInfo sInfo = new TrackSavedInfo();
                                sInfo.Track = track;
                                sInfo.Oid = trackItemStorage.Oid;
                                sInfo.SavedData = new List<ShapeSavedInfo>();
                                sInfo.SavedInfoType = SavedInfoType.ShapeSavedInfoList;

                                // The item is written back and the entry kept only when
                                // SolveCadExpressions returns true. On false the entry is
                                // discarded and storage is not touched.
                                if (SolveCadExpressions(animatorTrackItem.Cad, grapher, sInfo))
                                {
                                    trackItemStorage.UpdateTrackItem(trackItem);
                                    _RestoreList.Add(sInfo);
                                }
                            }
                            else if (trackItem is VideoAudioTrackItem)
                            {
                                // Only the first child of the combined item is examined, read as a
                                // VideoTrackItem. The other children's transitions are not changed
                                // here.
                                VideoTrackItem videoTrackItem = ((VideoAudioTrackItem)trackItem).TrackItems[0] as VideoTrackItem;

                                // The current start transition is stored as SavedData before the
                                // random pick overwrites it, so the entry holds the original
                                // value.
                                if (videoTrackItem.ApplyRandomTransitionAtStart)
                                {
                                    // Save
                                    TrackSavedInfo sInfo = new TrackSavedInfo();
                                    sInfo.Track = track;
                                    sInfo.Oid = trackItemStorage.Oid;
                                    sInfo.SavedInfoType = SavedInfoType.TransitionStart;
                                    sInfo.SavedData = videoTrackItem.TransitionStart;
                                    _RestoreList.Add(sInfo);

                                    // min is one above the lowest declared TransEffects value, so
                                    // that lowest value lies outside the requested range, and max
                                    // is the highest declared value. For example, with values
                                    // declared 0 through 10, RandomInt would be called with 1 and
                                    // 10.
                                    var values = Enum.GetValues(typeof(TransEffects));
                                    var min = (int)values.Cast<TransEffects>().Min() + 1;
                                    var max = (int)values.Cast<TransEffects>().Max();


                                    // The int from Utils.RandomInt is cast straight back to
                                    // TransEffects.
                                    videoTrackItem.TransitionStart = (TransEffects)Utils.RandomInt(min, max);

                                    // Replace original with dynamic
                                    trackItemStorage.UpdateTrackItem(trackItem);
                                }

                                // This check is independent of the start check. One item can
                                // therefore get two restore entries with the same Oid, one
                                // TransitionStart and one TransitionEnd, and two UpdateTrackItem
                                // calls.
                                if (videoTrackItem.ApplyRandomTransitionAtEnd)
                                {
                                    // Save
                                    TrackSavedInfo sInfo = new TrackSavedInfo();
                                    sInfo.Track = track;
                                    sInfo.Oid = trackItemStorage.Oid;
                                    sInfo.SavedInfoType = SavedInfoType.TransitionEnd;
                                    sInfo.SavedData = videoTrackItem.TransitionEnd;
                                    _RestoreList.Add(sInfo);

                                    var values = Enum.GetValues(typeof(TransEffects));
                                    var min = (int)values.Cast<TransEffects>().Min() + 1;
                                    var max = (int)values.Cast<TransEffects>().Max();

                                    videoTrackItem.TransitionEnd = (TransEffects)Utils.RandomInt(min, max);

                                    // Replace original with dynamic
                                    trackItemStorage.UpdateTrackItem(trackItem);
                                }
                            }
                            else if (trackItem is ImageTrackItem)
                            {
                                // For an image item, up to three entries can be recorded under one
                                // Oid: Text, TransitionStart and TransitionEnd. Each change is
                                // followed by its own UpdateTrackItem call.
                                ImageTrackItem imageTrackItem = trackItem as ImageTrackItem;
                                MediaImageShape ms = imageTrackItem.ImageShape;

                                // The image name is replaced only when the shape carries a
                                // non-empty field name.
                                if (!string.IsNullOrEmpty(ms.FieldName))
                                {
                                    // newVal starts as the current image name. If the handler
                                    // reports found without assigning a value, the same name is
                                    // written back.
                                    String newVal = ms.ImageName;
                                    Boolean found;
                                    OnSolveExpression(ms.FieldName, ref newVal, out found);
                                    // When found is false, nothing is saved or written, and the
                                    // item keeps its name.
                                    if (found)
                                    {
                                        // Save
                                        TrackSavedInfo sInfo = new TrackSavedInfo();
                                        sInfo.Track = track;
                                        sInfo.Oid = trackItemStorage.Oid;
                                        sInfo.SavedInfoType = SavedInfoType.Text;
                                        // The old image name is saved before it is overwritten, so
                                        // the Text entry holds the value that was in place.
                                        sInfo.SavedData = ms.ImageName;
                                        _RestoreList.Add(sInfo);

                                        // Replace original with dynamic
                                        ms.ImageName = newVal;
                                        trackItemStorage.UpdateTrackItem(trackItem);
                                    }
                                }

                                // The random transition handling matches the video branch and uses
                                // the image item's own flags and values.
                                if (imageTrackItem.ApplyRandomTransitionAtStart)
                                {
                                    // Save
                                    TrackSavedInfo sInfo = new TrackSavedInfo();
                                    sInfo.Track = track;
                                    sInfo.Oid = trackItemStorage.Oid;
                                    sInfo.SavedInfoType = SavedInfoType.TransitionStart;
                                    sInfo.SavedData = imageTrackItem.TransitionStart;
                                    _RestoreList.Add(sInfo);

                                    var values = Enum.GetValues(typeof(TransEffects));
                                    var min = (int)values.Cast<TransEffects>().Min() + 1;
                                    var max = (int)values.Cast<TransEffects>().Max();

                                    imageTrackItem.TransitionStart = (TransEffects)Utils.RandomInt(min, max);

                                    // Replace original with dynamic
                                    trackItemStorage.UpdateTrackItem(trackItem);

                                }

                                if (imageTrackItem.ApplyRandomTransitionAtEnd)
                                {
                                    // Save
                                    TrackSavedInfo sInfo = new TrackSavedInfo();
                                    sInfo.Track = track;
                                    sInfo.Oid = trackItemStorage.Oid;
                                    sInfo.SavedInfoType = SavedInfoType.TransitionEnd;
                                    sInfo.SavedData = imageTrackItem.TransitionEnd;
                                    _RestoreList.Add(sInfo);

                                    var values = Enum.GetValues(typeof(TransEffects));
                                    var min = (int)values.Cast<TransEffects>().Min() + 1;
                                    var max = (int)values.Cast<TransEffects>().Max();


                                    imageTrackItem.TransitionEnd = (TransEffects)Utils.RandomInt(min, max);

                                    // Replace original with dynamic
                                    trackItemStorage.UpdateTrackItem(trackItem);

                                }
                            }
                            else if (trackItem is AudioTrackItem)
                            {
                                AudioTrackItem audioTrackItem = trackItem as AudioTrackItem;
                                // Audio items follow the image-name pattern, but the bound field
                                // replaces FileName.
                                if (!String.IsNullOrEmpty(audioTrackItem.FieldName))
                                {
                                    // newVal starts as the current file name, so a found result
                                    // with no assignment leaves the name unchanged.
                                    String newVal = audioTrackItem.FileName;
                                    Boolean found;
                                    OnSolveExpression(audioTrackItem.FieldName, ref newVal, out found);
                                    if (found)
                                    {
                                        // Save
                                        TrackSavedInfo sInfo = new TrackSavedInfo();
                                        sInfo.Track = track;
                                        sInfo.Oid = trackItemStorage.Oid;
                                        sInfo.SavedInfoType = SavedInfoType.Text;
                                        // The old file name is saved before the replacement below.
                                        sInfo.SavedData = audioTrackItem.FileName;
                                        _RestoreList.Add(sInfo);


                                        audioTrackItem.FileName = newVal;
                                        trackItemStorage.UpdateTrackItem(trackItem);
                                    }
                                }
                            }
                            else if (trackItem is MultilineTextTrackItem)
                            {
                                MediaTextExShape ms = ((MultilineTextTrackItem)trackItem).TextShape;
                                // A non-empty BindingText is the template to expand; otherwise the
                                // shape's current Text is used. Either way, the restore entry
                                // saves Text, not BindingText.
                                String val = (!String.IsNullOrEmpty(ms.BindingText)) ? ms.BindingText : ((TextShape)ms).Text;
                                String orgVal = val;
                                Boolean valReplaced = false;
                                // The text is scanned for [ ... ] pairs, and each pair, brackets
                                // included, is offered to OnSolveExpression as one token. With no
                                // [ the loop never runs and nothing changes.
                                Int32 i1 = orgVal.IndexOf("[");
                                while (i1 >= 0)
                                {
                                    // The search for ] starts after the [. An unmatched [ with no
                                    // later ] ends the scan and leaves the rest of the text as it
                                    // is.
                                    Int32 i2 = orgVal.IndexOf("]", i1 + 1);
                                    if (i2 < 0)
                                        break;

                                    // For 'Hi [Name]!' the [ is at 3 and the ] at 8, so
                                    // Substring(3, 6) gives '[Name]'. That token is passed as is,
                                    // brackets included.
                                    string token = orgVal.Substring(i1, i2 - i1 + 1);
                                    String newVal = token;
                                    Boolean found;
                                    OnSolveExpression(token, ref newVal, out found);
                                    if (found)
                                    {
                                        // Replace swaps every occurrence in val, while the scan
                                        // runs over the unchanged orgVal. Inserted values are
                                        // therefore never rescanned, and a repeated token is
                                        // solved again with no further effect on val.
                                        val = val.Replace(token, newVal);
                                        valReplaced = true;
                                    }
                                    // The next search starts after the closing bracket, so '[a[b]'
                                    // yields the single token '[a[b]'.
                                    i1 = orgVal.IndexOf("[", i2 + 1);
                                };
                                // A restore entry and write-back happen only if at least one token
                                // was found.
                                if (valReplaced)
                                {
                                    // Save
                                    TrackSavedInfo sInfo = new TrackSavedInfo();
                                    sInfo.Track = track;
                                    sInfo.Oid = trackItemStorage.Oid;
                                    sInfo.SavedInfoType = SavedInfoType.Text;
                                    // The saved value is the shape's Text as it was before this
                                    // pass. It is read through the TextShape cast used for the
                                    // assignment below.
                                    sInfo.SavedData = ((TextShape)ms).Text;
                                    _RestoreList.Add(sInfo);

                                    // Replace original with dynamic
                                    ms.AdjustSize(grapher, val);
                                    ((TextShape)ms).Text = val;
                                    // AdjustSize receives the grapher and the new text before Text
                                    // is set. The item is written back only after both changes.
                                    trackItemStorage.UpdateTrackItem(trackItem);
                                }
                            }
                            else if (trackItem is SubtitlesTrackItem)
                            {
                                // modified lets the storage be written once after the loop.
                                // origCollectionSaved limits the whole subtitle list to a single
                                // snapshot entry.
                                Boolean modified = false;
                                Boolean origCollectionSaved = false;
                                foreach (Subtitle subt in ((SubtitlesTrackItem)trackItem).Subtitles)
                                {
                                    // Each dialog is expanded with the same bracket-token scan as
                                    // the multiline text item.
                                    string val = subt.Dialog;
                                    String orgVal = val;
                                    Boolean valReplaced = false;
                                    Int32 i1 = orgVal.IndexOf("[");
                                    while (i1 >= 0)
                                    {
                                        Int32 i2 = orgVal.IndexOf("]", i1 + 1);
                                        if (i2 < 0)
                                            break;

                                        string token = orgVal.Substring(i1, i2 - i1 + 1);
                                        String newVal = token;
                                        Boolean found;
                                        OnSolveExpression(token, ref newVal, out found);
                                        if (found)
                                        {
                                            val = val.Replace(token, newVal);
                                            valReplaced = true;
                                        }
                                        i1 = orgVal.IndexOf("[", i2 + 1);
                                    };

                                    // Replace original with dynamic
                                    if (valReplaced)
                                    {
                                        // The snapshot is taken at the first dialog that changes,
                                        // before that dialog is overwritten. Earlier dialogs had
                                        // no replacements, so the copy holds every original
                                        // dialog.
                                        if (!origCollectionSaved)
                                        {
                                            origCollectionSaved = true;

                                            // Save
                                            TrackSavedInfo sInfo = new TrackSavedInfo();
                                            sInfo.Track = track;
                                            sInfo.Oid = trackItemStorage.Oid;
                                            sInfo.SavedInfoType = SavedInfoType.Subtitles;
                                            // A new Subtitles collection receives fresh Subtitle
                                            // objects copied field by field (Start, End, Dialog).
                                            // The copies stay independent of the edits made to the
                                            // live subtitles afterwards.
                                            Subtitles subts = new Subtitles();
                                            sInfo.SavedData = subts;
                                            foreach (Subtitle sb in ((SubtitlesTrackItem)trackItem).Subtitles)
                                            {
                                                Subtitle tmpSb = new Subtitle();
                                                tmpSb.Start = sb.Start;
                                                tmpSb.End = sb.End;
                                                tmpSb.Dialog = sb.Dialog;
                                                subts.Add(tmpSb);
                                            }
                                            _RestoreList.Add(sInfo);
                                        }
                                        // The live subtitle gets its expanded dialog after the
                                        // snapshot step.
                                        subt.Dialog = val;
                                        modified = true;
                                    }
                                }
                                // Storage is written once per subtitles item, after all dialogs
                                // have been processed.
                                if (modified)
                                {
                                    trackItemStorage.UpdateTrackItem(trackItem);
                                }
                            }
                            else if (trackItem is TextToSpeechTrackItem)
                            {
                                TextToSpeechTrackItem tt = (TextToSpeechTrackItem)trackItem;
                                // Same expansion as the multiline text item: BindingText if set,
                                // else Text. The restore entry saves Text.
                                String val = (!String.IsNullOrEmpty(tt.BindingText)) ? tt.BindingText : tt.Text;
                                String orgVal = val;
                                Boolean valReplaced = false;
                                // The bracket scan here works exactly like the one for multiline
                                // text, over the unchanged orgVal.
                                Int32 i1 = orgVal.IndexOf("[");
                                while (i1 >= 0)
                                {
                                    Int32 i2 = orgVal.IndexOf("]", i1 + 1);
                                    if (i2 < 0)
                                        break;

                                    string token = orgVal.Substring(i1, i2 - i1 + 1);
                                    String newVal = token;
                                    Boolean found;
                                    OnSolveExpression(token, ref newVal, out found);
                                    if (found)
                                    {
                                        val = val.Replace(token, newVal);
                                        valReplaced = true;
                                    }
                                    i1 = orgVal.IndexOf("[", i2 + 1);
                                };
                                if (valReplaced)
                                {
                                    // Save
                                    TrackSavedInfo sInfo = new TrackSavedInfo();
                                    sInfo.Track = track;
                                    sInfo.Oid = trackItemStorage.Oid;
                                    sInfo.SavedInfoType = SavedInfoType.Text;
                                    // The old Text is saved before the expanded value replaces it.
                                    sInfo.SavedData = tt.Text;
                                    _RestoreList.Add(sInfo);

                                    // Replace original with dynamic
                                    tt.Text = val;
                                    // Only Text is replaced; BindingText stays as it was.
                                    trackItemStorage.UpdateTrackItem(trackItem);
                                }
                            }
                        }
                    }
                }
            }            
        }
        /* GetBaseJavascriptEngine */

        public StringBuilder GetBaseJavascriptEngine(Boolean overlapped)
        {
            // Resource names are built by appending dot-separated segments to this prefix, for
            // example prefix + '.Shapes.BaseShape.js'.
            String nsp = typeof(TracksSource).Namespace + ".Resources.Html5Canvas";

            // The array order is the order the scripts appear in the output. The general helpers
            // come first, then shapes, events and track items, and TracksSource.js comes last.
            String[] basefiles = new String[]{
                nsp + ".buzz.buzz.js",
                nsp + ".Base.js",
                nsp + ".Point.js",
                nsp + ".Bounds.js",
                nsp + ".Rectangle.js",
                nsp + ".Size.js",
                nsp + ".BezierPoint.js",
                nsp + ".BitmapFilter.js",
                nsp + ".PenStyle.js",
                nsp + ".GradParams.js",
                nsp + ".QuickGradParams.js",
                nsp + ".BrushStyle.js",
                nsp + ".FontStyle.js",
                nsp + ".GalleryItem.js",
                nsp + ".MatrixReal.js",
                nsp + ".Grapher.js",
                nsp + ".Layer.js",
                nsp + ".TextDropShadow.js",
                nsp + ".TextGlow.js",
                nsp + ".Vector.js",
                nsp + ".Cad.js",
                nsp + ".Globals.js",
                nsp + ".Spectroscope.js",
                // Shapes
                nsp + ".Shapes.BaseShape.js",
                nsp + ".Shapes.OpenedShape.js",
                nsp + ".Shapes.ClosedShape.js",
                nsp + ".Shapes.TextShape.js",
                nsp + ".Shapes.PolylineShape.js",
                nsp + ".Shapes.PolygonShape.js",
                nsp + ".Shapes.AnimationPathShape.js",
                nsp + ".Shapes.RectangleShape.js",
                nsp + ".Shapes.AnimatorShape.js",
                nsp + ".Shapes.ArcShape.js",
                nsp + ".Shapes.AreaGuideShape.js",
                nsp + ".Shapes.EllipseShape.js",
                nsp + ".Shapes.EllipseGuideShape.js",
                nsp + ".Shapes.ImageShape.js",
                nsp + ".Shapes.ImageWarpShape.js",
                nsp + ".Shapes.GifShape.js",
                nsp + ".Shapes.PolygonGuideShape.js",
                nsp + ".Shapes.PolylineGuideShape.js",
                nsp + ".Shapes.SplineShape.js",
                // Events
                nsp + ".Events.EventBase.js",
                nsp + ".Events.EventAnimate.js",
                nsp + ".Events.EventClipRegion.js",
                nsp + ".Events.EventChangeProperty.js",
                nsp + ".Events.EventHide.js",
                nsp + ".Events.EventHideLayer.js",
                nsp + ".Events.EventMove.js",
                nsp + ".Events.EventMoveToLayer.js",
                nsp + ".Events.EventRotate.js",
                nsp + ".Events.EventScale.js",
                nsp + ".Events.EventShow.js",
                nsp + ".Events.EventShowLayer.js",
                nsp + ".Events.EventTransformToAreaGuide.js",
                nsp + ".Events.EventTransformToPolygonGuide.js",
                nsp + ".Events.EventTypewriterText.js",
                nsp + ".Events.EventZoomSequence.js",
                nsp + ".Events.EventParticles.js",
                // Track items
                nsp + ".TrackItems.BaseTrackItem.js",
                nsp + ".TrackItems.AnimatorTrackItem.js",
                nsp + ".TrackItems.AudioTrackItem.js",
                nsp + ".TrackItems.GifTrackItem.js",
                nsp + ".TrackItems.ImageTrackItem.js",
                nsp + ".TrackItems.SubtitlesTrackItem.js",
                nsp + ".TrackItems.TextTrackItem.js",
                nsp + ".TrackItems.VideoTrackItem.js",
                nsp + ".TracksSource.js"
            };

            // overlapped chooses between the full transition script and an empty variant, and
            // exactly one of the two is emitted.
            String[] transitions = overlapped ? new String[]{
                nsp + ".TrackItems.TransitionEffects.js"
            } : new String[]{
                nsp + ".TrackItems.TransitionEffectsEmpty.js"
            };

            // The image filter scripts are always included, whatever the other flags.
            String[] imagefilters = new String[]{
                nsp + ".ImageFilters.MotionBlurParams.js",
                nsp + ".ImageFilters.ChromaKeyParams.js"
            };

            String[] particles;

            // The particle scripts are included only when HasParticles() reports true.
            if (HasParticles())
            {
                particles = new String[]{
                    nsp + ".Particles.Actions.Accelerate.js",
                    nsp + ".Particles.Actions.Age.js",
                    nsp + ".Particles.Actions.AntiGravity.js",
                    nsp + ".Particles.Actions.ApproachNeighbours.js",
                    nsp + ".Particles.Actions.BoundingBox.js",
                    nsp + ".Particles.Actions.Collide.js",
                    nsp + ".Particles.Actions.ColorChange.js",
                    nsp + ".Particles.Actions.ColorRotate.js",
                    nsp + ".Particles.Actions.DeathOffScreen.js",
                    nsp + ".Particles.Actions.DeathSpeed.js",
                    nsp + ".Particles.Actions.DeathZone.js",
                    nsp + ".Particles.Actions.Explosion.js",
                    nsp + ".Particles.Actions.Fade.js",
                    nsp + ".Particles.Actions.Friction.js",
                    nsp + ".Particles.Actions.GravityWell.js",
                    nsp + ".Particles.Actions.Jet.js",
                    nsp + ".Particles.Actions.LinearDrag.js",
                    nsp + ".Particles.Actions.MatchRotateVelocity.js",
                    nsp + ".Particles.Actions.MatchVelocity.js",
                    nsp + ".Particles.Actions.MinimumDistance.js",
                    nsp + ".Particles.Actions.MouseAntiGravity.js",
                    nsp + ".Particles.Actions.MouseGravity.js",
                    nsp + ".Particles.Actions.Move.js",
                    nsp + ".Particles.Actions.MutualGravity.js",
                    nsp + ".Particles.Actions.ParticleAction.js",
                    nsp + ".Particles.Actions.QuadraticDrag.js",
                    nsp + ".Particles.Actions.RandomDrift.js",
                    nsp + ".Particles.Actions.Rotate.js",
                    nsp + ".Particles.Actions.RotateToDirection.js",
                    nsp + ".Particles.Actions.RotationalFriction.js",
                    nsp + ".Particles.Actions.RotationalLinearDrag.js",
                    nsp + ".Particles.Actions.RotationalQuadraticDrag.js",
                    nsp + ".Particles.Actions.Scale.js",
                    nsp + ".Particles.Actions.SpeedLimit.js",
                    nsp + ".Particles.Actions.TargetColor.js",
                    nsp + ".Particles.Actions.TargetRotateVelocity.js",
                    nsp + ".Particles.Actions.TargetScale.js",
                    nsp + ".Particles.Actions.TargetVelocity.js",
                    nsp + ".Particles.Actions.TurnAwayFromMouse.js",
                    nsp + ".Particles.Actions.TurnTowardsMouse.js",
                    nsp + ".Particles.Actions.TurnTowardsPoint.js",
                    nsp + ".Particles.Actions.TweenPosition.js",
                    nsp + ".Particles.Actions.TweenToZone.js",
                    nsp + ".Particles.Actions.ZonedAction.js",
                    nsp + ".Particles.Activities.Activity.js",
                    nsp + ".Particles.Activities.FollowMouse.js",
                    nsp + ".Particles.Activities.MoveEmitter.js",
                    nsp + ".Particles.Activities.RotateEmitter.js",
                    nsp + ".Particles.Activities.UpdateOnFrame.js",
                    nsp + ".Particles.Counters.Blast.js",
                    nsp + ".Particles.Counters.PerformanceAdjusted.js",
                    nsp + ".Particles.Counters.Pulse.js",
                    nsp + ".Particles.Counters.SineCounter.js",
                    nsp + ".Particles.Counters.Steady.js",
                    nsp + ".Particles.Counters.TimePeriod.js",
                    nsp + ".Particles.Counters.ZeroCounter.js",
                    nsp + ".Particles.Counters.ImageCounter.js",
                    nsp + ".Particles.Easing.Back.js",
                    nsp + ".Particles.Easing.Bounce.js",
                    nsp + ".Particles.Easing.Circular.js",
                    nsp + ".Particles.Easing.Cubic.js",
                    nsp + ".Particles.Easing.EasingFunction.js",
                    nsp + ".Particles.Easing.Elastic.js",
                    nsp + ".Particles.Easing.Exponential.js",
                    nsp + ".Particles.Easing.Linear.js",
                    nsp + ".Particles.Easing.Quadratic.js",
                    nsp + ".Particles.Easing.Quartic.js",
                    nsp + ".Particles.Easing.Quintic.js",
                    nsp + ".Particles.Easing.Sine.js",
                    nsp + ".Particles.Emitters.Emitter.js",
                    nsp + ".Particles.EnergyEasing.EnergyBack.js",
                    nsp + ".Particles.EnergyEasing.EnergyEasingFunction.js",
                    nsp + ".Particles.EnergyEasing.EnergyBounce.js",
                    nsp + ".Particles.EnergyEasing.EnergyCircular.js",
                    nsp + ".Particles.EnergyEasing.EnergyCubic.js",
                    nsp + ".Particles.EnergyEasing.EnergyElastic.js",
                    nsp + ".Particles.EnergyEasing.EnergyExponential.js",
                    nsp + ".Particles.EnergyEasing.EnergyLinear.js",
                    nsp + ".Particles.EnergyEasing.EnergyQuadratic.js",
                    nsp + ".Particles.EnergyEasing.EnergyQuartic.js",
                    nsp + ".Particles.EnergyEasing.EnergyQuintic.js",
                    nsp + ".Particles.EnergyEasing.EnergySine.js",
                    nsp + ".Particles.Initializers.AlphaInit.js",
                    nsp + ".Particles.Initializers.ColorInit.js",
                    nsp + ".Particles.Initializers.ColorRotateInit.js",
                    nsp + ".Particles.Initializers.Initializer.js",
                    nsp + ".Particles.Initializers.Lifetime.js",
                    nsp + ".Particles.Initializers.Position.js",
                    nsp + ".Particles.Initializers.PositionAbsolute.js",
                    nsp + ".Particles.Initializers.RotateVelocity.js",
                    nsp + ".Particles.Initializers.Rotation.js",
                    nsp + ".Particles.Initializers.Rotation.js",
                    nsp + ".Particles.Initializers.ScaleInit.js",
                    nsp + ".Particles.Initializers.Velocity.js",
                    nsp + ".Particles.Counters.Blast.js",
                    nsp + ".Particles.Counters.PerformanceAdjusted.js",
                    nsp + ".Particles.Counters.Pulse.js",
                    nsp + ".Particles.Counters.SineCounter.js",
                    nsp + ".Particles.Counters.Steady.js",
                    nsp + ".Particles.Counters.TimePeriod.js",
                    nsp + ".Particles.Counters.ZeroCounter.js",
                    nsp + ".Particles.Particles.Particle.js",
                    nsp + ".Particles.Particles.ParticleCreator.js",
                    nsp + ".Particles.Renderer.js",
                    nsp + ".Particles.Utils.js",
                    nsp + ".Particles.Zones.BitmapDataZone.js",
                    nsp + ".Particles.Zones.DiscSectorZone.js",
                    nsp + ".Particles.Zones.DiscZone.js",
                    nsp + ".Particles.Zones.LinearRectangleZone.js",
                    nsp + ".Particles.Zones.LineZone.js",
                    nsp + ".Particles.Zones.MultiZone.js",
                    nsp + ".Particles.Zones.PointZone.js",
                    nsp + ".Particles.Zones.RectangleZone.js"
                };
            }

            else
            {
                // An empty array marks the no-particles case for the length check below.
                particles = new String[0];
            }

            // Sections are appended in a fixed order: base, transitions, image filters, then
            // particles.
            StringBuilder sb = new StringBuilder();
            AppendJsFiles(basefiles, sb);
            AppendJsFiles(transitions, sb);
            AppendJsFiles(imagefilters, sb);
            // AppendJsFiles appends nothing for an empty array, so this check only skips a call
            // with no effect.
            if (particles.Length > 0)
                AppendJsFiles(particles, sb);

            // The result is returned as a builder rather than a string, so a caller can keep
            // appending to it.
            return sb;
        }
        /// <summary>
        /// Reads each named embedded resource from this assembly and appends it to sb with //
        /// comments removed. A name with no matching resource is skipped without error.
        /// </summary>
        private void AppendJsFiles(String[] names, StringBuilder sb)
        {
            System.Reflection.Assembly a = typeof(TracksSource).Assembly;

            foreach (String resfilename in names)
            {
                // GetManifestResourceStream returns null when the assembly has no resource by that
                // name, which the check below handles.
                Stream s = a.GetManifestResourceStream(resfilename);
                if (s != null)
                {
                    StreamReader sr = new StreamReader(s);
                    String ln;
                    Int32 p;
                    while ((ln = sr.ReadLine()) != null)
                    {
                        // The marker is detected ignoring case. Only the marker text is swapped
                        // for the generated block, and any text around it on the line stays.
                        if (ln.IndexOf("//<watermark>", StringComparison.CurrentCultureIgnoreCase) >= 0)
                        {
                            StringBuilder ssb = new StringBuilder();
                            // The injected code saves the context, draws one string right-aligned
                            // near the bottom-right corner and another left-aligned near the
                            // top-left, then restores the context. The vertical offset is
                            // Math.floor(12 * 96 / 72.0) + 2: 12 points at 96 per 72 gives 16
                            // pixels, plus 2, so 18.
                            ssb.Append(String.Format(@"
    this.ctx.save();
    this.ctx.textBaseLine = 'bottom';
    this.ctx.textAlign = 'right';
    this.ctx.font = 'bold 12px Arial';
    this.ctx.fillStyle = 'rgba(255,255,255,0.8)';
    this.ctx.fillText('{0}', this.canvas.width-2, this.canvas.height-(Math.floor(12 * 96 / 72.0)+2));
    this.ctx.textBaseLine = 'top';
    this.ctx.textAlign = 'left';
    this.ctx.fillText('{1}',2,Math.floor(12 * 96 / 72.0)+2);
    this.ctx.restore();
",
                                WebUtils.EncodeJsString("visit us: www.canvas-tools.example", true),
                                WebUtils.EncodeJsString("Canvas Animator Studio Evaluation Version", true)

                            ));
                            // Both strings pass through WebUtils.EncodeJsString before
                            // String.Format places them in the single-quoted literals at {0} and
                            // {1}.
                            ln = ln.Replace("//<watermark>", ssb.ToString());
                        }
                        // Stripping cuts at the first // on the line. For example, '  x = 1; // n'
                        // becomes 'x = 1;', and '   // note' trims to empty and is dropped.
                        if ((p = ln.IndexOf("//")) >= 0)
                        {
                            // p can only be 0 here, which means the line starts with //, so the
                            // whole line is dropped.
                            if (p <= 0)
                                continue;
                            ln = ln.Substring(0, p).Trim();
                            if (String.IsNullOrEmpty(ln))
                                continue;
                        }

                        // Lines with no // are appended exactly as read, leading spaces included.
                        sb.Append((ln + Environment.NewLine));
                    }
                    // Two extra line breaks separate each file's content from the next.
                    sb.Append(Environment.NewLine + Environment.NewLine);
                    // Both the stream and the reader are closed once the file has been read.
                    s.Close();
                    sr.Close();
                }
            }
        }
        /// <summary>
        /// Returns one embedded resource as a string, with the same // stripping as AppendJsFiles
        /// but no marker expansion. An unknown name gives an empty string.
        /// </summary>
        private String GetScriptResource(String resname)
        {
            System.Reflection.Assembly a = typeof(TracksSource).Assembly;
            Stream s = a.GetManifestResourceStream(resname);
            // A missing resource returns early, so no reader is created.
            if (s == null)
                return String.Empty;

            StreamReader sr = new StreamReader(s);
            String ln;
            Int32 p;
            StringBuilder sb = new StringBuilder();
            while ((ln = sr.ReadLine()) != null)
            {
                // As in AppendJsFiles, a line starting with // is dropped, and a later // cuts the
                // line to its trimmed prefix, which is dropped if empty.
                if ((p = ln.IndexOf("//")) >= 0)
                {
                    if (p <= 0)
                        continue;
                    ln = ln.Substring(0, p).Trim();
                    if (String.IsNullOrEmpty(ln))
                        continue;
                }

                sb.Append((ln + Environment.NewLine));
            }
            // Only a single trailing line break is added here, where AppendJsFiles adds two per
            // file.
            sb.Append(Environment.NewLine);
            s.Close();
            sr.Close();

            return sb.ToString();
        }
    }
}
