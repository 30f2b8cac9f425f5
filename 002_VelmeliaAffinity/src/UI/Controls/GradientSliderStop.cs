/*
 * Holds one stop of a gradient slider as observable state: either a colour stop with its own
 * offset, or a midpoint marker that RefreshMidPointOffset places between two neighbouring stops.
 * Setters raise change notifications through AssignAndNotify, and Opacity is kept apart from the
 * colour until UpdateAlpha copies it in.
 */
using Velmelia.Windows;
using System;
using System.Windows;

namespace Velmelia.Affinity.UI.Controls
{
	public class GradientSliderStop : NotifyPropertyChanged
	{
		private int index;
		public int Index
		{
			get => index;
			set => AssignAndNotify(ref index, value, nameof(Index));
		}

		private bool isMidPoint = false;
		public bool IsMidPoint
		{
			get => isMidPoint;
			set => AssignAndNotify(ref isMidPoint, value, nameof(IsMidPoint));
		}

		private bool isLocked = false;
		public bool IsLocked
		{
			get => isLocked;
			set => AssignAndNotify(ref isLocked, value, nameof(IsLocked));
		}

		private double offset;
		public double Offset
		{
			get => offset;
			set => AssignAndNotify(ref offset, value, nameof(Offset));
		}

		private double midPoint;
		public double MidPoint
		{
			get => midPoint;
			// Values are clamped into 0 to 1, so 1.4 stores 1 and -0.2 stores 0.
			set => AssignAndNotify(ref midPoint, Math.Max(0, Math.Min(1, value)), nameof(MidPoint));
		}

		public double MidPointInternal
		{
			get => midPoint;
			// Same clamp as MidPoint, but the field is written with no change notification.
			set => midPoint = Math.Max(0, Math.Min(1, value));
		}

		private Interop.Persona.Colours.Colour colour = new Velmelia.Interop.Persona.Colours.ColourRGB(1, 1, 1, 1);
		public Interop.Persona.Colours.Colour Colour
		{
			get => colour;
			set => AssignAndNotify(ref colour, value, nameof(Colour));
		}

		private Visibility visibility;
		public Visibility Visibility
		{
			get => visibility;
			set => AssignAndNotify(ref visibility, value, nameof(Visibility));
		}

		private double opacity;
		public double Opacity
		{
			get => opacity;
			set => AssignAndNotify(ref opacity, value, nameof(Opacity));
		}

		public GradientSliderStop(int index, Interop.Persona.Colours.Colour colour, double offset, double midPoint)
		{
			this.opacity = colour.Alpha;
			this.colour = colour;
			this.offset = offset;
			this.index = index;
			this.midPoint = midPoint;
			this.isMidPoint = false;
			this.Visibility = Visibility.Visible;
		}

		/// <summary>
		/// A midpoint marker keeps the default opaque white colour and offset 0 until
		/// RefreshMidPointOffset places it.
		/// </summary>
		public GradientSliderStop(int index, double midPoint)
		{
			opacity = 1;
			offset = 0;
			this.index = index;
			this.midPoint = midPoint;
			this.isMidPoint = true;
			this.Visibility = Visibility.Visible;
		}

		public void RefreshMidPointOffset(double offsetBefore, double offsetAfter)
		{
			// Linear blend of the neighbours: before 0.2, after 0.6 and midPoint 0.5 give 0.4,
			// while midPoint 0 gives offsetBefore.
			double newOffset = (1 - midPoint) * offsetBefore + midPoint * offsetAfter;
			if (this.Offset != newOffset)
				this.Offset = newOffset;
		}

		public void UpdateAlpha()
		{
			// Alpha is changed on the Colour object itself, so every holder of that same instance
			// sees it.
			this.Colour.Alpha = this.opacity;
			OnPropertyChanged(nameof(this.Colour)); // Notify of change since alpha does not propagate automatically
		}
	}
}
