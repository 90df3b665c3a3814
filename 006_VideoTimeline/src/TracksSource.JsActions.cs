/*
 * Turns particle action descriptions into JavaScript source that builds the matching action
 * objects, and copies embedded JavaScript resources into a shared buffer at most once per key.
 * CreateJsAction picks a case from the action's id and casts act to that case's info type.
 * Positions are converted from real-world to drawing coordinates through the grapher, and named
 * area guides are resolved through the data source. Each case writes one statement that assigns a
 * new action object to the given variable name. Zone-based actions first emit zone code through
 * CreateJsZone, and ZonedAction calls CreateJsAction again for its inner action.
 * AddJsCustomParticles reads an embedded resource, drops comment text and records the key so that
 * a later call with the same key adds nothing.
 */
using Lorbefen.MediaGis.Core;
using System;
using System.Collections.Generic;
using System.Text;
using System.Globalization;
using VideoTimeline.MediaDraw;
using VideoTimeline.MediaDraw.Shapes;
using System.Web.Script.Serialization;
using System.IO;
using System.Drawing;
using VideoTimeline.FlintSharp.Actions;
using VideoTimeline.MediaDraw.CustomParticles;
using VideoTimeline.FlintSharp.Zones;
using VideoTimeline.MediaDraw.EventsDef;
using Actions = VideoTimeline.FlintSharp.Actions;
using AForge.Imaging.Filters;
using AForge.Imaging;
using System.Drawing.Imaging;
using System.Reflection;

namespace VideoTimeline
{
    public partial class TracksSource
    {
        #region create js actions

        /// <summary>
        /// Replaces the contents of sb with the JavaScript for one action; a caller that needs
        /// several actions must copy sb out between calls. An id with no matching case, or a case
        /// whose condition fails, leaves sb empty, so the variable named by varactionname is never
        /// assigned. custParticlesAnimationPath is written only by the two turn-towards/away cases,
        /// and only when ecp has no such action yet; in every other case it keeps the caller's
        /// value.
        /// </summary>
        public void CreateJsAction(EventCustomParticles ecp, Grapher grapher,  DataSource ds, ActionInfo act, StringBuilder sb, string varactionname, ref string custParticlesAnimationPath)
        {
            // Each case uses only its own info variable, while p, p1, bshape, ly, selmod and rectf
            // are reused by several cases and hold no value across cases.
            AccelerateInfo accelerateInfo;
            AgeInfo ageInfo;
            AntiGravityInfo antiGravityInfo;
            ApproachNeighboursInfo approachNeighboursInfo;
            BoundingBoxInfo boundingBoxInfo;
            CollideInfo collideInfo;
            ColorChangeInfo colorChangeInfo;
            ColorRotateInfo colorRotateInfo;
            DeathOffScreenInfo deathOffScreenInfo;
            DeathSpeedInfo deathSpeedInfo;
            DeathZoneInfo deathZoneInfo;
            ExplosionInfo explosionInfo;
            FrictionInfo frictionInfo;
            GravityWellInfo gravityWellInfo;
            FadeInfo fadeInfo;
            JetInfo jetInfo;
            LinearDragInfo linearDragInfo;
            MatchRotateVelocityInfo matchRotateVelocityInfo;
            MatchVelocityInfo matchVelocityInfo;
            MinimumDistanceInfo minimumDistanceInfo;
            MouseAntiGravityInfo mouseAntiGravityInfo;
            MouseGravityInfo mouseGravityInfo;
            MutualGravityInfo mutualGravityInfo;
            QuadraticDragInfo quadraticDragInfo;
            RandomDriftInfo randomDriftInfo;
            RotationalFrictionInfo rotationalFrictionInfo;
            RotationalLinearDragInfo rotationalLinearDragInfo;
            RotationalQuadraticDragInfo rotationalQuadraticDragInfo;
            ScaleInfo scaleInfo;
            SpeedLimitInfo speedLimitInfo;
            TargetColorInfo targetColorInfo;
            TargetRotateVelocityInfo targetRotateVelocityInfo;
            TargetScaleInfo targetScaleInfo;
            TargetVelocityInfo targetVelocityInfo;
            TurnAwayFromAnimationPathInfo turnAwayFromInfo;
            TurnTowardsAnimationPathInfo turnTowardsInfo;
            TurnTowardsPointInfo turnTowardsPointInfo;
            TweenPositionInfo tweenPositionInfo;
            TweenToZoneInfo tweenToZoneInfo;
            ZonedActionInfo zonedActionInfo;
            PointF p;
            PointF p1;
            BaseShape bshape;
            Layer ly;
            int selmod;
            RectangleF rectf;
            // Separate builders for nested output: the recursive call for ZonedAction clears
            // whatever builder it gets as sb, so it must get sbaction and not the caller's sb.
            StringBuilder sbaction = new StringBuilder();
            StringBuilder sbzone = new StringBuilder();

            // Every cast below relies on this id agreeing with the runtime type of act; a mismatch
            // ends in an InvalidCastException at the cast.
            ActionId id = CustomParticleUtils.GetActionId(act);
            // Clearing sb here means anything the caller left in it is lost.
            sb.Length = 0;
            switch(id)
            {
                case ActionId.Accelerate:
                    accelerateInfo = (AccelerateInfo)act;
                    // Values are formatted with the invariant culture, so a culture that uses a
                    // decimal comma cannot change the JS argument counts.
                    sb.AppendLine(string.Format(CultureInfo.InvariantCulture,
                    @"
        {2}=new Accelerate({0},{1});
",
                    accelerateInfo.AccelerationX, accelerateInfo.AccelerationY, varactionname));
                    break;
                case ActionId.Age:
                    ageInfo = (AgeInfo)act;
                    // The ease enum names pass through MediaGlobals.ToLowerCamelCase before they
                    // are written after EaseCategory. and EaseType., so the JavaScript side
                    // receives member names in that form.
                    sb.AppendLine(string.Format(
                    @"
        {2}=new Age(EaseCategory.{0},EaseType.{1});
",
                    MediaGlobals.ToLowerCamelCase(ageInfo.EaseCategory.ToString()),
                    MediaGlobals.ToLowerCamelCase(ageInfo.EaseType.ToString()),
                    varactionname)
                    );
                    break;
                 case ActionId.AntiGravity:
                    antiGravityInfo = (AntiGravityInfo)act;
                    // The point is mapped to drawing coordinates by grapher.RealToPointF, while
                    // Power and Epsilon are written unchanged; the JS argument order is power, x,
                    // y, epsilon.
                    p = grapher.RealToPointF(antiGravityInfo.Point);

                    sb.AppendLine(string.Format(
                    @"
        {4}=new AntiGravity({0},{1},{2},{3});
",
                    antiGravityInfo.Power, p.X, p.Y, antiGravityInfo.Epsilon, varactionname)
                    );
                    break;
                case ActionId.ApproachNeighbours:
                    approachNeighboursInfo = (ApproachNeighboursInfo)act;
                    sb.AppendLine(string.Format(
                    @"
        {2}=new ApproachNeighbours({0},{1});
",
                    approachNeighboursInfo.MaxDistance, approachNeighboursInfo.Acceleration, varactionname)
                    );
                    break;
                case ActionId.BoundingBox:
                    boundingBoxInfo = (BoundingBoxInfo)act;
                    // With no area guide name this case emits nothing, so no bounding box
                    // statement exists for this action.
                    if (!string.IsNullOrEmpty(boundingBoxInfo.AreaGuide))
                    {
                        // Only the shape is used; the layer and selection mode outputs are
                        // required by the call's signature and then ignored.
                        bshape = ds.FindShapeByName(boundingBoxInfo.AreaGuide, out ly, out selmod);
                        // A missing shape and a shape of another type both raise the same
                        // ArgumentException, which carries the requested name and ends the whole
                        // generation.
                        if (bshape == null || !(bshape is MediaAreaGuideShape))
                        {
                            throw new System.ArgumentException(string.Format("Shape not found or incorrect type (use only area guide shape) {0}", boundingBoxInfo.AreaGuide));
                        }
                        // The guide's bounds are converted as a rectangle and written as left,
                        // top, right, bottom, not as x, y, width, height.
                        rectf = grapher.RealToRectF(bshape.Bounds);
                        sb.AppendLine(string.Format(
                        @"
        {4}=new BoundingBox({0},{1},{2},{3});
",
                        rectf.Left, rectf.Top, rectf.Right, rectf.Bottom, varactionname)
                        );
                        
                    }
                    break;
                case ActionId.Collide:
                    collideInfo = (CollideInfo)act;
                    sb.AppendLine(string.Format(
                        @"
        {2}=new Collide({0},{1});
",
                        collideInfo.Radius,collideInfo.Bounce,varactionname)
                        );
                    break;
                case ActionId.ColorChange:
                    colorChangeInfo = (ColorChangeInfo)act;
                    sb.AppendLine(string.Format(
                        @"
        {2}=new ColorChange({0},{1});
",
                        colorChangeInfo.StartColor, colorChangeInfo.EndColor, varactionname)
                        );
                    break;
                case ActionId.ColorRotate:
                    colorRotateInfo = (ColorRotateInfo)act;
                    sb.AppendLine(string.Format(
                        @"
        {2}=new ColorRotate({0},{1});
",
                        colorRotateInfo.IntensityStart, colorRotateInfo.IntensityEnd, varactionname)
                        );
                   break;
                 case ActionId.DeathOffScreen:
                    deathOffScreenInfo = (DeathOffScreenInfo)act;
                    sb.AppendLine(string.Format(
                        @"
        {1}=new DeathOffScreen({0});
",
                       deathOffScreenInfo.Padding, varactionname)
                        );
                   break;
                case ActionId.DeathSpeed:
                    deathSpeedInfo = (DeathSpeedInfo)act;
                    sb.AppendLine(string.Format(
                        @"
        {2}=new DeathSpeed({0},{1});
",
                       deathSpeedInfo.Limit,deathSpeedInfo.IsMinimum.ToString().ToLower(), varactionname)
                        );
                   break;
                case ActionId.DeathZone:
                    deathZoneInfo = (DeathZoneInfo)act;
                    // sbzone is cleared before reuse so that CreateJsZone writes only this
                    // action's zone.
                    sbzone.Length=0;
                    // The zone code goes into the JS variable zone and is appended ahead of the
                    // constructor, so zone already holds a value when DeathZone reads it.
                    CreateJsZone(ds, grapher,sbzone, deathZoneInfo.Zone,true,"zone");
                    sb.AppendLine(sbzone.ToString());
                    sb.AppendLine(string.Format(
                        @"
        {0}=new DeathZone(zone,{1});
",
                       varactionname,deathZoneInfo.InvertZone?"true":"false")
                        );
                   break;
                 case ActionId.Explosion:
                    explosionInfo = (ExplosionInfo)act;
                    // The explicit X/Y position is the default; a named area guide replaces it
                    // with the centre of the guide's bounds. For example, a guide spanning 0..100
                    // by 0..50 in real units becomes the converted point of (50, 25).
                    p = grapher.RealToPointF(new PointReal(explosionInfo.X, explosionInfo.Y));
                    if (!string.IsNullOrEmpty(explosionInfo.AreaGuide))
                    {
                        bshape = ds.FindShapeByName(explosionInfo.AreaGuide, out ly, out selmod);
                        if (bshape == null || !(bshape is MediaAreaGuideShape))
                        {
                            throw new System.ArgumentException(string.Format("Shape not found or incorrect type (use only area guide shape) {0}", explosionInfo.AreaGuide));
                        }
                        p = grapher.RealToPointF(bshape.Bounds.Center);
                    }
                    sb.AppendLine(string.Format(
                    @"
        {6}=new Explosion({0},{1},{2},{3},{4},{5});
",
                    explosionInfo.Power, p.X, p.Y, explosionInfo.ExpansionRate, explosionInfo.Depth, explosionInfo.Epsilon, varactionname)
                    );
                   break;
                case ActionId.Fade:
                    fadeInfo = (FadeInfo)act;
                    sb.AppendLine(string.Format(
                        @"
        {2}=new Fade({0},{1});
",
                        fadeInfo.StartAlpha, fadeInfo.EndAlpha, varactionname)
                        );
                    break;
                case ActionId.Friction:
                    frictionInfo = (FrictionInfo)act;
                    sb.AppendLine(string.Format(
                        @"
        {1}=new Friction({0});
",
                        frictionInfo.FrictionValue, varactionname)
                        );
                   break;
                case ActionId.GravityWell:
                    gravityWellInfo = (GravityWellInfo)act;
                    // Only the well's point goes through the grapher; power and epsilon are
                    // emitted as stored.
                    p = grapher.RealToPointF(gravityWellInfo.Point);
                    sb.AppendLine(string.Format(
                        @"
        {4}=new GravityWell({0},{1},{2},{3});
",
                        gravityWellInfo.Power, p.X, p.Y,gravityWellInfo.Epsilon, varactionname)
                        );
                   break;
                case ActionId.Jet:
                    jetInfo = (JetInfo)act;
                    sbzone.Length = 0;
                    // The zone code is emitted first into the variable zone, which the Jet
                    // constructor then reads; the Jet's X and Y values are written as given,
                    // without grapher conversion.
                    CreateJsZone(ds, grapher, sbzone, jetInfo.Zone,true,"zone");
                    sb.AppendLine(sbzone.ToString());
                    sb.AppendLine(string.Format(
                        @"
        {3}=new Jet({0},{1},zone,{2});
",
                        jetInfo.X,jetInfo.Y,jetInfo.InvertZone.ToString().ToLower(), varactionname)
                        );
                   break;
                case ActionId.LinearDrag:
                   linearDragInfo = (LinearDragInfo)act;
                    sb.AppendLine(string.Format(
                        @"
        {1}=new LinearDrag({0});
",
                       linearDragInfo.Drag, varactionname)
                        );
                   break;
                case ActionId.MatchRotateVelocity:
                    matchRotateVelocityInfo = (MatchRotateVelocityInfo)act;
                    sb.AppendLine(string.Format(
                        @"
        {2}=new MatchRotateVelocity({0},{1});
",
                       matchRotateVelocityInfo.MaxDistance,matchRotateVelocityInfo.Acceleration, varactionname)
                        );
                   break;
                case ActionId.MatchVelocity:
                    matchVelocityInfo = (MatchVelocityInfo)act;
                    sb.AppendLine(string.Format(
                        @"
        {2}=new MatchVelocity({0},{1});
",
                       matchVelocityInfo.MaxDistance, matchVelocityInfo.Acceleration, varactionname)
                        );
                   break;
                 case ActionId.MinimumDistance:
                    minimumDistanceInfo = (MinimumDistanceInfo)act;
                    sb.AppendLine(string.Format(
                        @"
        {2}=new MinimumDistance({0},{1});
",
                       minimumDistanceInfo.Minimum, minimumDistanceInfo.Acceleration, varactionname)
                        );
                   break;
                case ActionId.MouseAntiGravity:
                    mouseAntiGravityInfo = (MouseAntiGravityInfo)act;
                    sb.AppendLine(string.Format(
                        @"
        {1}=new MouseAntiGravity({0});
",
                       mouseAntiGravityInfo.Power, varactionname)
                        );
                   break;
                case ActionId.MouseGravity:
                    mouseGravityInfo = (MouseGravityInfo)act;
                    sb.AppendLine(string.Format(
                        @"
        {2}=new MouseGravity({0},{1});
",
                       mouseGravityInfo.Power,mouseGravityInfo.Epsilon, varactionname)
                        );
                   break;
                 // Move, Rotate and RotateToDirection have no settings, so these cases never cast
                 // act and only write a constructor call with no arguments.
                 case ActionId.Move:
                    sb.AppendLine(string.Format(
                        @"
        {0}=new Move();
",
                        varactionname)
                        );
                   break;
                case ActionId.MutualGravity:
                    mutualGravityInfo = (MutualGravityInfo)act;
                    sb.AppendLine(string.Format(
                        @"
        {2}=new MutualGravity({0},{1});
",
                       mutualGravityInfo.Power, mutualGravityInfo.MaxDistance, varactionname)
                        );
                   break;
                case ActionId.QuadraticDrag:
                    quadraticDragInfo = (QuadraticDragInfo)act;
                    sb.AppendLine(string.Format(
                        @"
        {1}=new QuadraticDrag({0});
",
                       quadraticDragInfo.Drag, varactionname)
                        );
                   break;
                 case ActionId.RandomDrift:
                    randomDriftInfo = (RandomDriftInfo)act;
                    sb.AppendLine(string.Format(
                        @"
        {2}=new RandomDrift({0},{1});
",
                       randomDriftInfo.DriftX, randomDriftInfo.DriftY, varactionname)
                        );
                   break;
                case ActionId.Rotate:
                    sb.AppendLine(string.Format(
                        @"
        {0}=new Rotate();
",
                        varactionname)
                        );
                   break;
                 case ActionId.RotateToDirection:
                    sb.AppendLine(string.Format(
                        @"
        {0}=new RotateToDirection();
",
                        varactionname)
                        );
                   break;
                 case ActionId.RotationalFriction:
                    rotationalFrictionInfo = (RotationalFrictionInfo)act;
                    sb.AppendLine(string.Format(
                        @"
        {1}=new RotationalFriction({0});
",
                       rotationalFrictionInfo.Friction, varactionname)
                        );
                   break;
                case ActionId.RotationalLinearDrag:
                    rotationalLinearDragInfo = (RotationalLinearDragInfo)act;
                    sb.AppendLine(string.Format(
                        @"
        {1}=new RotationalLinearDrag({0});
",
                       rotationalLinearDragInfo.Drag, varactionname)
                        );
                   break;
                case ActionId.RotationalQuadraticDrag:
                    rotationalQuadraticDragInfo = (RotationalQuadraticDragInfo)act;
                    sb.AppendLine(string.Format(
                        @"
        {1}=new RotationalQuadraticDrag({0});
",
                       rotationalQuadraticDragInfo.Drag, varactionname)
                        );
                   break;
                case ActionId.Scale:
                    scaleInfo = (ScaleInfo)act;
                    sb.AppendLine(string.Format(
                        @"
        {2}=new Scale({0},{1});
",
                       scaleInfo.StartScale, scaleInfo.EndScale, varactionname)
                        );
                   break;
                case ActionId.SpeedLimit:
                    speedLimitInfo = (SpeedLimitInfo)act;
                    sb.AppendLine(string.Format(
                        @"
        {2}=new SpeedLimit({0},{1});
",
                       speedLimitInfo.Limit, speedLimitInfo.IsMinimum.ToString().ToLower(), varactionname)
                        );
                   break;
                 case ActionId.TargetColor:
                    targetColorInfo = (TargetColorInfo)act;
                    sb.AppendLine(string.Format(
                        @"
        {2}=new TargetColor({0},{1});
",
                       targetColorInfo.Color,  targetColorInfo.Rate, varactionname)
                        );
                   break;
                case ActionId.TargetRotateVelocity:
                    targetRotateVelocityInfo = (TargetRotateVelocityInfo)act;
                    sb.AppendLine(string.Format(
                        @"
        {2}=new TargetRotateVelocity({0},{1});
",
                       targetRotateVelocityInfo.TargetVelocity,targetRotateVelocityInfo.Rate, varactionname)
                        );
                   break;
                 case ActionId.TargetScale:
                    targetScaleInfo = (TargetScaleInfo)act;
                    sb.AppendLine(string.Format(
                        @"
        {2}=new TargetScale({0},{1});
",
                       targetScaleInfo.Scale, targetScaleInfo.Rate, varactionname)
                        );
                   break;
                 case ActionId.TargetVelocity:
                    targetVelocityInfo = (TargetVelocityInfo)act;
                    sb.AppendLine(string.Format(
                        @"
        {3}=new TargetVelocity({0},{1},{2});
",
                       targetVelocityInfo.VelocityX, targetVelocityInfo.VelocityY, targetVelocityInfo.Rate, varactionname)
                        );
                   break;
                  case ActionId.TurnAwayFromMouse:
                    // Code is emitted only when the particles object has no
                    // TurnAwayFromMouseAction yet; otherwise sb stays empty and the animation path
                    // is left as it was.
                    if(ecp.TurnAwayFromMouseAction==null)
                    {
                        turnAwayFromInfo = (TurnAwayFromAnimationPathInfo)act;
                        // The animation path name is returned through the ref parameter so the
                        // caller can hand it to the generated script.
                        custParticlesAnimationPath = turnAwayFromInfo.AnimationPath;
                        // The emitted script finds the shape named this.animationPath, alerts and
                        // returns if it is absent, copies its points into this.mousePath and sums
                        // Globals.dist2d over each pair of neighbouring points into
                        // this.mousePathLen. With n points there are n-1 terms, and a single point
                        // gives 0. The template is filled with Replace instead of string.Format
                        // because its JavaScript braces would be read as format placeholders.
                        sb.AppendLine(@"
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
        <actionname> = new TurnAwayFromMouse(<power>);
"
                        .Replace("<power>", turnAwayFromInfo.Power.ToString()).Replace("<actionname>",varactionname)
                        );
                    }
                    break;
                  case ActionId.TurnTowardsMouse:
                      // Mirrors the turn-away case: the script is produced only when ecp has no
                      // TurnTowardsMouseAction yet, and the same path-loading code runs before
                      // TurnTowardsMouse is built.
                      if (ecp.TurnTowardsMouseAction == null)
                      {
                          turnTowardsInfo = (TurnTowardsAnimationPathInfo)act;
                          // As in the turn-away case, the path name goes back to the caller
                          // through the ref parameter.
                          custParticlesAnimationPath = turnTowardsInfo.AnimationPath;
                          sb.AppendLine(@"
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
        <actionname> = new TurnTowardsMouse(<power>);
"
                          .Replace("<power>", turnTowardsInfo.Power.ToString()).Replace("<actionname>", varactionname)
                          );
                      }
                      
                      break;
                  case ActionId.TurnTowardsPoint:
                      turnTowardsPointInfo = (TurnTowardsPointInfo)act;
                      // The argument order here is x, y, power, which differs from the power-first
                      // order that AntiGravity and GravityWell use.
                      p = grapher.RealToPointF(turnTowardsPointInfo.Point);
                      sb.AppendLine(string.Format(
                          @"
        {3}=new TurnTowardsPoint({0},{1},{2});
",
                          p.X, p.Y, turnTowardsPointInfo.Power, varactionname)
                          );
                      break;
                 case ActionId.TweenPosition:
                    tweenPositionInfo = (TweenPositionInfo)act;
                    // The start and end points are converted first and then replaced, each on its
                    // own, by the centre of a named area guide. Setting only EndAreaGuide keeps
                    // the explicit Start and moves only the end.
                    p = grapher.RealToPointF(tweenPositionInfo.Start);
                    p1 = grapher.RealToPointF(tweenPositionInfo.End);
                    if (!string.IsNullOrEmpty(tweenPositionInfo.StartAreaGuide))
                    {
                        bshape = ds.FindShapeByName(tweenPositionInfo.StartAreaGuide, out ly, out selmod);
                        if (bshape == null || !(bshape is MediaAreaGuideShape))
                        {
                            throw new System.ArgumentException(string.Format("Shape not found or incorrect type (use only area guide shape) {0}", tweenPositionInfo.StartAreaGuide));
                        }
                        p = grapher.RealToPointF(bshape.Bounds.Center);
                    }
                    if (!string.IsNullOrEmpty(tweenPositionInfo.EndAreaGuide))
                    {
                        bshape = ds.FindShapeByName(tweenPositionInfo.EndAreaGuide, out ly, out selmod);
                        if (bshape == null || !(bshape is MediaAreaGuideShape))
                        {
                            throw new System.ArgumentException(string.Format("Shape not found or incorrect type (use only area guide shape) {0}", tweenPositionInfo.EndAreaGuide));
                        }
                        p1 = grapher.RealToPointF(bshape.Bounds.Center);
                    }
                    sb.AppendLine(string.Format(
                        @"
        {4}=new TweenPosition({0},{1},{2},{3});
",
                       p.X, p.Y, p1.X, p1.Y, varactionname)
                        );
                    break;
                  case ActionId.TweenToZone:
                    tweenToZoneInfo = (TweenToZoneInfo)act;
                    sbzone.Length = 0;
                    // As with DeathZone and Jet, the zone code is written before the constructor
                    // that reads the zone variable.
                    CreateJsZone(ds, grapher, sbzone, tweenToZoneInfo.Zone,true,"zone");
                    sb.AppendLine(sbzone.ToString());
                    sb.AppendLine(string.Format(
                        @"
        {0}=new TweenToZone(zone);
",
                        varactionname)
                        );
                      break;
                 case ActionId.ZonedAction:
                    zonedActionInfo = (ZonedActionInfo)act;
                    sbzone.Length = 0;
                    // The zone goes into zone1 and the inner action into actionz, names different
                    // from zone, so a zone-based inner action that writes its own zone variable
                    // does not overwrite the outer zone. The output order is outer zone, then
                    // inner action, then the ZonedAction statement that reads both.
                    CreateJsZone(ds,grapher, sbzone, zonedActionInfo.Zone,true,"zone1");
                    sbaction.Length = 0;
                    // The recursive call may itself set custParticlesAnimationPath through the
                    // shared ref parameter if the inner action is a mouse-turning action.
                    CreateJsAction(ecp, grapher,ds,zonedActionInfo.Action, sbaction, "actionz",ref custParticlesAnimationPath);
                    sb.AppendLine(sbzone.ToString());
                    sb.AppendLine(sbaction.ToString());
                    sb.AppendLine(string.Format(
                        @"
        {0}=new ZonedAction(actionz,zone1);
",
                        varactionname)
                        );
                    break; 
             }
        }

        //adds source to a common file, if it's not there yet
        void AddJsCustomParticles(string key,Dictionary<string, bool> jsresadded, StringBuilder sbcustomparticles)
        {
            // Returns at once when key is already in jsresadded. Otherwise the resource named by
            // the prefix plus key is appended once to sbcustomparticles and the key is recorded.
            int ind;
            string line;
            string prefix = "VideoTimeline.Resources.Html5Canvas.Events.";
            StringBuilder sbtemp = new StringBuilder();
            if(!jsresadded.ContainsKey(key))
            {
                string name = prefix + key;
             
                Assembly assembly = typeof(TracksSource).Assembly;
                // GetManifestResourceStream returns null for an unknown name, and the StreamReader
                // constructor then throws ArgumentNullException, so a bad key stops here before
                // anything is added.
                Stream rstr = assembly.GetManifestResourceStream(name);
                StreamReader sr = new StreamReader(rstr);
                while((line=sr.ReadLine())!=null)
                {
                    // Everything from the first "//" onward is treated as a comment, wherever on
                    // the line it appears.
                    if((ind=line.IndexOf("//"))>=0)
                    {
                        // A line that starts with "//" is dropped. A line with text before "//"
                        // keeps that text trimmed, for example "  x=1; // note" becomes "x=1;". A
                        // line holding only spaces before "//" trims to empty and is also dropped.
                        if (ind > 0)
                        {
                            line=line.Substring(0, ind).Trim();
                            if(string.IsNullOrEmpty(line))
                            {
                                continue;
                            }
                        }
                        else
                        {
                            continue;
                        }
                        
                    }
                    // Lines with no "//" are copied unchanged, including their indentation and any
                    // blank lines.
                    sbtemp.AppendLine(line);
                }

                // AppendLine of Environment.NewLine adds two line breaks, leaving a blank line
                // between this resource and the next.
                sbtemp.AppendLine(Environment.NewLine);
                rstr.Close();
                sr.Close();
                // The text is gathered in sbtemp and appended in one piece. If reading throws, the
                // shared buffer gets no partial resource and the key stays unrecorded.
                sbcustomparticles.AppendLine(sbtemp.ToString());
                // The key is recorded only after the resource is appended, so each resource key is
                // added at most once per jsresadded dictionary.
                jsresadded.Add(key, true);
            }
            
        }
        #endregion
    }
}
