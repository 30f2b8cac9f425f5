/*
 * Describes one item of a workspace tool pane: its tool type, display text, tooltip, image name,
 * commands and an identifier fixed at construction, with each notifying property raising a change
 * notification. Building an item from a tool type fills Text from ToolTypeHelper and derives Image
 * once, through a large switch that maps the tool type to a relative image name. Equality, hashing
 * and both operators use only Id, ToolType and the runtime type of Command, not the text or the
 * image. Derived classes supply Clone and HasChildren, and can copy state from another item
 * through SetEqualTo.
 */
using Velmelia.Interop.Persona;
using Velmelia.Interop.Persona.Commands;
using Velmelia.Windows;
using System;
using System.IO;

namespace Velmelia.Affinity.Workspaces
{
	public abstract partial class WorkspaceToolPaneControl : NotifyPropertyChanged, IEquatable<WorkspaceToolPaneControl>, ICloneable
	{
		#region Variables

		/// <summary>
		/// Main command for the item. It may stay null, and Equals and GetHashCode both handle that
		/// case.
		/// </summary>
		Command m_command = null;
		ToolType m_toolType;

		/// <summary>
		/// Double-click command. Unlike Command, it takes no part in Equals or GetHashCode.
		/// </summary>
		Command m_doubleClickCommand;

		string m_text;
		string m_toolTip;
		/// <summary>
		/// Relative image name without an extension, as produced by GetImagePath, such as a subpath
		/// under Tools, Shapes or Filters.
		/// </summary>
		string m_image;
		/// <summary>
		/// Assigned only by the constructors. SetEqualTo does not copy it, so an item copied from
		/// another keeps its own Id.
		/// </summary>
		WorkspaceToolPaneItemId m_id;

		#endregion

		#region Properties

		public Command Command
		{
			get
			{
				return m_command;
			}
			protected set
			{
				// Notifies only on a real change, so assigning the same command twice raises
				// nothing.
				if (m_command != value)
				{
					m_command = value;
					OnPropertyChanged("Command");
				}
			}
		}

		public ToolType ToolType
		{
			get
			{
				return m_toolType;
			}
			protected set
			{
				// Changing the type here does not recompute Image, which is derived only in the
				// tool-type constructor.
				if (m_toolType != value)
				{
					m_toolType = value;
					OnPropertyChanged("ToolType");
				}
			}
		}

		public Command DoubleClickCommand
		{
			get
			{
				return m_doubleClickCommand;
			}
			// Unlike the other setters, this one raises the notification on every assignment, even
			// when the value is unchanged.
			protected set
			{
				m_doubleClickCommand = value;
				OnPropertyChanged("DoubleClickCommand");
			}
		}

		/// <summary>
		/// Plain auto-property: it raises no change notification and SetEqualTo does not copy it.
		/// </summary>
		public bool InitiallyHidden
		{
			get;
			set;
		}

		public string Text
		{
			get
			{
				return m_text;
			}
			set
			{
				if (m_text != value)
				{
					m_text = value;
					OnPropertyChanged("Text");
				}
			}
		}

		public string ToolTip
		{
			get
			{
				// A null or empty stored tooltip falls back to Text, so an item built from a tool
				// type shows the tool's name. Setting ToolTip to an empty string restores that
				// fallback.
				if (string.IsNullOrEmpty(m_toolTip))
				{
					return Text;
				}

				return m_toolTip;
			}
			set
			{
				if (m_toolTip != value)
				{
					m_toolTip = value;
					OnPropertyChanged("ToolTip");
				}
			}
		}

		public string Image
		{
			get
			{
				return m_image;
			}
			set
			{
				if (m_image != value)
				{
					m_image = value;
					OnPropertyChanged("Image");
				}
			}
		}

		/// <summary>
		/// Read-only. Equals always compares it, but GetHashCode mixes it in only when Command is
		/// non-null.
		/// </summary>
		public WorkspaceToolPaneItemId Id
		{
			get
			{
				return m_id;
			}
		}

		public abstract bool HasChildren
		{
			get;
		}

		#endregion

		#region Constructor

		/// <summary>
		/// Leaves ToolType at its default value and Text, ToolTip and Image null.
		/// </summary>
		protected WorkspaceToolPaneControl(WorkspaceToolPaneItemId id)
		{
			m_id = id;
		}

		protected WorkspaceToolPaneControl(WorkspaceToolPaneItemId id, ToolType toolType)
			: this(id)
		{
			// Text and ToolType are written to their fields directly, so constructing the item
			// raises no notification for them. Image goes through its setter in UpdateImage, so it
			// does raise one.
			m_text = ToolTypeHelper.GetName(toolType);
			m_toolType = toolType;
			UpdateImage();
		}

		#endregion

		#region Methods

		/// <summary>
		/// Maps ToolType to a relative image name. Most values have a fixed entry, shape values are
		/// built from their enum name, and any value not listed reaches the default. Every branch
		/// assigns a value, so the result is never null. Path.Combine inserts the platform
		/// separator, so on Windows the brush entry comes out as Tools\brushtool.
		/// </summary>
		private string GetImagePath()
		{
			string imageName = null;
			switch (ToolType)
			{
				case ToolType.ShapeEllipse:
				case ToolType.ShapeRectangle:
				case ToolType.ShapeCustom:
				case ToolType.ShapeArc:
				case ToolType.ShapeFrame:
				case ToolType.ShapeParallelogram:
				case ToolType.ShapeTriangle:
				case ToolType.ShapeSpiral:
				case ToolType.ShapeSpline:
				case ToolType.ShapePolygon:
				case ToolType.ShapeStar:
				case ToolType.ShapeDonut:
				case ToolType.ShapeRegularPolygon:
				case ToolType.ShapeEquation:
				case ToolType.ShapeCalloutRoundRect:
				case ToolType.ShapeRightArrow:
				case ToolType.ShapeDownArrow:
				case ToolType.ShapeLeftArrow:
				case ToolType.ShapeUpArrow:
				case ToolType.ShapeHeart:
				case ToolType.ShapeDoubleArrow:
				case ToolType.ShapeCross:
				case ToolType.ShapeContourText:
				case ToolType.ShapeBlob:
				case ToolType.ShapeCalloutEllipse:
					// Donut and CalloutRoundRect use image names that differ from their enum
					// names, so they are special-cased before the generic shape rule.
					if (ToolType.ShapeDonut == ToolType)
					{
						imageName = Path.Combine("Shapes", "Shape_Doughnut");
					}
					else if (ToolType.ShapeCalloutRoundRect == ToolType)
					{
						imageName = Path.Combine("Shapes", "Shape_CalloutRectangle");
					}
					else
					{
						string type = ToolType.ToString();
						// Drops the first five characters, which is the "Shape" prefix on every
						// listed shape value. For example, ShapeEllipse becomes Ellipse, and the
						// result is Shapes/Shape_Ellipse.
						type = type.Substring(5);
						imageName = Path.Combine("Shapes", string.Format("Shape_{0}", type));
					}
					break;
				case ToolType.VectorFloodFill:
					imageName = Path.Combine("Tools", "vectorfloodfilltool");
					break;
				case ToolType.ShapeBuilder:
					imageName = Path.Combine("Tools", "shapebuildertool");
					break;
				case ToolType.VectorPlaceImage:
					imageName = Path.Combine("Tools", "placeimagetool");
					break;
				case ToolType.VectorClone:
					imageName = Path.Combine("Tools", "gradienttool");
					break;
				case ToolType.VectorSelectionBrush:
					imageName = Path.Combine("Tools", "selectionbrushtool");
					break;
				case ToolType.ObjectSelection:
					imageName = Path.Combine("Tools", "objectselectiontool");
					break;
				case ToolType.RasterPixel:
					imageName = Path.Combine("Tools", "pixeltool");
					break;
				case ToolType.Brush:
					imageName = Path.Combine("Tools", "brushtool");
					break;
				case ToolType.RasterEraseBrush:
					imageName = Path.Combine("Tools", "erasebrushtool");
					break;
				case ToolType.VectorFill:
					imageName = Path.Combine("Tools", "vectorfilltool");
					break;
				case ToolType.RasterDodgeBrush:
					imageName = Path.Combine("Tools", "dodgebrushtool");
					break;
				case ToolType.RasterFloodErase:
					imageName = Path.Combine("Tools", "flooderasetool");
					break;
				case ToolType.RasterBurnBrush:
					imageName = Path.Combine("Tools", "burnbrushtool");
					break;
				case ToolType.RasterSmudgeBrush:
					imageName = Path.Combine("Tools", "smudgebrushtool");
					break;
				case ToolType.RasterBlurBrush:
					imageName = Path.Combine("Tools", "blurbrushtool");
					break;
				case ToolType.RasterSharpenBrush:
					imageName = Path.Combine("Tools", "sharpenbrushtool");
					break;
				case ToolType.Select:
					imageName = Path.Combine("Tools", "selecttool");
					break;
				case ToolType.RasterFloodSelect:
					imageName = Path.Combine("Tools", "floodselecttool");
					break;
				case ToolType.RasterGradient:
					imageName = Path.Combine("Tools", "gradienttool");
					break;
				case ToolType.RasterPaintMixerBrush:
					imageName = Path.Combine("Tools", "paintmixertool");
					break;
				case ToolType.RasterCloneBrush:
					imageName = Path.Combine("Tools", "clonetool");
					break;
				case ToolType.RasterUndoBrush:
					imageName = Path.Combine("Tools", "undobrushtool");
					break;
				case ToolType.RasterHealingBrush:
					imageName = Path.Combine("Tools", "healingbrushtool");
					break;
				case ToolType.RasterColourReplacementBrush:
					imageName = Path.Combine("Tools", "colourreplacementbrush");
					break;
				case ToolType.RasterBackgroundEraseBrush:
					imageName = Path.Combine("Tools", "backgrounderasebrushtool");
					break;
				case ToolType.RasterSpongeBrush:
					imageName = Path.Combine("Tools", "spongebrushtool");
					break;
				case ToolType.RasterMedianBrush:
					imageName = Path.Combine("Tools", "medianbrushtool");
					break;
				case ToolType.RasterInpaintingBrush:
					imageName = Path.Combine("Tools", "inpaintingbrushtool");
					break;
				case ToolType.PerspectiveEffect:
					imageName = Path.Combine("Filters", "perspectiveeffect");
					break;
				case ToolType.GaussianEffect:
					imageName = Path.Combine("Filters", "GaussianEffect");
					break;
				case ToolType.DiffuseGlowEffect:
					imageName = Path.Combine("Filters", "DiffuseGlowEffect");
					break;
				case ToolType.BoxEffect:
					imageName = Path.Combine("Filters", "BoxEffect");
					break;
				case ToolType.MotionBlurEffect:
					imageName = Path.Combine("Filters", "MotionBlurEffect");
					break;
				case ToolType.RadialBlurEffect:
					imageName = Path.Combine("Filters", "RadialBlurEffect");
					break;
				case ToolType.ZoomBlurEffect:
					imageName = Path.Combine("Filters", "ZoomBlurEffect");
					break;
				case ToolType.LensBlurEffect:
					imageName = Path.Combine("Filters", "LensBlurEffect");
					break;
				case ToolType.DepthOfFieldEffect:
					imageName = Path.Combine("Filters", "DepthOfFieldEffect");
					break;
				case ToolType.FieldBlurEffect:
					imageName = Path.Combine("Filters", "FieldBlurEffect");
					break;
				case ToolType.MaximumEffect:
					imageName = Path.Combine("Filters", "MaximumEffect");
					break;
				case ToolType.MinimumEffect:
					imageName = Path.Combine("Filters", "MinimumEffect");
					break;
				case ToolType.MedianEffect:
					imageName = Path.Combine("Filters", "MedianEffect");
					break;
				case ToolType.CustomBlurEffect:
					imageName = Path.Combine("Filters", "CustomBlurEffect");
					break;
				case ToolType.UnsharpMaskEffect:
					imageName = Path.Combine("Filters", "UnsharpMaskEffect");
					break;
				case ToolType.ClarityEffect:
					imageName = Path.Combine("Filters", "ClarityEffect");
					break;
				// TextureClarity reuses the Clarity effect image. TextureShadowsHighlights below
				// does the same with the shadows and highlights image.
				case ToolType.TextureClarity:
					imageName = Path.Combine("Filters", "ClarityEffect");
					break;
				case ToolType.HighPassEffect:
					imageName = Path.Combine("Filters", "HighPassEffect");
					break;
				case ToolType.DeformEffect:
					imageName = Path.Combine("Filters", "DeformEffect");
					break;
				case ToolType.TwirlEffect:
					imageName = Path.Combine("Filters", "TwirlEffect");
					break;
				case ToolType.PinchPunchEffect:
					imageName = Path.Combine("Filters", "PinchPunchEffect");
					break;
				case ToolType.SphereEffect:
					imageName = Path.Combine("Filters", "SphereEffect");
					break;
				case ToolType.RippleEffect:
					imageName = Path.Combine("Filters", "RippleEffect");
					break;
				case ToolType.LensDistortionEffect:
					imageName = Path.Combine("Filters", "LensDistortionEffect");
					break;
				case ToolType.LensCorrectionEffect:
					imageName = Path.Combine("Filters", "LensCorrectionEffect");
					break;
				case ToolType.PixelateEffect:
					imageName = Path.Combine("Filters", "PixelateEffect");
					break;
				case ToolType.DisplacementMapEffect:
					imageName = Path.Combine("Filters", "DisplacementMapEffect");
					break;
				case ToolType.ShearEffect:
					imageName = Path.Combine("Filters", "ShearEffect");
					break;
				case ToolType.MirrorEffect:
					imageName = Path.Combine("Filters", "MirrorEffect");
					break;
				case ToolType.GreatestHits:
					imageName = Path.Combine("Filters", "DenoiseEffect");
					break;
				case ToolType.NoiseEffect:
					imageName = Path.Combine("Filters", "NoiseEffect");
					break;
				case ToolType.DiffuseEffect:
					imageName = Path.Combine("Filters", "DiffuseEffect");
					break;
				case ToolType.PerlinNoiseEffect:
					imageName = Path.Combine("Filters", "PerlinNoiseEffect");
					break;
				case ToolType.DenoiseEffect:
					imageName = Path.Combine("Filters", "DenoiseEffect");
					break;
				case ToolType.DefringeEffect:
					imageName = Path.Combine("Filters", "DefringeEffect");
					break;
				case ToolType.EmbossEffect:
					imageName = Path.Combine("Filters", "Emboss");
					break;
				case ToolType.VignetteEffect:
					imageName = Path.Combine("Filters", "VignetteTool");
					break;
				case ToolType.RemoveVignetteEffect:
					imageName = Path.Combine("Filters", "RemoveVignetteTool");
					break;
				case ToolType.FrequencySeparationEffect:
					imageName = Path.Combine("Filters", "FrequencySeparationTool");
					break;
				case ToolType.ApplyImageEffect:
					imageName = Path.Combine("Filters", "ApplyImageEffect");
					break;
				case ToolType.LightingEffect:
					imageName = Path.Combine("Filters", "LightingEffect");
					break;
				case ToolType.AffineEffect:
					imageName = Path.Combine("Filters", "AffineEffect");
					break;
				case ToolType.ShadowsHighlightsEffect:
					imageName = Path.Combine("Filters", "ShadowsHighlightsEffect");
					break;
				case ToolType.TextureShadowsHighlights:
					imageName = Path.Combine("Filters", "ShadowsHighlightsEffect");
					break;
				case ToolType.HazeRemovalEffect:
					imageName = Path.Combine("Filters", "DehazeEffect");
					break;
				case ToolType.HalftoneEffect:
					imageName = Path.Combine("Filters", "HalftoneEffect");
					break;
				case ToolType.DustAndScratchEffect:
					imageName = Path.Combine("Filters", "DustScratchEffect");
					break;
				case ToolType.EquationsEffect:
					imageName = Path.Combine("Filters", "EquationTransformEffect");
					break;
				case ToolType.ProceduralTexture:
					imageName = Path.Combine("Filters", "ProceduralTexture");
					break;
				// Every pan variant, including the macro, timelapse and animation ones, shares the
				// one pan image.
				case ToolType.Pan:
				case ToolType.Hand:
				case ToolType.MacroHand:
				case ToolType.TimelapsePan:
				case ToolType.AnimationPan:
					imageName = Path.Combine("Tools", "pantool");
					break;
				// Zoom, Maximise, Magnify and the macro, timelapse and animation zooms all share
				// one zoom image.
				case ToolType.Zoom:
				case ToolType.Maximise:
				case ToolType.Magnify:
				case ToolType.MacroZoom:
				case ToolType.TimelapseZoom:
				case ToolType.AnimationZoom:
					imageName = Path.Combine("Tools", "zoom");
					break;
				case ToolType.MacroSelect:
					imageName = Path.Combine("Tools", "selecttool");
					break;
				case ToolType.MacroBrush:
					imageName = Path.Combine("Tools", "brushtool");
					break;
				case ToolType.MacroErase:
					imageName = Path.Combine("Tools", "erasebrushtool");
					break;
				case ToolType.MacroCrop:
					imageName = Path.Combine("Tools", "rastercroptool");
					break;
				case ToolType.TimelapseCrop:
					imageName = Path.Combine("Tools", "rastercroptool");
					break;
				case ToolType.ColourPicker:
					// This entry and formatdropper below carry no folder part, unlike the Tools,
					// Shapes and Filters entries.
					imageName = "colourpicker";
					break;
				case ToolType.FormatDropper:
					imageName = "formatdropper";
					break;
				case ToolType.BlemishRemoval:
					imageName = Path.Combine("Tools", "blemishremovaltool");
					break;
				case ToolType.RasterCrop:
					imageName = Path.Combine("Tools", "rastercroptool");
					break;
				case ToolType.OverlayEraseBrush:
					imageName = Path.Combine("Tools", "overlayerasebrushtool");
					break;
				case ToolType.OverlayGradient:
					imageName = Path.Combine("Tools", "overlaygradienttool");
					break;
				case ToolType.OverlayBrush:
					imageName = Path.Combine("Tools", "overlaybrushtool");
					break;
				case ToolType.RedEyeRemoval:
					imageName = Path.Combine("Tools", "redeyeremovaltool");
					break;
				case ToolType.DevelopWhiteBalance:
					imageName = Path.Combine("Tools", "developwbtool");
					break;
				case ToolType.TimelapseOverlayBrush:
					imageName = Path.Combine("Tools", "overlaybrushtool");
					break;
				case ToolType.TimelapseOverlayEraseBrush:
					imageName = Path.Combine("Tools", "overlayerasebrushtool");
					break;
				case ToolType.TimelapseOverlayGradient:
					imageName = Path.Combine("Tools", "overlaygradienttool");
					break;
				case ToolType.PictureFrameRectangle:
					imageName = Path.Combine("Tools", "pictureframerectangle");
					break;
				case ToolType.PictureFrameEllipse:
					imageName = Path.Combine("Tools", "pictureframeellipse");
					break;
				case ToolType.ArtText:
					imageName = Path.Combine("Tools", "tabletexttool");
					break;
				case ToolType.DataMerge:
					imageName = Path.Combine("Tools", "datamergenodetool");
					break;
				case ToolType.AstroStackBadPixelMap:
					imageName = Path.Combine("Tools", "astrobadpixeltool");
					break;
				default:
					// Fallback: the enum name plus "Tool" under Tools. If the enum had a value
					// named Move, it would give Tools/MoveTool.
					imageName = Path.Combine("Tools", ToolType.ToString() + "Tool");
					break;
			}

			return imageName;
		}

		private void UpdateImage()
		{
			// Goes through the Image setter, so listeners are told about the new image. Only the
			// tool-type constructor calls this.
			Image = GetImagePath();
		}

		#endregion

		#region IEquatable<WorkspaceToolPaneControl> Members

		/// <summary>
		/// Two items are equal when Id and ToolType match and their commands are either the same or
		/// both non-null and of the same runtime type. Text, ToolTip, Image, DoubleClickCommand and
		/// InitiallyHidden are ignored.
		/// </summary>
		public virtual bool Equals(WorkspaceToolPaneControl other)
		{
			// This test uses the overloaded == operator, which casts to object before checking for
			// null, so it does not call back into this method.
			if (other == null)
			{
				return false;
			}

			if (ReferenceEquals(this, other))
			{
				return true;
			}

			if (Id != other.Id)
			{
				return false;
			}

			if (ToolType != other.ToolType)
			{
				return false;
			}

			if (Command != other.Command)
			{
				// Different command instances still count as equal when they are of the same
				// class, so two items built with separate instances of one command class compare
				// equal. A null command on only one side makes them unequal.
				if (Command == null || other.Command == null || Command.GetType() != other.Command.GetType())
				{
					return false;
				}
			}

			return true;
		}

		#endregion

		#region SetEqualTo(WorkspaceToolPaneControl control)

		/// <summary>
		/// Copies the command, tool type, double-click command, text, stored tooltip and image from
		/// another item, but not Id or InitiallyHidden. A null argument changes nothing. Writing
		/// the fields directly skips the per-property notifications. Reading m_toolTip rather than
		/// ToolTip keeps the Text fallback from being copied as a fixed tooltip.
		/// </summary>
		protected virtual void SetEqualTo(WorkspaceToolPaneControl control)
		{
			if (control != null)
			{
				m_command = control.m_command;
				m_toolType = control.ToolType;
				m_doubleClickCommand = control.DoubleClickCommand;
				m_text = control.m_text;
				m_toolTip = control.m_toolTip;
				m_image = control.m_image;

				// One notification with a null property name stands in for the individual
				// notifications skipped above.
				OnPropertyChanged(null);
			}
		}

		#endregion

		#region IClonable

		/// <summary>
		/// Each derived class decides how its copy is built.
		/// </summary>
		public abstract object Clone();

		#endregion

		#region Equals(object obj)

		public override bool Equals(object obj)
		{
			// A null argument, or an object of another type, becomes null through the cast, so the
			// result is false.
			return Equals(obj as WorkspaceToolPaneControl);
		}

		#endregion

		#region GetHashCode()

		public override int GetHashCode()
		{
			// This stays consistent with Equals. Equal items either both have a null Command and
			// hash ToolType alone, or both have commands of one runtime type and the same Id and
			// hash all three. Two items with different Ids and no command share a hash, which is
			// allowed because they are not equal.
			if (Command == null)
			{
				return ToolType.GetHashCode();
			}

			return ToolType.GetHashCode() ^ Command.GetType().GetHashCode() ^ Id.GetHashCode();
		}

		#endregion

		#region operator ==(WorkspaceToolPaneControl control1, WorkspaceToolPaneControl control2)

		public static bool operator ==(WorkspaceToolPaneControl control1, WorkspaceToolPaneControl control2)
		{
			// If either control is null then default to Object.Equals(control1, control2)
			if (((object)control1 == null) || ((object)control2 == null))
			{
				// Casting to object avoids calling this operator recursively. Object.Equals gives
				// true when both sides are null and false when only one is.
				return Object.Equals(control1, control2);
			}

			// With both sides non-null, this defers to the virtual Equals, so overrides in derived
			// classes decide the result.
			return control1.Equals(control2);
		}

		#endregion

		#region operator !=(WorkspaceToolPaneControl control1, WorkspaceToolPaneControl control2)

		public static bool operator !=(WorkspaceToolPaneControl control1, WorkspaceToolPaneControl control2)
		{
			// If either control is null then default to !Object.Equals(control1, control2)
			if (((object)control1 == null) || ((object)control2 == null))
			{
				// Mirrors the == operator: two nulls are not unequal, and a single null always is.
				return !Object.Equals(control1, control2);
			}

			// Negates the virtual Equals, so == and != always give opposite answers for the same
			// pair.
			return !control1.Equals(control2);
		}

		#endregion
	}
}
