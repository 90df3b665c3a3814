/*
 * Hands out points of a rectangle in a fixed walk instead of at random. The constructor stores the
 * start corner, the direction and the step sizes, then calls Reset to put the cursor (m_x, m_y) on
 * that corner. Each GetLocation call returns the cursor and then moves it one step along the row
 * or column. When it passes an edge it wraps to the next row or column, and after the last one it
 * goes back to the corner. The cursor fields are the only changing state and persist between
 * calls.
 */
using System;
using System.Drawing;

namespace VideoTimeline.FlintSharp.Zones
{
    /// <summary>
    /// A rectangle that hands out its points in order rather than at random: from the start
    /// corner along a row (or column) in steps, then the next row (or column), and from the start
    /// again when the rectangle is used up.
    /// </summary>
    public class LinearRectangleZone : RectangleZone
    {
        private ZonePosition m_start;
        private ZoneDirection m_direction;
        private float m_horizontalStep;
        private float m_verticalStep;
        private float m_x;
        private float m_y;

        public LinearRectangleZone(float left, float top, float right, float bottom, ZonePosition start, ZoneDirection direction)
            : this(left, top, right, bottom, start, direction, 1, 1)
        {
        }

        public LinearRectangleZone(float left, float top, float right, float bottom, ZonePosition start, ZoneDirection direction, float horizontalStep, float verticalStep)
            : base(left, top, right, bottom)
        {
            m_start = start;
            m_direction = direction;
            // Steps are floored at 0.0001, so a zero or negative step still moves the cursor away
            // from the start corner; for example, a step of 0 becomes 0.0001.
            m_horizontalStep = Math.Max(horizontalStep, 0.0001f);
            m_verticalStep = Math.Max(verticalStep, 0.0001f);
            Reset();
        }

        private bool FromRight { get { return m_start == ZonePosition.TopRight || m_start == ZonePosition.BottomRight; } }

        private bool FromBottom { get { return m_start == ZonePosition.BottomLeft || m_start == ZonePosition.BottomRight; } }

        private void Reset()
        {
            // Start on the right edge for TopRight and BottomRight, and on the bottom edge for
            // BottomLeft and BottomRight.
            m_x = FromRight ? m_right : m_left;
            m_y = FromBottom ? m_bottom : m_top;
        }

        public override PointF GetLocation()
        {
            // The point is captured before the cursor advances, so the first call after
            // construction returns the start corner itself.
            PointF location = new PointF(m_x, m_y);
            // Steps point away from the start corner; from TopRight with steps of 1, dx = -1 and
            // dy = +1.
            float dx = FromRight ? -m_horizontalStep : m_horizontalStep;
            float dy = FromBottom ? -m_verticalStep : m_verticalStep;
            if (m_direction == ZoneDirection.Horizontal)
            {
                m_x += dx;
                // The edge test is inclusive, so a point exactly on the far edge is still handed
                // out; with left 0, right 2 and step 1, a row gives x = 0, 1, 2 before it wraps.
                if (m_x < m_left || m_x > m_right)
                {
                    m_x = FromRight ? m_right : m_left;
                    m_y += dy;
                    // Once the rows are used up as well, Reset returns the cursor to the start
                    // corner.
                    if (m_y < m_top || m_y > m_bottom)
                        Reset();
                }
            }
            else
            {
                // The vertical walk mirrors the horizontal one with the axes swapped.
                m_y += dy;
                if (m_y < m_top || m_y > m_bottom)
                {
                    m_y = FromBottom ? m_bottom : m_top;
                    m_x += dx;
                    if (m_x < m_left || m_x > m_right)
                        Reset();
                }
            }
            return location;
        }
    }
}
