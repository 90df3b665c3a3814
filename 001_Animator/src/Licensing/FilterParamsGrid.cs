/*
 * Shows the settings of one image filter in a DevExpress vertical grid and writes the user's edits
 * back to that filter's params object. BuildRows takes a grid and an ImageFilterParams and clears
 * the grid. For the object's FilterType it then adds a category whose editor rows each name a
 * params property as "Prefix_Property", with an editor chosen or reused by CreateRowEditor from
 * the property's type and its FilterRangeAttribute. When a cell changes, OnCellValueChanged strips
 * the prefix, sets that property on FilterParams by reflection and raises ParametersChanged. The
 * typed wrapper properties read the same params fields, give a default when FilterParams is of
 * another class, and raise ParametersChanged on every set.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using DevExpress.XtraVerticalGrid;
using VideoTimeline.ImageFilter;
using System.Reflection;
using DevExpress.XtraVerticalGrid.Rows;
using DevExpress.XtraVerticalGrid.Events;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using System.Drawing.Design;
using System.Windows.Forms.Design;

namespace Licensing
{
    /// <summary>
    /// Keeps state between calls. FilterParams and grid are set by BuildRows. The editor caches
    /// decimalEditors, repCheck and repColor stay valid only as long as the grid's repository items
    /// from the last BuildRows call, so the grid must be built before cells can be edited.
    /// </summary>
    class FilterParamsGrid
    {
        /// <summary>
        /// Dictionary key for a spin editor's settings: numeric rows whose range attributes give
        /// the same four values share one RepositoryItemSpinEdit. The struct overrides neither
        /// Equals nor GetHashCode, so the dictionary relies on the default value-type equality over
        /// these fields.
        /// </summary>
        public struct SpinEditKey
        {
            /// <summary>
            /// Lower bound copied to the editor's MinValue; 0 when the property has no
            /// FilterRangeAttribute.
            /// </summary>
            public decimal Min;
            /// <summary>
            /// Upper bound copied to the editor's MaxValue; also 0 when there is no attribute, so
            /// an attribute-less key has Min and Max both 0.
            /// </summary>
            public decimal Max;
            /// <summary>
            /// Step of the spin buttons; 1 when there is no attribute.
            /// </summary>
            public decimal Increment;
            /// <summary>
            /// True selects IsFloatValue and the "f" edit mask, false the "d" mask.
            /// </summary>
            public bool IsFloat;

            /// <summary>
            /// Stores the four values unchanged; CreateRowEditor computes them from the attribute,
            /// or uses the defaults, before building the key.
            /// </summary>
            public SpinEditKey(decimal min, decimal max, decimal increment, bool isFloat)
            {
                Min = min;
                Max = max;
                Increment = increment;
                IsFloat = isFloat;
            }
        }
        /// <summary>
        /// Cache of spin editors per settings key, filled by CreateRowEditor. Every entry has also
        /// been added to grid.RepositoryItems, so BuildRows clears both together; an entry kept
        /// after the grid's items were cleared would name an editor the grid no longer holds.
        /// </summary>
        Dictionary<SpinEditKey, RepositoryItemSpinEdit> decimalEditors = new Dictionary<SpinEditKey, RepositoryItemSpinEdit>();

        /// <summary>
        /// Raised after every wrapper property setter and every row edit has written to
        /// FilterParams. It is not raised by BuildRows.
        /// </summary>
        public event EventHandler ParametersChanged;

        /// <summary>
        /// Invokes ParametersChanged synchronously, with this instance as sender. Every wrapper
        /// setter and OnCellValueChanged call it only after their write has finished, so handlers
        /// already find the new value in FilterParams.
        /// </summary>
        public void OnParametersChanged()
        {
            // The event field is null while nothing has subscribed; invoking it then would throw
            // NullReferenceException, so with no handlers the method does nothing.
            if (ParametersChanged != null)
            {
                // A fresh EventArgs carries no data, so handlers must read FilterParams or the
                // wrapper properties to learn which value changed and what it is now.
                EventArgs args = new EventArgs();
                ParametersChanged(this, args);
            }
        }

        #region Filter params

        /// <summary>
        /// Wraps GrayscaleParams.RedCoefficient. The getter casts FilterParams with as, which
        /// yields null both when FilterParams is null and when it holds another params class, and
        /// then returns 0. In the Grayscale case, BuildRows seeds the red row from this getter
        /// instead of from the params object.
        /// </summary>
        public double GrayscaleRed
        {
            get
            {
                return ((FilterParams as GrayscaleParams) == null) ? 0 : (FilterParams as GrayscaleParams).RedCoefficient;
            }
            // The setter has no such fallback: it dereferences the as-cast directly, so
            // FilterParams must already be a GrayscaleParams. Otherwise the assignment throws
            // NullReferenceException and ParametersChanged is not raised.
            set
            {
                (FilterParams as GrayscaleParams).RedCoefficient = value;
                OnParametersChanged();
            }
        }

        /// <summary>
        /// Same read and write path as GrayscaleRed, for GreenCoefficient; BuildRows seeds the
        /// green row from it.
        /// </summary>
        public double GrayscaleGreen
        {
            get
            {
                return ((FilterParams as GrayscaleParams) == null) ? 0 : (FilterParams as GrayscaleParams).GreenCoefficient;
            }
            set
            {
                (FilterParams as GrayscaleParams).GreenCoefficient = value;
                OnParametersChanged();
            }
        }

        /// <summary>
        /// Blue counterpart of GrayscaleRed. A value written here is shown in the blue row only
        /// after the next BuildRows, because rows keep the value they were built with.
        /// </summary>
        public double GrayscaleBlue
        {
            get
            {
                return ((FilterParams as GrayscaleParams) == null) ? 0 : (FilterParams as GrayscaleParams).BlueCoefficient;
            }
            set
            {
                (FilterParams as GrayscaleParams).BlueCoefficient = value;
                OnParametersChanged();
            }
        }
    

        /// <summary>
        /// Wraps ColourFilteringParams.RedLow as an int. As with every wrapper, the getter returns
        /// 0 for a missing or foreign params object, so a 0 here cannot tell a bound set to 0 apart
        /// from the wrong filter type.
        /// </summary>
        public int ColourRedLow
        {
            get
            {
                return ((FilterParams as ColourFilteringParams) == null) ? 0 : (FilterParams as ColourFilteringParams).RedLow;
            }
            // Writes the value exactly as passed. The range limits live only in the spin editor of
            // the grid row, which bounds values typed into the grid, not values given to this
            // setter.
            set
            {
                (FilterParams as ColourFilteringParams).RedLow = value;
                OnParametersChanged();
            }
        }

        /// <summary>
        /// Upper red bound of ColourFilteringParams, with the same getter fallback and setter
        /// precondition as RedLow.
        /// </summary>
        public int ColourRedHigh
        {
            get
            {
                return ((FilterParams as ColourFilteringParams) == null) ? 0 : (FilterParams as ColourFilteringParams).RedHigh;
            }
            set
            {
                (FilterParams as ColourFilteringParams).RedHigh = value;
                OnParametersChanged();
            }
        }

        /// <summary>
        /// Green lower bound; like all six channel bounds, the setter needs a ColourFilteringParams
        /// in FilterParams.
        /// </summary>
        public int ColourGreenLow
        {
            get
            {
                return ((FilterParams as ColourFilteringParams) == null) ? 0 : (FilterParams as ColourFilteringParams).GreenLow;
            }
            set
            {
                (FilterParams as ColourFilteringParams).GreenLow = value;
                OnParametersChanged();
            }
        }

        /// <summary>
        /// Green upper bound of ColourFilteringParams.
        /// </summary>
        public int ColourGreenHigh
        {
            get
            {
                return ((FilterParams as ColourFilteringParams) == null) ? 0 : (FilterParams as ColourFilteringParams).GreenHigh;
            }
            set
            {
                (FilterParams as ColourFilteringParams).GreenHigh = value;
                OnParametersChanged();
            }
        }

        /// <summary>
        /// Blue lower bound of ColourFilteringParams.
        /// </summary>
        public int ColourBlueLow
        {
            get
            {
                return ((FilterParams as ColourFilteringParams) == null) ? 0 : (FilterParams as ColourFilteringParams).BlueLow;
            }
            set
            {
                (FilterParams as ColourFilteringParams).BlueLow = value;
                OnParametersChanged();
            }
        }

        /// <summary>
        /// Blue upper bound, the last of the six ColourFilteringParams channel wrappers.
        /// </summary>
        public int ColourBlueHigh
        {
            get
            {
                return ((FilterParams as ColourFilteringParams) == null) ? 0 : (FilterParams as ColourFilteringParams).BlueHigh;
            }
            set
            {
                (FilterParams as ColourFilteringParams).BlueHigh = value;
                OnParametersChanged();
            }
        }
    

        /// <summary>
        /// Wraps HueModifiersParams.Hue. The grid row for it uses the field name "HueModifier_Hue",
        /// and the part after the underscore, Hue, is what OnCellValueChanged writes back to.
        /// </summary>
        public int HueModifierHue
        {
            get
            {
                return ((FilterParams as HueModifiersParams) == null) ? 0 : (FilterParams as HueModifiersParams).Hue;
            }
            set
            {
                (FilterParams as HueModifiersParams).Hue = value;
                OnParametersChanged();
            }
        }
    

        /// <summary>
        /// The HSLFilteringParams hue bounds are ints, while the saturation and luminance bounds
        /// below are doubles. Both kinds get spin editors in BuildRows, with float display only
        /// when the property's FilterRangeAttribute sets IsFloat.
        /// </summary>
        public int HslHueLow
        {
            get
            {
                return ((FilterParams as HSLFilteringParams) == null) ? 0 : (FilterParams as HSLFilteringParams).HueLow;
            }
            set
            {
                (FilterParams as HSLFilteringParams).HueLow = value;
                OnParametersChanged();
            }
        }

        /// <summary>
        /// Upper hue bound, an int like HslHueLow.
        /// </summary>
        public int HslHueHigh
        {
            get
            {
                return ((FilterParams as HSLFilteringParams) == null) ? 0 : (FilterParams as HSLFilteringParams).HueHigh;
            }
            set
            {
                (FilterParams as HSLFilteringParams).HueHigh = value;
                OnParametersChanged();
            }
        }

        /// <summary>
        /// Lower saturation bound as a double; it returns 0 when FilterParams is not an
        /// HSLFilteringParams.
        /// </summary>
        public double HslSaturationLow
        {
            get
            {
                return ((FilterParams as HSLFilteringParams) == null) ? 0 : (FilterParams as HSLFilteringParams).SaturationLow;
            }
            set
            {
                (FilterParams as HSLFilteringParams).SaturationLow = value;
                OnParametersChanged();
            }
        }

        /// <summary>
        /// Upper saturation bound of HSLFilteringParams.
        /// </summary>
        public double HslSaturationHigh
        {
            get
            {
                return ((FilterParams as HSLFilteringParams) == null) ? 0 : (FilterParams as HSLFilteringParams).SaturationHigh;
            }
            set
            {
                (FilterParams as HSLFilteringParams).SaturationHigh = value;
                OnParametersChanged();
            }
        }

        /// <summary>
        /// Lower luminance bound, a double like the saturation bounds.
        /// </summary>
        public double HslLuminanceLow
        {
            get
            {
                return ((FilterParams as HSLFilteringParams) == null) ? 0 : (FilterParams as HSLFilteringParams).LuminanceLow;
            }
            set
            {
                (FilterParams as HSLFilteringParams).LuminanceLow = value;
                OnParametersChanged();
            }
        }

        /// <summary>
        /// Upper luminance bound, the last HSLFilteringParams wrapper.
        /// </summary>
        public double HslLuminanceHigh
        {
            get
            {
                return ((FilterParams as HSLFilteringParams) == null) ? 0 : (FilterParams as HSLFilteringParams).LuminanceHigh;
            }
            set
            {
                (FilterParams as HSLFilteringParams).LuminanceHigh = value;
                OnParametersChanged();
            }
        }
    

        /// <summary>
        /// First of twelve YCbCrLinearParams wrappers: an input range and an output range for each
        /// of the Cb, Cr and Y channels, each a double pair with a low and a high end, all using
        /// the same as-cast fallback and setter.
        /// </summary>
        public double LinearInCbLow
        {
            get
            {
                return ((FilterParams as YCbCrLinearParams) == null) ? 0 : (FilterParams as YCbCrLinearParams).InCbLow;
            }
            set
            {
                (FilterParams as YCbCrLinearParams).InCbLow = value;
                OnParametersChanged();
            }
        }

        /// <summary>
        /// Input Cb upper bound.
        /// </summary>
        public double LinearInCbHigh
        {
            get
            {
                return ((FilterParams as YCbCrLinearParams) == null) ? 0 : (FilterParams as YCbCrLinearParams).InCbHigh;
            }
            set
            {
                (FilterParams as YCbCrLinearParams).InCbHigh = value;
                OnParametersChanged();
            }
        }
        
        /// <summary>
        /// Input Cr lower bound.
        /// </summary>
        public double LinearInCrLow
        {
            get
            {
                return ((FilterParams as YCbCrLinearParams) == null) ? 0 : (FilterParams as YCbCrLinearParams).InCrLow;
            }
            set
            {
                (FilterParams as YCbCrLinearParams).InCrLow = value;
                OnParametersChanged();
            }
        }

        /// <summary>
        /// Input Cr upper bound.
        /// </summary>
        public double LinearInCrHigh
        {
            get
            {
                return ((FilterParams as YCbCrLinearParams) == null) ? 0 : (FilterParams as YCbCrLinearParams).InCrHigh;
            }
            set
            {
                (FilterParams as YCbCrLinearParams).InCrHigh = value;
                OnParametersChanged();
            }
        }

        /// <summary>
        /// Input Y lower bound.
        /// </summary>
        public double LinearInYLow
        {
            get
            {
                return ((FilterParams as YCbCrLinearParams) == null) ? 0 : (FilterParams as YCbCrLinearParams).InYLow;
            }
            set
            {
                (FilterParams as YCbCrLinearParams).InYLow = value;
                OnParametersChanged();
            }
        }

        /// <summary>
        /// Input Y upper bound, the last of the six input-side wrappers.
        /// </summary>
        public double LinearInYHigh
        {
            get
            {
                return ((FilterParams as YCbCrLinearParams) == null) ? 0 : (FilterParams as YCbCrLinearParams).InYHigh;
            }
            set
            {
                (FilterParams as YCbCrLinearParams).InYHigh = value;
                OnParametersChanged();
            }
        }

        /// <summary>
        /// The output-side wrappers begin here, in the same Cb, Cr, Y order as the input side.
        /// </summary>
        public double LinearOutCbLow
        {
            get
            {
                return ((FilterParams as YCbCrLinearParams) == null) ? 0 : (FilterParams as YCbCrLinearParams).OutCbLow;
            }
            set 
            {
                (FilterParams as YCbCrLinearParams).OutCbLow = value;
                OnParametersChanged();
            }
        }

        /// <summary>
        /// Output Cb upper bound.
        /// </summary>
        public double LinearOutCbHigh
        {
            get
            {
                return ((FilterParams as YCbCrLinearParams) == null) ? 0 : (FilterParams as YCbCrLinearParams).OutCbHigh;
            }
            set
            {
                (FilterParams as YCbCrLinearParams).OutCbHigh = value;
                OnParametersChanged();
            }
        }

        /// <summary>
        /// Output Cr lower bound.
        /// </summary>
        public double LinearOutCrLow
        {
            get
            {
                return ((FilterParams as YCbCrLinearParams) == null) ? 0 : (FilterParams as YCbCrLinearParams).OutCrLow;
            }
            set
            {
                (FilterParams as YCbCrLinearParams).OutCrLow = value;
                OnParametersChanged();
            }
        }

        /// <summary>
        /// Output Cr upper bound.
        /// </summary>
        public double LinearOutCrHigh
        {
            get
            {
                return ((FilterParams as YCbCrLinearParams) == null) ? 0 : (FilterParams as YCbCrLinearParams).OutCrHigh;
            }
            set
            {
                (FilterParams as YCbCrLinearParams).OutCrHigh = value;
                OnParametersChanged();
            }
        }

        /// <summary>
        /// Output Y lower bound; BuildRows's row for it has the field name "YCbCrLinear_OutYLow",
        /// so grid edits reach OutYLow.
        /// </summary>
        public double LinearOutYLow
        {
            get
            {
                return ((FilterParams as YCbCrLinearParams) == null) ? 0 : (FilterParams as YCbCrLinearParams).OutYLow;
            }
            set
            {
                (FilterParams as YCbCrLinearParams).OutYLow = value;
                OnParametersChanged();
            }
        }

        /// <summary>
        /// Output Y upper bound, the last YCbCrLinearParams wrapper.
        /// </summary>
        public double LinearOutYHigh
        {
            get
            {
                return ((FilterParams as YCbCrLinearParams) == null) ? 0 : (FilterParams as YCbCrLinearParams).OutYHigh;
            }
            set
            {
                (FilterParams as YCbCrLinearParams).OutYHigh = value;
                OnParametersChanged();
            }
        }
    

        /// <summary>
        /// The YCbCrFilteringParams wrappers carry a Filter or FillColor prefix here, while the
        /// params properties themselves have none; for example, FilterCbLow reads CbLow.
        /// </summary>
        public double FilterCbLow
        {
            get
            {
                return ((FilterParams as YCbCrFilteringParams) == null) ? 0 : (FilterParams as YCbCrFilteringParams).CbLow;
            }
            set
            {
                (FilterParams as YCbCrFilteringParams).CbLow = value;
                OnParametersChanged();
            }
        }

        /// <summary>
        /// Upper Cb bound of YCbCrFilteringParams.
        /// </summary>
        public double FilterCbHigh
        {
            get
            {
                return ((FilterParams as YCbCrFilteringParams) == null) ? 0 : (FilterParams as YCbCrFilteringParams).CbHigh;
            }
            set
            {
                (FilterParams as YCbCrFilteringParams).CbHigh = value;
                OnParametersChanged();
            }
        }

        /// <summary>
        /// Lower Cr bound.
        /// </summary>
        public double FilterCrLow
        {
            get
            {
                return ((FilterParams as YCbCrFilteringParams) == null) ? 0 : (FilterParams as YCbCrFilteringParams).CrLow;
            }
            set
            {
                (FilterParams as YCbCrFilteringParams).CrLow = value;
                OnParametersChanged();
            }
        }

        /// <summary>
        /// Upper Cr bound.
        /// </summary>
        public double FilterCrHigh
        {
            get
            {
                return ((FilterParams as YCbCrFilteringParams) == null) ? 0 : (FilterParams as YCbCrFilteringParams).CrHigh;
            }
            set
            {
                (FilterParams as YCbCrFilteringParams).CrHigh = value;
                OnParametersChanged();
            }
        }

        /// <summary>
        /// Short-typed wrapper. Casting the 0 fallback to short keeps both branches of the
        /// conditional, and so its result, of type short like the property.
        /// </summary>
        public short FillColorCbIndex
        {
            get
            {
                return ((FilterParams as YCbCrFilteringParams) == null) ? (short)0 : (FilterParams as YCbCrFilteringParams).FillColorCbIndex;
            }
            set
            {
                (FilterParams as YCbCrFilteringParams).FillColorCbIndex = value;
                OnParametersChanged();
            }
        }

        /// <summary>
        /// Cr counterpart of FillColorCbIndex, also short with a short 0 fallback.
        /// </summary>
        public short FillColorCrIndex
        {
            get
            {
                return ((FilterParams as YCbCrFilteringParams) == null) ? (short)0 : (FilterParams as YCbCrFilteringParams).FillColorCrIndex;
            }
            set
            {
                (FilterParams as YCbCrFilteringParams).FillColorCrIndex = value;
                OnParametersChanged();
            }
        }

        /// <summary>
        /// Y counterpart of FillColorCbIndex.
        /// </summary>
        public short FillColorYIndex
        {
            get
            {
                return ((FilterParams as YCbCrFilteringParams) == null) ? (short)0 : (FilterParams as YCbCrFilteringParams).FillColorYIndex;
            }
            set
            {
                (FilterParams as YCbCrFilteringParams).FillColorYIndex = value;
                OnParametersChanged();
            }
        }

        /// <summary>
        /// FillColorCb is a double and a property of its own, apart from the short
        /// FillColorCbIndex; BuildRows gives each one a row.
        /// </summary>
        public double FillColorCb
        {
            get
            {
                return ((FilterParams as YCbCrFilteringParams) == null) ? 0 : (FilterParams as YCbCrFilteringParams).FillColorCb;
            }
            set
            {
                (FilterParams as YCbCrFilteringParams).FillColorCb = value;
                OnParametersChanged();
            }
        }

        /// <summary>
        /// Double fill value for Cr.
        /// </summary>
        public double FillColorCr
        {
            get
            {
                return ((FilterParams as YCbCrFilteringParams) == null) ? 0 : (FilterParams as YCbCrFilteringParams).FillColorCr;
            }
            set
            {
                (FilterParams as YCbCrFilteringParams).FillColorCr = value;
                OnParametersChanged();
            }
        }

        /// <summary>
        /// Double fill value for Y.
        /// </summary>
        public double FillColorY
        {
            get
            {
                return ((FilterParams as YCbCrFilteringParams) == null) ? 0 : (FilterParams as YCbCrFilteringParams).FillColorY;
            }
            set
            {
                (FilterParams as YCbCrFilteringParams).FillColorY = value;
                OnParametersChanged();
            }
        }

        /// <summary>
        /// Bool wrapper whose getter returns false when FilterParams is not a YCbCrFilteringParams;
        /// its grid row gets the shared check editor.
        /// </summary>
        public bool FillOutsideRange
        {
            get
            {
                return ((FilterParams as YCbCrFilteringParams) == null) ? false : (FilterParams as YCbCrFilteringParams).FillOutsideRange;
            }
            set
            {
                (FilterParams as YCbCrFilteringParams).FillOutsideRange = value;
                OnParametersChanged();
            }
        }

        /// <summary>
        /// One of three bool channel switches on YCbCrFilteringParams, each shown with the shared
        /// check editor.
        /// </summary>
        public bool UpdateCb
        {
            get
            {
                return ((FilterParams as YCbCrFilteringParams) == null) ? false : (FilterParams as YCbCrFilteringParams).UpdateCb;
            }
            set
            {
                (FilterParams as YCbCrFilteringParams).UpdateCb = value;
                OnParametersChanged();
            }
        }

        /// <summary>
        /// Cr switch, same pattern as UpdateCb.
        /// </summary>
        public bool UpdateCr
        {
            get
            {
                return ((FilterParams as YCbCrFilteringParams) == null) ? false : (FilterParams as YCbCrFilteringParams).UpdateCr;
            }
            set
            {
                (FilterParams as YCbCrFilteringParams).UpdateCr = value;
                OnParametersChanged();
            }
        }

        /// <summary>
        /// Y switch, same pattern as UpdateCb.
        /// </summary>
        public bool UpdateY
        {
            get
            {
                return ((FilterParams as YCbCrFilteringParams) == null) ? false : (FilterParams as YCbCrFilteringParams).UpdateY;
            }
            set
            {
                (FilterParams as YCbCrFilteringParams).UpdateY = value;
                OnParametersChanged();
            }
        }

        /// <summary>
        /// Y lower bound of YCbCrFilteringParams, listed after the switches but written to YLow
        /// like the others by property name.
        /// </summary>
        public double FilterYLow
        {
            get
            {
                return ((FilterParams as YCbCrFilteringParams) == null) ? 0 : (FilterParams as YCbCrFilteringParams).YLow;
            }
            set
            {
                (FilterParams as YCbCrFilteringParams).YLow = value;
                OnParametersChanged();
            }
        }

        /// <summary>
        /// Y upper bound of YCbCrFilteringParams.
        /// </summary>
        public double FilterYHigh
        {
            get
            {
                return ((FilterParams as YCbCrFilteringParams) == null) ? 0 : (FilterParams as YCbCrFilteringParams).YHigh;
            }
            set
            {
                (FilterParams as YCbCrFilteringParams).YHigh = value;
                OnParametersChanged();
            }
        }


        /// <summary>
        /// Wraps SaturationCorrectionParams.AdjustValue. BuildRows names its row
        /// "Saturation_AdjustValue", so OnCellValueChanged writes to AdjustValue.
        /// </summary>
        public double SaturationAdjust
        {
            get
            {
                return ((FilterParams as SaturationCorrectionParams) == null) ? 0 : (FilterParams as SaturationCorrectionParams).AdjustValue;
            }
            set
            {
                (FilterParams as SaturationCorrectionParams).AdjustValue = value;
                OnParametersChanged();
            }
        }

        /// <summary>
        /// First of six LevelsLinearParams input bounds: an int low and high for each of red, green
        /// and blue.
        /// </summary>
        public int LevelsInRedLow
        {
            get
            {
                return ((FilterParams as LevelsLinearParams) == null) ? 0 : (FilterParams as LevelsLinearParams).InRedLow;
            }
            set
            {
                (FilterParams as LevelsLinearParams).InRedLow = value;
                OnParametersChanged();
            }
        }

        /// <summary>
        /// Red upper bound of LevelsLinearParams.
        /// </summary>
        public int LevelsInRedHigh
        {
            get
            {
                return ((FilterParams as LevelsLinearParams) == null) ? 0 : (FilterParams as LevelsLinearParams).InRedHigh;
            }
            set
            {
                (FilterParams as LevelsLinearParams).InRedHigh = value;
                OnParametersChanged();
            }
        }

        /// <summary>
        /// Green lower bound.
        /// </summary>
        public int LevelsInGreenLow
        {
            get
            {
                return ((FilterParams as LevelsLinearParams) == null) ? 0 : (FilterParams as LevelsLinearParams).InGreenLow;
            }
            set
            {
                (FilterParams as LevelsLinearParams).InGreenLow = value;
                OnParametersChanged();
            }
        }

        /// <summary>
        /// Green upper bound.
        /// </summary>
        public int LevelsInGreenHigh
        {
            get
            {
                return ((FilterParams as LevelsLinearParams) == null) ? 0 : (FilterParams as LevelsLinearParams).InGreenHigh;
            }
            set
            {
                (FilterParams as LevelsLinearParams).InGreenHigh = value;
                OnParametersChanged();
            }
        }

        /// <summary>
        /// Blue lower bound.
        /// </summary>
        public int LevelsInBlueLow
        {
            get
            {
                return ((FilterParams as LevelsLinearParams) == null) ? 0 : (FilterParams as LevelsLinearParams).InBlueLow;
            }
            set
            {
                (FilterParams as LevelsLinearParams).InBlueLow = value;
                OnParametersChanged();
            }
        }

        /// <summary>
        /// Blue upper bound, the last LevelsLinearParams wrapper.
        /// </summary>
        public int LevelsInBlueHigh
        {
            get
            {
                return ((FilterParams as LevelsLinearParams) == null) ? 0 : (FilterParams as LevelsLinearParams).InBlueHigh;
            }
            set
            {
                (FilterParams as LevelsLinearParams).InBlueHigh = value;
                OnParametersChanged();
            }
        }
    

        /// <summary>
        /// Wraps JitterParams.Degree. The grid row uses the prefix "Jittering", which is dropped,
        /// so edits still reach Degree.
        /// </summary>
        public int JitterDegree
        {
            get
            {
                return ((FilterParams as JitterParams) == null) ? 0 : (FilterParams as JitterParams).Degree;
            }
            set
            {
                (FilterParams as JitterParams).Degree = value;
                OnParametersChanged();
            }
        }
    

        /// <summary>
        /// Int wrapper for PixelateParams.NumPixels; it gets a spin editor whose limits come from
        /// the property's attribute.
        /// </summary>
        public int PixelateNumPixels
        {
            get
            {
                return ((FilterParams as PixelateParams) == null) ? 0 : (FilterParams as PixelateParams).NumPixels;
            }
            set
            {
                (FilterParams as PixelateParams).NumPixels = value;
                OnParametersChanged();
            }
        }

        /// <summary>
        /// Bool wrapper for PixelateParams.Grid; its row uses the shared check editor and the
        /// getter falls back to false.
        /// </summary>
        public bool PixelateGrid
        {
            get
            {
                return ((FilterParams as PixelateParams) == null) ? false : (FilterParams as PixelateParams).Grid;
            }
            set
            {
                (FilterParams as PixelateParams).Grid = value;
                OnParametersChanged();
            }
        }
    

        /// <summary>
        /// Int wrapper for GaussianBlurParams.Radius, the only row of that filter.
        /// </summary>
        public int GaussianBlurRadius
        {
            get
            {
                return ((FilterParams as GaussianBlurParams) == null) ? 0 : (FilterParams as GaussianBlurParams).Radius;
            }
            set
            {
                (FilterParams as GaussianBlurParams).Radius = value;
                OnParametersChanged();
            }
        }
    

        /// <summary>
        /// MotionBlurParams mixes types: Angle is a double, Distance an int and Centered a bool, so
        /// their rows get a spin, a spin and a check editor.
        /// </summary>
        public double MotionBlurAngle
        {
            get
            {
                return ((FilterParams as MotionBlurParams) == null) ? 0 : (FilterParams as MotionBlurParams).Angle;
            }
            set
            {
                (FilterParams as MotionBlurParams).Angle = value;
                OnParametersChanged();
            }
        }

        /// <summary>
        /// Int distance of MotionBlurParams.
        /// </summary>
        public int MotionBlurDistance
        {
            get
            {
                return ((FilterParams as MotionBlurParams) == null) ? 0 : (FilterParams as MotionBlurParams).Distance;
            }
            set
            {
                (FilterParams as MotionBlurParams).Distance = value;
                OnParametersChanged();
            }
        }

        /// <summary>
        /// Bool switch of MotionBlurParams, false when FilterParams is of another class.
        /// </summary>
        public bool MotionBlurCentered
        {
            get
            {
                return ((FilterParams as MotionBlurParams) == null) ? false : (FilterParams as MotionBlurParams).Centered;
            }
            set
            {
                (FilterParams as MotionBlurParams).Centered = value;
                OnParametersChanged();
            }
        }
    

        /// <summary>
        /// Double level of TexturerParams; PreserveLevel below has the same shape.
        /// </summary>
        public double TexturerFilterLevel
        {
            get
            {
                return ((FilterParams as TexturerParams) == null) ? 0 : (FilterParams as TexturerParams).FilterLevel;
            }
            set
            {
                (FilterParams as TexturerParams).FilterLevel = value;
                OnParametersChanged();
            }
        }
        /// <summary>
        /// Second double level of TexturerParams.
        /// </summary>
        public double TexturerPreserveLevel
        {
            get
            {
                return ((FilterParams as TexturerParams) == null) ? 0 : (FilterParams as TexturerParams).PreserveLevel;
            }
            set
            {
                (FilterParams as TexturerParams).PreserveLevel = value;
                OnParametersChanged();
            }
        }

        /// <summary>
        /// String view of TexturerParams.TexturerType. The getter returns the enum's ToString name,
        /// or an empty string when there is no TexturerParams. The setter parses
        /// case-insensitively, so any name from Enum.GetNames(typeof(TexturerType)) in any letter
        /// case works. A string that names no member makes Enum.Parse throw ArgumentException,
        /// which leaves the value unchanged and raises no event; a numeric string is also accepted
        /// by Enum.Parse and cast to the enum.
        /// </summary>
        public string TexturerTypeName
        {
            get
            {
                return ((FilterParams as TexturerParams) == null) ? string.Empty : (FilterParams as TexturerParams).TexturerType.ToString();
            }
            set
            {
                (FilterParams as TexturerParams).TexturerType = (TexturerType)Enum.Parse(typeof(TexturerType), value, true);
                OnParametersChanged();
            }
        }

        /// <summary>
        /// Int count of FragmentBlurParams fragments.
        /// </summary>
        public int FragmentBlurFragments
        {
            get
            {
                return ((FilterParams as FragmentBlurParams) == null) ? 0 : (FilterParams as FragmentBlurParams).Fragments;
            }
            set
            {
                (FilterParams as FragmentBlurParams).Fragments = value;
                OnParametersChanged();
            }
        }

        /// <summary>
        /// Int distance of FragmentBlurParams; its grid row is wired through the prefix-free name
        /// Distance.
        /// </summary>
        public int FragmentBlurDistance
        {
            get
            {
                return ((FilterParams as FragmentBlurParams) == null) ? 0 : (FilterParams as FragmentBlurParams).Distance;
            }
            set
            {
                (FilterParams as FragmentBlurParams).Distance = value;
                OnParametersChanged();
            }
        }

        /// <summary>
        /// Double rotation of FragmentBlurParams.
        /// </summary>
        public double FragmentBlurRotation
        {
            get
            {
                return ((FilterParams as FragmentBlurParams) == null) ? 0 : (FilterParams as FragmentBlurParams).Rotation;
            }
            set
            {
                (FilterParams as FragmentBlurParams).Rotation = value;
                OnParametersChanged();
            }
        }
    

        /// <summary>
        /// Int amount of ZoomBlurParams, the only zoom blur value that BuildRows shows as a row.
        /// </summary>
        public int ZoomBlurAmount
        {
            get
            {
                return ((FilterParams as ZoomBlurParams) == null) ? 0 : (FilterParams as ZoomBlurParams).Amount;
            }
            set
            {
                (FilterParams as ZoomBlurParams).Amount = value;
                OnParametersChanged();
            }
        }

        /// <summary>
        /// Exposes the X of ZoomBlurParams.Position as a double; the getter widens the int
        /// coordinate.
        /// </summary>
        public double ZoomBlurCenterX
        {
            get
            {
                return ((FilterParams as ZoomBlurParams) == null) ? 0 : (FilterParams as ZoomBlurParams).Position.X;
            }
            // Builds a new Point from the new X and the current Y and assigns it whole, leaving Y
            // as it was. (int)value truncates toward zero: 12.7 is stored as 12 and -3.9 as -3, so
            // reading back gives 12, not 12.7.
            set
            {
                (FilterParams as ZoomBlurParams).Position = new Point((int)value, (FilterParams as ZoomBlurParams).Position.Y);
                OnParametersChanged();
            }
        }

        /// <summary>
        /// Y counterpart of ZoomBlurCenterX; the setter keeps the current X and truncates the new Y
        /// the same way.
        /// </summary>
        public double ZoomBlurCenterY
        {
            get
            {
                return ((FilterParams as ZoomBlurParams) == null) ? 0 : (FilterParams as ZoomBlurParams).Position.Y;
            }
            set
            {
                (FilterParams as ZoomBlurParams).Position = new Point((FilterParams as ZoomBlurParams).Position.X, (int)value);
                OnParametersChanged();
            }
        }
       

        /// <summary>
        /// Double transparent area of WetFloorParams.
        /// </summary>
        public double WetFloorTransparentArea
        {
            get
            {
                return ((FilterParams as WetFloorParams) == null) ? 0 : (FilterParams as WetFloorParams).TransparentArea;
            }
            set
            {
                (FilterParams as WetFloorParams).TransparentArea = value;
                OnParametersChanged();
            }
        }

        /// <summary>
        /// Double alpha of WetFloorParams.
        /// </summary>
        public double WetFloorAlpha
        {
            get
            {
                return ((FilterParams as WetFloorParams) == null) ? 0 : (FilterParams as WetFloorParams).Alpha;
            }
            set
            {
                (FilterParams as WetFloorParams).Alpha = value;
                OnParametersChanged();
            }
        }
        
        /// <summary>
        /// Double distance of WetFloorParams; unlike the int blur distances above, this one is a
        /// double.
        /// </summary>
        public double WetFloorDistance
        {
            get
            {
                return ((FilterParams as WetFloorParams) == null) ? 0 : (FilterParams as WetFloorParams).Distance;
            }
            set
            {
                (FilterParams as WetFloorParams).Distance = value;
                OnParametersChanged();
            }
        }

        /// <summary>
        /// Int value of WetFloorParams.Ignore.
        /// </summary>
        public int WetFloorIgnore
        {
            get
            {
                return ((FilterParams as WetFloorParams) == null) ? 0 : (FilterParams as WetFloorParams).Ignore;
            }
            set
            {
                (FilterParams as WetFloorParams).Ignore = value;
                OnParametersChanged();
            }
        }

        /// <summary>
        /// Bool WetFloorParams.PcTrans; its row uses the shared check editor.
        /// </summary>
        public bool WetFloorPcTrans
        {
            get
            {
                return ((FilterParams as WetFloorParams) == null) ? false : (FilterParams as WetFloorParams).PcTrans;
            }
            set
            {
                (FilterParams as WetFloorParams).PcTrans = value;
                OnParametersChanged();
            }
        }

        /// <summary>
        /// Int quality of WetFloorParams, shown in the grid under the caption "WetFloor_Quality".
        /// </summary>
        public int WetFloorQuality
        {
            get
            {
                return ((FilterParams as WetFloorParams) == null) ? 0 : (FilterParams as WetFloorParams).Quality;
            }
            set
            {
                (FilterParams as WetFloorParams).Quality = value;
                OnParametersChanged();
           }
        }

        /// <summary>
        /// Enum wrapper for ChromaKeyParams.ChromaType; the setter assigns the enum value directly,
        /// with no parsing.
        /// </summary>
        public ChromaKeyType ChromaKeyMode
        {
            get
            {
                // The literal 0 converts implicitly to any enum type, so the fallback is the
                // ChromaKeyType value 0, whether or not a member is named for it.
                return ((FilterParams as ChromaKeyParams) == null) ? 0 : (FilterParams as ChromaKeyParams).ChromaType;
            }
            set
            {
                (FilterParams as ChromaKeyParams).ChromaType = value;
                OnParametersChanged();
            }
        }
        
        /// <summary>
        /// Int lower bound of the chroma key alpha function. The params property name has its own
        /// underscore, which ParamsPropertyName keeps because it cuts only at the first one.
        /// </summary>
        public int ChromaKeyAlphaLowBound
        {
            get
            {
                return ((FilterParams as ChromaKeyParams) == null) ? 0 : (FilterParams as ChromaKeyParams).AlphaFunction_LowBound;
            }
            set
            {
                (FilterParams as ChromaKeyParams).AlphaFunction_LowBound = value;
                OnParametersChanged();
            }
        }

        /// <summary>
        /// Int upper bound of the chroma key alpha function, same naming as the lower bound.
        /// </summary>
        public int ChromaKeyAlphaUpperBound
        {
            get
            {
                return ((FilterParams as ChromaKeyParams) == null) ? 0 : (FilterParams as ChromaKeyParams).AlphaFunction_UpperBound;
            }
            set
            {
                (FilterParams as ChromaKeyParams).AlphaFunction_UpperBound = value;
                OnParametersChanged();
            }
        }
       
        /// <summary>
        /// Byte wrapper; the (byte)0 cast keeps the conditional's type as byte. Byte properties get
        /// a spin editor in CreateRowEditor.
        /// </summary>
        public byte ChromaKeySoftenGreen
        {
            get
            {
                return ((FilterParams as ChromaKeyParams) == null) ? (byte)0 : (FilterParams as ChromaKeyParams).SoftenGreen;
            }
            set
            {
                (FilterParams as ChromaKeyParams).SoftenGreen = value;
                OnParametersChanged();
            }
        }
        
        #endregion

        /// <summary>
        /// Params object being edited, set by BuildRows and settable directly. The wrappers and
        /// OnCellValueChanged read it at call time, so replacing it sends later edits to the new
        /// object, while the rows keep showing the values they were built from.
        /// </summary>
        public ImageFilterParams FilterParams { get; set; }

        /// <summary>
        /// Shared color editor, created on the first Color property and added to the grid;
        /// BuildRows sets it back to null once the grid's items are cleared.
        /// </summary>
        DevExpress.XtraEditors.Repository.RepositoryItemColorEdit repColor;
        /// <summary>
        /// Shared check editor for every bool row, with the same lifetime as repColor.
        /// </summary>
        DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repCheck;
        /// <summary>
        /// Grid passed to the last BuildRows call.
        /// </summary>
        private VGridControlBase grid;

        /// <summary>
        /// A row's grid name is "Filter_Property"; the params classes carry the part after the
        /// first underscore, so "Pixelate_NumPixels" is PixelateParams.NumPixels.
        /// </summary>
        static string ParamsPropertyName(string gridName)
        {
            // IndexOf returns -1 when there is no underscore, so the +1 turns it into Substring(0)
            // and the whole name is kept: "Radius" stays "Radius". Only the first underscore
            // counts: "ChromaKey_AlphaFunction_LowBound" gives "AlphaFunction_LowBound".
            return gridName.Substring(gridName.IndexOf('_') + 1);
        }

        /// <summary>
        /// The params class whose rows BuildRows makes; GetProperty takes a row's grid name.
        /// </summary>
        struct ParamsType
        {
            /// <summary>
            /// Params class this struct wraps; it is null in a default ParamsType, where
            /// GetProperty would throw NullReferenceException.
            /// </summary>
            Type type;

            /// <summary>
            /// Lets BuildRows assign a typeof expression straight to its ParamsType local.
            /// </summary>
            public static implicit operator ParamsType(Type type)
            {
                return new ParamsType { type = type };
            }

            /// <summary>
            /// Looks up a public property by the stripped grid name. Type.GetProperty returns null
            /// when none matches, and CreateRowEditor reads PropertyType from its argument, so the
            /// suffix must name a real property of the params class.
            /// </summary>
            public PropertyInfo GetProperty(string gridName)
            {
                return type.GetProperty(ParamsPropertyName(gridName));
            }
        }

        /// <summary>
        /// The rows' FieldNames name no property of this class, so the grid keeps an edited value
        /// in its row; it is written here to the property of FilterParams that the row shows.
        /// </summary>
        void OnCellValueChanged(object sender, CellValueChangedEventArgs e)
        {
            // Resolves the property on FilterParams' runtime class from the row's FieldName, for
            // example "WetFloor_Alpha" to WetFloorParams.Alpha, then sets e.Value by reflection.
            // Reflection does not parse or narrow the value, so e.Value must be of a type the
            // property accepts; otherwise SetValue throws ArgumentException and the event below is
            // skipped.
            FilterParams.GetType().GetProperty(ParamsPropertyName(e.Row.Properties.FieldName)).SetValue(FilterParams, e.Value, null);
            // Raised after the write, so handlers read the edited value from FilterParams.
            OnParametersChanged();
        }

        /// <summary>
        /// Returns a repository editor for a params property by its exact CLR type: a cached spin
        /// editor for double, long, int, short and byte, one shared check editor for bool, one
        /// shared color editor for Color, and null for anything else. Editors are added to
        /// grid.RepositoryItems when created, so the grid holds them until the next BuildRows
        /// clears it.
        /// </summary>
        public RepositoryItem CreateRowEditor(PropertyInfo propertyInfo, ImageFilterParams filterParams, VGridControlBase grid)
        {
            // The Equals checks match exact types only, so float, decimal or a nullable int fall
            // through every branch and get null.
            if (propertyInfo.PropertyType.Equals(typeof(double))
                        || propertyInfo.PropertyType.Equals(typeof(long))
                        || propertyInfo.PropertyType.Equals(typeof(int))
                        || propertyInfo.PropertyType.Equals(typeof(short))
                        || propertyInfo.PropertyType.Equals(typeof(byte)))
            {
                #region double / int / long / short / byte

                // Reads the property's FilterRangeAttribute through FilterAttributeReader; null
                // means the property has none and the defaults below apply.
                FilterRangeAttribute attr = FilterAttributeReader.GetFilterRange(propertyInfo);

                decimal val = Convert.ToDecimal(propertyInfo.GetValue(filterParams, null));
                DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit spinEdit;

                // With no attribute the key is (0, 0, 1, false): min and max both 0, step 1,
                // integer display. An attribute with Min 0, Max 255, Increment 1 and IsFloat false
                // gives the key (0, 255, 1, false) instead.
                decimal min = (attr != null) ? (decimal)attr.Min : 0;
                decimal max = (attr != null) ? (decimal)attr.Max : 0;
                decimal increment = (attr != null) ? (decimal)attr.Increment : 1.0m;
                bool showFloat = (attr != null) ? attr.IsFloat : false;

                // Rows whose attributes agree build equal keys and so receive one editor object;
                // changing that editor's settings would change every row that shares it.
                SpinEditKey decKey = new SpinEditKey(min, max, increment, showFloat);

                // On a miss TryGetValue leaves spinEdit null, and the block builds, registers and
                // caches a new editor; on a hit the cached one is returned as is.
                if (!decimalEditors.TryGetValue(decKey, out spinEdit))
                {
                    spinEdit = new DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit();

                    spinEdit.MinValue = min;
                    spinEdit.MaxValue = max;
                    spinEdit.Increment = increment;
                    spinEdit.IsFloatValue = showFloat;

                    // Chooses the numeric edit mask: "f" for fixed-point when the attribute asks
                    // for float, "d" for whole numbers otherwise.
                    spinEdit.Mask.EditMask = (showFloat) ? "f" : "d";

                    // The same mask then formats the cell while it is not being edited, so display
                    // and input follow one format.
                    spinEdit.Mask.UseMaskAsDisplayFormat = true;

                    // Registered with the grid before it is cached, so every cached editor is one
                    // the grid holds.
                    grid.RepositoryItems.Add(spinEdit);

                    // The key is new after the failed TryGetValue, so Add cannot hit a duplicate
                    // key here.
                    decimalEditors.Add(decKey, spinEdit);
                }

                return spinEdit;
                #endregion
            }
            else if (propertyInfo.PropertyType.Equals(typeof(bool)))
            {
                #region bool
                // Created lazily, once per BuildRows; every bool row receives this same instance.
                if (repCheck == null)
                {
                    repCheck = new RepositoryItemCheckEdit();

                    grid.RepositoryItems.Add(repCheck);
                }

                return repCheck;

                #endregion
            }
            else if (propertyInfo.PropertyType.Equals(typeof(Color)))
            {
                #region Color
                // Created lazily like repCheck and shared by every Color row.
                if (repColor == null)
                {
                    repColor = new RepositoryItemColorEdit();
                    grid.RepositoryItems.Add(repColor);
                    
                }
                return repColor;
                #endregion
            }

            // For any other property type the caller assigns this null to RowEdit as it is.
            return null;
        }

        /// <summary>
        /// Rebuilds the grid for filterParams. It clears rows and repository items, then for the
        /// FilterType builds one category with an editor row per shown property. Each row gets a
        /// caption key, a "Prefix_Property" FieldName, an editor from CreateRowEditor and the
        /// current value. Rows hold copies of values rather than bindings, so BuildRows has to run
        /// again whenever the filter object or its values change from outside the grid.
        /// </summary>
        public void BuildRows(DevExpress.XtraVerticalGrid.VGridControlBase grid, ImageFilterParams filterParams)
        {
            // Both are stored before anything else, so OnCellValueChanged and the wrappers act on
            // this filter from now on.
            this.grid = grid;
            this.FilterParams = filterParams;
            // Removing before adding keeps exactly one subscription, however many times BuildRows
            // runs on the same grid; removing a handler that was never added does nothing.
            grid.CellValueChanged -= OnCellValueChanged;
            grid.CellValueChanged += OnCellValueChanged;

            // Ends any open cell editor before the rows and repository items it belongs to are
            // removed.
            grid.CloseEditor();
            // Scratch index. It takes the position returned by grid.Rows.Add, and in the Texturer
            // and ChromaKey cases first a repository item index.
            int c = 0;
            // The three caches are reset in the same step as grid.RepositoryItems.Clear; otherwise
            // CreateRowEditor would hand out cached editors that are no longer in the grid's
            // collection.
            grid.RepositoryItems.Clear();
            decimalEditors.Clear();
            repCheck = null;
            repColor = null;
            // Removes the previous filter's rows, so each call shows only the category built
            // below.
            grid.Rows.Clear();
            DevExpress.XtraVerticalGrid.Rows.EditorRow row;
            CategoryRow category;
            // Used only to find property types for CreateRowEditor; each case assigns it before
            // its first GetProperty call.
            ParamsType tpType;
            
            
            // Each case casts filterParams with as to the class its FilterType names and then
            // dereferences the result, so FilterType must match the object's class or a
            // NullReferenceException follows. A FilterType with no case here adds no rows.
            switch (filterParams.FilterType)
            {
                case ImageFilterType.Grayscale:
                    // The prefix in each name given to tpType.GetProperty is dropped, so
                    // "Grayscale_RedCoefficient" looks up RedCoefficient.
                    tpType = typeof(VideoTimeline.ImageFilter.GrayscaleParams);

                    // Category and row captions are upper-case key strings, and the grid shows
                    // them exactly as set here.
                    category = new CategoryRow("FILTER_GRAYSCALE");

                    row = new EditorRow();
                    row.Properties.Caption = "FILTER_GRAYSCALE_REDCOEFFICIENT";
                    // FieldName is what OnCellValueChanged strips to find the property to write,
                    // so after its underscore it must match the property this row shows.
                    row.Properties.FieldName = "Grayscale_RedCoefficient";
                    row.Properties.RowEdit = CreateRowEditor(tpType.GetProperty("Grayscale_RedCoefficient"), filterParams, grid);
                    // Seeded through the wrapper, which reads the same object because FilterParams
                    // was set to filterParams above.
                    row.Properties.Value = this.GrayscaleRed;
                    category.ChildRows.Add(row);

                    row = new EditorRow();
                    row.Properties.Caption = "FILTER_GRAYSCALE_GREENCOEFFICIENT";
                    row.Properties.FieldName = "Grayscale_GreenCoefficient";
                    row.Properties.RowEdit = CreateRowEditor(tpType.GetProperty("Grayscale_GreenCoefficient"), filterParams, grid);
                    row.Properties.Value = this.GrayscaleGreen;
                    category.ChildRows.Add(row);

                    row = new EditorRow();
                    row.Properties.Caption = "FILTER_GRAYSCALE_BLUECOEFFICIENT";
                    row.Properties.FieldName = "Grayscale_BlueCoefficient";
                    row.Properties.RowEdit = CreateRowEditor(tpType.GetProperty("Grayscale_BlueCoefficient"), filterParams, grid);
                    row.Properties.Value = this.GrayscaleBlue;
                    category.ChildRows.Add(row);

                    // The category and its child rows reach the grid only here. Rows added to category
                    // before this point are not visible until category is added.
                    c = grid.Rows.Add(category);
                    break;


                case ImageFilterType.ColourFiltering:
                    category = new CategoryRow("FILTER_COLOURFILTERING");

                    // The as-cast gives null if filterParams is not a ColourFilteringParams, and
                    // the first prms access below would then throw.
                    ColourFilteringParams prms = filterParams as ColourFilteringParams;

                    tpType = typeof(VideoTimeline.ImageFilter.ColourFilteringParams);

                    row = new EditorRow();
                    row.Properties.Caption = "FILTER_COLOURFILTERING_REDLOW";
                    row.Properties.FieldName = "ColourFiltering_RedLow";
                    row.Properties.RowEdit = CreateRowEditor(tpType.GetProperty("ColourFiltering_RedLow"), prms, grid);
                    // Row values are the boxed property values, so each spin editor starts at the
                    // current setting.
                    row.Properties.Value = prms.RedLow;
                    category.ChildRows.Add(row);

                    row = new EditorRow();
                    row.Properties.Caption = "FILTER_COLOURFILTERING_REDHIGH";
                    row.Properties.FieldName = "ColourFiltering_RedHigh";
                    row.Properties.RowEdit = CreateRowEditor(tpType.GetProperty("ColourFiltering_RedHigh"), prms, grid);
                    row.Properties.Value = prms.RedHigh;
                    category.ChildRows.Add(row);

                    row = new EditorRow();
                    row.Properties.Caption = "FILTER_COLOURFILTERING_GREENLOW";
                    row.Properties.FieldName = "ColourFiltering_GreenLow";
                    row.Properties.RowEdit = CreateRowEditor(tpType.GetProperty("ColourFiltering_GreenLow"), prms, grid);
                    row.Properties.Value = prms.GreenLow;
                    category.ChildRows.Add(row);

                    row = new EditorRow();
                    row.Properties.Caption = "FILTER_COLOURFILTERING_GREENHIGH";
                    row.Properties.FieldName = "ColourFiltering_GreenHigh";
                    row.Properties.RowEdit = CreateRowEditor(tpType.GetProperty("ColourFiltering_GreenHigh"), prms, grid);
                    row.Properties.Value = prms.GreenHigh;
                    category.ChildRows.Add(row);

                    row = new EditorRow();
                    row.Properties.Caption = "FILTER_COLOURFILTERING_BLUELOW";
                    row.Properties.FieldName = "ColourFiltering_BlueLow";
                    row.Properties.RowEdit = CreateRowEditor(tpType.GetProperty("ColourFiltering_BlueLow"), prms, grid);
                    row.Properties.Value = prms.BlueLow;
                    category.ChildRows.Add(row);

                    row = new EditorRow();
                    row.Properties.Caption = "FILTER_COLOURFILTERING_BLUEHIGH";
                    row.Properties.FieldName = "ColourFiltering_BlueHigh";
                    row.Properties.RowEdit = CreateRowEditor(tpType.GetProperty("ColourFiltering_BlueHigh"), prms, grid);
                    row.Properties.Value = prms.BlueHigh;
                    category.ChildRows.Add(row);

                    c = grid.Rows.Add(category);
                    break;

                case ImageFilterType.HueModifiers:
                    category = new CategoryRow("FILTER_HUEMODIFIERS");

                    HueModifiersParams prms2 = filterParams as HueModifiersParams;

                    // Only the Hue row follows, built with the same FieldName and GetProperty
                    // name.
                    tpType = typeof(VideoTimeline.ImageFilter.HueModifiersParams);

                    row = new EditorRow();
                    row.Properties.Caption = "HueModifier_Hue";
                    row.Properties.FieldName = "HueModifier_Hue";
                    row.Properties.RowEdit = CreateRowEditor(tpType.GetProperty("HueModifier_Hue"), prms2, grid);
                    row.Properties.Value = prms2.Hue;
                    category.ChildRows.Add(row);

                    c = grid.Rows.Add(category);
                    break;

                case ImageFilterType.SaturationCorrection:
                    category = new CategoryRow("FILTER_SATURATIONCORRECTION");

                    SaturationCorrectionParams prms3 = filterParams as SaturationCorrectionParams;

                    tpType = typeof(VideoTimeline.ImageFilter.SaturationCorrectionParams);

                    row = new EditorRow();
                    row.Properties.Caption = "FILTER_SATURATIONCORRECTION_BRIGHTNESSADJUST";
                    // The prefix "Saturation" differs from the filter's name; only AdjustValue,
                    // after the underscore, is used to find the property.
                    row.Properties.FieldName = "Saturation_AdjustValue";
                    row.Properties.RowEdit = CreateRowEditor(tpType.GetProperty("Saturation_AdjustValue"), prms3, grid);
                    row.Properties.Value = prms3.AdjustValue;
                    category.ChildRows.Add(row);



                    c = grid.Rows.Add(category);
                    break;

                case ImageFilterType.HSLFiltering:
                    category = new CategoryRow("FILTER_HSLFILTERING");

                    HSLFilteringParams prms4 = filterParams as HSLFilteringParams;

                    // Six HSL rows follow: hue, saturation and luminance, each as a low and a high
                    // bound.
                    tpType = typeof(VideoTimeline.ImageFilter.HSLFilteringParams);

                    row = new EditorRow();
                    row.Properties.Caption = "FILTER_HSLFILTERING_HUELOW";
                    row.Properties.FieldName = "HSLFiltering_HueLow";
                    row.Properties.RowEdit = CreateRowEditor(tpType.GetProperty("HSLFiltering_HueLow"), prms4, grid);
                    row.Properties.Value = prms4.HueLow;
                    category.ChildRows.Add(row);

                    row = new EditorRow();
                    row.Properties.Caption = "FILTER_HSLFILTERING_HUEHIGH";
                    row.Properties.FieldName = "HSLFiltering_HueHigh";
                    row.Properties.RowEdit = CreateRowEditor(tpType.GetProperty("HSLFiltering_HueHigh"), prms4, grid);
                    row.Properties.Value = prms4.HueHigh;
                    category.ChildRows.Add(row);

                    row = new EditorRow();
                    row.Properties.Caption = "FILTER_HSLFILTERING_SATURATIONLOW";
                    row.Properties.FieldName = "HSLFiltering_SaturationLow";
                    row.Properties.RowEdit = CreateRowEditor(tpType.GetProperty("HSLFiltering_SaturationLow"), prms4, grid);
                    row.Properties.Value = prms4.SaturationLow;
                    category.ChildRows.Add(row);

                    row = new EditorRow();
                    row.Properties.Caption = "FILTER_HSLFILTERING_SATURATIONHIGH";
                    row.Properties.FieldName = "HSLFiltering_SaturationHigh";
                    row.Properties.RowEdit = CreateRowEditor(tpType.GetProperty("HSLFiltering_SaturationHigh"), prms4, grid);
                    row.Properties.Value = prms4.SaturationHigh;
                    category.ChildRows.Add(row);

                    row = new EditorRow();
                    row.Properties.Caption = "FILTER_HSLFILTERING_LUMINANCELOW";
                    row.Properties.FieldName = "HSLFiltering_LuminanceLow";
                    row.Properties.RowEdit = CreateRowEditor(tpType.GetProperty("HSLFiltering_LuminanceLow"), prms4, grid);
                    row.Properties.Value = prms4.LuminanceLow;
                    category.ChildRows.Add(row);

                    row = new EditorRow();
                    row.Properties.Caption = "FILTER_HSLFILTERING_LUMINANCEHIGH";
                    row.Properties.FieldName = "HSLFiltering_LuminanceHigh";
                    row.Properties.RowEdit = CreateRowEditor(tpType.GetProperty("HSLFiltering_LuminanceHigh"), prms4, grid);
                    row.Properties.Value = prms4.LuminanceHigh;
                    category.ChildRows.Add(row);

                    c = grid.Rows.Add(category);
                    break;

                case ImageFilterType.YCbCrLinear:
                    category = new CategoryRow("FILTER_YCBCRLINEAR");

                    YCbCrLinearParams prms5 = filterParams as YCbCrLinearParams;

                    // Twelve rows follow, input ranges first and then output ranges, each in Cb,
                    // Cr, Y order.
                    tpType = typeof(VideoTimeline.ImageFilter.YCbCrLinearParams);

                    row = new EditorRow();
                    row.Properties.Caption = "FILTER_YCBCRLINEAR_INCBLOW";
                    row.Properties.FieldName = "YCbCrLinear_InCbLow";
                    row.Properties.RowEdit = CreateRowEditor(tpType.GetProperty("YCbCrLinear_InCbLow"), prms5, grid);
                    row.Properties.Value = prms5.InCbLow;
                    category.ChildRows.Add(row);

                    row = new EditorRow();
                    row.Properties.Caption = "FILTER_YCBCRLINEAR_INCBHIGH";
                    row.Properties.FieldName = "YCbCrLinear_InCbHigh";
                    row.Properties.RowEdit = CreateRowEditor(tpType.GetProperty("YCbCrLinear_InCbHigh"), prms5, grid);
                    row.Properties.Value = prms5.InCbHigh;
                    category.ChildRows.Add(row);

                    row = new EditorRow();
                    row.Properties.Caption = "FILTER_YCBCRLINEAR_INCRLOW";
                    row.Properties.FieldName = "YCbCrLinear_InCrLow";
                    row.Properties.RowEdit = CreateRowEditor(tpType.GetProperty("YCbCrLinear_InCrLow"), prms5, grid);
                    row.Properties.Value = prms5.InCrLow;
                    category.ChildRows.Add(row);

                    row = new EditorRow();
                    row.Properties.Caption = "FILTER_YCBCRLINEAR_INCRHIGH";
                    row.Properties.FieldName = "YCbCrLinear_InCrHigh";
                    row.Properties.RowEdit = CreateRowEditor(tpType.GetProperty("YCbCrLinear_InCrHigh"), prms5, grid);
                    row.Properties.Value = prms5.InCrHigh;
                    category.ChildRows.Add(row);

                    row = new EditorRow();
                    row.Properties.Caption = "FILTER_YCBCRLINEAR_INYLOW";
                    row.Properties.FieldName = "YCbCrLinear_InYLow";
                    row.Properties.RowEdit = CreateRowEditor(tpType.GetProperty("YCbCrLinear_InYLow"), prms5, grid);
                    row.Properties.Value = prms5.InYLow;
                    category.ChildRows.Add(row);

                    row = new EditorRow();
                    row.Properties.Caption = "FILTER_YCBCRLINEAR_INYHIGH";
                    row.Properties.FieldName = "YCbCrLinear_InYHigh";
                    row.Properties.RowEdit = CreateRowEditor(tpType.GetProperty("YCbCrLinear_InYHigh"), prms5, grid);
                    row.Properties.Value = prms5.InYHigh;
                    category.ChildRows.Add(row);

                    row = new EditorRow();
                    row.Properties.Caption = "FILTER_YCBCRLINEAR_OUTCBLOW";
                    row.Properties.FieldName = "YCbCrLinear_OutCbLow";
                    row.Properties.RowEdit = CreateRowEditor(tpType.GetProperty("YCbCrLinear_OutCbLow"), prms5, grid);
                    row.Properties.Value = prms5.OutCbLow;
                    category.ChildRows.Add(row);

                    row = new EditorRow();
                    row.Properties.Caption = "FILTER_YCBCRLINEAR_OUTCBHIGH";
                    row.Properties.FieldName = "YCbCrLinear_OutCbHigh";
                    row.Properties.RowEdit = CreateRowEditor(tpType.GetProperty("YCbCrLinear_OutCbHigh"), prms5, grid);
                    row.Properties.Value = prms5.OutCbHigh;
                    category.ChildRows.Add(row);

                    row = new EditorRow();
                    row.Properties.Caption = "FILTER_YCBCRLINEAR_OUTCRLOW";
                    row.Properties.FieldName = "YCbCrLinear_OutCrLow";
                    row.Properties.RowEdit = CreateRowEditor(tpType.GetProperty("YCbCrLinear_OutCrLow"), prms5, grid);
                    row.Properties.Value = prms5.OutCrLow;
                    category.ChildRows.Add(row);

                    row = new EditorRow();
                    row.Properties.Caption = "FILTER_YCBCRLINEAR_OUTCRHIGH";
                    row.Properties.FieldName = "YCbCrLinear_OutCrHigh";
                    row.Properties.RowEdit = CreateRowEditor(tpType.GetProperty("YCbCrLinear_OutCrHigh"), prms5, grid);
                    row.Properties.Value = prms5.OutCrHigh;
                    category.ChildRows.Add(row);

                    row = new EditorRow();
                    row.Properties.Caption = "FILTER_YCBCRLINEAR_OUTCBLOW";
                    // The FieldName suffix OutYLow decides which property grid edits write to,
                    // whatever the caption key says.
                    row.Properties.FieldName = "YCbCrLinear_OutYLow";
                    row.Properties.RowEdit = CreateRowEditor(tpType.GetProperty("YCbCrLinear_OutYLow"), prms5, grid);
                    row.Properties.Value = prms5.OutYLow;
                    category.ChildRows.Add(row);

                    row = new EditorRow();
                    row.Properties.Caption = "FILTER_YCBCRLINEAR_OUTCBHIGH";
                    row.Properties.FieldName = "YCbCrLinear_OutYHigh";
                    row.Properties.RowEdit = CreateRowEditor(tpType.GetProperty("YCbCrLinear_OutYHigh"), prms5, grid);
                    row.Properties.Value = prms5.OutYHigh;
                    category.ChildRows.Add(row);

                    c = grid.Rows.Add(category);
                    break;

                case ImageFilterType.YCbCrFiltering:
                    category = new CategoryRow("FILTER_YCBCRFILTERING");

                    YCbCrFilteringParams prms6 = filterParams as YCbCrFilteringParams;

                    // Fifteen rows follow: the chroma bounds, the fill values and indexes, the
                    // bool switches, and the Y bounds last.
                    tpType = typeof(VideoTimeline.ImageFilter.YCbCrFilteringParams);

                    row = new EditorRow();
                    row.Properties.Caption = "FILTER_YCBCRFILTERING_CBLOW";
                    row.Properties.FieldName = "YCbCrFiltering_CbLow";
                    row.Properties.RowEdit = CreateRowEditor(tpType.GetProperty("YCbCrFiltering_CbLow"), prms6, grid);
                    row.Properties.Value = prms6.CbLow;
                    category.ChildRows.Add(row);

                    row = new EditorRow();
                    row.Properties.Caption = "FILTER_YCBCRFILTERING_CBHIGH";
                    row.Properties.FieldName = "YCbCrFiltering_CbHigh";
                    row.Properties.RowEdit = CreateRowEditor(tpType.GetProperty("YCbCrFiltering_CbHigh"), prms6, grid);
                    row.Properties.Value = prms6.CbHigh;
                    category.ChildRows.Add(row);

                    row = new EditorRow();
                    row.Properties.Caption = "FILTER_YCBCRFILTERING_CRLOW";
                    row.Properties.FieldName = "YCbCrFiltering_CrLow";
                    row.Properties.RowEdit = CreateRowEditor(tpType.GetProperty("YCbCrFiltering_CrLow"), prms6, grid);
                    row.Properties.Value = prms6.CrLow;
                    category.ChildRows.Add(row);

                    row = new EditorRow();
                    row.Properties.Caption = "FILTER_YCBCRFILTERING_CRHIGH";
                    row.Properties.FieldName = "YCbCrFiltering_CrHigh";
                    row.Properties.RowEdit = CreateRowEditor(tpType.GetProperty("YCbCrFiltering_CrHigh"), prms6, grid);
                    row.Properties.Value = prms6.CrHigh;
                    category.ChildRows.Add(row);

                    row = new EditorRow();
                    row.Properties.Caption = "FILTER_YCBCRFILTERING_FILLCOLORCBINDEX";
                    // The fill index properties are shorts, so CreateRowEditor gives them spin
                    // editors with limits from their own attributes.
                    row.Properties.FieldName = "YCbCrFiltering_FillColorCbIndex";
                    row.Properties.RowEdit = CreateRowEditor(tpType.GetProperty("YCbCrFiltering_FillColorCbIndex"), prms6, grid);
                    row.Properties.Value = prms6.FillColorCbIndex;
                    category.ChildRows.Add(row);

                    row = new EditorRow();
                    row.Properties.Caption = "FILTER_YCBCRFILTERING_FILLCOLORCRINDEX";
                    row.Properties.FieldName = "YCbCrFiltering_FillColorCrIndex";
                    row.Properties.RowEdit = CreateRowEditor(tpType.GetProperty("YCbCrFiltering_FillColorCrIndex"), prms6, grid);
                    row.Properties.Value = prms6.FillColorCrIndex;
                    category.ChildRows.Add(row);

                    row = new EditorRow();
                    row.Properties.Caption = "FILTER_YCBCRFILTERING_FILLCOLORYINDEX";
                    row.Properties.FieldName = "YCbCrFiltering_FillColorYIndex";
                    row.Properties.RowEdit = CreateRowEditor(tpType.GetProperty("YCbCrFiltering_FillColorYIndex"), prms6, grid);
                    row.Properties.Value = prms6.FillColorYIndex;
                    category.ChildRows.Add(row);

                    row = new EditorRow();
                    row.Properties.Caption = "FILTER_YCBCRFILTERING_FILLCOLORCB";
                    row.Properties.FieldName = "YCbCrFiltering_FillColorCb";
                    row.Properties.RowEdit = CreateRowEditor(tpType.GetProperty("YCbCrFiltering_FillColorCb"), prms6, grid);
                    row.Properties.Value = prms6.FillColorCb;
                    category.ChildRows.Add(row);

                    row = new EditorRow();
                    row.Properties.Caption = "FILTER_YCBCRFILTERING_FILLCOLORCR";
                    row.Properties.FieldName = "YCbCrFiltering_FillColorCr";
                    row.Properties.RowEdit = CreateRowEditor(tpType.GetProperty("YCbCrFiltering_FillColorCr"), prms6, grid);
                    row.Properties.Value = prms6.FillColorCr;
                    category.ChildRows.Add(row);

                    row = new EditorRow();
                    row.Properties.Caption = "FILTER_YCBCRFILTERING_FILLCOLORY";
                    row.Properties.FieldName = "YCbCrFiltering_FillColorY";
                    row.Properties.RowEdit = CreateRowEditor(tpType.GetProperty("YCbCrFiltering_FillColorY"), prms6, grid);
                    row.Properties.Value = prms6.FillColorY;
                    category.ChildRows.Add(row);

                    row = new EditorRow();
                    row.Properties.Caption = "FILTER_YCBCRFILTERING_FILLOUTSIDERANGE";
                    // Bool properties such as this one get the shared check editor.
                    row.Properties.FieldName = "YCbCrFiltering_FillOutsideRange";
                    row.Properties.RowEdit = CreateRowEditor(tpType.GetProperty("YCbCrFiltering_FillOutsideRange"), prms6, grid);
                    row.Properties.Value = prms6.FillOutsideRange;
                    category.ChildRows.Add(row);

                    row = new EditorRow();
                    row.Properties.Caption = "FILTER_YCBCRFILTERING_UPDATECB";
                    row.Properties.FieldName = "YCbCrFiltering_UpdateCb";
                    row.Properties.RowEdit = CreateRowEditor(tpType.GetProperty("YCbCrFiltering_UpdateCb"), prms6, grid);
                    row.Properties.Value = prms6.UpdateCb;
                    category.ChildRows.Add(row);

                    row = new EditorRow();
                    row.Properties.Caption = "FILTER_YCBCRFILTERING_UPDATECR";
                    row.Properties.FieldName = "YCbCrFiltering_UpdateCr";
                    row.Properties.RowEdit = CreateRowEditor(tpType.GetProperty("YCbCrFiltering_UpdateCr"), prms6, grid);
                    row.Properties.Value = prms6.UpdateCr;
                    category.ChildRows.Add(row);

                    row = new EditorRow();
                    row.Properties.Caption = "FILTER_YCBCRFILTERING_UPDATEY";
                    row.Properties.FieldName = "YCbCrFiltering_UpdateY";
                    row.Properties.RowEdit = CreateRowEditor(tpType.GetProperty("YCbCrFiltering_UpdateY"), prms6, grid);
                    row.Properties.Value = prms6.UpdateY;
                    category.ChildRows.Add(row);

                    row = new EditorRow();
                    row.Properties.Caption = "FILTER_YCBCRFILTERING_YLOW";
                    row.Properties.FieldName = "YCbCrFiltering_YLow";
                    row.Properties.RowEdit = CreateRowEditor(tpType.GetProperty("YCbCrFiltering_YLow"), prms6, grid);
                    row.Properties.Value = prms6.YLow;
                    category.ChildRows.Add(row);

                    row = new EditorRow();
                    row.Properties.Caption = "FILTER_YCBCRFILTERING_YHIGH";
                    row.Properties.FieldName = "YCbCrFiltering_YHigh";
                    row.Properties.RowEdit = CreateRowEditor(tpType.GetProperty("YCbCrFiltering_YHigh"), prms6, grid);
                    row.Properties.Value = prms6.YHigh;
                    category.ChildRows.Add(row);

                    c = grid.Rows.Add(category);
                    break;

                case ImageFilterType.LevelsLinear:
                    category = new CategoryRow("FILTER_LEVELSLINEAR");

                    LevelsLinearParams prms7 = filterParams as LevelsLinearParams;

                    // Six int rows follow, red, green and blue input bounds in low then high
                    // order.
                    tpType = typeof(VideoTimeline.ImageFilter.LevelsLinearParams);

                    row = new EditorRow();
                    row.Properties.Caption = "FILTER_LEVELSLINEAR_INREDLOW";
                    row.Properties.FieldName = "LevelsLinear_InRedLow";
                    row.Properties.RowEdit = CreateRowEditor(tpType.GetProperty("LevelsLinear_InRedLow"), prms7, grid);
                    row.Properties.Value = prms7.InRedLow;
                    category.ChildRows.Add(row);
                    row = new EditorRow();
                    row.Properties.Caption = "FILTER_LEVELSLINEAR_INREDHIGH";
                    row.Properties.FieldName = "LevelsLinear_InRedHigh";
                    row.Properties.RowEdit = CreateRowEditor(tpType.GetProperty("LevelsLinear_InRedHigh"), prms7, grid);
                    row.Properties.Value = prms7.InRedHigh;
                    category.ChildRows.Add(row);
                    row = new EditorRow();
                    row.Properties.Caption = "FILTER_LEVELSLINEAR_INGREENLOW";
                    row.Properties.FieldName = "LevelsLinear_InGreenLow";
                    row.Properties.RowEdit = CreateRowEditor(tpType.GetProperty("LevelsLinear_InGreenLow"), prms7, grid);
                    row.Properties.Value = prms7.InGreenLow;
                    category.ChildRows.Add(row);
                    row = new EditorRow();
                    row.Properties.Caption = "FILTER_LEVELSLINEAR_INGREENHIGH";
                    row.Properties.FieldName = "LevelsLinear_InGreenHigh";
                    row.Properties.RowEdit = CreateRowEditor(tpType.GetProperty("LevelsLinear_InGreenHigh"), prms7, grid);
                    row.Properties.Value = prms7.InGreenHigh;
                    category.ChildRows.Add(row);
                    row = new EditorRow();
                    row.Properties.Caption = "FILTER_LEVELSLINEAR_INBLUELOW";
                    row.Properties.FieldName = "LevelsLinear_InBlueLow";
                    row.Properties.RowEdit = CreateRowEditor(tpType.GetProperty("LevelsLinear_InBlueLow"), prms7, grid);
                    row.Properties.Value = prms7.InBlueLow;
                    category.ChildRows.Add(row);
                    row = new EditorRow();
                    row.Properties.Caption = "FILTER_LEVELSLINEAR_INBLUEHIGH";
                    row.Properties.FieldName = "LevelsLinear_InBlueHigh";
                    row.Properties.RowEdit = CreateRowEditor(tpType.GetProperty("LevelsLinear_InBlueHigh"), prms7, grid);
                    row.Properties.Value = prms7.InBlueHigh;
                    category.ChildRows.Add(row);

                    c = grid.Rows.Add(category);
                    break;

                case ImageFilterType.Jitter:
                    category = new CategoryRow("FILTER_JITTER");

                    JitterParams prms8 = filterParams as JitterParams;

                    tpType = typeof(VideoTimeline.ImageFilter.JitterParams);

                    row = new EditorRow();
                    row.Properties.Caption = "FILTER_JITTER_JITTER";
                    // The prefix "Jittering" is dropped, so grid edits reach JitterParams.Degree.
                    row.Properties.FieldName = "Jittering_Degree";
                    row.Properties.RowEdit = CreateRowEditor(tpType.GetProperty("Jittering_Degree"), prms8, grid);
                    row.Properties.Value = prms8.Degree;
                    category.ChildRows.Add(row);

                    c = grid.Rows.Add(category);
                    break;

                case ImageFilterType.Pixelate:
                    category = new CategoryRow("FILTER_PIXELATE");

                    PixelateParams prms9 = filterParams as PixelateParams;

                    tpType = typeof(VideoTimeline.ImageFilter.PixelateParams);

                    row = new EditorRow();
                    row.Properties.Caption = "FILTER_PIXELATE_NUMPIXELS";
                    row.Properties.FieldName = "Pixelate_NumPixels";
                    // NumPixels gets a spin editor; the Grid row below gets the check editor.
                    row.Properties.RowEdit = CreateRowEditor(tpType.GetProperty("Pixelate_NumPixels"), prms9, grid);
                    row.Properties.Value = prms9.NumPixels;
                    category.ChildRows.Add(row);

                    row = new EditorRow();
                    row.Properties.Caption = "FILTER_PIXELATE_GRID";
                    row.Properties.FieldName = "Pixelate_Grid";
                    row.Properties.RowEdit = CreateRowEditor(tpType.GetProperty("Pixelate_Grid"), prms9, grid);
                    row.Properties.Value = prms9.Grid;
                    category.ChildRows.Add(row);

                    c = grid.Rows.Add(category);
                    break;

                case ImageFilterType.GaussianBlur:
                    category = new CategoryRow("FILTER_GAUSSIANBLUR");

                    GaussianBlurParams prmsa = filterParams as GaussianBlurParams;

                    tpType = typeof(VideoTimeline.ImageFilter.GaussianBlurParams);

                    row = new EditorRow();
                    row.Properties.Caption = "FILTER_GAUSSIANBLUR_RADIUS";
                    row.Properties.FieldName = "GaussianBlur_Radius";
                    row.Properties.RowEdit = CreateRowEditor(tpType.GetProperty("GaussianBlur_Radius"), prmsa, grid);
                    row.Properties.Value = prmsa.Radius;
                    category.ChildRows.Add(row);

                    c = grid.Rows.Add(category);
                    break;

                case ImageFilterType.MotionBlur:
                    category = new CategoryRow("FILTER_MOTIONBLUR");

                    MotionBlurParams prmsb = filterParams as MotionBlurParams;

                    tpType = typeof(VideoTimeline.ImageFilter.MotionBlurParams);

                    row = new EditorRow();
                    row.Properties.Caption = "FILTER_MOTIONBLUR_ANGLE";
                    row.Properties.FieldName = "MotionBlur_Angle";
                    // Angle, Distance and Centered use a spin, a spin and a check editor, matching
                    // their double, int and bool types.
                    row.Properties.RowEdit = CreateRowEditor(tpType.GetProperty("MotionBlur_Angle"), prmsb, grid);
                    row.Properties.Value = prmsb.Angle;
                    category.ChildRows.Add(row);

                    row = new EditorRow();
                    row.Properties.Caption = "FILTER_MOTIONBLUR_DISTANCE";
                    row.Properties.FieldName = "MotionBlur_Distance";
                    row.Properties.RowEdit = CreateRowEditor(tpType.GetProperty("MotionBlur_Distance"), prmsb, grid);
                    row.Properties.Value = prmsb.Distance;
                    category.ChildRows.Add(row);

                    row = new EditorRow();
                    row.Properties.Caption = "FILTER_MOTIONBLUR_CENTERED";
                    row.Properties.FieldName = "MotionBlur_Centered";
                    row.Properties.RowEdit = CreateRowEditor(tpType.GetProperty("MotionBlur_Centered"), prmsb, grid);
                    row.Properties.Value = prmsb.Centered;
                    category.ChildRows.Add(row);

                    c = grid.Rows.Add(category);
                    break;

                case ImageFilterType.Texturer:
                    category = new CategoryRow("FILTER_TEXTURIZER");

                    TexturerParams prmsc = filterParams as TexturerParams;

                    tpType = typeof(VideoTimeline.ImageFilter.TexturerParams);

                    // Count is read before Add, so c is the index the combo box takes at the end
                    // of the collection; after the Clear above nothing has been added yet, so c is
                    // 0 here.
                    c = grid.RepositoryItems.Count; grid.RepositoryItems.Add(new RepositoryItemComboBox());
                    // The combo box lists the TexturerType names in Enum.GetNames order. The row
                    // value is set to the enum value itself, so the grid turns a chosen name back
                    // into the enum.
                    ComboBoxFiller.AddItems(grid.RepositoryItems[c] as RepositoryItemComboBox, Enum.GetNames(typeof(TexturerType)));

                    row = new EditorRow();
                    row.Properties.Caption = "FILTER_TEXTURIZER_TEXTURETYPE";
                    row.Properties.FieldName = "Texturizer_TexturerType";
                    // The combo box is taken by index c rather than from CreateRowEditor, so it is
                    // not cached, and each BuildRows makes a new one.
                    row.Properties.RowEdit = grid.RepositoryItems[c];
                    row.Properties.Value = prmsc.TexturerType;
                    category.ChildRows.Add(row);

                    row = new EditorRow();
                    row.Properties.Caption = "FILTER_TEXTURIZER_EFFECTLEVEL";
                    row.Properties.FieldName = "Texturizer_FilterLevel";
                    row.Properties.RowEdit = CreateRowEditor(tpType.GetProperty("Texturizer_FilterLevel"), prmsc, grid);
                    row.Properties.Value = prmsc.FilterLevel;
                    category.ChildRows.Add(row);

                    row = new EditorRow();
                    row.Properties.Caption = "FILTER_TEXTURIZER_ORIGINALLEVEL";
                    row.Properties.FieldName = "Texturizer_PreserveLevel";
                    row.Properties.RowEdit = CreateRowEditor(tpType.GetProperty("Texturizer_PreserveLevel"), prmsc, grid);
                    row.Properties.Value = prmsc.PreserveLevel;
                    category.ChildRows.Add(row);

                    c = grid.Rows.Add(category);
                    break;

                case ImageFilterType.ZoomBlur:
                    category = new CategoryRow("FILTER_ZOOMBLUR");

                    ZoomBlurParams prmse = filterParams as ZoomBlurParams;

                    tpType = typeof(VideoTimeline.ImageFilter.ZoomBlurParams);

                    row = new EditorRow();
                    row.Properties.Caption = "ZoomBlur_Amount";
                    row.Properties.FieldName = "ZoomBlur_Amount";
                    // The center position gets no row; ZoomBlurCenterX and ZoomBlurCenterY set it
                    // outside the grid.
                    row.Properties.RowEdit = CreateRowEditor(tpType.GetProperty("ZoomBlur_Amount"), prmse, grid);
                    row.Properties.Value = prmse.Amount;
                    category.ChildRows.Add(row);

                    c = grid.Rows.Add(category);
                    break;

                case ImageFilterType.WetFloor:
                    category = new CategoryRow("FILTER_WETFLOOR");

                    WetFloorParams prms10 = filterParams as WetFloorParams;

                    tpType = typeof(VideoTimeline.ImageFilter.WetFloorParams);

                    // Six rows follow, ending with the bool PcTrans, which gets the check editor.
                    row = new EditorRow();
                    row.Properties.Caption = "FILTER_WETFLOOR_TRANSPARENTAREA";
                    row.Properties.FieldName = "WetFloor_TransparentArea";
                    row.Properties.RowEdit = CreateRowEditor(tpType.GetProperty("WetFloor_TransparentArea"), prms10, grid);
                    row.Properties.Value = prms10.TransparentArea;
                    category.ChildRows.Add(row);

                    row = new EditorRow();
                    row.Properties.Caption = "FILTER_WETFLOOR_DISTANCE";
                    row.Properties.FieldName = "WetFloor_Distance";
                    row.Properties.RowEdit = CreateRowEditor(tpType.GetProperty("WetFloor_Distance"), prms10, grid);
                    row.Properties.Value = prms10.Distance;
                    category.ChildRows.Add(row);

                    row = new EditorRow();
                    row.Properties.Caption = "FILTER_WETFLOOR_ALPHA";
                    row.Properties.FieldName = "WetFloor_Alpha";
                    row.Properties.RowEdit = CreateRowEditor(tpType.GetProperty("WetFloor_Alpha"), prms10, grid);
                    row.Properties.Value = prms10.Alpha;
                    category.ChildRows.Add(row);

                    row = new EditorRow();
                    row.Properties.Caption = "FILTER_WETFLOOR_IGNORE";
                    row.Properties.FieldName = "WetFloor_Ignore";
                    row.Properties.RowEdit = CreateRowEditor(tpType.GetProperty("WetFloor_Ignore"), prms10, grid);
                    row.Properties.Value = prms10.Ignore;
                    category.ChildRows.Add(row);

                    row = new EditorRow();
                    row.Properties.Caption = "WetFloor_Quality";
                    row.Properties.FieldName = "WetFloor_Quality";
                    row.Properties.RowEdit = CreateRowEditor(tpType.GetProperty("WetFloor_Quality"), prms10, grid);
                    row.Properties.Value = prms10.Quality;
                    category.ChildRows.Add(row);

                    row = new EditorRow();
                    row.Properties.Caption = "FILTER_WETFLOOR_PCTRANS";
                    row.Properties.FieldName = "WetFloor_PcTrans";
                    row.Properties.RowEdit = CreateRowEditor(tpType.GetProperty("WetFloor_PcTrans"), prms10, grid);
                    row.Properties.Value = prms10.PcTrans;
                    category.ChildRows.Add(row);

                    c = grid.Rows.Add(category);
                    break;

                case ImageFilterType.FragmentBlur:
                    category = new CategoryRow("FILTER_FRAGMENTBLUR");

                    FragmentBlurParams prms11 = filterParams as FragmentBlurParams;

                    tpType = typeof(VideoTimeline.ImageFilter.FragmentBlurParams);

                    row = new EditorRow();
                    row.Properties.Caption = "FragmentBlur_Fragments";
                    row.Properties.FieldName = "FragmentBlur_Fragments";
                    row.Properties.RowEdit = CreateRowEditor(tpType.GetProperty("FragmentBlur_Fragments"), prms11, grid);
                    row.Properties.Value = prms11.Fragments;
                    category.ChildRows.Add(row);

                    row = new EditorRow();
                    row.Properties.Caption = "MotionBlur_Distance";
                    row.Properties.FieldName = "FragmentBlur_Distance";
                    // GetProperty receives "MotionBlur_Distance", but ParamsType drops the prefix
                    // and finds Distance on FragmentBlurParams, the same property that the
                    // FieldName "FragmentBlur_Distance" writes back to.
                    row.Properties.RowEdit = CreateRowEditor(tpType.GetProperty("MotionBlur_Distance"), prms11, grid);
                    row.Properties.Value = prms11.Distance;
                    category.ChildRows.Add(row);

                    row = new EditorRow();
                    row.Properties.Caption = "FragmentBlur_Rotation";
                    row.Properties.FieldName = "FragmentBlur_Rotation";
                    row.Properties.RowEdit = CreateRowEditor(tpType.GetProperty("FragmentBlur_Rotation"), prms11, grid);
                    row.Properties.Value = prms11.Rotation;
                    category.ChildRows.Add(row);

                    c = grid.Rows.Add(category);
                    break;

                case ImageFilterType.Highlight:
                    category = new CategoryRow("FILTER_HIGHLIGHT");
                    tpType = typeof(VideoTimeline.ImageFilter.HighlightParams);

                    break;

                case ImageFilterType.ChromaKey:
                    category = new CategoryRow("FILTER_CHROMAKEY");

                    ChromaKeyParams prms13 = filterParams as ChromaKeyParams;

                    tpType = typeof(VideoTimeline.ImageFilter.ChromaKeyParams);

                    // Add returns the new item's index into c; the combo box is also kept in cbb
                    // and attached to its row directly.
                    RepositoryItemComboBox cbb = new RepositoryItemComboBox(); c = grid.RepositoryItems.Add(cbb);
                    // Enum.GetNames returns the ChromaKeyType names sorted by their values, and
                    // the combo box lists them in that order.
                    ComboBoxFiller.AddItems(cbb, Enum.GetNames(typeof(ChromaKeyType)));

                    row = new EditorRow();
                    row.Properties.Caption = "FILTER_CHROMAKEY_KEYTYPE";
                    row.Properties.FieldName = "ChromaKey_ChromaType";
                    row.Properties.RowEdit = cbb;
                    // The row holds the enum value itself, not its name.
                    row.Properties.Value = prms13.ChromaType;
                    category.ChildRows.Add(row);

                    row = new EditorRow();
                    row.Properties.Caption = "FILTER_CHROMAKEY_LOWBOUND";
                    // The FieldName keeps the inner underscore of AlphaFunction_LowBound, because
                    // ParamsPropertyName cuts only at the first underscore.
                    row.Properties.FieldName = "ChromaKey_AlphaFunction_LowBound";
                    row.Properties.RowEdit = CreateRowEditor(tpType.GetProperty("ChromaKey_AlphaFunction_LowBound"), prms13, grid);
                    row.Properties.Value = prms13.AlphaFunction_LowBound;
                    category.ChildRows.Add(row);

                    row = new EditorRow();
                    row.Properties.Caption = "FILTER_CHROMAKEY_UPPERBOUND";
                    row.Properties.FieldName = "ChromaKey_AlphaFunction_UpperBound";
                    row.Properties.RowEdit = CreateRowEditor(tpType.GetProperty("ChromaKey_AlphaFunction_UpperBound"), prms13, grid);
                    row.Properties.Value = prms13.AlphaFunction_UpperBound;
                    category.ChildRows.Add(row);
                    row = new EditorRow();
                    row.Properties.Caption = "FILTER_CHROMAKEY_SOFTENGREEN";
                    row.Properties.FieldName = "ChromaKey_SoftenGreen";
                    // SoftenGreen is a byte, which CreateRowEditor accepts as numeric and gives a
                    // spin editor.
                    row.Properties.RowEdit = CreateRowEditor(tpType.GetProperty("ChromaKey_SoftenGreen"), prms13, grid);
                    row.Properties.Value = prms13.SoftenGreen;
                    category.ChildRows.Add(row);
                    c = grid.Rows.Add(category);

                    break;
            }
        }
    }
}
