using System;
using VideoTimeline.MediaDraw;
using Lorbefen.MediaGis.WinForms;
using Lorbefen.MediaGis.Core;

namespace Animator.MediaDrawEditor
{
    /// <summary>
    /// Sort key for one shape: its coordinate as formatted text, plus the shape it belongs to. Lets
    /// List.Sort order shapes by position.
    /// </summary>
    public class FormatShape:IComparable
    {
		/// <summary>
		/// Строковое представление координаты для сортировки.
		/// </summary>
         private string m_numStr;
		
		/// <summary>
		/// Строковое представление координаты для сортировки.
		/// Получение и установка.
		/// </summary>
         public string NumStr
         {
             get { return m_numStr; }
             set { m_numStr = value; }
         }
		 
		/// <summary>
		/// Фигура.
		/// </summary>
         private BaseShape m_shape;
		 
		/// <summary>
		/// Фигура.
		/// Получение и установка.
		/// </summary>
         public BaseShape Shape
         {
             get { return m_shape; }
             set { m_shape = value; }
         }

        /// <summary>
		/// Конструктор.
		/// </summary>
         public FormatShape(string numStr, BaseShape shape)
         {
             this.m_numStr = numStr;
             this.m_shape = shape;
         }


    #region IComparable Interface

          /// <summary>
          /// Сравнение с объектом.
          /// </summary>
          public int CompareTo(object obj)
          {
              if (obj is FormatShape)
              {
				  FormatShape shape = (FormatShape)obj;
                  double thisValue, otherValue;
                  // Both keys parse as numbers, so they compare by value; "10" then sorts after
                  // "9", not before it as text would.
                  if (double.TryParse(m_numStr, out thisValue) && double.TryParse(shape.NumStr, out otherValue))
                      return thisValue.CompareTo(otherValue);
                  // Fallback when either key is not a number: plain string comparison.
                  return m_numStr.CompareTo(shape.NumStr);
              }

              // Comparing with anything other than a FormatShape is an error, including null.
              throw new ArgumentException(Properties.Resources.ER_BADCOMPFORMAT);
          }
        

    #endregion Comparable Interface

    }
	
}
