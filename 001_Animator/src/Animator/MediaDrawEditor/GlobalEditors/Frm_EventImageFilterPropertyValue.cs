/*
 * Edits one event that animates a single property of one filter inside an image-filters shape,
 * plus the event's enabled flag, delay, duration, easing and trigger. EnterDialog loads the shape
 * through the event's Layer and Oid, lists its filters, and preselects the stored filter and
 * property. It then builds a value editor, shows the form modally, and writes the choices back
 * only on OK. Picking a filter rebuilds the property list, and picking a property rebuilds the
 * single value editor in panelControl4. The isLoading flag makes the two SelectedIndexChanged
 * handlers return early while lists are filled by code.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using VideoTimeline;
using Lorbefen.MediaGis.Core;
using Licensing;
using Animator.MediaDrawEditor.GlobalEditors.UserControls;
using VideoTimeline.MediaDraw.Shapes;
using VideoTimeline.MediaDraw.EventsDef;
using VideoTimeline.ImageFilter;

namespace Animator.MediaDrawEditor.GlobalEditors
{
	public partial class Frm_EventImageFilterPropertyValue : DevExpress.XtraEditors.XtraForm
	{
		#region AttributeInfo
		
		/// <summary>
		/// Pairs a reflected filter property with its filter attributes; instances are the items of
		/// the property list box.
		/// </summary>
		public class AttributeInfo
		{
			private PropertyInfo propertyinfo;

			private FilterPropertyAttribute attribute;
			/// <summary>
			/// Null when the property has no range attribute; the spin editors then fall back to
			/// min 0, max 0, increment 1 and whole numbers.
			/// </summary>
			private FilterRangeAttribute rangeattribute;

			public AttributeInfo(PropertyInfo pinfo, FilterPropertyAttribute attr, FilterRangeAttribute rangeAttr)
			{
				this.PropertyInfo = pinfo;
				this.Attribute = attr;
				this.RangeAttribute = rangeAttr;
			}

			public PropertyInfo PropertyInfo { get => propertyinfo; set => propertyinfo = value; }
			public FilterPropertyAttribute Attribute { get => attribute; set => attribute = value; }
			public FilterRangeAttribute RangeAttribute { get => rangeattribute; set => rangeattribute = value; }

			/// <summary>
			/// The list box shows each item by ToString, so users see the bare property name.
			/// </summary>
			public override string ToString()
			{
				return this.PropertyInfo.Name;
			}
		}

		#endregion

		/// <summary>
		/// The event being edited; its Layer and Oid are used to reload the shape on every
		/// selection change instead of caching it.
		/// </summary>
		private EventImageFilterPropertyValue aventimagepropertyvalue;
		/// <summary>
		/// The current value editor, a UserControl_SpinEdit or UserControl_Color, or null when no
		/// property is selected or its type has no editor.
		/// </summary>
		private UserControl mediaValueControl;
		/// <summary>
		/// True while lists and selections are changed by code, so the SelectedIndexChanged
		/// handlers do not start a rebuild.
		/// </summary>
		private bool isLoading;

		public Frm_EventImageFilterPropertyValue()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Returns Cancel without showing the form when the loaded shape is not a
		/// MediaImageFiltersShape; chp is changed only on OK with a value editor present.
		/// </summary>
		public DialogResult EnterDialog(EventImageFilterPropertyValue chp)
		{
			this.aventimagepropertyvalue = chp;

			// Stops the handlers from firing for the SelectedIndex assignments below; the rebuilds
			// are called directly instead.
			this.isLoading = true;

			this.dglCBFilters.Items.Clear();
			this.lbxFilterProerties.Items.Clear();

			MediaImageFiltersShape imageFilterShape = this.aventimagepropertyvalue.Layer.LoadShape(this.aventimagepropertyvalue.Oid) as MediaImageFiltersShape;
			if (imageFilterShape == null)
				return DialogResult.Cancel;

			int selIndex = -1;

			foreach (ImageFilterParams ifp in imageFilterShape.FilterParameters)
			{
				// Items are added in FilterParameters order, so a list index is also the index
				// into FilterParameters used later.
				this.dglCBFilters.Items.Add(string.Format("{0} {1}", ifp.FilterType, ifp.Id));
				// Case-insensitive match; with duplicate ids the loop keeps going, so the last
				// match is selected.
				if (string.Compare(ifp.Id, chp.FilterId, true) == 0)
				{
					selIndex = this.dglCBFilters.Items.Count - 1;
				}
			}

			// -1 leaves no filter selected, so no property list or editor is built.
			this.dglCBFilters.SelectedIndex = selIndex;
			if (selIndex >= 0)
			{
				// Called directly because the handler is suppressed; it sets isLoading back to
				// false when it finishes.
				this.OnSelectedFilterParameterChanged();
			}

			this.chbbase_enabled.Checked = chp.Enabled;
			this.txt_delayms.EditValue = chp.Delay;
			this.txt_durationms.EditValue = chp.Duration;

			// The grid preference is saved, switched off while the dialog is open and restored
			// once ShowDialog returns, on either result.
			bool showGrid = Globals.Preferences.GridInfo.ShowGrid;
			Globals.Preferences.GridInfo.ShowGrid = false;

			this.EasingFunctionControl.EnterControl(chp);
			if (this.dglCBFilters.SelectedIndex >= 0)
			{
				// With no stored property name, the first property selected by
				// OnSelectedFilterParameterChanged stays selected.
				if (!string.IsNullOrEmpty(chp.PropertyName))
				{
					selIndex = -1;
					for (int i = 0; i < this.lbxFilterProerties.Items.Count; i++)
					{
						AttributeInfo ainfo = this.lbxFilterProerties.Items[i] as AttributeInfo;
						// Case-insensitive; when no name matches, selIndex stays -1 and the
						// selection is cleared.
						if (string.Compare(chp.PropertyName, ainfo.PropertyInfo.Name, true) == 0)
						{
							selIndex = i;
							break;
						}
					}

					this.lbxFilterProerties.SelectedIndex = selIndex;
				}
			}
			// Runs even when no filter matched; when either list has no selection it removes any
			// editor and returns, leaving mediaValueControl null.
			this.OnSelectedFilterPropertyChanged();

			// Loads the stored target value into the editor, replacing the filter's current value
			// shown by EnterControl; the Color cast needs PropertyValue to hold a boxed Color.
			if (this.mediaValueControl != null)
			{
				if (this.mediaValueControl is UserControl_SpinEdit)
				{
					(this.mediaValueControl as UserControl_SpinEdit).Value = Convert.ToDecimal(chp.PropertyValue);
				}
				else if (this.mediaValueControl is UserControl_Color)
				{
					(this.mediaValueControl as UserControl_Color).Color = (Color)chp.PropertyValue;
				}
			}

			// Enum.GetNames lists names in value order, so index (int)chp.Trigger picks the right
			// name when the values run 0, 1, 2 and so on; the box is disabled, so the trigger is
			// written back unchanged.
			this.cbTriggers.Properties.Items.AddRange(Enum.GetNames(typeof(EventTrigger)));
			this.cbTriggers.SelectedIndex = (int)chp.Trigger;
			this.cbTriggers.Enabled = false;

			// From here on, user selections in either list cascade into rebuilds.
			this.isLoading = false;

			var res = this.ShowDialog();
			Globals.Preferences.GridInfo.ShowGrid = showGrid;
			// Cancel, or OK with no editor (no selection or an unsupported property type), leaves
			// chp untouched.
			if (res != DialogResult.OK || this.mediaValueControl == null)
				return res;

			chp.Enabled = this.chbbase_enabled.Checked;
			chp.Delay = Convert.ToInt32(this.txt_delayms.EditValue);
			chp.Duration = Convert.ToInt32(this.txt_durationms.EditValue);
			chp.EasingFunction = this.EasingFunctionControl.SelectedEasing;

			// Both selections are non-negative here, because an editor exists only when both lists
			// have a selection.
			ImageFilterParams ifparams = imageFilterShape.FilterParameters[this.dglCBFilters.SelectedIndex];
			AttributeInfo selAttrInfo = this.lbxFilterProerties.SelectedItem as AttributeInfo;

			chp.FilterId = ifparams.Id;
			chp.PropertyName = selAttrInfo.PropertyInfo.Name;
			chp.Trigger = (EventTrigger)this.cbTriggers.SelectedIndex;

			// The conversion follows the property type, matching the editor built for it; Convert
			// rounds decimals to the nearest integer with ties to even, so a spin value of 2.5
			// stored into an Int32 property becomes 2.
			if (selAttrInfo.PropertyInfo.PropertyType.Equals(typeof(Double)))
			{
				chp.PropertyValue = Convert.ToDouble((this.mediaValueControl as UserControl_SpinEdit).Value);
			}
			else if (selAttrInfo.PropertyInfo.PropertyType.Equals(typeof(Int64)))
			{
				chp.PropertyValue = Convert.ToInt64((this.mediaValueControl as UserControl_SpinEdit).Value);
			}
			else if (selAttrInfo.PropertyInfo.PropertyType.Equals(typeof(Int32)))
			{
				chp.PropertyValue = Convert.ToInt32((this.mediaValueControl as UserControl_SpinEdit).Value);
			}
			else if (selAttrInfo.PropertyInfo.PropertyType.Equals(typeof(Int16)))
			{
				chp.PropertyValue = Convert.ToInt16((this.mediaValueControl as UserControl_SpinEdit).Value);
			}
			else if (selAttrInfo.PropertyInfo.PropertyType.Equals(typeof(Byte)))
			{
				chp.PropertyValue = Convert.ToByte((this.mediaValueControl as UserControl_SpinEdit).Value);
			}
			else if (selAttrInfo.PropertyInfo.PropertyType.Equals(typeof(Color)))
			{
				chp.PropertyValue = (this.mediaValueControl as UserControl_Color).Color;
			}

			return res;
		}

		private void dglCBFilters_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (this.isLoading)
				return;

			this.OnSelectedFilterParameterChanged();
		}

		/// <summary>
		/// Lists the public instance properties of the selected filter parameters that carry a
		/// FilterPropertyAttribute, in reflection order, then rebuilds the value editor.
		/// </summary>
		private void OnSelectedFilterParameterChanged()
		{
			if (this.dglCBFilters.SelectedIndex < 0
				|| this.dglCBFilters.SelectedIndex >= this.dglCBFilters.Items.Count)
				return;

			// The shape is reloaded, and the list index is used directly as an index into
			// FilterParameters.
			MediaImageFiltersShape imageFilterShape = this.aventimagepropertyvalue.Layer.LoadShape(this.aventimagepropertyvalue.Oid) as MediaImageFiltersShape;
			ImageFilterParams ifparams = imageFilterShape.FilterParameters[this.dglCBFilters.SelectedIndex];

			PropertyInfo[] pinfos = ifparams.GetType().GetProperties(BindingFlags.Instance | BindingFlags.Public);

			// Suppresses the property handler while the list is refilled; note the flag is cleared
			// at the end whatever it was on entry.
			this.isLoading = true;
			this.lbxFilterProerties.Items.Clear();
			foreach (PropertyInfo pinfo in pinfos)
			{
				FilterPropertyAttribute attr = FilterAttributeReader.GetFilterPropertyAttribute(pinfo);
				if (attr == null)
					continue;

				FilterRangeAttribute frattr = FilterAttributeReader.GetFilterRangeAttribute(pinfo);
				this.lbxFilterProerties.Items.Add(new AttributeInfo(pinfo, attr, frattr));
			}

			// The first listed property is selected by default so an editor shows right away.
			if (this.lbxFilterProerties.Items.Count > 0)
			{
				this.lbxFilterProerties.SelectedIndex = 0;
			}
			// Also runs for a filter without listed properties, so the previous filter's editor goes.
			this.OnSelectedFilterPropertyChanged();

			this.isLoading = false;
		}

		private void lbxFilterProerties_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (this.isLoading)
				return;

			// Returns on a cleared selection as well; the old editor then stays until another
			// property or filter is picked.
			if (this.lbxFilterProerties.SelectedIndex < 0
				|| this.lbxFilterProerties.SelectedIndex >= this.lbxFilterProerties.Items.Count)
				return;

			this.OnSelectedFilterPropertyChanged();
		}

		/// <summary>
		/// Builds the editor for the selected property, seeded with that property's current value
		/// on the filter parameters.
		/// </summary>
		private void OnSelectedFilterPropertyChanged()
		{
			// The previous editor is removed from the panel and disposed before a new one is
			// built, so the panel holds at most one editor and none while no property is selected.
			if (this.mediaValueControl != null)
			{
				this.panelControl4.Controls.Clear();
				this.mediaValueControl.Dispose();
				this.mediaValueControl = null;
			}

			if (this.lbxFilterProerties.SelectedIndex < 0
				|| this.dglCBFilters.SelectedIndex < 0)
				return;

			MediaImageFiltersShape imageFilterShape = this.aventimagepropertyvalue.Layer.LoadShape(this.aventimagepropertyvalue.Oid) as MediaImageFiltersShape;
			ImageFilterParams ifparams = imageFilterShape.FilterParameters[this.dglCBFilters.SelectedIndex];
			AttributeInfo selAttrInfo = this.lbxFilterProerties.SelectedItem as AttributeInfo;

			// Double and the four integer types get a spin editor with range and step taken from
			// the range attribute; any other type than these or Color gets no editor.
			if (selAttrInfo.PropertyInfo.PropertyType.Equals(typeof(Double)))
			{
				this.mediaValueControl = new UserControl_SpinEdit();
				decimal currValue = Convert.ToDecimal(selAttrInfo.PropertyInfo.GetValue(ifparams, null));
				decimal minValue = selAttrInfo.RangeAttribute != null ? ((decimal)selAttrInfo.RangeAttribute.Min) : 0;
				decimal maxValue = selAttrInfo.RangeAttribute != null ? ((decimal)selAttrInfo.RangeAttribute.Max) : 0;
				decimal increment = selAttrInfo.RangeAttribute != null ? ((decimal)selAttrInfo.RangeAttribute.Increment) : 1.0m;
				bool isFloat = selAttrInfo.RangeAttribute != null ? selAttrInfo.RangeAttribute.IsFloat : false;
				(this.mediaValueControl as UserControl_SpinEdit).EnterControl(
					selAttrInfo.PropertyInfo.Name
					, isFloat
					, minValue
					, maxValue
					, increment
					, currValue);
			}
			else if (selAttrInfo.PropertyInfo.PropertyType.Equals(typeof(Int64)))
			{
				this.mediaValueControl = new UserControl_SpinEdit();
				// Reads through Int64 first, then widens to decimal for the spin editor.
				decimal currValue = (decimal)Convert.ToInt64(selAttrInfo.PropertyInfo.GetValue(ifparams, null));
				decimal minValue = selAttrInfo.RangeAttribute != null ? ((decimal)selAttrInfo.RangeAttribute.Min) : 0;
				decimal maxValue = selAttrInfo.RangeAttribute != null ? ((decimal)selAttrInfo.RangeAttribute.Max) : 0;
				decimal increment = selAttrInfo.RangeAttribute != null ? ((decimal)selAttrInfo.RangeAttribute.Increment) : 1.0m;
				bool isFloat = selAttrInfo.RangeAttribute != null ? selAttrInfo.RangeAttribute.IsFloat : false;
				(this.mediaValueControl as UserControl_SpinEdit).EnterControl(
					selAttrInfo.PropertyInfo.Name
					, isFloat
					, minValue
					, maxValue
					, increment
					, currValue);
			}
			else if (selAttrInfo.PropertyInfo.PropertyType.Equals(typeof(Int32)))
			{
				this.mediaValueControl = new UserControl_SpinEdit();
				decimal currValue = Convert.ToInt32(selAttrInfo.PropertyInfo.GetValue(ifparams, null));
				decimal minValue = selAttrInfo.RangeAttribute != null ? ((decimal)selAttrInfo.RangeAttribute.Min) : 0;
				decimal maxValue = selAttrInfo.RangeAttribute != null ? ((decimal)selAttrInfo.RangeAttribute.Max) : 0;
				decimal increment = selAttrInfo.RangeAttribute != null ? ((decimal)selAttrInfo.RangeAttribute.Increment) : 1.0m;
				bool isFloat = selAttrInfo.RangeAttribute != null ? selAttrInfo.RangeAttribute.IsFloat : false;
				(this.mediaValueControl as UserControl_SpinEdit).EnterControl(
					selAttrInfo.PropertyInfo.Name
					, isFloat
					, minValue
					, maxValue
					, increment
					, currValue);
			}
			else if (selAttrInfo.PropertyInfo.PropertyType.Equals(typeof(Int16)))
			{
				this.mediaValueControl = new UserControl_SpinEdit();
				decimal currValue = Convert.ToInt16(selAttrInfo.PropertyInfo.GetValue(ifparams, null));
				decimal minValue = selAttrInfo.RangeAttribute != null ? ((decimal)selAttrInfo.RangeAttribute.Min) : 0;
				decimal maxValue = selAttrInfo.RangeAttribute != null ? ((decimal)selAttrInfo.RangeAttribute.Max) : 0;
				decimal increment = selAttrInfo.RangeAttribute != null ? ((decimal)selAttrInfo.RangeAttribute.Increment) : 1.0m;
				bool isFloat = selAttrInfo.RangeAttribute != null ? selAttrInfo.RangeAttribute.IsFloat : false;
				(this.mediaValueControl as UserControl_SpinEdit).EnterControl(
					selAttrInfo.PropertyInfo.Name
					, isFloat
					, minValue
					, maxValue
					, increment
					, currValue);
			}
			else if (selAttrInfo.PropertyInfo.PropertyType.Equals(typeof(Byte)))
			{
				this.mediaValueControl = new UserControl_SpinEdit();
				decimal currValue = Convert.ToByte(selAttrInfo.PropertyInfo.GetValue(ifparams, null));
				decimal minValue = selAttrInfo.RangeAttribute != null ? ((decimal)selAttrInfo.RangeAttribute.Min) : 0;
				decimal maxValue = selAttrInfo.RangeAttribute != null ? ((decimal)selAttrInfo.RangeAttribute.Max) : 0;
				decimal increment = selAttrInfo.RangeAttribute != null ? ((decimal)selAttrInfo.RangeAttribute.Increment) : 1.0m;
				bool isFloat = selAttrInfo.RangeAttribute != null ? selAttrInfo.RangeAttribute.IsFloat : false;
				(this.mediaValueControl as UserControl_SpinEdit).EnterControl(
					selAttrInfo.PropertyInfo.Name
					, isFloat
					, minValue
					, maxValue
					, increment
					, currValue);
			}
			else if (selAttrInfo.PropertyInfo.PropertyType.Equals(typeof(Color)))
			{
				// Color properties get a color picker seeded with the filter's current color.
				this.mediaValueControl = new UserControl_Color();
				var currValue = (Color)selAttrInfo.PropertyInfo.GetValue(ifparams, null);
				(this.mediaValueControl as UserControl_Color).EnterControl(currValue);
			}

			// Unsupported property type: nothing is shown and mediaValueControl stays null, so OK
			// writes no changes.
			if (this.mediaValueControl == null)
				return;

			// The editor fills the panel; it is disposed on the next rebuild.
			this.panelControl4.Controls.Add(this.mediaValueControl);
			this.mediaValueControl.Dock = DockStyle.Fill;
		}
	}
}
