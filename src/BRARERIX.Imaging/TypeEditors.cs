/*
 * Design-time support for an imaging control in a property grid: a converter that turns typed text
 * into a float frame rate, and two modal editors that open the control's dialogs. Each editor
 * casts the edited component to ICImagingControl, opens a dialog, then calls OnComponentChanged so
 * the designer records the change. The editors return the incoming value unchanged.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing.Design;
using System.Globalization;
using System.Runtime.InteropServices;
using System.Windows.Forms.Design;

namespace BRARERIX.Imaging
{
	public class DeviceFrameRateConverter : ICBaseMethodConverter
	{
		/// <summary>
		/// Returning null supplies no list of standard values.
		/// </summary>
		public override TypeConverter.StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
		{
			return null;
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
		{
			if (sourceType == typeof(string))
			{
				return true;
			}
			return base.CanConvertFrom(context, sourceType);
		}

		public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
		{
			if (value.GetType() == typeof(string))
			{
				// Parsing uses the current thread culture, not the culture argument, and narrows
				// to float: "30" becomes 30f, and unparsable text throws FormatException.
				return (float)double.Parse((string)value);
			}
			return base.ConvertFrom(context, culture, value);
		}
	}

	public class ICNetControl_UIEditor : UITypeEditor
	{
		public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
		{
			if (context != null && context.Instance != null && provider != null)
			{
				((ICImagingControl)context.Instance).ShowDeviceSettingsDialog();
				context.OnComponentChanged();
			}
			return value;
		}

		public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
		{
			if (context != null && context.Instance != null)
			{
				// Modal makes the grid show an ellipsis button that invokes EditValue.
				return UITypeEditorEditStyle.Modal;
			}
			return base.GetEditStyle(context);
		}
	}
	public class ICNetControl_UIVCDEditor : UITypeEditor
	{
		public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
		{
			if (context != null && context.Instance != null && provider != null)
			{
				ICImagingControl control = (ICImagingControl)context.Instance;
				try
				{
					// Exceptions from starting or stopping live mode are swallowed, so the
					// property dialog still opens and OnComponentChanged still runs even if the
					// device cannot stream.
					control.LiveStart();
				}
				catch (Exception)
				{
				}
				control.ShowPropertyDialog();
				try
				{
					control.LiveStop();
				}
				catch (Exception)
				{
				}
				context.OnComponentChanged();
			}
			return value;
		}

		public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
		{
			if (context != null && context.Instance != null)
			{
				return UITypeEditorEditStyle.Modal;
			}
			return base.GetEditStyle(context);
		}
	}
}
