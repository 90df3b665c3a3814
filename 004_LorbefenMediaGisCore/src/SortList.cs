/*
 * An in-memory sort over rows of typed field values, on one or more keys. SortList keeps a current
 * row number in Oid, starting at 1. Every typed field accessor reads or writes that row through
 * GetFieldData and SetFieldData, so Oid must be moved to the right row before each access, as the
 * comparers do. Rows are filled by calling Insert, which makes the new row current, and then
 * setting each field. Sort quick-sorts all rows on the first field, then, for each further field,
 * re-sorts only the runs of rows whose earlier fields are equal. MemSortList stores each row as an
 * object array indexed by field position, together with a source oid.
 */
using System;
using System.Collections.Generic;

namespace Lorbefen.MediaGis.Core
{
    /// <summary>
    /// Typed view of one sort column. The values live in the owning list's rows, and each read or
    /// write goes to the row selected by SortList.Oid.
    /// </summary>
    abstract class SortField
    {
        private SortFields fields;
        /// <summary>
        /// Position of this column in each row's data array, set by SortFields.Add in the order
        /// that fields are added.
        /// </summary>
        internal int Index;
        internal Expressions.ExpressionType Type;
        /// <summary>
        /// When true, this column sorts in descending order.
        /// </summary>
        internal bool Desc;

        /// <summary>
        /// Returns false when no current row is selected, and the typed getters then return their
        /// default value.
        /// </summary>
        protected bool GetData(out object Buffer)
        {
            return fields.SortList.GetFieldData(this, out Buffer);
        }

        protected void SetData(object Buffer)
        {
            fields.SortList.SetFieldData(this, Buffer);
        }

        internal SortField(SortFields afields)
        {
            fields = afields;
        }

        public abstract string AsString
        {
            get;
            set;
        }

        public abstract double AsFloat
        {
            get;
            set;
        }

        public abstract int AsInteger
        {
            get;
            set;
        }

        public abstract bool AsBoolean
        {
            get;
            set;
        }
    }

    /// <summary>
    /// Text column: only AsString reads and writes data. The other accessors return defaults and
    /// ignore writes.
    /// </summary>
    class SortStringField : SortField
    {
        private bool GetValue(out string Value)
        {
            bool Result;
            object Buffer;
            Result = GetData(out Buffer);
            if (Result)
                Value = (string)Buffer;
            else
                Value = string.Empty;
            return Result;
        }

        public override string AsString
        {
            get
            {
                string Value;
                if (!GetValue(out Value))
                    return string.Empty;
                return Value;
            }
			set
			{
				SetData(value);
			}
        }

        public override double AsFloat
        {
            get
            {
                return 0;
            }
			set
			{
			}
        }

        public override int AsInteger
        {
            get
            {
                return 0;
            }
			set
			{
			}
        }

        public override bool AsBoolean
        {
            get
            {
                return false;
            }
			set
			{
			}
        }

        internal SortStringField(SortFields afields)
            : base(afields)
        {
            Type = Expressions.ExpressionType.String;
        }
    }

    /// <summary>
    /// Numeric column stored as a double. AsString formats and parses the double with the current
    /// culture.
    /// </summary>
    class SortFloatField : SortField
    {
        public override string AsString
        {
            get
            {
                bool Result;
                double Value;
                object Buffer;
                Result = GetData(out Buffer);
                if (Result)
                    Value = (double)Buffer;
                else
                    Value = 0;
                return Value.ToString();
            }
			set
			{
                // Empty text stores 0. Any other text goes through double.Parse, which throws on
                // text that is not a number.
                if (value.Length == 0)
                    AsFloat = 0;
                else
                    AsFloat = double.Parse(value);
			}
        }

        public override double AsFloat
        {
            get
            {
                double Value;
                object Buffer;
                bool HasData = GetData(out Buffer);
                if (HasData)
                    Value = (double)Buffer;
                else
                    Value = 0;
                return Value;
            }
			set
			{
				SetData(value);
			}
        }

        public override int AsInteger
        {
            get
            {
                return 0;
            }
			set
			{
			}
        }

        public override bool AsBoolean
        {
            get
            {
                return false;
            }
			set
			{
			}
        }

        internal SortFloatField(SortFields afields)
            : base(afields)
        {
            Type = Expressions.ExpressionType.Float;
        }
    }

    /// <summary>
    /// Integer column: AsInteger holds the data and AsString formats it.
    /// </summary>
    class SortIntegerField : SortField
    {
        public override string AsString
        {
            get
            {
                bool Result;
                int Value;
                object Buffer;
                Result = GetData(out Buffer);
                if (Result)
                    Value = (int)Buffer;
                else
                    Value = 0;
                return Value.ToString();
            }
			set
			{
				// Int32.Parse throws on empty or non-numeric text.
				AsInteger = Int32.Parse(value);
			}
        }

        public override int AsInteger
        {
            get
            {
                int Value;
                object Buffer;
                bool HasData = GetData(out Buffer);
                if (HasData)
                    Value = (int)Buffer;
                else
                    Value = 0;
                return Value;
            }
			set
			{
				SetData(value);
			}
        }

        public override double AsFloat
        {
            get
            {
                return 0;
            }
			set
			{
			}
        }

        public override bool AsBoolean
        {
            get
            {
                return false;
            }
			set
			{
			}
        }
			
        internal SortIntegerField(SortFields afields)
            : base(afields)
        {
            Type = Expressions.ExpressionType.Integer;
        }
    }

    /// <summary>
    /// Boolean column; AsString renders the value with bool.ToString.
    /// </summary>
    class SortBooleanField : SortField
    {
        public override string AsString
        {
            get
            {
                object Buffer;
                bool Result = GetData(out Buffer);
                if (!Result)
                {
                    bool B = false;
                    return B.ToString();
                }
                return ((bool)Buffer).ToString();
            }
			set
			{
				int len = value.Length;
				// Only text equal to "True", ignoring case, stores true. Anything else, including
				// empty text, stores false.
				AsBoolean = ((len != 0) && (String.Compare(value, "True", true) == 0));
			}
        }

        public override int AsInteger
        {
            get{ return 0; }
			set
			{
			}
        }

        public override double AsFloat
        {
            get{ return 0; }
			set
			{
			}
        }

        public override bool AsBoolean
        {
            get
            {
                object Buffer;
                if (!GetData(out Buffer))
                    return false;
                return (bool)Buffer;
            }
			set
			{
				bool b = value;
				SetData(b);
			}
        }

        internal SortBooleanField(SortFields afields)
            : base(afields)
        {
			Type = Expressions.ExpressionType.Boolean;
        }
    }

    /// <summary>
    /// 存放字段列表
    /// </summary>
    class SortFields
    {
        internal SortList SortList;
		private List<SortField> Items;

        internal int Count
        {
            get
            {
                return Items.Count;
            }
        }

        internal SortFields(SortList sortlist)
        {
            SortList = sortlist;
			Items = new List<SortField>();
        }

        /// <summary>
        /// Creates the column class that matches the type and appends it. Any other type returns
        /// null and adds nothing.
        /// </summary>
        internal SortField Add(Expressions.ExpressionType datatype)
        {
            SortField Field = null;
            switch (datatype)
            {
                case Expressions.ExpressionType.String:
                    Field = new SortStringField(this);
                    break;
                case Expressions.ExpressionType.Float:
                    Field = new SortFloatField(this);
                    break;
                case Expressions.ExpressionType.Integer:
                    Field = new SortIntegerField(this);
                    break;
                case Expressions.ExpressionType.Boolean:
                    Field = new SortBooleanField(this);
                    break;
            }
            if (Field == null)
                return null;
            // The new field's index equals the field count before it was added, so indexes run 0,
            // 1, 2 in the order of addition.
            Field.Index = Items.Count;
            Items.Add(Field);
            return Field;
        }

		internal void Clear()
		{
			Items.Clear();
		}

        internal SortField this[int index]
        {
			get
			{
				return Items[index];
			}
        }
    }

	/// <summary>
	/// Summary description for SortList.
	/// </summary>
	abstract class SortList
	{
        /// <summary>
        /// Columns in sort priority order; field 0 is the primary key.
        /// </summary>
        internal SortFields Fields;
        /// <summary>
        /// Current row number, starting at 1; it is -1 until a row is inserted. All field accessors
        /// and comparers act on the row it selects.
        /// </summary>
        internal int Oid;

        internal SortList()
        {
            Fields = new SortFields(this);
            Oid = -1;
        }

        /// <summary>
        /// For MemSortList, fields must be added before any rows are inserted, because Insert sizes
        /// each row's data array from the current field count.
        /// </summary>
        internal void AddField(Lorbefen.MediaGis.Core.Expressions.ExpressionType pDataType, bool pDescending)
		{
            SortField Field = Fields.Add(pDataType);
			Field.Desc = pDescending;
		}

        abstract internal bool GetFieldData(SortField Field, out object Buffer);
        abstract internal void SetFieldData(SortField Field, object Buffer);
		abstract protected void SetSourceOid(int value);
		abstract protected int GetSourceOid();
		abstract protected int GetRowCount();
		abstract internal void Insert();
		abstract internal void Exchange(int oid1, int oid2);
		abstract internal void Clear();

		/// <summary>
		/// Moves Oid to recno and compares that row's text with the pivot value. The result is
		/// negative when the row belongs before the pivot in the chosen direction, positive when it
		/// belongs after, and 0 when they are equal.
		/// </summary>
		private int Compare_S(int recno, string Value, int Idx, bool IsDesc)
		{
			Oid = recno;
			string Buffer = Fields[Idx].AsString;
			if (string.Compare(Buffer, Value) == 0)
				return 0;
			if (!IsDesc)
			{
				if (Buffer.CompareTo(Value) >= 0)
					return 1;
				else
					return -1;
			}
			if (Buffer.CompareTo(Value) >= 0)
				return -1;
			else
				return 1;
		}

		/// <summary>
		/// Same contract as Compare_S, for doubles. In descending order the results are reversed,
		/// so NaN sorts before every number.
		/// </summary>
		private int Compare_F(int recno, double Value, int Idx, bool IsDesc)
		{
			Oid = recno;
			double Buffer = Fields[Idx].AsFloat;
			if (Buffer == Value || (double.IsNaN(Buffer) && double.IsNaN(Value)))
				return 0;
			if (!IsDesc)
			{
				// NaN counts as greater than every number, and two NaNs are equal, so the order
				// stays consistent.
				if (double.IsNaN(Buffer) || !(Buffer < Value || double.IsNaN(Value)))
					return 1;
				else
					return -1;
			}
			if (double.IsNaN(Buffer) || !(Buffer < Value || double.IsNaN(Value)))
				return -1;
			else
				return 1;
		}

		private int Compare_I(int recno, int Value, int Idx, bool IsDesc)
		{
			Oid = recno;
			int Buffer = Fields[Idx].AsInteger;
			if (Buffer == Value)
				return 0;
			if (!IsDesc)
			{
				if (Buffer >= Value)
					return 1;
				else
					return -1;
			}
			if (Buffer >= Value)
				return -1;
			else
				return 1;
		}

		/// <summary>
		/// Maps false to 0 and true to 1, so ascending order puts false rows first.
		/// </summary>
		private int Compare_B(int recno, bool Value, int Idx, bool IsDesc)
		{
			Oid = recno;
			bool tmp = Fields[Idx].AsBoolean;
			int Buffer = tmp ? 1 : 0;
			tmp = Value;
			int B = tmp ? 1 : 0;
			if (Buffer == B)
				return 0;
			if (!IsDesc)
			{
				if (Buffer >= B)
					return 1;
				else
					return -1;
			}
			if (Buffer >= B)
				return -1;
			else
				return 1;
		}

		/// <summary>
		/// Hoare-style quicksort over rows L to R on field Idx. The pivot value is read once from
		/// the middle row, so swapping rows during partitioning cannot change it. The left part is
		/// sorted by recursion and the right part by looping again with L = i.
		/// </summary>
		private void QuickSort(int L, int R, int Idx, Lorbefen.MediaGis.Core.Expressions.ExpressionType DataType, bool IsDesc)
		{
			int i, j, k;
			string S = string.Empty;
			double D = 0;
			int C = 0;
			bool B = false;
			// With one row, i and j both start at 1, the row is exchanged with itself, i becomes 2
			// and j becomes 0, and the loop ends.
			do
			{
				i = L; j = R;
				k = (L+R) >> 1;
				Oid = k;

				switch (DataType)
				{
					case Lorbefen.MediaGis.Core.Expressions.ExpressionType.String:
						S = Fields[Idx].AsString;
						break;
					case Lorbefen.MediaGis.Core.Expressions.ExpressionType.Float:
						D = Fields[Idx].AsFloat;
						break;
					case Lorbefen.MediaGis.Core.Expressions.ExpressionType.Integer:
						C = Fields[Idx].AsInteger;
						break;
					case Lorbefen.MediaGis.Core.Expressions.ExpressionType.Boolean:
						B = Fields[Idx].AsBoolean;
						break;
				}

				do
				{
					Oid = i;
					switch (DataType)
					{
						case Lorbefen.MediaGis.Core.Expressions.ExpressionType.String:
							// Advances i past rows that sort before the pivot; each comparison
							// moves Oid to the row it reads.
							while (Compare_S(i, S, Idx, IsDesc) < 0)
								i++;
							break;
						case Lorbefen.MediaGis.Core.Expressions.ExpressionType.Float:
							while (Compare_F(i, D, Idx, IsDesc) < 0)
								i++;
							break;
						case Lorbefen.MediaGis.Core.Expressions.ExpressionType.Integer:
							while (Compare_I(i, C, Idx, IsDesc) < 0)
								i++;
							break;
						case Lorbefen.MediaGis.Core.Expressions.ExpressionType.Boolean:
							while (Compare_B(i, B, Idx, IsDesc) < 0)
								i++;
							break;
					}
					switch (DataType)
					{
						case Lorbefen.MediaGis.Core.Expressions.ExpressionType.String:
							// Moves j back past rows that sort after the pivot.
							while (Compare_S(j, S, Idx, IsDesc) > 0)
								j--;
							break;
						case Lorbefen.MediaGis.Core.Expressions.ExpressionType.Float:
							while (Compare_F(j, D, Idx, IsDesc) > 0)
								j--;
							break;
						case Lorbefen.MediaGis.Core.Expressions.ExpressionType.Integer:
							while (Compare_I(j, C, Idx, IsDesc) > 0)
								j--;
							break;
						case Lorbefen.MediaGis.Core.Expressions.ExpressionType.Boolean:
							while (Compare_B(j, B, Idx, IsDesc) > 0)
								j--;
							break;
					}
					// Swaps the two out-of-place rows through Exchange. For MemSortList this swaps
					// whole row objects, including their source oids.
					if (i <= j)
					{
						Exchange(i, j);
						i++; j--;
					}
				} while (i <= j);
				if (L < j)
					QuickSort(L, j, Idx, DataType, IsDesc);
				L = i;
			} while (i < R);
		}

		internal void Sort()
		{
			// Nothing to do when there are no fields or no rows.
			if ((Fields.Count == 0) || (GetRowCount() == 0))
				return;
			int i;
			int fieldNumber = 0;
			int left, right;
			Lorbefen.MediaGis.Core.Expressions.ExpressionType Type = Fields[0].Type;
			bool IsDesc = Fields[0].Desc;
			// The primary field is sorted across all rows, from 1 to the row count.
			QuickSort(1, GetRowCount(), fieldNumber, Type, IsDesc);
			for (fieldNumber = 1; fieldNumber < Fields.Count; fieldNumber++)
			{
				Oid = 1;
				Type = Fields[fieldNumber].Type;
				IsDesc = Fields[fieldNumber].Desc;
				left = 1;
				right = 1;
				// The key for the earlier fields joins each value as its length, a colon and the
				// text. This keeps "ab" + "c" (2:ab1:c) and "a" + "bc" (1:a2:bc) distinct.
				string oldValue = string.Empty;
				for (i = 0; i < fieldNumber; i++)
					oldValue += Fields[i].AsString.Length + ":" + Fields[i].AsString;
				// Walks the rows and, whenever the key changes, sorts the finished run from right
				// to left-1 on this field. With first-field values A, A, A, B, rows 1 to 3 are
				// sorted when row 4 is reached.
				for (left = 1; left <= GetRowCount(); left++)
				{
					Oid = left;
					string newValue = string.Empty;
					for (i = 0; i < fieldNumber; i++)
						newValue += Fields[i].AsString.Length + ":" + Fields[i].AsString;
					if (oldValue != newValue)
					{
						if (left-1 > right)
							QuickSort(right, left-1, fieldNumber, Type, IsDesc);
						right = left;
						Oid = right;
						oldValue = newValue;
						// Setting left to right-1 makes the loop's increment revisit the new run's
						// first row, which now matches oldValue.
						left = right -1;
					}
				}
				// Sorts the last run. After the loop left is the row count plus one, so left-1 is
				// the final row; a run of a single row is left alone.
				if ((left-1 <= GetRowCount()) && (left-1 > right))
					QuickSort(right, left-1, fieldNumber, Type, IsDesc);
			}
		}

		internal int Count
		{
			get
			{
				return GetRowCount();
			}
		}

		/// <summary>
		/// Reads or writes the source oid stored with the current row; MemSortList returns 0 when
		/// no row is current.
		/// </summary>
		internal int SourceOid
		{
			get
			{
				return GetSourceOid();
			}
			set
			{
				SetSourceOid(value);
			}
		}
	}

	/// <summary>
	/// Summary description for MemSortData.
	/// </summary>
	class MemSortData
	{
		internal int Oid;
		internal object[] Data;
	}

	/// <summary>
	/// Keeps rows in a list where row number Oid is at list index Oid-1.
	/// </summary>
	class MemSortList : SortList
	{
		List<MemSortData> _bufferList;

		private MemSortData ActiveBuffer()
		{
            // Row numbers outside 1 to Count, including the initial -1, give null, so reads return
            // false and writes are ignored.
            if (Oid >= 1 && Oid <= _bufferList.Count)
                return _bufferList[Oid - 1];
            else
                return null;
		}

        internal override bool GetFieldData(SortField field, out object buffer)
        {
            MemSortData activeBuffer = ActiveBuffer();
            if (activeBuffer == null)
            {
                buffer = null;
                return false;
            }

            // Values are unboxed by the field's type, so a float, integer or boolean slot must be
            // set before it is read. An unset slot is null, and unboxing it throws.
            switch (field.Type)
            {
                case Expressions.ExpressionType.String:
                    buffer = (string)activeBuffer.Data[field.Index];
                    break;
                case Expressions.ExpressionType.Float:
                    buffer = (double)activeBuffer.Data[field.Index];
                    break;
                case Expressions.ExpressionType.Integer:
                    buffer = (int)activeBuffer.Data[field.Index];
                    break;
                case Expressions.ExpressionType.Boolean:
                    buffer = (bool)activeBuffer.Data[field.Index];
                    break;
                default:
                    buffer = null;
                    break;
            }
            return true;
        }

        internal override void SetFieldData(SortField Field, object Buffer)
        {
            MemSortData ActiveBuffer = this.ActiveBuffer();
            // A null value is not stored, so the slot keeps its earlier content.
            if (ActiveBuffer == null || Buffer == null)
                return;
            switch (Field.Type)
            {
                case Expressions.ExpressionType.String:
                    ActiveBuffer.Data[Field.Index] = (string)Buffer;
                    break;
                case Expressions.ExpressionType.Float:
                    ActiveBuffer.Data[Field.Index] = (double)Buffer;
                    break;
                case Expressions.ExpressionType.Integer:
                    ActiveBuffer.Data[Field.Index] = (int)Buffer;
                    break;
                case Expressions.ExpressionType.Boolean:
                    ActiveBuffer.Data[Field.Index] = (bool)Buffer;
                    break;
            }
        }

		protected override int GetSourceOid()
		{
			MemSortData ActiveBuffer = this.ActiveBuffer();
			if (ActiveBuffer == null)
				return 0;
			return ActiveBuffer.Oid;
		}

		protected override void SetSourceOid(int Value)
		{
			MemSortData ActiveBuffer = this.ActiveBuffer();
			if (ActiveBuffer == null)
				return;
			ActiveBuffer.Oid = Value;
		}

		protected override int GetRowCount()
		{
			return _bufferList.Count;
		}

		internal MemSortList()
		{
			_bufferList = new List<MemSortData>();
		}

		internal override void Insert()
		{
            // The new row's data array is sized from the fields already added. Oid moves to the
            // new row so that the field writes that follow fill it in.
            MemSortData buffer = new MemSortData();
            buffer.Data = new object[Fields.Count];
			_bufferList.Add(buffer);
			Oid = _bufferList.Count;
		}

		internal override void Exchange(int oid1, int oid2)
		{
            // Row numbers start at 1, hence the -1 offsets.
            MemSortData Buffer = _bufferList[oid1 - 1];
            _bufferList[oid1 - 1] = _bufferList[oid2 - 1];
            _bufferList[oid2 - 1] = Buffer;
        }

		internal override void Clear()
		{
			// Removes both rows and fields and resets Oid to -1, so fields must be added again
			// before inserting rows.
			_bufferList.Clear();
			Fields.Clear();
            Oid = -1;
		}
	}
}
