/*
 * Holds the settings of a sound event (file path, URL, volume, fade-in and fade-out percentages
 * and a start offset) and persists them after the base event data. Playback state is only the
 * _Playing flag. BeforeStart and AfterFinish clear it, and Update forwards to the base only on its
 * first call after that, so the base sees one Update per run. LoadFromStream accepts both the
 * shorter version 100 record and the version 101 record that SaveToStream always writes.
 */
using System;
using System.IO;
using System.Drawing;
using Lorbefen.MediaGis.Core;
using Lorbefen.MediaGis.WinForms;

namespace VideoTimeline.MediaDraw.EventsDef
{
    public class EventPlaySound : EventBase
    {
        private string _SoundFile;
        private float _Volume = 1;
        /// <summary>
        /// Becomes true on the first Update of a run and blocks further forwarding until the flag
        /// is cleared again.
        /// </summary>
        private bool _Playing = false;
        private string _UrlSound;
        private double _FadeInPercent = 0;
        private double _FadeOutPercent = 0;
        /// <summary>
        /// Offset into the sound, persisted as milliseconds.
        /// </summary>
        private TimeSpan _CutFromStart = TimeSpan.FromMilliseconds(0);
        
        public EventPlaySound(Layer layer, int oid) : base(layer, oid)
        {
            
        }

        protected override string GetDescription()
        {
            return "Play Sound";
        }

        public string SoundFile
        {
            get { return _SoundFile; }
            set { _SoundFile = value; }
        }

        public string UrlSound
        {
            get { return _UrlSound; }
            set { _UrlSound = value; }
        }
        
        public double FadeInPercent
        {
            get { return _FadeInPercent; }
            set { _FadeInPercent = value; }
        }
        
        public double FadeOutPercent
        {
            get { return _FadeOutPercent; }
            set { _FadeOutPercent = value; }
        }

        public float Volume
        {
            get { return _Volume; }
            set { _Volume = value; }
        }

        public TimeSpan CutFromStart
        {
            get { return _CutFromStart; }
            set { _CutFromStart = value; }
        }

        public override void LoadFromStream(System.IO.BinaryReader reader)
        {
            base.LoadFromStream(reader);
            
            // A version 100 record ends after the volume. Any higher version also carries the fade
            // percentages, the URL and the cut offset; when these are absent, the fields keep
            // their current values.
            short version = reader.ReadInt16();
            bool hasSoundFile = reader.ReadByte() != 0;
            if (hasSoundFile)
                _SoundFile = reader.ReadString();
            else
                _SoundFile = string.Empty;

            _Volume = reader.ReadSingle();

            if (version > 100)
            {
                _FadeInPercent = reader.ReadDouble();
                _FadeOutPercent = reader.ReadDouble();
                // The flag variable is reused for the URL's own presence byte.
                hasSoundFile = reader.ReadByte() != 0;
                if (hasSoundFile)
                    _UrlSound = reader.ReadString();
                else
                    _UrlSound = string.Empty;

                // Read as a double count of milliseconds, so 1500.0 reads back as 1.5 seconds.
                _CutFromStart = TimeSpan.FromMilliseconds(reader.ReadDouble());
            }
        }

        public override void SaveToStream(System.IO.BinaryWriter writer)
        {
            base.SaveToStream(writer);
            
            // The write order must match the read order in LoadFromStream: version, file flag and
            // file, volume, fade in, fade out, URL flag and URL, then the cut in milliseconds.
            short version = 101; // version
            writer.Write(version);
            byte hasSoundFile = (!string.IsNullOrEmpty(_SoundFile)) ? (byte)1 : (byte)0;
            writer.Write(hasSoundFile);
            if (hasSoundFile != 0)
                writer.Write(_SoundFile);

            writer.Write(_Volume);
            writer.Write(_FadeInPercent);
            writer.Write(_FadeOutPercent);
            hasSoundFile = (!string.IsNullOrEmpty(_UrlSound)) ? (byte)1 : (byte)0;
            writer.Write(hasSoundFile);
            if (hasSoundFile != 0)
                writer.Write(_UrlSound);
            writer.Write(_CutFromStart.TotalMilliseconds);
        }

        public override void BeforeStart()
        {
            _Playing = false;
            base.BeforeStart();
        }

        
        public override void Update(TimeSpan t, double position, Graphics graphics)
        {
            // Later frames of the same run return here without reaching the base.
            if (_Playing)
                return;

            _Playing = true;
            
            base.Update(t, position, graphics);
        }

        public override void AfterFinish()
        {
            _Playing = false;
            base.AfterFinish();    
        }
    }    
}
