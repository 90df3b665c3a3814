/*
 * Holds a map header plus horizontal and vertical guide positions, and serialises them as an Int16
 * version, the header, and then each guide list as an Int32 count followed by its doubles.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace VideoTimeline.MemCad
{
    public class MapData
    {
        MapHeader _Header = new MapHeader();
        List<double> _HorizontalGuides = new List<double>();
        List<double> _VerticalGuides = new List<double>();

        public MapHeader Header
        {
            get { return _Header; }
        }

        public List<double> HorizontalGuides
        {
            get { return _HorizontalGuides; }
        }

        public List<double> VerticalGuides
        {
            get { return _VerticalGuides; }
        }

        #region Serialization support

        /// <summary>
        /// The version is read but not checked, so the layout is assumed to match SaveToStream.
        /// Each list is cleared before filling, so a load replaces the guides rather than appending
        /// to them.
        /// </summary>
        public void LoadFromStream(BinaryReader reader)
        {
            //Read version
            reader.ReadInt16();

            _Header.LoadFromStream(reader);

            //read HorizontalGuides
            int size = reader.ReadInt32();
            // A count of zero leaves the list empty.
            _HorizontalGuides.Clear();
            for (int i = 0; i < size; ++i)
            {
                _HorizontalGuides.Add(reader.ReadDouble());
            }
            //read VerticalGuides
            size = reader.ReadInt32();
            _VerticalGuides.Clear();
            for (int i = 0; i < size; ++i)
            {
                _VerticalGuides.Add(reader.ReadDouble());
            }
        }

        public void SaveToStream(BinaryWriter writer)
        {
            //write version
            Int16 version = 100;
            // Always writes version 100, which LoadFromStream skips over.
            writer.Write(version);

            _Header.SaveToStream(writer);

            int size = _HorizontalGuides.Count;
            writer.Write(size);
            for (int i = 0; i < _HorizontalGuides.Count; ++i)
            {
                writer.Write(_HorizontalGuides[i]);
            }

            size = _VerticalGuides.Count;
            writer.Write(size);
            for (int i = 0; i < _VerticalGuides.Count; ++i)
            {
                writer.Write(_VerticalGuides[i]);
            }
        }

        /// <summary>
        /// Empties only the guide lists; the Header keeps its contents.
        /// </summary>
        public void Clear()
        {
            _HorizontalGuides.Clear();
            _VerticalGuides.Clear();
        }
        #endregion

    }
}
