using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;
using System.Drawing.Drawing2D;
using System.IO;
using System.Xml.Serialization;
using System.ComponentModel.Design;
using Lorbefen.MediaGis.StringManager;
using Lorbefen.MediaGis.Core.Expressions;

namespace Lorbefen.MediaGis.Core
{
    /// <summary>
    /// This class stores every layers object of a map.
    /// </summary>
    public abstract class DataSource : Component
    {
        #region Events
        #region References To DataSource Events Keys
        /// <summary>
        /// Each event is stored in the component's EventHandlerList under its own key object, so a
        /// key must never be shared between two events; the object's identity is the whole key.
        /// </summary>
        private static readonly object ConvertPointEventKey = new object();
        private static readonly object ConvertDistanceEventKey = new object();
        private static readonly object ConvertAreaEventKey = new object();
        private static readonly object RevertPointEventKey = new object();
        private static readonly object RevertDistanceEventKey = new object();
        private static readonly object RevertAreaEventKey = new object();
        private static readonly object ShapeChangedEventKey = new object();
        private static readonly object BeforeInsertShapeEventKey = new object();
        private static readonly object AfterInsertShapeEventKey = new object();
        private static readonly object BeforeDeleteShapeEventKey = new object();
        private static readonly object ShapeChangingEventKey = new object();
        private static readonly object AfterDeleteShapeEventKey = new object();
        private static readonly object AfterDragDropEventKey = new object();
        private static readonly object AfterPaintShapeEventKey = new object();
        private static readonly object AfterPaintLayersEventKey = new object();
        private static readonly object AfterTransformEventKey = new object();
        private static readonly object BeforeCloseEventKey = new object();
        private static readonly object BeforeDragDropEventKey = new object();
        private static readonly object BeforeOpenEventKey = new object();
        private static readonly object BeforePaintShapeEventKey = new object();
        private static readonly object OwnerDrawLayerPaintEventKey = new object();
        private static readonly object BeforePaintLayersEventKey = new object();
        private static readonly object BeforeTransformEventKey = new object();
        private static readonly object CurrentLayerChangeEventKey = new object();
        private static readonly object ErrorEventKey = new object();
        private static readonly object RepaintTimerEventKey = new object();
        private static readonly object PrintBeginEventKey = new object();
        private static readonly object PrintEndEventKey = new object();
        private static readonly object PrintProgressEventKey = new object();
        private static readonly object ProgressEventKey = new object();
        private static readonly object IsControlPointSelectableEventKey = new object();
        private static readonly object ControlPointChangedEventKey = new object();
        private static readonly object UdfCheckEdEventKey = new object();
        private static readonly object UdfSolveEventKey = new object();
        #endregion

        #region Event ConvertPoint
        /// <summary>
        /// This event is fired to convert points to other coordinate system.
        /// </summary>
        [Description("This event is fired to convert points to other coordinate system.")]
        public event ConvertPointEventHandler ConvertPoint
        {
            add { Events.AddHandler(ConvertPointEventKey, value); }
            remove { Events.RemoveHandler(ConvertPointEventKey, value); }
        }
        /// <summary>
        /// This method is used by the application to communicate that a event occured and then the event occured.
        /// </summary>
        public void OnConvertPoint(ref PointReal pt)
        {
            // The event is raised only when a handler is registered; with none, the point passed
            // in by reference comes back unchanged.
            var eh = Events[ConvertPointEventKey] as ConvertPointEventHandler;
            if (eh != null)
            {
                // The arguments are built from the incoming point, so a handler that does nothing
                // leaves the value as it was; the point is then read back from the arguments.
                var e = new ConvertPointEventArgs(pt);
                eh(this, e);
                pt = e.Point;
            }
        }
        #endregion
        #region Event ConvertDistance
        /// <summary>
        /// This event is fired to convert distance to other coordinate system.
        /// </summary>
        [Description("This event is fired to convert distance to other coordinate system.")]
        public event ConvertMeasureEventHandler ConvertDistance
        {
            add { Events.AddHandler(ConvertDistanceEventKey, value); }
            remove { Events.RemoveHandler(ConvertDistanceEventKey, value); }
        }
        /// <summary>
        /// This method is used by the application to communicate that a event occured and then the event occured.
        /// </summary>
        public void OnConvertDistance(ref double distance)
        {
            // With no handler the distance passed by reference comes back unchanged, so the caller
            // keeps the value it started with.
            var eh = Events[ConvertDistanceEventKey] as ConvertMeasureEventHandler;
            if (eh != null)
            {
                var e = new ConvertMeasureEventArgs(distance);
                eh(this, e);
                distance = e.Measure;
            }
        }
        #endregion
        #region Event ConvertArea
        /// <summary>
        /// This event is fired to convert distance to other coordinate system.
        /// </summary>
        [Description("This event is fired to convert distance to other coordinate system.")]
        public event ConvertMeasureEventHandler ConvertArea
        {
            add { Events.AddHandler(ConvertAreaEventKey, value); }
            remove { Events.RemoveHandler(ConvertAreaEventKey, value); }
        }
        /// <summary>
        /// This method is used by the application to communicate that a event occured and then the event occured.
        /// </summary>
        public void OnConvertArea(ref double area)
        {
            // ConvertArea uses the same handler type as ConvertDistance but has its own key, so
            // handlers for distance and for area never fire for each other.
            var eh = Events[ConvertAreaEventKey] as ConvertMeasureEventHandler;
            if (eh != null)
            {
                var e = new ConvertMeasureEventArgs(area);
                eh(this, e);
                area = e.Measure;
            }
        }
        #endregion
        #region Event RevertPoint
        /// <summary>
        /// This event is fired to convert points to other coordinate system.
        /// </summary>
        [Description("This event is fired to convert points to other coordinate system.")]
        public event ConvertPointEventHandler RevertPoint
        {
            add { Events.AddHandler(RevertPointEventKey, value); }
            remove { Events.RemoveHandler(RevertPointEventKey, value); }
        }
        /// <summary>
        /// This method is used by the application to communicate that a event occured and then the event occured.
        /// </summary>
        public void OnRevertPoint(ref PointReal pt)
        {
            // RevertPoint takes the same handler type as ConvertPoint but is kept under a separate
            // key, so forward and reverse conversions stay independent.
            var eh = Events[RevertPointEventKey] as ConvertPointEventHandler;
            if (eh != null)
            {
                var e = new ConvertPointEventArgs(pt);
                eh(this, e);
                pt = e.Point;
            }
        }
        #endregion
        #region Event RevertDistance
        /// <summary>
        /// This event is fired to convert distance to other coordinate system.
        /// </summary>
        [Description("This event is fired to convert distance to other coordinate system.")]
        public event ConvertMeasureEventHandler RevertDistance
        {
            add { Events.AddHandler(RevertDistanceEventKey, value); }
            remove { Events.RemoveHandler(RevertDistanceEventKey, value); }
        }
        /// <summary>
        /// This method is used by the application to communicate that a event occured and then the event occured.
        /// </summary>
        public void OnRevertDistance(ref double distance)
        {
            var eh = Events[RevertDistanceEventKey] as ConvertMeasureEventHandler;
            if (eh != null)
            {
                var e = new ConvertMeasureEventArgs(distance);
                eh(this, e);
                distance = e.Measure;
            }
        }
        #endregion
        #region Event RevertArea
        /// <summary>
        /// This event is fired to convert distance to other coordinate system.
        /// </summary>
        [Description("This event is fired to convert distance to other coordinate system.")]
        public event ConvertMeasureEventHandler RevertArea
        {
            add { Events.AddHandler(RevertAreaEventKey, value); }
            remove { Events.RemoveHandler(RevertAreaEventKey, value); }
        }
        /// <summary>
        /// This method is used by the application to communicate that a event occured and then the event occured.
        /// </summary>
        public void OnRevertArea(ref double area)
        {
            var eh = Events[RevertAreaEventKey] as ConvertMeasureEventHandler;
            if (eh != null)
            {
                var e = new ConvertMeasureEventArgs(area);
                eh(this, e);
                area = e.Measure;
            }
        }
        #endregion
        #region Event ShapeChanged
        /// <summary>
        /// This event is fired when the shape has changed some of its information.
        /// </summary>
        [Description("This event is fired when the shape has changed some of its information.")]
        public event ShapeEventHandler ShapeChanged
        {
            add { Events.AddHandler(ShapeChangedEventKey, value); }
            remove { Events.RemoveHandler(ShapeChangedEventKey, value); }
        }
        /// <summary>
        /// This method is used by the application to communicate that a event occured and then the event occured.
        /// </summary>
        public void OnShapeChanged(Layer layer, int oid)
        {
            var eh = Events[ShapeChangedEventKey] as ShapeEventHandler;
            if (eh != null)
                eh(this, new ShapeEventArgs(layer, oid));
        }
        #endregion
        #region Event BeforeInsertShape
        /// <summary>
        /// This event is fired before a shape is added to the storage media.
        /// </summary>
        [Description("This event is fired before a shape is added to the storage media.")]
        public event BeforeInsertEventHandler BeforeInsertShape
        {
            add { Events.AddHandler(BeforeInsertShapeEventKey, value); }
            remove { Events.RemoveHandler(BeforeInsertShapeEventKey, value); }
        }
        /// <summary>
        /// This method is used by the application to communicate that a event occured and then the event occured.
        /// </summary>
        public void OnBeforeInsertShape(Layer layer, BaseShape shape, ref bool accept)
        {
            var eh = Events[BeforeInsertShapeEventKey] as BeforeInsertEventHandler;
            if (eh != null)
            {
                // The caller's current accept value is passed in as the default, so if no handler
                // changes it the insert decision stays as the caller set it.
                var e = new BeforeInsertEventArgs(layer, shape, accept);
                eh(this, e);
                accept = e.Accept;
            }
        }
        /// <summary>
        /// Returns true if the event subscriber is not NULL.
        /// </summary>
        public bool OnIsBeforeInsertShape()
        {
            // This lets callers skip building the event arguments when no handler is registered.
            return (Events[BeforeInsertShapeEventKey] as BeforeInsertEventHandler) != null;
        }
        #endregion
        #region Event AfterInsertShape
        /// <summary>
        /// This event is fired after the shape has been added to a layer.
        /// </summary>
        [Description("This event is fired after the shape has been added to a layer.")]
        public event ShapeEventHandler AfterInsertShape
        {
            add { Events.AddHandler(AfterInsertShapeEventKey, value); }
            remove { Events.RemoveHandler(AfterInsertShapeEventKey, value); }
        }
        /// <summary>
        /// This method is used by the application to communicate that a event occured and then the event occured.
        /// </summary>
        public void OnAfterInsertShape(Layer layer, int oid)
        {
            var eh = Events[AfterInsertShapeEventKey] as ShapeEventHandler;
            if (eh != null)
                eh(this, new ShapeEventArgs(layer, oid));
        }
        /// <summary>
        /// Returns true if the event subscriber is not NULL.
        /// </summary>
        public bool OnIsAfterInsertShape()
        {
            return (Events[AfterInsertShapeEventKey] as ShapeEventHandler) != null;
        }
        #endregion
        #region Event BeforeDeleteShape
        /// <summary>
        /// This event is fired before a shape in one of the layers of the map is deleted.
        /// </summary>
        [Description("This event is fired before a shape in one of the _layers of the map is deleted.")]
        public event ShapeAcceptEventHandler BeforeDeleteShape
        {
            add { Events.AddHandler(BeforeDeleteShapeEventKey, value); }
            remove { Events.RemoveHandler(BeforeDeleteShapeEventKey, value); }
        }

        /// <summary>
        /// This method is used by the application to communicate that a event occured and then the event occured.
        /// </summary>
        public void OnBeforeDeleteShape(Layer layer, int oid, ref bool accept)
        {
            var eh = Events[BeforeDeleteShapeEventKey] as ShapeAcceptEventHandler;
            if (eh != null)
            {
                // Accept starts as the caller's value; if several handlers are attached, the value
                // the last handler leaves is the one returned.
                var e = new ShapeAcceptEventArgs(layer, oid, accept);
                eh(this, e);
                accept = e.Accept;
            }
        }
        #endregion
        #region Event ShapeChanging
        /// <summary>
        /// This event is fired when a shape is changing (move, rotate, reshape, and so on.
        /// </summary>
        [Description("This event is fired when a shape is changing (move, rotate, reshape, and so on.")]
        public event ShapeChangingEventHandler ShapeChanging
        {
            add { Events.AddHandler(ShapeChangingEventKey, value); }
            remove { Events.RemoveHandler(ShapeChangingEventKey, value); }
        }
        /// <summary>
        /// This method is used by the application to communicate that a event occured and then the event occured.
        /// </summary>
        public void OnShapeChanging(Layer layer, int oid, BaseShape shape)
        {
            var eh = Events[ShapeChangingEventKey] as ShapeChangingEventHandler;
            if (eh != null)
                eh(this, new ShapeChangingEventArgs(layer, oid, shape));
        }
        #endregion
        #region Event AfterDeleteShape
        /// <summary>
        /// This event is fired after one shape in one of the layers of the map is deleted.
        /// </summary>
        [Description("This event is fired after one shape in one of the _layers of the map is deleted.")]
        public event ShapeEventHandler AfterDeleteShape
        {
            add { Events.AddHandler(AfterDeleteShapeEventKey, value); }
            remove { Events.RemoveHandler(AfterDeleteShapeEventKey, value); }
        }
        /// <summary>
        /// This method is used by the application to communicate that a event occured and then the event occured.
        /// </summary>
        public void OnAfterDeleteShape(Layer layer, int oid)
        {
            var eh = Events[AfterDeleteShapeEventKey] as ShapeEventHandler;
            if (eh != null)
                eh(this, new ShapeEventArgs(layer, oid));
        }
        #endregion
        #region Event AfterDragDrop
        /// <summary>
        /// This event is fired after a shape has been dragged and dropped.
        /// </summary>
        [Description("This event is fired after a shape has been dragged and dropped.")]
        public event ShapeEventHandler AfterDragDrop
        {
            add { Events.AddHandler(AfterDragDropEventKey, value); }
            remove { Events.RemoveHandler(AfterDragDropEventKey, value); }
        }
        /// <summary>
        /// This method is used by the application to communicate that a event occured and then the event occured.
        /// </summary>
        public void OnAfterDragDrop(Layer layer, int oid)
        {
            var eh = Events[AfterDragDropEventKey] as ShapeEventHandler;
            if (eh != null)
                eh(this, new ShapeEventArgs(layer, oid));
        }
        #endregion
        #region Event AfterPaintShape
        /// <summary>
        /// This event is added after a shape is painted.
        /// </summary>
        [Description("This event is added after a shape is painted.")]
        public event AfterPaintShapeEventHandler AfterPaintShape
        {
            add { Events.AddHandler(AfterPaintShapeEventKey, value); }
            remove { Events.RemoveHandler(AfterPaintShapeEventKey, value); }
        }
        /// <summary>
        /// This method is used by the application to communicate that a event occured and then the event occured.
        /// </summary>
        public void OnAfterPaintShape(Layer layer, int oid, BaseShape shape, Grapher grapher, Graphics graphics, RectReal clip, ShapeDrawMode drawMode)
        {
            var eh = Events[AfterPaintShapeEventKey] as AfterPaintShapeEventHandler;
            if (eh != null)
            {
                var e = new AfterPaintShapeEventArgs(layer, oid, shape, grapher, graphics, clip, drawMode);
                eh(this, e);               
            }
        }

        /// <summary>
        /// Queries if the event is defined.
        /// </summary>
        public bool OnIsAfterPaintShape()
        {
            return (Events[AfterPaintShapeEventKey] as AfterPaintShapeEventHandler) != null;
        }
        #endregion
        #region Event AfterPaintLayers
        /// <summary>
        /// This event after all layers of the map were painted.
        /// </summary>
        [Description("This event after all _layers of the map were painted.")]
        public event PaintLayersEventHandler AfterPaintLayers
        {
            add { Events.AddHandler(AfterPaintLayersEventKey, value); }
            remove { Events.RemoveHandler(AfterPaintLayersEventKey, value); }
        }
        /// <summary>
        /// This method is used by the application to communicate that a event occured and then the event occured.
        /// </summary>
        public void OnAfterPaintLayers(RectReal worldRect, Graphics graphics, Grapher grapher)
        {
            var eh = Events[AfterPaintLayersEventKey] as PaintLayersEventHandler;
            if (eh != null)
                eh(this, new PaintLayersEventArgs(worldRect, graphics, grapher));
        }
        #endregion
        #region Event AfterTransform
        /// <summary>
        /// This event is fired after a shape was transformed.
        /// </summary>
        [Description("This event is fired after a shape was transformed.")]
        public event ShapeEventHandler AfterTransform
        {
            add { Events.AddHandler(AfterTransformEventKey, value); }
            remove { Events.RemoveHandler(AfterTransformEventKey, value); }
        }
        /// <summary>
        /// This method is used by the application to communicate that a event occured and then the event occured.
        /// </summary>
        public void OnAfterTransform(Layer layer, int oid)
        {
            var eh = Events[AfterTransformEventKey] as ShapeEventHandler;
            if (eh != null)
                eh(this, new ShapeEventArgs(layer, oid));
        }
        /// <summary>
        /// Queries if the event is defined.
        /// </summary>
        public bool OnIsAfterTransform()
        {
            return (Events[AfterTransformEventKey] as ShapeEventHandler) != null;
        }
        #endregion
        #region Event BeforeClose
        /// <summary>
        /// This event is fired before the map is closed.
        /// </summary>
        [Description("This event is fired before the map is closed.")]
        public event EventHandler BeforeClose
        {
            add { Events.AddHandler(BeforeCloseEventKey, value); }
            remove { Events.RemoveHandler(BeforeCloseEventKey, value); }
        }
        /// <summary>
        /// This method is used by the application to communicate that a event occured and then the event occured.
        /// </summary>
        public void OnBeforeClose()
        {
            var eh = Events[BeforeCloseEventKey] as EventHandler;
            if (eh != null)
                eh(this, EventArgs.Empty);
        }
        #endregion
        #region Event BeforeDragDrop
        /// <summary>
        /// This event is fired before a drag and drop of a shape is done.
        /// </summary>
        [Description("This event is fired before a drag and drop of a shape is done.")]
        public event ShapeAcceptEventHandler BeforeDragDrop
        {
            add { Events.AddHandler(BeforeDragDropEventKey, value); }
            remove { Events.RemoveHandler(BeforeDragDropEventKey, value); }
        }
        /// <summary>
        /// This method is used by the application to communicate that a event occured and then the event occured.
        /// </summary>
        public void OnBeforeDragDrop(Layer layer, int oid, ref bool accept)
        {
            var eh = Events[BeforeDragDropEventKey] as ShapeAcceptEventHandler;
            if (eh != null)
            {
                var e = new ShapeAcceptEventArgs(layer, oid, accept);
                eh(this, e);
                accept = e.Accept;
            }
        }
        /// <summary>
        /// Queries if the event is defined.
        /// </summary>
        public bool OnIsBeforeDragDrop()
        {
            return (Events[BeforeDragDropEventKey] as ShapeAcceptEventHandler) != null;
        }
        #endregion
        #region Event BeforeOpen
        /// <summary>
        /// This event is fired before to open the map.
        /// </summary>
        [Description("This event is fired before to open the map.")]
        public event EventHandler BeforeOpen
        {
            add { Events.AddHandler(BeforeOpenEventKey, value); }
            remove { Events.RemoveHandler(BeforeOpenEventKey, value); }
        }
        /// <summary>
        /// This method is used by the application to communicate that a event occured and then the event occured.
        /// </summary>
        public void OnBeforeOpen()
        {
            var eh = Events[BeforeOpenEventKey] as EventHandler;
            if (eh != null)
                eh(this, EventArgs.Empty);
        }
        #endregion
        #region Event BeforePaintShape
        /// <summary>
        /// This event is fired before a shape is painted.
        /// </summary>
        [Description("This event is fired before a shape is painted.")]
        public event BeforePaintShapeEventHandler BeforePaintShape
        {
            add { Events.AddHandler(BeforePaintShapeEventKey, value); }
            remove { Events.RemoveHandler(BeforePaintShapeEventKey, value); }
        }
        /// <summary>
        /// This method is used by the application to communicate that a event occured and then the event occured.
        /// </summary>
        public void OnBeforePaintShape(Layer layer, int oid, BaseShape shape, Grapher grapher, Graphics graphics, RectReal clip, ShapeDrawMode drawMode,ref bool canShow)
        {
            var eh = Events[BeforePaintShapeEventKey] as BeforePaintShapeEventHandler;
            if (eh != null)
            {
                // canShow is passed in as the default, so with no handler or a handler that does
                // not touch it, the shape keeps the visibility the caller chose.
                var e = new BeforePaintShapeEventArgs(layer, oid, shape, grapher, graphics, clip, drawMode,canShow);
                eh(this, e);
                canShow = e.CanShow;
            }
        }
        /// <summary>
        /// Queries if the event is defined.
        /// </summary>
        public bool OnIsBeforePaintShape()
        {
            return (Events[BeforePaintShapeEventKey] as BeforePaintShapeEventHandler) != null;
        }
        #endregion
        #region Event OwnerDrawLayerPaint
        /// <summary>
        /// This event is fired before an owner draw layer is painted.
        /// </summary>
        [Description("This event is fired before an owner draw layer is painted.")]
        public event OwnerDrawLayerPaintEventHandler OwnerDrawLayerPaint
        {
            add { Events.AddHandler(OwnerDrawLayerPaintEventKey, value); }
            remove { Events.RemoveHandler(OwnerDrawLayerPaintEventKey, value); }
        }
        /// <summary>
        /// This method is used by the application to communicate that a event occured and then the event occured.
        /// </summary>
        public void OnOwnerDrawLayerPaint(Layer layer, Grapher grapher, Graphics graphics, RectReal visualWindow)
        {
            var eh = Events[OwnerDrawLayerPaintEventKey] as OwnerDrawLayerPaintEventHandler;
            if (eh != null)
                eh(this, new OwnerDrawLayerPaintEventArgs(layer, grapher, graphics, visualWindow));
        }
        /// <summary>
        /// Queries if the event is defined.
        /// </summary>
        public bool OnIsOwnerDrawLayerPaint()
        {
            return (Events[OwnerDrawLayerPaintEventKey] as OwnerDrawLayerPaintEventHandler) != null;
        }
        #endregion
        #region Event BeforePaintLayers
        /// <summary>
        /// This event is fired before all layers of the map start painting.
        /// </summary>
        [Description("This event is fired before all _layers of the map start painting.")]
        public event PaintLayersEventHandler BeforePaintLayers
        {
            add { Events.AddHandler(BeforePaintLayersEventKey, value); }
            remove { Events.RemoveHandler(BeforePaintLayersEventKey, value); }
        }
        /// <summary>
        /// This method is used by the application to communicate that a event occured and then the event occured.
        /// </summary>
        public void OnBeforePaintLayers(RectReal worldRect, Graphics graphics, Grapher grapher)
        {
            var eh = Events[BeforePaintLayersEventKey] as PaintLayersEventHandler;
            if (eh != null)
                eh(this, new PaintLayersEventArgs(worldRect, graphics, grapher));
        }
        #endregion
        #region Event BeforeTransform
        /// <summary>
        /// This event is fired before a shape is transformed.
        /// </summary>
        [Description("This event is fired before a shape is transformed.")]
        public event BeforeTransformEventHandler BeforeTransform
        {
            add { Events.AddHandler(BeforeTransformEventKey, value); }
            remove { Events.RemoveHandler(BeforeTransformEventKey, value); }
        }
        /// <summary>
        /// This method is used by the application to communicate that a event occured and then the event occured.
        /// </summary>
        public void OnBeforeTransform(Layer layer, int oid, BaseShape shape, TransformType transformType, ref bool accept)
        {
            var eh = Events[BeforeTransformEventKey] as BeforeTransformEventHandler;
            if (eh != null)
            {
                var e = new BeforeTransformEventArgs(layer, oid, shape, transformType, accept);
                eh(this, e);
                accept = e.Accept;
            }
        }
        /// <summary>
        /// Queries if the event is defined.
        /// </summary>
        public bool OnIsBeforeTransform()
        {
            return (Events[BeforeTransformEventKey] as BeforeTransformEventHandler) != null;
        }
        #endregion
        #region Event CurrentLayerChange
        /// <summary>
        /// This event is fired when the current layer is changed.
        /// </summary>
        [Description("This event is fired when the current layer is changed.")]
        public event LayerNameEventHandler CurrentLayerChange
        {
            add { Events.AddHandler(CurrentLayerChangeEventKey, value); }
            remove { Events.RemoveHandler(CurrentLayerChangeEventKey, value); }
        }
        /// <summary>
        /// This method is used by the application to communicate that a event occured and then the event occured.
        /// </summary>
        public void OnCurrentLayerChange(string layerName)
        {
            var eh = Events[CurrentLayerChangeEventKey] as LayerNameEventHandler;
            if (eh != null)
                eh(this, new LayerNameEventArgs(layerName));
        }
        /// <summary>
        /// Queries if the event is defined.
        /// </summary>
        public bool OnisCurrentLayerChange()
        {
            return (Events[CurrentLayerChangeEventKey] as LayerNameEventHandler) != null;
        }
        #endregion
        #region Event Error
        /// <summary>
        /// This event is fired when an error is detected.
        /// </summary>
        [Description("This event is fired when an error is detected.")]
        public event ErrorEventHandler Error
        {
            add { Events.AddHandler(ErrorEventKey, value); }
            remove { Events.RemoveHandler(ErrorEventKey, value); }
        }
        /// <summary>
        /// This method is used by the application to communicate that a event occured and then the event occured.
        /// </summary>
        public void OnError(string message, ref bool canContinue)
        {
            var eh = Events[ErrorEventKey] as ErrorEventHandler;
            if (eh != null)
            {
                // canContinue starts with the caller's value and is read back after the handlers
                // run, so the handlers decide whether the operation goes on.
                var e = new ErrorEventArgs(message, canContinue);
                eh(this, e);
                canContinue = e.CanContinue;
            }
        }
        #endregion
        #region Event RepaintTimer
        /// <summary>
        /// This event is fired when the TimerFrequency has elapsed when painting the shapes.
        /// </summary>
        [Description("This event is fired when the TimerFrequency has elapsed when painting the shapes.")]
        public event TimerEventHandler RepaintTimer
        {
            add { Events.AddHandler(RepaintTimerEventKey, value); }
            remove { Events.RemoveHandler(RepaintTimerEventKey, value); }
        }
        /// <summary>
        /// This method is used by the application to communicate that a event occured and then the event occured.
        /// </summary>
        public void OnRepaintTimer(ref bool cancel)
        {
            var eh = Events[RepaintTimerEventKey] as TimerEventHandler;
            if (eh != null)
            {
                // The cancel flag goes in with the caller's value and is read back, so a handler
                // can stop the repaint by setting Cancel.
                var e = new TimerEventArgs(cancel);
                eh(this, e);
                cancel = e.Cancel;
            }
        }
        /// <summary>
        /// Queries if the event is defined.
        /// </summary>
        public bool OnIsRepaintTimer()
        {
            return (Events[RepaintTimerEventKey] as TimerEventHandler) != null;
        }
        #endregion
        #region Event PrintBegin
        /// <summary>
        /// This event is fired before the map begin printing.
        /// </summary>
        [Description("This event is fired before the map begin printing.")]
        public event EventHandler PrintBegin
        {
            add { Events.AddHandler(PrintBeginEventKey, value); }
            remove { Events.RemoveHandler(PrintBeginEventKey, value); }
        }
        /// <summary>
        /// This method is used by the application to communicate that a event occured and then the event occured.
        /// </summary>
        public void OnPrintBegin()
        {
            var eh = Events[PrintBeginEventKey] as EventHandler;
            if (eh != null)
                eh(this, EventArgs.Empty);
        }
        /// <summary>
        /// Queries if the event is defined.
        /// </summary>
        public bool OnIsPrintBegin()
        {
            return (Events[PrintBeginEventKey] as EventHandler) != null;
        }
        #endregion
        #region Event PrintEnd
        /// <summary>
        /// This event is fired when the printing of shapes of the map has finished.
        /// </summary>
        [Description("This event is fired when the printing of shapes of the map has finished.")]
        public event EventHandler PrintEnd
        {
            add { Events.AddHandler(PrintEndEventKey, value); }
            remove { Events.RemoveHandler(PrintEndEventKey, value); }
        }
        /// <summary>
        /// This method is used by the application to communicate that a event occured and then the event occured.
        /// </summary>
        public void OnPrintEnd()
        {
            var eh = Events[PrintEndEventKey] as EventHandler;
            if (eh != null)
                eh(this, EventArgs.Empty);
        }
        /// <summary>
        /// Queries if the event is defined.
        /// </summary>
        public bool OnIsPrintEnd()
        {
            return (Events[PrintEndEventKey] as EventHandler) != null;
        }
        #endregion
        #region Event PrintProgress
        /// <summary>
        /// This event is fired when the PrinTimerFrequency has elapsed.
        /// </summary>
        [Description("This event is fired when the PrinTimerFrequency has elapsed.")]
        public event PrintProgressEventHandler PrintProgress
        {
            add { Events.AddHandler(PrintProgressEventKey, value); }
            remove { Events.RemoveHandler(PrintProgressEventKey, value); }
        }
        /// <summary>
        /// This method is used by the application to communicate that a event occured and then the event occured.
        /// </summary>
        public void OnPrintProgress(int percent, ref bool cancel)
        {
            var eh = Events[PrintProgressEventKey] as PrintProgressEventHandler;
            if (eh != null)
            {
                // The arguments are built without the incoming cancel value, so when a handler is
                // attached, cancel becomes whatever the arguments hold after the handlers run, not
                // what the caller passed in.
                var e = new PrintProgressEventArgs(percent);
                eh(this, e);
                cancel = e.Cancel;
            }
        }
        /// <summary>
        /// Queries if the event is defined.
        /// </summary>
        public bool OnIsPrintProgress()
        {
            return (Events[PrintProgressEventKey] as PrintProgressEventHandler) != null;
        }
        #endregion
        #region Event Progress
        /// <summary>
        /// This event is fired then the TimerFrequency has elapsed.
        /// </summary>
        [Description("This event is fired then the TimerFrequency has elapsed.")]
        public event ProgressEventHandler Progress
        {
            add { Events.AddHandler(ProgressEventKey, value); }
            remove { Events.RemoveHandler(ProgressEventKey, value); }
        }
        /// <summary>
        /// This method is used by the application to communicate that a event occured and then the event occured.
        /// </summary>
        public void OnProgress(ProgressStage stage, string caption, int min, int max, int position)
        {
            var eh = Events[ProgressEventKey] as ProgressEventHandler;
            if (eh != null)
                eh(this, new ProgressEventArgs(stage, caption, min, max, position));
        }
        #endregion
        #region Event IsControlPointSelectable
        /// <summary>
        /// This event queries for if a control point is selectable.
        /// </summary>
        [Description("This event queries for if a control point is selectable.")]
        public event IsControlPointSelectableEventHandler IsControlPointSelectable
        {
            add { Events.AddHandler(IsControlPointSelectableEventKey, value); }
            remove { Events.RemoveHandler(IsControlPointSelectableEventKey, value); }
        }
        /// <summary>
        /// This method is used by the application to communicate that a event occured and then the event occured.
        /// </summary>
        public void OnIsControlPointSelectable(BaseShape shape, Layer layer, int oid, int index, ControlPointType controlPointType, ref bool accept)
        {
            var eh = Events[IsControlPointSelectableEventKey] as IsControlPointSelectableEventHandler;
            if (eh != null)
            {
                var e = new IsControlPointSelectableEventArgs(shape, layer, oid, index, controlPointType, accept);
                eh(this, e);
                accept = e.Accept;
            }
        }
        /// <summary>
        /// Queries if the event is defined.
        /// </summary>
        public bool IsControlPointSelectableDefined()
        {
            return (Events[IsControlPointSelectableEventKey] as IsControlPointSelectableEventHandler) != null;
        }
        #endregion
        #region Event ControlPointChanged
        /// <summary>
        /// This event is fired after a control point was changed.
        /// </summary>
        [Description("This event is fired after a control point was changed.")]
        public event ControlPointChangedEventHandler ControlPointChanged
        {
            add { Events.AddHandler(ControlPointChangedEventKey, value); }
            remove { Events.RemoveHandler(ControlPointChangedEventKey, value); }
        }
        /// <summary>
        /// This method is used by the application to communicate that a event occured and then the event occured.
        /// </summary>
        public void OnControlPointChanged(BaseShape shape, Layer layer, int oid, int index, ControlPointType controlPointType, PointReal newPosition)
        {
            var eh = Events[ControlPointChangedEventKey] as ControlPointChangedEventHandler;
            if (eh != null)
                eh(this, new ControlPointChangedEventArgs(shape, layer, oid, index, controlPointType, newPosition));
        }
        /// <summary>
        /// Queries if the event is defined.
        /// </summary>
        public bool OnIsControlPointChanged()
        {
            return (Events[ControlPointChangedEventKey] as ControlPointChangedEventHandler) != null;
        }
        #endregion
        #region Event UdfCheck
        /// <summary>
        /// Check for an unknown expression.
        /// </summary>
        [Description("Check for an unknown expression.")]
        public event UdfCheckEventHandler UdfCheck
        {
            add { Events.AddHandler(UdfCheckEdEventKey, value); }
            remove { Events.RemoveHandler(UdfCheckEdEventKey, value); }
        }
        /// <summary>
        /// This method is used by the application to communicate that a event occured and then the event occured.
        /// </summary>
        public void OnUdfCheck(string layerName, string identifier, ParameterCollection parameters, ref ExpressionType dataType, ref bool accept, IShapeEnumerator enumerator)
        {
            var eh = Events[UdfCheckEdEventKey] as UdfCheckEventHandler;
            if (eh != null)
            {
                // Both accept and dataType are read back, so a handler that recognizes the
                // identifier can set the result type as well as accept it.
                var e = new UdfCheckEventArgs(layerName, identifier, parameters, dataType, accept, enumerator);
                eh(this, e);
                accept = e.Accept;
                dataType = e.DataType;
            }
        }
        /// <summary>
        /// Returns true if the event subscriber is not NULL.
        /// </summary>
        public bool OnIsUdfCheck()
        {
            return (Events[UdfCheckEdEventKey] as UdfCheckEventHandler) != null;
        }
        #endregion
        #region Event UdfSolve
        /// <summary>
        /// Gives a value to an unknown identifier.
        /// </summary>
        [Description("Gives a value to an unknown identifier.")]
        public event UdfSolveEventHandler UdfSolve
        {
            add { Events.AddHandler(UdfSolveEventKey, value); }
            remove { Events.RemoveHandler(UdfSolveEventKey, value); }
        }

        /// <summary>
        /// This method is used by the application to communicate that a event occured and then the event occured.
        /// </summary>
        public void OnUdfSolve(string identifier, ParameterCollection parameters, Layer layer, int oid, ref string value, IShapeEnumerator enumerator)
        {
            var eh = Events[UdfSolveEventKey] as UdfSolveEventHandler;
            if (eh != null)
            {
                // The value is passed in first, so a handler that does not set it leaves the
                // caller's value as it was.
                var e = new UdfSolveEventArgs(identifier, parameters, layer, oid,value, enumerator);
                eh(this, e);
                value = e.Value;
            }
        }
        /// <summary>
        /// Returns true if the event subscriber is not NULL.
        /// </summary>
        public bool OnIsUdfSolve()
        {
            return (Events[UdfSolveEventKey] as UdfSolveEventHandler) != null;
        }
        #endregion
        #endregion Events

        #region Attributes
        private bool _autoSetLastView = true;
        private DoubleList _HorizontalGuides = new DoubleList();
        private DoubleList _VerticalGuides = new DoubleList();
        private StringList _projectionParams = new StringList();
        private IContainer components;
        private bool _showHourglass = true;
        private Layers _layers;
        private string _currentLayerName = String.Empty;
        private string _FileName;
        /// <summary>
        /// Defaults: print notifications every 500 and repaint every 5000 milliseconds, per the
        /// RefreshFrequency property.
        /// </summary>
        private int _PrintFrequency = 500;
        private long _RefreshFrequency = 5000;
        private List<GraphicMaster> _graphicMasters;
        private int _progressMax;
        private int _progressMin;
        private int _progressPosition;
        private bool _readOnly = false;
        private Color _mapViewerColor = Color.FromKnownColor(KnownColor.Window);

        private RectReal _bounds = new RectReal();
        private RectReal _lastView = new RectReal();
        private string _aerialViewLayerName;
        /// <summary>
        /// The grid separation and snap start at one map unit and the offset at the origin;
        /// SetDefaults restores only the offset and snap, not the separation.
        /// </summary>
        private PointReal _GridSeparation = new PointReal(1, 1);
        private PointReal _GridOffset = new PointReal(0, 0);
        private PointReal _GridSnap = new PointReal(1, 1);
        private CoordUnits _coordUnits;

        private CoordSystem _coordSystem;
        private bool _isOpened;
        private object _tag;
        #endregion

        #region Methods

        #region storage methods
        /// <summary>
        /// Saves the map to its storage media.
        /// </summary>
        public abstract void Save();
        /// <summary>
        /// Opens the map from its storage media.
        /// </summary>
        public abstract void Open();
        /// <summary>
        /// Closes the map.
        /// </summary>
        public abstract void Close();
        public abstract void RTreeWriteHeader(Layer layer);
        public abstract RTreePage RTreePageRead(Layer layer, int oid);
        public abstract void RTreePageUpdate(Layer layer, int oid, RTreePage page);
        public abstract int RTreePageInsert(Layer layer, RTreePage page);
        public abstract void RTreePageDelete(Layer layer, int oid);
        public abstract void LayerSetFilter(Layer layer, List<int> ol, EnumeratorData enumData);
        public abstract void LayerSetFilter(Layer layer, int oid, EnumeratorData enumData);
        public abstract void LayerSetEngineSQLFilter(Layer layer, EnumeratorData enumData, string sql, params object[] parameters);
        public abstract int LayerAddShape(Layer layer, BaseShape shape, DBColumnCollection columns);
        public abstract void LayerZap(Layer layer);
        public abstract void LayerCopyDBColumnsValues(Layer layer, int sourceOid, int destOid);
        public abstract int LayerGetCurrentRowOid(Layer layer, EnumeratorData enumData);
        public abstract int LayerGetRowCount(Layer layer);
        public abstract int LayerBringShapeToFront(Layer layer, int oid);
        public abstract int LayerSendShapeToBack(Layer layer, int oid);
        public abstract int LayerMoveShapeForward(Layer layer, int oid);
        public abstract int LayerMoveShapeBackwards(Layer layer, int oid);
        public abstract void LayerCancelFilter(Layer layer, EnumeratorData enumData);
        public abstract BaseShape LayerLoadShape(Layer layer, int oid);
        public abstract RectReal LayerGetShapeBounds(Layer layer, int oid);
        public abstract bool LayerDeleteShape(Layer layer, int oid);
        public abstract RectReal LayerUpdateBounds(Layer layer, Grapher grapher);
        public abstract RectReal LayerQuickUpdateBounds(Layer layer, Grapher grapher);
        public abstract void LayerRebuildTree(Layer layer);
        public abstract bool LayerRecall(Layer layer, int oid);
        public abstract int LayerCurrentRowGetShapeIndex(Layer layer, EnumeratorData enumData);
        public abstract int LayerCurrentRowGetNumPoints(Layer layer, EnumeratorData enumData);
        public abstract RectReal LayerCurrentRowGetBounds(Layer layer, EnumeratorData enumData);
        public abstract bool LayerCurrentRowGetIsDeleted(Layer layer, EnumeratorData enumData);
        public abstract BaseShape LayerCurrentRowLoadShape(Layer layer, EnumeratorData enumData);
        public abstract void LayerCurrentRowUpdateShape(Layer layer, BaseShape shape, EnumeratorData enumData);
        public abstract void LayerCurrentRowLoadShape(Layer layer, BaseShape shape, EnumeratorData enumData);
        public abstract void LayerUpdateShape(Layer layer, int oid, BaseShape shape, DBColumnCollection columns);
        public abstract bool LayerGetIsDeleted(Layer layer, int oid);
        public abstract RectReal LayerGetBoundsForRecords(Layer layer, List<int> list);
        public abstract void LayerSetGraphicFilter(Layer layer, RectReal visualArea, EnumeratorData enumData);
        public abstract void LayerSetGraphicFilter(Layer layer, RectReal visualArea, bool useMinDrawLimit, EnumeratorData enumData);
        public abstract bool LayerEof(Layer layer, EnumeratorData enumData);
        public abstract void LayerFirst(Layer layer, EnumeratorData enumData);
        public abstract void LayerNext(Layer layer, EnumeratorData enumData);
        public abstract int LayerGetShapeIndex(Layer layer, int oid);
        public abstract void LayerPack(Layer layer);
        public abstract object LayerCurrentRowGetColumnValue(Layer layer, string columnName, EnumeratorData enumData);
        public abstract void LayerCurrentRowSetColumnValue(Layer layer, string columnName, object value, EnumeratorData enumData);
        public abstract void LayerCurrentRowSaveDBColumnsChanges(Layer layer, EnumeratorData enumData);
        public abstract void LayerSave(Layer layer);
        public abstract EnumeratorData LayerGetEnumeratorData(Layer layer);
        #endregion

         #region constructors and destructors
        /// <summary>
        /// Constructor method.
        /// </summary>
        public DataSource()
            : base()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Constructor method.
        /// </summary>
        public DataSource(IContainer container)
        {
            // The component is added to the container before it is initialized, so the container
            // owns it and disposes it along with the rest.
            container.Add(this);
            InitializeComponent();
        }

        /// <summary>
        /// Releases the resources used by the component.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The internal container is disposed only on an explicit Dispose, not when called from
            // a finalizer.
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
        }

        /// <summary>
        /// This method resets the parameters of the map to its default values.
        /// </summary>
        public void SetDefaults()
        {
            // Only the bounds, last view, grid offset and grid snap are reset; layers, units,
            // coordinate system and the other settings keep their values.
            _bounds = RectReal.Default;
            _lastView = RectReal.Default;
            _GridOffset = new PointReal(0, 0);
            _GridSnap = new PointReal(1, 1);
        }
        #endregion


        #region indexators

        /// <summary>
        /// Layers indexator by name.
        /// </summary>
        public Layer this[string name]
        {
            get
            {
                return Layers[name];
            }
        }

         /// <summary>
        /// Layers indexator by index.
        /// </summary>
        public Layer this[int index]
        {
            get
            {
                // An index out of range gives null instead of throwing, unlike the indexer by
                // name, which passes straight to Layers.
                if ((index < 0) || (index >= Layers.Count))
                    return null;
                return Layers[index];

            }
        }
        #endregion

        #region Properties
       
        /// <summary>
        /// This property establish if the last view will be setted whenever the map is open. 
        /// </summary>
        [Browsable(false)]
        public bool AutoSetLastView
        {
            get { return _autoSetLastView; }
            set { _autoSetLastView = value; }
        }

        /// <summary>
        /// Gets the string name of the horizontal units.
        /// </summary>
        public string UnitsLongVerb()
        {
            // The CoordUnits value is used directly as an index into Globals.ProjectionUnits, so
            // the enum order must match that table.
            return Globals.ProjectionUnits[(int)_coordUnits].name;
        }

        /// <summary>
        /// Gets the string identifier of the horizontal units.
        /// </summary>
        public string UnitsVerb()
        {
            return Globals.ProjectionUnits[(int)_coordUnits].id.ToString();
        }

        /// <summary>
        /// List of the objects that paint this map.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public List<GraphicMaster> GraphicMasters
        {
            // The list is created on first access, so this property never returns null.
            get { return _graphicMasters ?? (_graphicMasters = new List<GraphicMaster>()); }
        }

        /// <summary>
        /// List of Horizonal  Guide lines
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public DoubleList HorizontalGuides
        {
            get { return _HorizontalGuides; }
        }
        /// <summary>
        /// List of Vertical   Guide lines
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public DoubleList VerticalGuides
        {
            get { return _VerticalGuides; }
        }

        /// <summary>
        /// This properties contains a list of projection parameters.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public StringList ProjectionParams
        {
            get { return _projectionParams; }
        }

        /// <summary>
        /// Gets or sets if the map is read only.
        /// </summary>
        public bool ReadOnly
        {
            get { return _readOnly; }
            set { _readOnly = value; }
        }

        /// <summary>
        /// Identifier of the aeral view layer.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public string AerialViewLayerName
        {
            get { return _aerialViewLayerName; }
            set { _aerialViewLayerName = value; }
        }

        /// <summary>
        /// Gets the collection of layers of the map.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Layers Layers
        {
            // The layer collection is also created on first access and is given this data source
            // as its owner. Setting it to null makes the next read create a new, empty collection.
            get { return _layers ?? (_layers = new Layers(this)); }
            set { _layers = value; }
        }

        /// <summary>
        /// The bounds of the map.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public RectReal Bounds
        {
            get { return _bounds; }
            set { _bounds = value; }
        }

        /// <summary>
        /// This property specifies if the hourglass cursor is shows (can be deactivated for batch uses of the map).
        /// </summary>
        public bool ShowHourglass
        {
            get { return _showHourglass; }
            set { _showHourglass = value; }
        }

        /// <summary>
        /// Coord units (meters, feet, kilometers, miles, etc).
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CoordUnits CoordUnits
        {
            get { return _coordUnits; }
            set { _coordUnits = value; }
        }
      
              
        /// <summary>
        /// Coord system (LatLon, Cartesian, etc).
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CoordSystem CoordSystem
        {
            get { return _coordSystem; }
            set { _coordSystem = value; }
        }

        /// <summary>
        /// Gets or sets the name of the current layer.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public string CurrentLayerName
        {
            get { return _currentLayerName; }
            set { _currentLayerName = value; }
        }

        /// <summary>
        /// Returns the file associated to the map.
        /// </summary>
        public string FileName
        {
            get { return _FileName; }
            set { _FileName = value; }
        }

        /// <summary>
        /// Returns the name of the file (without extension).
        /// </summary>
        public string Name
        {
            // When FileName is null, Path.GetFileNameWithoutExtension returns null.
            get { return Path.GetFileNameWithoutExtension(_FileName); }
        }

        /// <summary>
        /// Frequency of the print progress notifications. 
        /// </summary>
        public int PrintFrequency
        {
            get { return _PrintFrequency; }
            set { _PrintFrequency = value; }
        }

        /// <summary>
        /// Frequency in milliseconds to the map repainting. 
        /// </summary>
        public long RefreshFrequency
        {
            get { return _RefreshFrequency; }
            set { _RefreshFrequency = value; }
        }

        /// <summary>
        /// This properties returns the color of main viewer control.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Color MapControlColor
        {
            get { return _mapViewerColor; }
            set { _mapViewerColor = value; }
        }

        /// <summary>
        /// Gets or sets the last view rect.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public RectReal LastView
        {
            get { return _lastView; }
            set { _lastView = value; }
        }

        /// <summary>
        /// Gets or sets the current grid separation.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public PointReal GridSeparation
        {
            get { return _GridSeparation; }
            set { _GridSeparation = value; }
        }


        /// <summary>
        /// Gets or sets the current grid offset.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public PointReal GridOffset
        {
            get { return _GridOffset; }
            set { _GridOffset = value; }
        }

        /// <summary>
        /// Gets or sets the current grid snap.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public PointReal GridSnap
        {
            get { return _GridSnap; }
            set { _GridSnap = value; }
        }

        #endregion

        #region public methods
        /// <summary>
        /// Converts a distance expressed in the given units to map units.
        /// </summary>
        public double DistanceToMapUnits(double distance, CoordUnits sourceUnits)
        {
            // Any coordinate system that no case handles returns the distance unchanged.
            double result = distance;
            PointReal center;
            double meters;
            switch (CoordSystem)
            {
                case CoordSystem.Cartesian:
                case CoordSystem.Projection:
                    // Degrees on a planar map are measured as a great circle distance along the
                    // parallel through the center of the map bounds. For example, 2 degrees is the
                    // distance from center.X-1 to center.X+1 at center.Y, divided by the map
                    // unit's to_meter. The result therefore depends on the current Bounds.
                    if (sourceUnits == CoordUnits.degrees)
                    {
                        center = Bounds.Center;
                        meters = Misc.GetGreatCircleDistance(center.X - distance / 2, center.Y, center.X + distance / 2, center.Y);
                        result = meters / Globals.ProjectionUnits[(int)CoordUnits].to_meter;
                    }
                    else
                        result = distance * (Globals.ProjectionUnits[(int)sourceUnits].to_meter / Globals.ProjectionUnits[(int)CoordUnits].to_meter);
                    break;
                case CoordSystem.LatLon:
                    // On a LatLon map a linear distance becomes degrees by dividing its length in
                    // meters by the length of one degree of longitude at the center latitude. For
                    // example, 55,000 m where one degree is about 111,000 m gives about 0.5.
                    if (sourceUnits != CoordUnits.degrees)
                    {
                        center = Bounds.Center;
                        // One degree is measured as a 1-degree span centered on the bounds center,
                        // at that center's latitude.
                        meters = Misc.GetGreatCircleDistance(center.X - 0.5, center.Y, center.X + 0.5, center.Y);
                        double distanceMeters = distance * Globals.ProjectionUnits[(int)sourceUnits].to_meter;
                        result = distanceMeters / meters;
                    }
                    break;
            }
            return result;
        }

        /// <summary>
        /// Converts a distance expressed in map units to the given units.
        /// </summary>
        public double DistanceFromMapUnits(double distance, CoordUnits destUnits)
        {
            double result = distance;
            PointReal center;
            double meters;
            // This is the inverse of DistanceToMapUnits: the same cases, with the source and
            // target roles swapped.
            switch (CoordSystem)
            {
                case CoordSystem.Cartesian:
                case CoordSystem.Projection:
                    // Map units go to meters through the map unit's to_meter and are then divided
                    // by the length of one degree of longitude at the center of the bounds.
                    if (destUnits == CoordUnits.degrees)
                    {
                        center = Bounds.Center;
                        meters = Misc.GetGreatCircleDistance(center.X - 0.5, center.Y, center.X + 0.5, center.Y);
                        double distanceMeters = distance * Globals.ProjectionUnits[(int)CoordUnits].to_meter;
                        result = distanceMeters / meters;
                    }
                    else
                        result = distance * (Globals.ProjectionUnits[(int)CoordUnits].to_meter / Globals.ProjectionUnits[(int)destUnits].to_meter);
                    break;
                case CoordSystem.LatLon:
                    // A distance in degrees becomes the great circle length of that span of
                    // longitude, centered on the bounds center, converted to the target unit.
                    if (destUnits != CoordUnits.degrees)
                    {
                        center = Bounds.Center;
                        meters = Misc.GetGreatCircleDistance(center.X - distance / 2, center.Y, center.X + distance / 2, center.Y);
                        result = meters / Globals.ProjectionUnits[(int)destUnits].to_meter;
                    }
                    break;
            }
            return result;
        }

        /// <summary>
        /// Gets or sets the current layer.
        /// </summary>
        /// <returns></returns>
        public Layer CurrentLayer()
        {
            // No layer is reported until the map is open, even if layers are loaded.
            if (!_isOpened)
                return null;
            int index = Layers.IndexOf(CurrentLayerName);
            // A missing or stale current layer name falls back to the first layer. This getter
            // changes CurrentLayerName without raising CurrentLayerChange.
            if (index < 0)
            {
                if (Layers.Count > 0)
                {
                    CurrentLayerName = Layers[0].Name;
                    index = 0;
                }
                else
                    return null;
            }

            return Layers[index];
        }

        private BaseShape InternalPolyClipEx(BaseShape shape1, BaseShape shape2, PolygonClipOperation operation)
        {
            // Both shapes must have a brush style, which marks them as closed polygons; otherwise
            // the error is reported and null is returned.
            if ((shape1.BrushStyle == null) || (shape2.BrushStyle == null))
            {
                Globals.GisError(Strings.DataSource_NotClosed);
                return null;
            }
            var validShapes1 = new ShapeList();
            var validShapes2 = new ShapeList();
            var resultShapes = new ShapeList();
            // Only single-part shapes, with fewer than two entries in Parts, are clipped; if
            // either shape has more parts, the operation fails with null.
            if ((shape1.Points.Parts.Count < 2) && (shape2.Points.Parts.Count < 2))
            {
                validShapes1.Add(shape1);
                validShapes2.Add(shape2);
            }
            else
            {
                Globals.GisError(Strings.DataSource_NoMultiPart);
                return null;
            }

            if (operation == PolygonClipOperation.Split)
            {
                // Split runs two clips, and the difference pieces are joined with the
                // intersection of the second shape with the first in the output.
                ClipPolygon.PolygonClip(PolygonClipOperation.Difference, validShapes1, validShapes2, resultShapes, null);
                var intersectShapes = new ShapeList();
                ClipPolygon.PolygonClip(PolygonClipOperation.Intersection, validShapes2, validShapes1, intersectShapes, null);
                for (int k = 0; k < intersectShapes.Count; k++)
                    resultShapes.Add(intersectShapes[k]);
            }
            else
            {
                ClipPolygon.PolygonClip(operation, validShapes1, validShapes2, resultShapes, null);
            }



            BaseShape tmpShape;
            int index;
            // The pieces are joined into one polygon: each piece after the first adds a part entry
            // at its starting point index. When a second piece appears, the part at index 0 is
            // added first, so the part list begins 0, n1, n1+n2, ...
            BaseShape returnShape = new PolygonShape(0);
            index = 0;
            // If no piece is produced, the result is an empty PolygonShape, not null.
            for (int i = 0; i < resultShapes.Count; i++)
            {
                if (i > 0)
                {
                    if (i == 1)
                        returnShape.Points.Parts.Add(0);
                    returnShape.Points.Parts.Add(index);
                }
                tmpShape = resultShapes[i];
                for (int j = 0; j < tmpShape.Points.Count; j++)
                {
                    returnShape.Points.Add(tmpShape.Points[j]);
                    index++;
                }
                // This runs after each piece is added, so the result becomes null only when it has
                // no points after that piece.
                if (returnShape.Points.Count == 0)
                    returnShape = null;

            }
            if (returnShape != null)
            {
                // The result always takes the pen and brush of the first shape.
                returnShape.PenStyle.CopyFrom(shape1.PenStyle);
                returnShape.BrushStyle.CopyFrom(shape1.BrushStyle);
            }

            return returnShape;
        }

        /// <summary>
        /// This property returns if the map is opened.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool IsOpened
        {
            get { return _isOpened; }
            set { _isOpened = value; }
        }

        /// <summary>
        /// This method creates a buffer shape around the given shape.
        /// </summary>
        public BaseShape CreateBufferShape(BaseShape shape, int curvePoints, double distance)
        {
            return Globals.CreateBufferFromShape(shape, curvePoints, distance);           
        }
        
        /// <summary>
        /// This method close the loading progress bar.
        /// </summary>
        public void EndProgress()
        {
            OnProgress(ProgressStage.Ending, String.Empty, _progressMin, _progressMax, _progressPosition);
        }


        /// <summary>
        /// This method queries if two shapes relate to each other.
        /// </summary>
        public bool ShapesRelate(BaseShape shape1, BaseShape shape2, SpatialRelation relation)
        {
            return shape1.CompareTo(shape2, relation);
        }
        
        /// <summary>
        /// The shape resulting of the difference between two shapes.
        /// </summary>
        public BaseShape ShapeDifference(BaseShape shape1, BaseShape shape2)
        {
            return InternalPolyClipEx(shape1, shape2, PolygonClipOperation.Difference);
        }

        /// <summary>
        /// The shape resulting from the intersection of two shapes.
        /// </summary>
        public BaseShape ShapeIntersect(BaseShape shape1, BaseShape shape2)
        {
            return InternalPolyClipEx(shape1, shape2, PolygonClipOperation.Intersection);
        }

        /// <summary>
        /// The sharpe resulting by split one shape into another.
        /// </summary>
        public BaseShape ShapeSplit(BaseShape shape1, BaseShape shape2)
        {
            return InternalPolyClipEx(shape1, shape2, PolygonClipOperation.Split);
        }

        /// <summary>
        /// The shape resulting from unite two shapes.
        /// </summary>
        public BaseShape ShapeUnion(BaseShape shape1, BaseShape shape2)
        {
            return InternalPolyClipEx(shape1, shape2, PolygonClipOperation.Union);
        }

        /// <summary>
        /// The shape resulting from the exclusive or combination of two shapes.
        /// </summary>
        public BaseShape ShapeXor(BaseShape shape1, BaseShape shape2)
        {
            return InternalPolyClipEx(shape1, shape2, PolygonClipOperation.Xor);
        }

        /// <summary>
        /// This method loads a symbol file (dynamic file).
        /// </summary>
        public void LoadSymbolsFile(string _fileName)
        {
            Globals.Symbols.FileName = _fileName;
            // The symbol file name is always stored, but it is opened only when the file exists; a
            // missing file is not reported.
            if (File.Exists(_fileName))
                Globals.Symbols.Open();
        }


        /// <summary>
        /// This method return the max and min extents of the area occupied by the shapes.
        /// </summary>
        public void MaxMinExtents(out double xmin, out double ymin, out double xmax, out double ymax)
        {
            xmin = Bounds.Emin.X;
            ymin = Bounds.Emin.Y;
            xmax = Bounds.Emax.X;
            ymax = Bounds.Emax.Y;
        }
   
        /// <summary>
        /// This method queries the map and layers for shapes that are inside or within the distance of the buffer.
        /// </summary>
        /// <param name="polyline">Polyline to be buffered.</param>
        /// <param name="layerName">Name of the layer to be queried.</param>
        /// <param name="queryExpression">Expression to be applied during the query.</param>
        /// <param name="relation">Type of relation.</param>
        /// <param name="curvePoints">Number of points for curves.</param>
        /// <param name="distance">Size of the buffer</param>
        public IntegerList QueryBuffer(BaseShape polyline, string layerName, string queryExpression, SpatialRelation relation, int curvePoints, double distance)
        {
            // The buffer is built around the shape and then queried like a polygon, so the
            // relation applies to the buffer, not to the original shape.
            BaseShape bufferShape = Globals.CreateBufferFromShape(polyline, curvePoints,  distance);
            return QueryPolygon(bufferShape, layerName, queryExpression, relation);
        }
        #region queries
        /// <summary>
        /// This method returns a list of the record number that satisfy the condition.
        /// </summary>
        /// <param name="layerName">Name of the layer to be queried.</param>
        /// <param name="expression">Expression for the query.</param>
        public IntegerList QueryExpression(string layerName, string expression)
        {
            var oids = new IntegerList();
            var layer = Layers.LayerByName(layerName);
            if (layer == null)
            {
                Globals.GisError(Strings.Database_LayerNotFound);
                return oids;
            }

            // If the scope cannot be set, an empty list is returned. The scope is cancelled
            // afterwards here, as DoQueryPolygon does with its scope.
            if (!layer.DefineScope(expression)) return oids;

            IShapeEnumerator enumerator = layer.GetEnumerator();
            enumerator.Reset();
            while (enumerator.MoveNext())
            {
                // Deleted records still in the scope are skipped, so only live oids are returned.
                if (!enumerator.IsDeleted)
                    oids.Add(enumerator.Oid);
            }           
            layer.CancelScope();
            return oids;
        }

        private IntegerList DoQueryPolygon(BaseShape polygon, string expression, SpatialRelation relation, Layer layer)
        {
            var oids = new IntegerList();
            if (!layer.DefinePolygonScope(polygon, expression, relation)) return oids;

            var enumerator = layer.GetEnumerator();
            enumerator.Reset();
            while (enumerator.MoveNext())
            {
                if (!enumerator.IsDeleted)
                    oids.Add(enumerator.Oid);
            }
            // The polygon scope is cancelled once enumeration ends, so later enumerations of the
            // layer are no longer filtered. It is not cancelled if an exception leaves the loop.
            layer.CancelScope();
            return oids;
        }

        /// <summary>
        /// This method returns a list of the record number that satisfy the condition.
        /// </summary>
        /// <param name="polygon">Polygon used as limit for the query.</param>
        /// <param name="layerName">Name of the layer to be queried.</param>
        /// <param name="expression">Expression for the query.</param>
        /// <param name="relation">Type of spatial relation.</param>
        public IntegerList QueryPolygon(BaseShape polygon, string layerName, string expression, SpatialRelation relation)
        {
            var layer = Layers.LayerByName(layerName);
            if (layer == null)
            {
                Globals.GisError(Strings.Database_LayerNotFound);
                // A missing layer gives null here, while QueryExpression gives an empty list, so
                // callers must check for both.
                return null;
            }
            return DoQueryPolygon(polygon, expression, relation, layer);
        }

        /// <summary>
        /// This method returns a list of the record number that satisfy the condition.
        /// </summary>
        /// <param name="polyline">Polyline used as limit for the query.</param>
        /// <param name="layerName">Name of the layer to be queried.</param>
        /// <param name="queryExpression">Expression for the query.</param>
        public IntegerList QueryPolyline(BaseShape polyline, string layerName, string queryExpression)
        {
            // The polyline goes through the polygon query path with a fixed Intersects relation.
            return QueryPolygon(polyline, layerName, queryExpression, SpatialRelation.Intersects);
        }

        /// <summary>
        /// This method returns a list of the record number that satisfy the condition.
        /// </summary>
        /// <param name="r">Rectangle used as a limit for the query.</param>
        /// <param name="layerName">Name of the layer to be queried.</param>
        /// <param name="queryExpression">Expression for the query.</param>
        /// <param name="relation">Type of spatial relation.</param>
        public IntegerList QueryRectangle(RectReal r, string layerName, string queryExpression, SpatialRelation relation)
        {
            // The rectangle becomes a closed ring, with the first corner repeated at the end, so
            // it can go through the polygon query.
            var polygon = new PolygonShape(new[]
                                            {
                                                Globals.Point2D(r.Emin.X, r.Emin.Y),
                                                Globals.Point2D(r.Emax.X, r.Emin.Y),
                                                Globals.Point2D(r.Emax.X, r.Emax.Y),
                                                Globals.Point2D(r.Emin.X, r.Emax.Y),
                                                Globals.Point2D(r.Emin.X, r.Emin.Y)
                                            });
            return QueryPolygon(polygon, layerName, queryExpression, relation);
        }
        #endregion


        /// <summary>
        /// This method update the map bounds using the bounds of all the layers contained in it.
        /// </summary>
        public void QuickUpdateBounds(Grapher grapher)
        {
            // The bounds grow from Invalid, so if no layer adds anything, Bounds ends up Invalid.
            var bounds = RectReal.Invalid;
            // This uses the _layers field directly, not the lazy Layers property, so it needs the
            // collection to exist already.
            for (int i = 0; i < _layers.Count; i++)
            {
                var currentLayer = _layers[i];
                if (!currentLayer.IsOpened) continue;
                currentLayer.QuickUpdateBounds(grapher);
                // Layers with invalid or empty bounds are skipped, so they cannot stretch the map
                // extent; UpdateBounds does not skip them.
                if (currentLayer.Bounds.IsInvalid()) continue;
                if (currentLayer.Bounds.IsEmpty()) continue;
                 Globals.MaxBound(ref bounds.Emax, currentLayer.Bounds.Emax);
                Globals.MinBound(ref bounds.Emin, currentLayer.Bounds.Emin);
            }
            Bounds = bounds;
        }

        /// <summary>
        /// This method rebuilds the trees of all the layers with tree included.
        /// </summary>
        public void RebuildTree()
        {           
            for (int i = 0; i < _layers.Count; i++)
                _layers[i].RebuildTree();
        }

        /// <summary>
        /// Repaints all GraphicMaster objects.
        /// </summary>
        public void RepaintGraphicMasters()
        {
            for (int i = 0; i < GraphicMasters.Count; i++)
                GraphicMasters[i].Repaint();
        }

        /// <summary>
        /// Repaint all GraphicMaster objects and optionally do it using threads.
        /// </summary>
        /// <param name="useThread"></param>
        public void RepaintGraphicMasters(bool useThread)
        {
            for (int i = 0; i < GraphicMasters.Count; i++)
                GraphicMasters[i].Repaint(useThread);
        }

        /// <summary>
        /// This method dispalys the loading progress bar.
        /// </summary>
        public void StartProgress(string caption, int min, int max)
        {
            // Any progress still running is ended before a new one starts, so listeners always see
            // Ending before the next Starting.
            EndProgress();
            _progressMin = min;
            _progressPosition = min;
            _progressMax = max;
            OnProgress(ProgressStage.Starting, caption, min, max, min);
        }
        /// <summary>
        /// This method update the caption of the loading progress bar.
        /// </summary>
        public void UpdateProgressCaption(string caption)
        {        
            OnProgress(ProgressStage.Updating, caption, _progressMin, _progressMax, _progressPosition);
        }

        /// <summary>
        /// This method update the map bounds using the bounds of all the layers contained in it.
        /// </summary>
        public void UpdateBounds(Grapher grapher)
        {
            RectReal bounds = RectReal.Invalid;
            for (int i = 0; i < _layers.Count; i++)
            {
                if (_layers[i].IsOpened)
                {
                    _layers[i].UpdateBounds(grapher);
                    Globals.MaxBound(ref bounds.Emax, _layers[i].Bounds.Emax);
                    Globals.MinBound(ref bounds.Emin, _layers[i].Bounds.Emin);
                }
            }
            Bounds = bounds;
        }

        /// <summary>
        /// This method update the map bounds using the trees of all the layers contained in it.
        /// </summary>
        public void UpdateBoundsWithRtree()
        {
            var bounds = RectReal.Invalid;
            for (int i = 0; i < this.Layers.Count; i++)
            {
                var currentLayer = Layers[i];
                if (!currentLayer.IsOpened) continue;
                if (currentLayer.GetRowCount() == 0) continue;
                var r = currentLayer.RTree.RootExtent();
                Globals.MaxBound(ref bounds.Emax, r.Emax);
                Globals.MinBound(ref bounds.Emin, r.Emin);
            }
            Bounds = bounds;
        }

        /// <summary>
        /// This method updates the position of the loading progress bar.
        /// </summary>
        public void UpdateProgress(int position)
        {
            int lastPercent;
            // The range is clamped to at least 1 so an empty or reversed range cannot divide by
            // zero.
            int max = _progressMax - _progressMin;
            if (max <= 0)
                max = 1;
            // The position is used in the percent as it is, not as an offset from min. For
            // example, min 0, max 200, last position 0: position 10 gives 5% and is skipped,
            // position 12 gives 6% and is reported.
            lastPercent = _progressPosition * 100 / max;
            int newPercent = position * 100 / max;
            
            // Progress is reported only when it has moved more than 5 percentage points since the
            // last report, which limits how many events are raised. Backward moves are never
            // reported.
            if (newPercent <= lastPercent + 5) return;
            _progressPosition = position;
            OnProgress(ProgressStage.Message, String.Empty, _progressMin, _progressMax, position);
        }

        /// <summary>
        /// This method queries if two vectors intersects.
        /// </summary>
        public bool VectIntersect(Vector vector1, Vector vector2, Vector intersectVector)
        {
            return Globals.VectIntersect(vector1, vector2, intersectVector, true, true);
        }

        /// <summary>
        /// This method queries if two vectors are within a distance.
        /// </summary>
        public bool WithinDistance(BaseShape shape1, BaseShape shape2, double distance)
        {
            double dist;
            PointReal p1;
            PointReal p2;
            // The distance is measured between the shapes' DrawPoints, and a distance equal to the
            // limit counts as within.
            Globals.GetMinimumDistance2D(shape1.DrawPoints, shape2.DrawPoints, out dist, out p1, out p2);
            return (dist <= distance);
        }

        /// <summary>
        /// This code is used within the set library method.
        /// </summary>
        public void CopyFrom(DataSource source)
        {

            // Nothing is copied unless this map is open; the source's open state is not checked.
            if (!IsOpened) return;
            Bounds = source.Bounds;
            CurrentLayerName = source.CurrentLayerName;
            AerialViewLayerName = source.AerialViewLayerName;           
            LastView = source.LastView;
            CoordUnits = source.CoordUnits;
            CoordSystem = source.CoordSystem;
        }

        /// <summary>
        /// Cancel all asyncronous paintings.
        /// </summary>
        public void RepaintAsyncCancelAll()
        {
            for (int i = 0; i < GraphicMasters.Count; i++)
                GraphicMasters[i].RepaintAsyncCancel();
        }

        /// <summary>
        /// This property is used to store user specified controls.
        /// </summary>
        public object Tag
        {
            get { return _tag; }
            set { _tag = value; }
        }

        /// <summary>
        /// This method loads a map file.
        /// </summary>
        public void Open(string fileName)
        {
            // The file name is set before the abstract Open runs, so storage subclasses read the
            // new name.
            FileName = fileName;
            Open();
        }

        /// <summary>
        /// This method finds a shape by its name.
        /// </summary>
        public BaseShape FindShapeByName(string shapeName, out Layer layer, out int oid)
        {
            layer = null;
            oid = -1;
            if (String.IsNullOrEmpty(shapeName)) return null;
            // The name must have the form "layer.shape". The layer lookup uses the part before the
            // first dot, and the shape name is matched without regard to case.
            string[] splitName = shapeName.Split('.');
            layer = Layers[splitName[0]];
            oid = -1;
            if (layer == null)
                return null;
            BaseShape shape = null;
            var enumerator = layer.GetEnumerator();
            enumerator.Reset();
            try
            {
                while (enumerator.MoveNext())
                {
                    if (!enumerator.IsDeleted)
                    {
                        var shp = enumerator.LoadShape();
                        // A name without a dot has no second part, so splitName[1] throws here
                        // unless the layer is missing or has no live shapes.
                        if (String.Compare(shp.Name, splitName[1], true) == 0)
                        {
                            oid = enumerator.Oid;
                            shape = shp;
                            break;
                        }
                    }
                }
            }
            finally
            {
                // The filter is cancelled in a finally block, so the layer enumeration is reset
                // even if loading a shape throws.
                enumerator.CancelFilter();
            }
            return shape;
        }

        /// <summary>
        /// This method is used by the application to communicate that a shape was updated.
        /// </summary>
        public void UpdateShape(Grapher grapher, BaseShape shape, Layer layer, int oid)
        {
            // The bounds are recalculated before the shape is written, so the stored record
            // carries the current extent.
            shape.UpdateBounds(grapher);
            layer.UpdateShape(oid, shape);
        }
        #endregion Methods


        #endregion Methods
    }
}
