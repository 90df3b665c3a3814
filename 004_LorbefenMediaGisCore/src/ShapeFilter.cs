/*
 * Tests candidate shapes against one fixed reference shape using a spatial relation chosen at
 * construction, so a caller can keep only the shapes that match. For FullyContains, Contains,
 * Intersects, Outside and FullyOutside, the candidate is asked about the reference shape. For
 * FullyContained, Contained and ContainsCentroid, the roles are reversed and the reference shape
 * is asked about the candidate.
 */
using System;

namespace Lorbefen.MediaGis.Core
{
    public class ShapeFilter
    {
        private SpatialRelation fRelation;
        private BaseShape fShape;

        public ShapeFilter(SpatialRelation relation, BaseShape shape)
        {
            fRelation = relation;
            fShape = shape;
        }

        /// <summary>
        /// Returns false for any relation value not handled by the switch.
        /// </summary>
        public bool MeetsCondition(BaseShape shape)
        {
            bool result = false;

            switch (fRelation)
            {
                case SpatialRelation.FullyContains:
                    {
                        result = shape.FullyContains(fShape);
                        break;
                    }

                case SpatialRelation.Contains:
                    {
                        result = shape.Contains(fShape);
                        break;
                    }

                // The candidate is fully contained when the reference shape fully contains it, so
                // the call runs on the reference shape.
                case SpatialRelation.FullyContained:
                    {
                        result = fShape.FullyContains(shape);
                        break;
                    }

                case SpatialRelation.Contained:
                    {
                        result = fShape.Contains(shape);
                        break;
                    }

                case SpatialRelation.Intersects:
                    {
                        result = shape.Intersects(fShape);
                        break;
                    }

                // The reference shape is the receiver here, being asked about the candidate.
                case SpatialRelation.ContainsCentroid:
                    {
                        result = fShape.ContainsCentroid(shape);
                        break;
                    }
                case SpatialRelation.Outside:
                    {
                        result = shape.Outside(fShape);
                        break;
                    }
                case SpatialRelation.FullyOutside:
                    {
                        result = shape.FullyOutside(fShape);
                        break;
                    }
            }

            return result;
        }
    }
}
