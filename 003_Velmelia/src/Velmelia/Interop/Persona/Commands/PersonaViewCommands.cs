/*
 * Declares four command classes that add nothing beyond an empty constructor, so all of their
 * behaviour comes from the ViewCommand or CheckedViewCommand base.
 */
using System.Windows.Interop;
using Velmelia.Interop.Persona;
using Velmelia.Interop.Persona.Commands;
using Velmelia.Interop.Persona.Controls;
using Velmelia.Interop.Persona.Services;
using Velmelia.Interop.Persona.UserInterface;
using Velmelia.Interop.Persona.Data;
using Velmelia.Interop;
using System.Windows;
using Velmelia.Interop.Persona.Services;
using Velmelia.Interop.Persona.UserInterface;
using Velmelia.Interop.Persona.Controls;
using System.Windows;

namespace Velmelia.Interop.Persona.Commands
{
	public class PlaceFileCommand : ViewCommand
	{
		public PlaceFileCommand()
		{
		}
	}

	/// <summary>
	/// This class and the two after it derive from CheckedViewCommand rather than the plain
	/// ViewCommand, so they take their behaviour from the checked base.
	/// </summary>
	public class ImagePlacementPolicyLinkedCommand : CheckedViewCommand
	{
		public ImagePlacementPolicyLinkedCommand()
		{
		}
	}

	public class TextPlacementPolicyLinkedCommand : CheckedViewCommand
	{
		public TextPlacementPolicyLinkedCommand()
		{
		}
	}

	public class ImportTextPreserveStylesCommand : CheckedViewCommand
	{
		public ImportTextPreserveStylesCommand()
		{
		}
	}
}
