/*
 * Turns the fill editor's edit gestures into calls on the editor. FillSubType builds sixteen
 * commands, one for each pair of edit phase (begin, continue, end, cancel) and ContextType
 * (Current, Noise, Tint, Alpha). Each command passes its command parameter and its fixed context
 * to one abstract hook. The swatch and gradient subtypes implement every hook the same way: they
 * cast the parameter to IFillDataSource, wrap it in a FillEditorContext and forward it to the
 * editor method of the same phase.
 */
using System.Windows.Input;
using Velmelia.Interop.Persona;
using Velmelia.Interop.Persona.Data;
using Velmelia.Windows;
using DelegateCommand = Velmelia.Interop.Persona.Commands.DelegateCommand;

namespace Velmelia.Affinity.UI.Controls
{
	public abstract class FillSubType : NotifyPropertyChanged
	{
		/// <summary>
		/// Set before any command is created, so every hook can reach the editor as soon as a
		/// command runs.
		/// </summary>
		protected FillEditor editor;

		/// <summary>
		/// Tells which kind of fill this subtype edits; the swatch subtype reports Swatch and the
		/// gradient subtype reports Gradient.
		/// </summary>
		public abstract FillType Category { get; }
		/// <summary>
		/// Each hook receives the raw command parameter p and the context fixed by the command that
		/// fired.
		/// </summary>
		protected abstract void OnBeginEdit(object p,ContextType context);
		protected abstract void OnContinueEdit(object p, ContextType context);
		protected abstract void OnEndEdit(object p, ContextType context);
		protected abstract void OnCancelEdit(object p, ContextType context);
		
		public ICommand InternalBeginEditCommand {
			get;
			set;
        }

		public ICommand InternalContinueEditCommand
		{
			get;
			set;
		}

		public ICommand InternalEndEditCommand
		{
			get;
			set;
		}

		public ICommand InternalCancelEditCommand
		{
			get;
			set;
		}

		/// <summary>
		/// The Noise, Tint and Alpha command groups mirror the Current group and differ only in the
		/// ContextType they pass.
		/// </summary>
		public ICommand InternalBeginEditNoiseCommand
		{
			get;
			set;
		}

		public ICommand InternalContinueEditNoiseCommand
		{
			get;
			set;
		}

		public ICommand InternalEndEditNoiseCommand
		{
			get;
			set;
		}

		public ICommand InternalCancelEditNoiseCommand
		{
			get;
			set;
		}

		public ICommand InternalBeginEditTintCommand
		{
			get;
			set;
		}

		public ICommand InternalContinueEditTintCommand
		{
			get;
			set;
		}

		public ICommand InternalEndEditTintCommand
		{
			get;
			set;
		}

		public ICommand InternalCancelEditTintCommand
		{
			get;
			set;
		}

		public ICommand InternalBeginEditAlphaCommand
		{
			get;
			set;
		}

		public ICommand InternalContinueEditAlphaCommand
		{
			get;
			set;
		}

		public ICommand InternalEndEditAlphaCommand
		{
			get;
			set;
		}

		public ICommand InternalCancelEditAlphaCommand
		{
			get;
			set;
		}
		
		/// <summary>
		/// The lambdas capture this, so each command calls the hooks of the subtype instance that
		/// built it.
		/// </summary>
		protected FillSubType(FillEditor editor)
		{
			this.editor = editor;

			// Create the commands
			InternalBeginEditCommand = new DelegateCommand((p) =>
			{
				OnBeginEdit(p,ContextType.Current);
			});

			InternalContinueEditCommand = new DelegateCommand((p) =>
			{
				OnContinueEdit(p, ContextType.Current);
			});

			InternalEndEditCommand = new DelegateCommand((p) =>
			{
				OnEndEdit(p, ContextType.Current);
			});

			InternalCancelEditCommand = new DelegateCommand((p) =>
			{
				OnCancelEdit(p,ContextType.Current);
			});

			InternalBeginEditNoiseCommand = new DelegateCommand((p) =>
			{
				OnBeginEdit(p, ContextType.Noise);
			});

			InternalContinueEditNoiseCommand = new DelegateCommand((p) =>
			{
				OnContinueEdit(p, ContextType.Noise);
			});

			InternalEndEditNoiseCommand = new DelegateCommand((p) =>
			{
				OnEndEdit(p, ContextType.Noise);
			});

			InternalCancelEditNoiseCommand = new DelegateCommand((p) =>
			{
				OnCancelEdit(p, ContextType.Noise);
			});

			InternalBeginEditTintCommand = new DelegateCommand((p) =>
			{
				OnBeginEdit(p, ContextType.Tint);
			});

			InternalContinueEditTintCommand = new DelegateCommand((p) =>
			{
				OnContinueEdit(p, ContextType.Tint);
			});

			InternalEndEditTintCommand = new DelegateCommand((p) =>
			{
				OnEndEdit(p, ContextType.Tint);
			});

			InternalCancelEditTintCommand = new DelegateCommand((p) =>
			{
				OnCancelEdit(p, ContextType.Tint);
			});

			InternalBeginEditAlphaCommand = new DelegateCommand((p) =>
			{
				OnBeginEdit(p, ContextType.Alpha);
			});

			InternalContinueEditAlphaCommand = new DelegateCommand((p) =>
			{
				OnContinueEdit(p, ContextType.Alpha);
			});

			InternalEndEditAlphaCommand = new DelegateCommand((p) =>
			{
				OnEndEdit(p, ContextType.Alpha);
			});

			InternalCancelEditAlphaCommand = new DelegateCommand((p) =>
			{
				OnCancelEdit(p, ContextType.Alpha);
			});
		}

		/// <summary>
		/// The base does nothing; subtypes override it to pick up editor state that has changed
		/// since they were built.
		/// </summary>
		public virtual void Refresh()
		{
			// no-op
		}
	}

	/// <summary>
	/// Edits a swatch fill; its Refresh is the base no-op, so Fill keeps the constructor's value
	/// until it is set directly.
	/// </summary>
	public class FillSwatchSubType : FillSubType
	{
		private IFillDataSource _fill;

		public IFillDataSource Fill
		{
			get => _fill;
			set => AssignAndNotify(ref _fill, value, nameof(Fill));
		}

		public override FillType Category => FillType.Swatch;
		
		public FillSwatchSubType(FillEditor editor) : base(editor)
		{
			// The backing field is written directly, so no change notification is raised during
			// construction.
			_fill = editor.CurrentFill;
		}

		protected override void OnBeginEdit(object p,ContextType context)
		{
			// The cast throws InvalidCastException if p is not an IFillDataSource; a null p passes
			// through as a null Fill.
			editor.OnBeginEdit(new FillEditorContext((IFillDataSource)p,context));
		}

		protected override void OnContinueEdit(object p, ContextType context)
		{
			editor.OnContinueEdit(new FillEditorContext((IFillDataSource)p, context));
		}

		protected override void OnEndEdit(object p, ContextType context)
		{
			editor.OnEndEdit(new FillEditorContext((IFillDataSource)p, context));
		}

		protected override void OnCancelEdit(object p, ContextType context)
		{
			editor.OnCancelEdit(new FillEditorContext((IFillDataSource)p, context));
		}
	}

	/// <summary>
	/// Edits a gradient fill and follows the editor's current fill whenever Refresh is called.
	/// </summary>
	public class FillGradientSubType : FillSubType
	{
		private IFillDataSource _fill;

		public IFillDataSource Fill
		{
			get => _fill;
			set => AssignAndNotify(ref _fill, value, nameof(Fill));
		}

		public override FillType Category => FillType.Gradient;

		public FillGradientSubType(FillEditor editor) : base(editor)
		{
			_fill = editor.CurrentFill;
		}

		protected override void OnBeginEdit(object p, ContextType context)
		{
			editor.OnBeginEdit(new FillEditorContext((IFillDataSource)p, context));
		}

		protected override void OnContinueEdit(object p, ContextType context)
		{
			editor.OnContinueEdit(new FillEditorContext((IFillDataSource)p, context));
		}

		protected override void OnEndEdit(object p, ContextType context)
		{
			editor.OnEndEdit(new FillEditorContext((IFillDataSource)p, context));
		}

		protected override void OnCancelEdit(object p, ContextType context)
		{
			editor.OnCancelEdit(new FillEditorContext((IFillDataSource)p, context));
		}

		public override void Refresh()
		{
			base.Refresh();
			// Setting Fill goes through AssignAndNotify, unlike the direct field write in the
			// constructor.
			Fill = editor.CurrentFill;
		}
	}
}
