/*
 * Empty view command types, one for each object category named in the class, such as filled,
 * dashed or picture frames. Each adds no members to ViewCommand and differs from the others only
 * by its type.
 */
namespace Velmelia.Interop.Persona.Commands
{
	/// <summary>
	/// Each category here also has Add, Remove and SubSelect variants, for example
	/// SelectObjectFilledAddCommand.
	/// </summary>
	public class SelectObjectFilledCommand : ViewCommand
	{
	}

	public class SelectObjectUnfilledCommand : ViewCommand
	{
	}

	public class SelectObjectStrokedCommand : ViewCommand
	{
	}

	public class SelectObjectUnstrokedCommand : ViewCommand
	{
	}

	public class SelectObjectDashedCommand : ViewCommand
	{
	}

	public class SelectObjectUndashedCommand : ViewCommand
	{
	}

	public class SelectObjectConstrainedCommand : ViewCommand
	{
	}

	public class SelectObjectTransparentCommand : ViewCommand
	{
	}

	public class SelectObjectOpaqueCommand : ViewCommand
	{
	}

	public class SelectObjectImagesCommand : ViewCommand
	{
	}

	public class SelectObjectPixelLayersCommand : ViewCommand
	{
	}

	public class SelectObjectVectorLayersCommand : ViewCommand
	{
	}

	public class SelectObjectGroupsCommand : ViewCommand
	{
	}

	public class SelectObjectEmbeddedDocumentsCommand : ViewCommand
	{
	}

	public class SelectObjectSymbolsCommand : ViewCommand
	{
	}

	public class SelectObjectTableTextNodesCommand : ViewCommand
	{
	}

	public class SelectObjectPictureFramesCommand : ViewCommand
	{
	}

	public class SelectObjectMergeNodesCommand : ViewCommand
	{
	}
}
