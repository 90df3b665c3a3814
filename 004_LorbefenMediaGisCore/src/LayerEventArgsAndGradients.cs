/*
 * Defines the argument types for record, layer and shape events, together with a gradient
 * description and its persistence. The event argument classes simply carry what their constructors
 * receive. Where a member has a setter (a record's Value, a layer's VisualArea and CanShow, a
 * shape's CanShow), a handler can change it and the code that raised the event can read the change
 * back. GradientParameters owns a list of GradientStopColor entries and saves, loads and copies
 * them together with its style and angle, while each stop handles its own binary and XML form.
 * Both binary forms begin with a version number that is written but not acted on when loading.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Data.OleDb;

using System.IO;
using System.Xml;
using Lorbefen.MediaGis.Core;
using Lorbefen.MediaGis.Core.ExpressionParser;
using System.Drawing.Drawing2D;
using System.Windows.Forms;


namespace Lorbefen.MediaGis.Core
{
    #region PropertyValueEventArgs
    /// <summary>
    /// Arguments class carrying a property value of a record.
    /// </summary>
    public class PropertyValueEventArgs : System.EventArgs
    {
        /// <summary>
        /// Record number, taken from the recordNo constructor argument.
        /// </summary>
        int _oid;
        string _propertyName;
        Type _propertyType;
        object _value;

        public int Oid
        {
            get
            {
                return _oid;
            }
        }
        public string PropertyName
        {
            get
            {
                return _propertyName;
            }
        }
        public Type PropertyType
        {
            get
            {
                return _propertyType;
            }
        }
        /// <summary>
        /// The only settable member, so a handler can replace the value passed in and the raiser
        /// sees the new one.
        /// </summary>
        public object Value
        {
            get
            {
                return _value;
            }
            set
            {
                _value = value;
            }
        }
        /// <summary>
        /// No argument is checked, so null names, types or values pass through as given.
        /// </summary>
        public PropertyValueEventArgs(int recordNo, string propertyName, Type propertyType, object value)
        {
            _oid = recordNo;
            _propertyName = propertyName;
            _propertyType = propertyType;
            _value = value;
        }
    }
    #endregion

    #region OwnerDrawLayerPaintEventArgs
    /// <summary>
    /// Arguments class of OwnerDrawLayerPaint event.
    /// Contains information about the layer, grapher, graphics.
    /// </summary>
    public class OwnerDrawLayerPaintEventArgs : System.EventArgs
    {
        Layer _layer;
        Grapher _grapher;
        Graphics _graphics;
        RectReal _visualArea;

        public Layer Layer
        {
            get
            {
                return _layer;
            }
        }
        public Grapher Grapher
        {
            get
            {
                return _grapher;
            }
        }
        public Graphics Graphics
        {
            get
            {
                return _graphics;
            }
        }
        public RectReal VisualArea
        {
            get
            {
                return _visualArea;
            }
        }
        /// <summary>
        /// visualWindow is stored as VisualArea, and every member is read-only after construction.
        /// </summary>
        public OwnerDrawLayerPaintEventArgs(Layer layer, Grapher grapher, Graphics graphics, RectReal visualWindow)
        {
            _layer = layer;
            _grapher = grapher;
            _graphics = graphics;
            _visualArea = visualWindow;
        }
    }
    #endregion

    #region BeforePaint & AfterPaintLayerEvent
    #region BeforePaintLayerEvent
    /// <summary>
    /// Arguments class of BeforePaintLayer event.
    /// </summary>
    public class BeforePaintLayerEventArgs : System.EventArgs
    {
        Grapher _grapher;
        Graphics _graphics;
        RectReal _visualArea;
        /// <summary>
        /// Starts true, unlike the shape event, where the raiser supplies the starting value; a
        /// handler may clear it or replace VisualArea.
        /// </summary>
        bool _canShow = true;

        public Grapher Grapher
        {
            get
            {
                return _grapher;
            }
        }
        public Graphics Graphics
        {
            get
            {
                return _graphics;
            }
        }
        public RectReal VisualArea
        {
            get
            {
                return _visualArea;
            }
            set
            {
                _visualArea = value;
            }
        }
        public bool CanShow
        {
            get
            {
                return _canShow;
            }
            set
            {
                _canShow = value;
            }
        }
        public BeforePaintLayerEventArgs(Grapher grapher, Graphics graphics, RectReal visualArea)
        {
            _grapher = grapher;
            _graphics = graphics;
            _visualArea = visualArea;
        }
    }
    #endregion

    #region AfterPaintLayerEvent
    /// <summary>
    /// Arguments class of AfterPaintLayer event.
    /// </summary>
    public class AfterPaintLayerEventArgs : System.EventArgs
    {
        Grapher _grapher;
        Graphics _graphics;
        RectReal _visualArea;

        public Grapher Grapher
        {
            get
            {
                return _grapher;
            }
        }
        public Graphics Graphics
        {
            get
            {
                return _graphics;
            }
        }
        public RectReal VisualArea
        {
            get
            {
                return _visualArea;
            }
        }
        /// <summary>
        /// mapArea is stored as VisualArea; unlike the before-event, a handler can change nothing
        /// here.
        /// </summary>
        public AfterPaintLayerEventArgs(Grapher grapher, Graphics graphics, RectReal mapArea)
        {
            _grapher = grapher;
            _graphics = graphics;
            _visualArea = mapArea;
        }
    }
    #endregion
    #endregion

    #region BeforePaint & AfterPaintShapeEvents
    #region BeforePaintShapeEvent
    /// <summary>
    /// Arguments class of BeforePaintShape event.
    /// </summary>
    public class BeforePaintShapeEventArgs : System.EventArgs
    {
        Layer _Layer;
        int _Oid;
        BaseShape _Shape;

        Grapher _Grapher;
        Graphics _Graphics;
        RectReal _VisualArea;
        ShapeDrawMode _DrawMode;
        /// <summary>
        /// Its starting value comes from the constructor's canShow argument, and the setter lets a
        /// handler change it.
        /// </summary>
        bool _CanShow;

        public Layer Layer
        {
            get
            {
                return _Layer;
            }
        }
        public int Oid
        {
            get
            {
                return _Oid;
            }
        }
        public BaseShape Shape
        {
            get
            {
                return _Shape;
            }
        }
        public Grapher Grapher
        {
            get
            {
                return _Grapher;
            }
        }
        public Graphics Graphics
        {
            get
            {
                return _Graphics;
            }
        }
        public RectReal VisualArea
        {
            get
            {
                return _VisualArea;
            }
        }
        public ShapeDrawMode DrawMode
        {
            get
            {
                return _DrawMode;
            }
        }
        public bool CanShow
        {
            get
            {
                return _CanShow;
            }
            set
            {
                _CanShow = value;
            }
        }

        public BeforePaintShapeEventArgs(
            Layer layer,
            int oid,
            BaseShape shape,
            Grapher grapher,
            Graphics graphics,
            RectReal visualArea,
            ShapeDrawMode drawMode,
            bool canShow)
        {
            _Layer = layer;
            _Oid = oid;
            _Shape = shape;

            _Grapher = grapher;
            _Graphics = graphics;
            _VisualArea = visualArea;
            _DrawMode = drawMode;
            _CanShow = canShow;
        }
    }
    #endregion

    #region AfterPaintShapeEvent
    /// <summary>
    /// Arguments class of AfterPaintShape event.
    /// </summary>
    public class AfterPaintShapeEventArgs : System.EventArgs
    {
        Layer _layer;
        int _oid;
        BaseShape _shape;

        Grapher _grapher;
        Graphics _graphics;
        RectReal _visualArea;
        ShapeDrawMode _drawMode;

        public Layer Layer
        {
            get
            {
                return _layer;
            }
        }
        public int Oid
        {
            get
            {
                return _oid;
            }
        }
        public BaseShape Shape
        {
            get
            {
                return _shape;
            }
        }
        public Grapher Grapher
        {
            get
            {
                return _grapher;
            }
        }
        public Graphics Graphics
        {
            get
            {
                return _graphics;
            }
        }
        public RectReal VisualArea
        {
            get
            {
                return _visualArea;
            }
        }
        public ShapeDrawMode DrawMode
        {
            get
            {
                return _drawMode;
            }
        }

        /// <summary>
        /// Mirrors the before-event without CanShow, with every member read-only.
        /// </summary>
        public AfterPaintShapeEventArgs(
            Layer layer, int oid, BaseShape shape, Grapher grapher, Graphics graphics, RectReal visualArea, ShapeDrawMode drawMode)
        {
            _layer = layer;
            _oid = oid;
            _shape = shape;

            _grapher = grapher;
            _graphics = graphics;
            _visualArea = visualArea;
            _drawMode = drawMode;
        }
    }
    #endregion
    #endregion

    /// <summary>
    /// Contains a single 'gradient-stop' information: the color and its normalized offset (range 0 to 1).
    /// </summary>
    public class GradientStopColor
    {
        #region Constructor

        /// <summary>
        /// Constructs an instance of a GradientStopColor.
        /// </summary>
        public GradientStopColor()
        {
        }
        #endregion

        #region Offset and Color
        /// <summary>
        /// Stop position; no range check is made on set, copy or load, so values outside 0 to 1 are
        /// kept as given.
        /// </summary>
        private float _Offset;
        /// <summary>
        /// Saved as a 32-bit ARGB integer in both the binary and the XML form, so alpha survives a
        /// round trip.
        /// </summary>
        private Color _Color;

        /// <summary>
        /// The normalized offset of the gradient stop (0..1 range).
        /// </summary>
        public float Offset
        {
            get { return _Offset; }
            set { _Offset = value; }
        }

        /// <summary>
        /// The color of the gradient stop.
        /// </summary>
        public Color Color
        {
            get
            {
                return _Color;
            }
            set
            {
                _Color = value;
            }
        }
        #endregion

        #region Methods

        /// <summary>
        /// Copies the content from a source GradientStopColor.
        /// </summary>
        /// <param name="source">Source GradientStopColor.</param>
        public void CopyFrom(GradientStopColor source)
        {
            // Color is a struct, so the copy is independent of source from here on.
            _Offset = source.Offset;
            _Color = source.Color;
        }

        /// <summary>
        /// Load from a stream (specified BinaryReader).
        /// </summary>
        /// <param name="reader">BinaryReader of the source stream.</param> 
        public void LoadFromStream(BinaryReader reader)
        {
            // Layout: Int16 version, Single offset, Int32 ARGB. The version has to be read anyway
            // so that the offset and colour after it line up.
            short version = reader.ReadInt16(); // throw away
            _Offset = reader.ReadSingle();
            _Color = Color.FromArgb(reader.ReadInt32());
        }

        /// <summary>
        /// Save into a stream (specified BinaryWriter).
        /// </summary>
        /// <param name="writer">BinaryWriter of the target stream.</param>
        public void SaveToStream(BinaryWriter writer)
        {
            short version = 100;
            writer.Write(version);
            writer.Write(_Offset);
            writer.Write(_Color.ToArgb());
        }

        /// <summary>
        /// Restore values from xml text.
        /// </summary>
        /// <param name="reader">XmlReader.</param>
        /// <param name="localName">Name of node on xml where to read from.</param>
        public void LoadFromXml(XmlReader reader, string localName)
        {
            // Reads from the reader's current position until the end element whose name matches
            // localName, ignoring case. Elements other than Offset and Color are passed over, and
            // if the input ends first the loop stops with whatever has been read so far.
            while (reader.Read())
            {
                switch (reader.NodeType)
                {
                    case XmlNodeType.Element:
                        // Names are compared ignoring case, and XmlConvert parses in the
                        // culture-independent form that SaveToXml writes.
                        if (string.Compare(reader.LocalName, "Offset", true) == 0)
                            _Offset = XmlConvert.ToSingle(reader.ReadString());
                        else if (string.Compare(reader.LocalName, "Color", true) == 0)
                            _Color = Color.FromArgb(XmlConvert.ToInt32(reader.ReadString()));
                        break;
                    case XmlNodeType.EndElement:
                        if (string.Compare(localName, reader.LocalName, true) == 0)
                            return;
                        break;
                }
            }
        }

        /// <summary>
        /// Save values to xml text.
        /// </summary>
        /// <param name="writer">XmlWriter</param>
        /// <param name="localName">Name of node on xml where to store the values.</param>
        public void SaveToXml(XmlWriter writer, string localName)
        {
            // Writes an element named localName holding Offset and Color child elements, with
            // Color as a signed ARGB integer, which is the form LoadFromXml reads.
            writer.WriteStartElement(localName);
            writer.WriteElementString("Offset", XmlConvert.ToString(this._Offset));
            writer.WriteElementString("Color", XmlConvert.ToString(this._Color.ToArgb()));
            writer.WriteEndElement();
        }
        #endregion
    }

    /// <summary>
    /// Contains the information (parameters) for applying gradients.
    /// </summary>
    public class GradientParameters
    {
        #region Constructor

        /// <summary>
        /// Constructs an instance of a GradientParameters class.
        /// </summary>
        public GradientParameters()
        {
        }
        #endregion

        #region GradientStyle & Angle & StopColors
        /// <summary>
        /// Stored as one byte in the binary form and as its enum name in XML.
        /// </summary>
        private GradientStyle _GradientStyle;

        private float _Angle;
        /// <summary>
        /// Owned by this instance: CopyFrom, LoadFromStream and LoadStopColorsFromXml each clear it
        /// before refilling.
        /// </summary>
        private List<GradientStopColor> _StopColors = new List<GradientStopColor>();

        /// <summary>
        /// Gradient style.
        /// </summary>
        public GradientStyle GradientStyle
        {
            get { return _GradientStyle; }
            set { _GradientStyle = value; }
        }

        /// <summary>
        /// Angle.
        /// </summary>
        public float Angle
        {
            get { return _Angle; }
            set { _Angle = value; }
        }

        /// <summary>
        /// A list of GradientStopColors.
        /// </summary>
        public List<GradientStopColor> StopColors
        {
            // There is no setter, but the list returned is the live one, so callers add and remove
            // stops through it.
            get
            {
                return _StopColors;
            }
        }
        #endregion

        #region Methods

        /// <summary>
        /// Copies the content from a source GradientParameters.
        /// </summary>
        /// <param name="source">Source GradientParameters.</param>
        public void CopyFrom(GradientParameters source)
        {
            // Each stop is copied into a new GradientStopColor, so later edits to source's stops
            // do not reach this instance.
            _GradientStyle = source.GradientStyle;
            _Angle = source.Angle;
            // Clearing first makes the copy replace the existing stops instead of adding to them.
            _StopColors.Clear();
            for (int i = 0; i < source.StopColors.Count; i++)
            {
                GradientStopColor c = new GradientStopColor();
                c.CopyFrom(source.StopColors[i]);
                _StopColors.Add(c);
            }
        }

        /// <summary>
        /// Load from a stream (specified BinaryReader).
        /// </summary>
        /// <param name="reader">BinaryReader of the source stream.</param> 
        public void LoadFromStream(BinaryReader reader)
        {
            // Layout: Int16 version, byte style, Single angle, Int32 stop count, then each stop in
            // its own format. The count drives the loop, so a count of zero yields an empty list.
            short version = reader.ReadInt16(); // throw away
            _GradientStyle = (GradientStyle)reader.ReadByte();
            _Angle = reader.ReadSingle();
            _StopColors.Clear();
            int count = reader.ReadInt32();
            for (int i = 0; i < count; i++)
            {
                GradientStopColor c = new GradientStopColor();
                c.LoadFromStream(reader);
                _StopColors.Add(c);
            }
        }

        /// <summary>
        /// Save into a stream (specified BinaryWriter).
        /// </summary>
        /// <param name="writer">BinaryWriter of the target stream.</param>
        public void SaveToStream(BinaryWriter writer)
        {
            short version = 100;
            writer.Write(version);
            // The style is written as a single byte to match the ReadByte cast in LoadFromStream.
            byte b = (byte)GradientStyle;
            writer.Write(b);
            writer.Write(_Angle);
            int count = _StopColors.Count;
            // The count goes before the stops so that LoadFromStream knows how many to read.
            writer.Write(count);
            for (int i = 0; i < count; i++)
                _StopColors[i].SaveToStream(writer);
        }

        /// <summary>
        /// Builds the list from StopColor children until the end element named localName, skipping
        /// other elements. Each stop reads up to its own end element, and the reader is left on the
        /// list's end element.
        /// </summary>
        private void LoadStopColorsFromXml(XmlReader reader, string localName)
        {
            _StopColors.Clear();
            while (reader.Read())
            {
                if (reader.NodeType == XmlNodeType.EndElement && string.Compare(localName, reader.LocalName, true) == 0)
                    return;
                else if (reader.NodeType == XmlNodeType.Element && string.Compare(reader.LocalName, "StopColor", true) == 0)
                {
                    GradientStopColor c = new GradientStopColor();
                    c.LoadFromXml(reader, "StopColor");
                    _StopColors.Add(c);
                }
            }
        }

        /// <summary>
        /// Writes a wrapper element with one StopColor element per stop in list order, which is the
        /// form LoadStopColorsFromXml reads.
        /// </summary>
        private void SaveStopColorsToXml(XmlWriter writer, string localName)
        {
            writer.WriteStartElement(localName);
            for (int i = 0; i < _StopColors.Count; i++)
                _StopColors[i].SaveToXml(writer, "StopColor");
            writer.WriteEndElement();
        }

        /// <summary>
        /// Restore values from xml text.
        /// </summary>
        /// <param name="reader">XmlReader.</param>
        /// <param name="localName">Name of node on xml where to read from.</param>
        public void LoadFromXml(XmlReader reader, string localName)
        {
            // Handles only the node the reader is on now, so the caller moves through the children
            // and calls this once for each. Any other node type, or an element with an unknown
            // name, changes nothing.
            switch (reader.NodeType)
            {
                case XmlNodeType.Element:
                    if (string.Compare(reader.LocalName, "GradientStyle", true) == 0)
                        _GradientStyle = (GradientStyle)Enum.Parse(typeof(GradientStyle), reader.ReadString(), true);
                    else if (string.Compare(reader.LocalName, "Angle", true) == 0)
                        _Angle = XmlConvert.ToSingle(reader.ReadString());
                    else if (string.Compare(reader.LocalName, "StopColors", true) == 0)
                        LoadStopColorsFromXml(reader, "StopColors");
                    break;
            }
        }

        /// <summary>
        /// Save into xml writer.
        /// </summary>
        /// <param name="writer">XmlWriter</param>
        /// <param name="localName">Name of node on xml where to store the values.</param>
        public void SaveToXml(XmlWriter writer, string localName)
        {
            // Writes GradientStyle as its enum name, Angle through XmlConvert and then the
            // StopColors list, all inside one element named localName.
            writer.WriteStartElement(localName);
            writer.WriteElementString("GradientStyle", _GradientStyle.ToString());
            writer.WriteElementString("Angle", XmlConvert.ToString(_Angle));
            SaveStopColorsToXml(writer, "StopColors");
            writer.WriteEndElement();
        }
        #endregion
    }

}
