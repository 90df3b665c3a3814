using System;
using System.IO;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;
using System.ComponentModel.Design;
using AForge.Imaging;
using AForge.Imaging.Filters;

namespace VideoTimeline.ImageFilter
{
  /// <summary>
  /// Base record for one filter on the timeline: it carries an Id and a Position, writes itself to
  /// a binary stream, and by default leaves the image as it is; subclasses add their own fields
  /// after the base record.
  /// </summary>
  public class ImageFilterParams : ICloneable
  {
    protected virtual ImageFilterType GetFilterType()
    {
      return ImageFilterType.None;
    }

    public ImageFilterType FilterType
    {
      get { return GetFilterType(); }
    }

    /// <summary>
    /// Each new instance gets a random Id, and Clone copies it, so a clone has the same Id as its
    /// source.
    /// </summary>
    private string _Id = Engine.Utils.GetRandomString();

    public virtual void SaveToStream(BinaryWriter writer)
    {
      short signature = 101;
      writer.Write(signature);
      // The flag byte lets a null or empty Id be stored without a string; it comes back as
      // string.Empty.
      byte hasid = (byte)(string.IsNullOrEmpty(_Id) ? 0 : 1);
      writer.Write(hasid);
      if (hasid > 0)
        writer.Write(_Id);
      writer.Write(Position.X);
      writer.Write(Position.Y);
    }

    public override string ToString()
    {
      return string.Format("{0} Id: [{1}]", FilterType, Id);
    }

    /// <summary>
    /// Reads fields in the same order SaveToStream writes them; if the first short is not 101, only
    /// those two bytes are consumed and Id and Position keep their current values.
    /// </summary>
    public virtual void LoadFromStream(BinaryReader reader)
    {
      short signature = reader.ReadInt16();
      if (signature == 101)
      {
        _Id = reader.ReadByte() != 0 ? reader.ReadString() : string.Empty;
        int x = reader.ReadInt32();
        int y = reader.ReadInt32();
        Position = new Point(x, y);
      }
    }

    /// <summary>
    /// Base filters return the same bitmap untouched; overrides may replace it and dispose the
    /// original through the ref argument.
    /// </summary>
    public virtual Bitmap ApplyFilter(ref Bitmap image)
    {
      return image;
    }

    public string Id
    {
      get { return _Id; }
      set { _Id = value; }
    }
    public Point Position { get; set; }


    /// <summary>
    /// Makes a deep copy by writing this object to memory and reading it back into a new instance,
    /// so every field a subclass serializes is copied.
    /// </summary>
    public object Clone()
    {
      using (var memstream = new MemoryStream())
      {
        BinaryWriter writer = new BinaryWriter(memstream);
        SaveToStream(writer);
        // The runtime type needs a public parameterless constructor for this call.
        var cloned = Activator.CreateInstance(GetType()) as ImageFilterParams;
        // Rewinds to the start so the reader sees the record just written.
        memstream.Position = 0;
        BinaryReader reader = new BinaryReader(memstream);
        cloned.LoadFromStream(reader);
        return cloned;
      }
    }
  }

  public class YCbCrLinearParams : ImageFilterParams
  {
    public YCbCrLinearParams()
    {
      // With these defaults Y passes through unchanged, while Cb in -0.3..0.3 is stretched to
      // -0.5..0.5; for example Cb 0.15 is 75% of the way up its input range and maps to 0.25.
      this.InCbLow = -0.3;
      this.InCbHigh = 0.3;
      this.InCrLow = -0.5;
      this.InCrHigh = 0.5;
      this.InYLow = 0;
      this.InYHigh = 1;

      this.OutCbLow = -0.5;
      this.OutCbHigh = 0.5;
      this.OutCrLow = -0.5;
      this.OutCrHigh = 0.5;
      this.OutYLow = 0;
      this.OutYHigh = 1;

    }

    protected override ImageFilterType GetFilterType()
    {
      return ImageFilterType.YCbCrLinear;
    }

    [FilterProperty]
    [FilterRange(-0.5, 0.5, 0.1, true)]
    public double InCbLow { get; set; }

    [FilterProperty]
    [FilterRange(-0.5, 0.5, 0.1, true)]
    public double InCbHigh { get; set; }

    [FilterProperty]
    [FilterRange(-0.5, 0.5, 0.1, true)]
    public double InCrLow { get; set; }

    [FilterProperty]
    [FilterRange(-0.5, 0.5, 0.1, true)]
    public double InCrHigh { get; set; }

    [FilterProperty]
    [FilterRange(0, 1, 0.1, true)]
    public double InYLow { get; set; }

    [FilterProperty]
    [FilterRange(0, 1, 0.1, true)]
    public double InYHigh { get; set; }

    [FilterProperty]
    [FilterRange(0, 1, 0.1, true)]
    public double OutCbLow { get; set; }

    [FilterProperty]
    [FilterRange(0, 1, 0.1, true)]
    public double OutCbHigh { get; set; }

    [FilterProperty]
    [FilterRange(-0.5, 0.5, 0.1, true)]
    public double OutCrLow { get; set; }

    [FilterProperty]
    [FilterRange(-0.5, 0.5, 0.1, true)]
    public double OutCrHigh { get; set; }

    [FilterProperty]
    [FilterRange(0, 1, 0.1, true)]
    public double OutYLow { get; set; }

    [FilterProperty]
    [FilterRange(0, 1, 0.1, true)]
    public double OutYHigh { get; set; }

    /// <summary>
    /// The base record must be read first, matching SaveToStream; the twelve doubles follow in the
    /// same order they are written.
    /// </summary>
    public override void LoadFromStream(BinaryReader reader)
    {
      base.LoadFromStream(reader);
      // The subclass signature is read only to step past it; its value is not checked.
      Int16 signature = reader.ReadInt16();
      InCbLow = reader.ReadDouble();
      InCbHigh = reader.ReadDouble();
      InCrLow = reader.ReadDouble();
      InCrHigh = reader.ReadDouble();
      InYLow = reader.ReadDouble();
      InYHigh = reader.ReadDouble();

      OutCbLow = reader.ReadDouble();
      OutCbHigh = reader.ReadDouble();
      OutCrLow = reader.ReadDouble();
      OutCrHigh = reader.ReadDouble();
      OutYLow = reader.ReadDouble();
      OutYHigh = reader.ReadDouble();

    }

    public override void SaveToStream(BinaryWriter writer)
    {
      base.SaveToStream(writer);
      // Written after the base record, so the layout is base data, this short, then the input
      // ranges and the output ranges.
      short signature = 100;
      writer.Write(signature);

      writer.Write(InCbLow);
      writer.Write(InCbHigh);
      writer.Write(InCrLow);
      writer.Write(InCrHigh);
      writer.Write(InYLow);
      writer.Write(InYHigh);

      writer.Write(OutCbLow);
      writer.Write(OutCbHigh);
      writer.Write(OutCrLow);
      writer.Write(OutCrHigh);
      writer.Write(OutYLow);
      writer.Write(OutYHigh);

    }

    public override Bitmap ApplyFilter(ref Bitmap image)
    {
      // apply filter
      YCbCrLinear filter = new YCbCrLinear();

      // check pixel format
      PixelFormat dstPixelFormat;
      // If the filter cannot handle this pixel format, the input bitmap is returned as it is and
      // is not disposed.
      if (!filter.FormatTranslations.TryGetValue(image.PixelFormat, out dstPixelFormat))
        return image;

      // set the parameters
      filter.InCb = new AForge.DoubleRange(InCbLow, InCbHigh);
      filter.InCr = new AForge.DoubleRange(InCrLow, InCrHigh);
      filter.InY = new AForge.DoubleRange(InYLow, InYHigh);
      filter.OutCb = new AForge.DoubleRange(OutCbLow, OutCbHigh);
      filter.OutCr = new AForge.DoubleRange(OutCrLow, OutCrHigh);
      filter.OutY = new AForge.DoubleRange(OutYLow, OutYHigh);

      // apply the filter
      Bitmap res = filter.Apply(image);

      // dispose old image
      image.Dispose();
      // The caller's variable is cleared through ref, so only the returned bitmap is still valid.
      image = null;

      return res;
    }
  }

}
