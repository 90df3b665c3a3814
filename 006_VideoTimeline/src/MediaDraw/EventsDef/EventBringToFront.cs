using System;
using System.IO;
using System.Drawing;
using Lorbefen.MediaGis.Core;

namespace VideoTimeline.MediaDraw.EventsDef
{
    /// <summary>
    /// Timeline event with zero duration that moves its shape to the front of its layer (drawn
    /// last) when it fires.
    /// </summary>
    public class EventBringToFront : EventBase
    {
        #region Variables

        private bool _Init = false;
        private bool _Done = false;

        #endregion Variables

        #region Constructors and destructor

        public EventBringToFront(Layer layer, int oid)
            : base(layer, oid)
        {
            Duration = 0;
        }

        #endregion Constructors and destructor

        #region Protected and private methods

        protected override string GetDescription()
        {
            return "Bring Shape to Front";
        }

        #endregion Protected and private methods

        #region Internal and public methods

        public override void LoadFromStream(BinaryReader reader)
        {
            base.LoadFromStream(reader);
            reader.ReadInt16(); // version
        }

        public override void SaveToStream(BinaryWriter writer)
        {
            base.SaveToStream(writer);
            short version = 100;
            writer.Write(version);
        }

        public override void BeforeStart()
        {
            if (!_Init)
            {
                _Init = true;
                BaseShape sh = Layer.LoadShape(Oid);
                if (sh == null)
                {
                    throw new ArgumentException(string.Format("Shape not found {0}.{1}", Layer.Name, Oid));
                }
            }
            base.BeforeStart();
        }

        /// <summary>
        /// The layer swaps the shape through to the last drawing place once per run; the shape
        /// takes the oid of the last place, so this event follows it there.
        /// </summary>
        public override void Update(TimeSpan t, double position, Graphics graphics)
        {
            if (!_Done)
            {
                _Done = true;
                int lastOid = Layer.BringShapeToFront(Oid);
                if (lastOid >= 0)
                    Oid = lastOid;
            }
            base.Update(t, position, graphics);
        }

        public override void AfterFinish()
        {
            _Init = false;
            base.AfterFinish();
        }

        #endregion Internal and public methods
    }
}
