/*
 * Exposes an EventAnimate object as a flat set of editable properties through the
 * EventAnimateDataObject base. The constructor hands the event to the base class. Every property
 * then casts the inherited m_event back to EventAnimate and reads or writes one member of it. The
 * class declares no fields of its own, so each set goes straight into the wrapped event. Error
 * reporting is left to the base class.
 */
namespace Licensing
{
    /// <summary>
    /// Класс для задания общих свойств для событий перемещения по траектории.
    /// Производит задание и получение свойств блока Animate задания событий.
    /// Вьюшка для объекта класса VideoTimeline.MediaDraw.EventsDef.EventAnimate.
    /// </summary>
    class AnimateEventProxy: EventAnimateDataObject
    {
        #region Constructors

        /// <summary>
        /// Конструктор.
        /// </summary>
        public AnimateEventProxy(VideoTimeline.MediaDraw.EventsDef.EventAnimate animateEvent)
           : base(animateEvent)
       { }

        #endregion Constructors

        #region Properties

        /// <summary>
        /// Тип анимации.
        /// </summary>
       public VideoTimeline.MediaDraw.EventsDef.AnimationType AnimationType
        {
            get
            {
                // Every getter and setter in this class follows this pattern: cast the inherited
                // m_event to EventAnimate and pass through to one of its members, so no value is
                // cached in the proxy.
                return ((VideoTimeline.MediaDraw.EventsDef.EventAnimate)this.m_event).AnimationType;
            }
            // Setting writes straight into the wrapped event, so anything else holding that same
            // event object sees the new animation type.
            set
            {
                ((VideoTimeline.MediaDraw.EventsDef.EventAnimate)this.m_event).AnimationType = value;
            }
        }

        /// <summary>
        /// Тригер.
        /// </summary>
        public VideoTimeline.MediaDraw.EventsDef.EventTrigger Trigger
        {
            get
            {
                return ((VideoTimeline.MediaDraw.EventsDef.EventAnimate)this.m_event).Trigger;
            }
            set
            {
                ((VideoTimeline.MediaDraw.EventsDef.EventAnimate)this.m_event).Trigger = value;
            }
        }

        /// <summary>
        /// Имя анимируемой фигуры.
        /// </summary>
        public string ShapeName
        {
            get
            {
                // The shape name is passed through as a plain string; the proxy does not check it
                // against any shape.
                return ((VideoTimeline.MediaDraw.EventsDef.EventAnimate)this.m_event).ShapeName;
            }
            set
            {
                ((VideoTimeline.MediaDraw.EventsDef.EventAnimate)this.m_event).ShapeName = value;
            }
        }

        /// <summary>
        /// Анимация объекта по траектории.
        /// </summary>
        public string AnimationPath
        {
            get
            {
                // The path is likewise stored and returned unchanged, with no parsing or
                // validation here.
                return ((VideoTimeline.MediaDraw.EventsDef.EventAnimate)this.m_event).AnimationPath;
            }
            set
            {
                ((VideoTimeline.MediaDraw.EventsDef.EventAnimate)this.m_event).AnimationPath = value;
            }
        }

        /// <summary>
        /// Автоматически вывести объект в начало.
        /// </summary>
        public bool AutoShowObject
        {
            get
            {
                return ((VideoTimeline.MediaDraw.EventsDef.EventAnimate)this.m_event).AutoShowObject;
            }
            set
            {
                ((VideoTimeline.MediaDraw.EventsDef.EventAnimate)this.m_event).AutoShowObject = value;
            }
        }

        /// <summary>
        /// Следовать углу в пути.
        /// </summary>
        public bool FollowPathAngle
        {
            get
            {
                return ((VideoTimeline.MediaDraw.EventsDef.EventAnimate)this.m_event).FollowPathAngle;
            }
            set
            {
                ((VideoTimeline.MediaDraw.EventsDef.EventAnimate)this.m_event).FollowPathAngle = value;
            }
        }

        /// <summary>
        /// Обратное направление движения.
        /// </summary>
        public bool Reverse
        {
            get
            {
                return ((VideoTimeline.MediaDraw.EventsDef.EventAnimate)this.m_event).Reverse;
            }
            set
            {
                ((VideoTimeline.MediaDraw.EventsDef.EventAnimate)this.m_event).Reverse = value;
            }
        }

        /// <summary>
        /// Время начала.
        /// </summary>
        public double StartTime
        {
            get
            {
                // StartTime is the event's t1 field under a readable name; no check here keeps it
                // below EndTime.
                return ((VideoTimeline.MediaDraw.EventsDef.EventAnimate)this.m_event).t1;
            }
            set
            {
                ((VideoTimeline.MediaDraw.EventsDef.EventAnimate)this.m_event).t1 = value;
            }
        }

        /// <summary>
        /// Время окончания.
        /// </summary>
        public double EndTime
        {
            get
            {
                // EndTime maps to the event's t2 field, the counterpart of t1 above.
                return ((VideoTimeline.MediaDraw.EventsDef.EventAnimate)this.m_event).t2;
            }
            set
            {
                ((VideoTimeline.MediaDraw.EventsDef.EventAnimate)this.m_event).t2 = value;
            }
        }

        #endregion Properties

        #region Error Handlers
        /// <summary>
        /// Установка сообщений об ошибках.
        /// </summary>
        public override void GetPropertyError(string propertyName,DevExpress.XtraEditors.DXErrorProvider.ErrorInfo info)
        {
            // This only delegates to the base class, so any per-property error text comes from
            // EventAnimateDataObject and no checks specific to the animate properties are added.
            base.GetPropertyError(propertyName, info);
           
        }
        #endregion Error Handlers
    }
}
