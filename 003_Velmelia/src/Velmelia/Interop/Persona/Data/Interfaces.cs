using NativeLayouts;
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Windows.Media;
using System.Windows;
using System.Collections;
using Velmelia.Interop.Persona.Colours;
using Velmelia.Interop.Persona.Commands;
using Velmelia.Interop.Persona.Data;

namespace Velmelia.Interop.Persona.Data
{
	/// <summary>
	///     C# represenation of the IAdjustmentOption interface
	/// </summary>
	public interface IAdjustmentOption
	{
		/// <summary>
		///     Property: Title
		/// </summary>
		string Title { get; }
		/// <summary>
		///     Property: Command
		/// </summary>
		Commands.Command Command { get; }
		/// <summary>
		///     Property: Children
		/// </summary>
		List<IAdjustmentOption> Children { get; }
		
	}

	/// <summary>
	///     C# represenation of the IBrushGalleryItem interface
	/// </summary>
	public interface IBrushGalleryItem
	{
		/// <summary>
		///     Property: UID
		/// </summary>
		int UID { get; }
		/// <summary>
		///     Property: Index
		/// </summary>
		int Index { get; set; }
		/// <summary>
		///     Property: IsModified
		/// </summary>
		bool IsModified { [return: MarshalAs(UnmanagedType.U1)] get; }
		/// <summary>
		///     Property: ShowName
		/// </summary>
		bool ShowName { [return: MarshalAs(UnmanagedType.U1)] get; }
		/// <summary>
		///     Property: Brush
		/// </summary>
		IRasterBrushDataSource Brush { get; set; }
		
	}

	/// <summary>
	///     C# represenation of the IColourContext interface
	/// </summary>
	public interface IColourContext
	{
		/// <summary>
		///     Property: Colour
		/// </summary>
		Colour Colour { get; }
		/// <summary>
		///     Property: Context
		/// </summary>
		ColourChangedType Context { get; }
		
	}

	/// <summary>
	///     C# represenation of the ICurve interface
	/// </summary>
	public interface ICurve
	{
		/// <summary>
		///     Function: Clone
		/// </summary>
		ICurve Clone();

		/// <summary>
		///     Function: CreateNode
		/// </summary>
		void CreateNode(ValueType pointClosest,int nPrevOnCurveHandle);

		/// <summary>
		///     Function: RemoveNode
		/// </summary>
		void RemoveNode(int nodeIndex);

		/// <summary>
		///     Function: SetNodePosition
		/// </summary>
		void SetNodePosition(int index,ValueType value);

		/// <summary>
		///     Function: UpdateSmartPoints
		/// </summary>
		void UpdateSmartPoints();
		
	}

	/// <summary>
	///     C# represenation of the IDragDropDataSourceItem interface
	/// </summary>
	public interface IDragDropDataSourceItem
	{
		/// <summary>
		///     Function: CanDropOnView
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)] bool CanDropOnView();

		/// <summary>
		///     Function: DragEnter
		/// </summary>
		void DragEnter(Window window);

		/// <summary>
		///     Function: DragEnter
		/// </summary>
		void DragEnter(IDocumentView view,Point position);

		/// <summary>
		///     Function: DragLeave
		/// </summary>
		void DragLeave(Window window);

		/// <summary>
		///     Function: DragLeave
		/// </summary>
		void DragLeave(IDocumentView view);

		/// <summary>
		///     Function: DragOver
		/// </summary>
		void DragOver(Window window);

		/// <summary>
		///     Function: DragOver
		/// </summary>
		void DragOver(IDocumentView view,Point position);

		/// <summary>
		///     Function: Drop
		/// </summary>
		void Drop(Window window);

		/// <summary>
		///     Function: Drop
		/// </summary>
		void Drop(IDocumentView view,Point position);

		/// <summary>
		///     Function: CanDropOnWindow
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)] bool CanDropOnWindow();
		
	}

	/// <summary>
	///     C# represenation of the IFillContext interface
	/// </summary>
	public interface IFillContext
	{
		/// <summary>
		///     Property: Fill
		/// </summary>
		IFillDataSource Fill { get; }
		/// <summary>
		///     Property: Context
		/// </summary>
		ContextType Context { get; }
		
	}

	/// <summary>
	///     C# represenation of the INewFocusMergeDocumentDialogDataSource interface
	/// </summary>
	public interface INewFocusMergeDocumentDialogDataSource
	{
		/// <summary>
		///     Function: GetPaths
		/// </summary>
		IList<string> GetPaths();

		/// <summary>
		///     Function: GetDevelopPresetUID
		/// </summary>
		uint GetDevelopPresetUID();
		
	}

	/// <summary>
	///     C# represenation of the IPasteSpecialDataSource interface
	/// </summary>
	public interface IPasteSpecialDataSource
	{
		/// <summary>
		///     Property: ClipFormat
		/// </summary>
		int ClipFormat { get; }
		
	}

	/// <summary>
	///     C# represenation of the IPropertyValuesProvider interface
	/// </summary>
	public interface IPropertyValuesProvider
	{
		/// <summary>
		///     Property: HasValues
		/// </summary>
		bool HasValues { [return: MarshalAs(UnmanagedType.U1)] get; }
		/// <summary>
		///     Property: Values
		/// </summary>
		ICollection Values { get; }
		
	}

	/// <summary>
	///     C# represenation of the IReflectedPropertySink interface
	/// </summary>
	public interface IReflectedPropertySink : IDisposable
	{
		/// <summary>
		///     Property: ReflectedItems
		/// </summary>
		IEnumerable<IReflectedItem> ReflectedItems { get; }
		/// <summary>
		///     Function: SyncReflecteds
		/// </summary>
		unsafe void SyncReflecteds(ReflectedBuffer* reflecteds,DataSourceWithReflection dataSource);
		
	}

	/// <summary>
	///     C# represenation of the IScriptLog interface
	/// </summary>
	public interface IScriptLog
	{
		/// <summary>
		///     Function: Append
		/// </summary>
		void Append(string text);

		/// <summary>
		///     Function: Clear
		/// </summary>
		void Clear();

		/// <summary>
		///     Function: Deactivate
		/// </summary>
		void Deactivate();
		
	}
}

namespace Velmelia.Interop.Persona.Data
{
	/// <summary>
	///     C# represenation of the GuideChange event
	/// </summary>
	public delegate void GuideChange();
}

namespace Velmelia.Interop.Persona.Data
{
	internal interface IRangeCollection<T>
		where T : class
	{
		/// <summary>
		/// Adds every element of the sequence; T is limited to reference types.
		/// </summary>
		void AddRange(IEnumerable<T> enumerable);
	}
}
