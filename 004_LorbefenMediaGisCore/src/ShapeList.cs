/*
 * Provides a shape list that can swap two positions in place and add a shape only when it is not
 * already present, returning the existing or new index.
 */
using System.Collections.Generic;

namespace Lorbefen.MediaGis.Core
{
		public class ShapeList : List<BaseShape>
		{
				public void Exchange(int index1, int index2)
				{
						BaseShape juggle = this[index1];
						this[index1] = this[index2];
						this[index2] = juggle;
				}

				public int AddIfNotFound(BaseShape shape)
				{
						int ix = IndexOf(shape);
						if (ix < 0)
						{
								Add(shape);
								return Count - 1;
						}
						return ix;
				}
		}
}
